/*
 * Holds only strings: ZONA, LIVRO, CONTA, CPF and CLASSE. CLASSE is text here but an int in
 * entidadeCadrevDados.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeBxRendaFaturamento
    {
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string CPF { get; set; }
        public string CLASSE { get; set; }
    }
}
