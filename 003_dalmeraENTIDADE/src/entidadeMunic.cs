/*
 * Record with codes, ZONA, IBGE and CONTA_FATURAMENTO strings. Its entidadeUF reference starts
 * null and is not synced with CODUF.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeMunic
    {

        public string COD { get; set; }
        public string NOME { get; set; }

        public int CODNUM { get; set; }

        public int CODUF { get; set; }

        public string ZONA { get; set; }

        public string IBGE { get; set; }

        public string CONTA_FATURAMENTO { get; set; }

        entidadeUf entidadeuf;
        public entidadeUf entidadeUF { get => entidadeuf; set => entidadeuf = value; }
    }
}
