/*
 * Holds an assertion string, a text timestamp and three long values: IAT, JTI and EXP.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeJwtTokenBradesco
    {
        public string ASSERTION { get; set; }
        public string TIMESTAMP { get; set; }
        public long IAT { get; set; }
        public long JTI { get; set; }
        public long EXP { get; set; }
    }
}
