/*
 * Holds ID, DESCRICAO, SITUACAO and IDUSUARIOS but no SIGLA, unlike the other ramal lookup
 * classes, so code that treats them alike must not ask this one for a SIGLA. entidadeRamal keeps
 * it in entidadeRAMALTENSAOISOLACAO.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRamalTensaoIsolacao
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
