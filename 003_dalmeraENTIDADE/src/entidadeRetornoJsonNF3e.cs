/*
 * All eight fields are strings, including status codes, protocol number and receipt timestamp, so
 * callers must parse them.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeRetornoJsonNF3e
    {
        public string STATUS { get; set; }
        public string MOTIVO { get; set; }
        public string CHNF3E { get; set; }
        public string CSTAT { get; set; }
        public string XMOTIVO { get; set; }
        public string NPROT { get; set; }
        public string DHRECBTO { get; set; }
        public string XML { get; set; }
    }
}
