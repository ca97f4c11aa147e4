/*
 * Holds one line keyed by ZONA, LIVRO and CONTA plus CONS_ID and UNID_ID. It has CODIGO, DESCRICAO
 * and a double VALOR, with ANOMES and ANOMES_FAT kept as ints.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeGDMovimentacao
    {
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public int CODIGO { get; set; }
        public string DESCRICAO { get; set; }
        public double VALOR { get; set; }
        public int ANOMES { get; set; }
        public int ANOMES_FAT { get; set; }
    }
}
