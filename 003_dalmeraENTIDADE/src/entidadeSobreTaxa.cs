/*
 * Plain data holder with an int ID. CONS_ID, UNID_ID, ZONA, LIVRO, CONTA and MESANO have the same
 * names and types as in entidadeNf, and VALOR is a double defaulting to 0.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeSobreTaxa
    {
        public int ID { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string CODIGO { get; set; }
        public double VALOR { get; set; }
        public string MESANO { get; set; }
        public string REFERENCIA { get; set; }
        public string FLAG { get; set; }
    }
}
