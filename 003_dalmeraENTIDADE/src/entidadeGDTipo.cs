/*
 * Holds one row linking ID and ID_ANTIGO to a ZONA, LIVRO and CONTA and to CONS_ID and UNID_ID,
 * with DATA_CADASTRO and text PERFIL and TIPO.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeGDTipo
    {
        public int ID { get; set; }
        public int ID_ANTIGO { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public DateTime DATA_CADASTRO { get; set; }
        public string PERFIL { get; set; }
        public string TIPO { get; set; }
    }
}
