/*
 * Mutable row of ID, DESCRICAO, SIGLA, SITUACAO and IDUSUARIOS with no validation; strings start
 * null and ints start at 0. entidadeRamal stores an instance in entidadeRAMALMATERIAL without
 * syncing it to IDRAMAL_MATERIAL.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRamalMaterial
    {
        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string descricao;
        public string DESCRICAO
        {
            get { return descricao; }
            set { descricao = value; }
        }

        private string sigla;
        public string SIGLA
        {
            get { return sigla; }
            set { sigla = value; }
        }

        private string situacao;
        public string SITUACAO
        {
            get { return situacao; }
            set { situacao = value; }
        }

        private int idusuarios;
        public int IDUSUARIOS
        {
            get { return idusuarios; }
            set { idusuarios = value; }
        }

    }
}
