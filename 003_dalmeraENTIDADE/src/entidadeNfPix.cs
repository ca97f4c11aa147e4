/*
 * Ties a bill (NUMNF, MESANO, GRUPO, ROTA) to payment identifiers: PIXLEITURA, NOSSONUMERO,
 * BANARREC, BANIDENT and TYPESCOPE.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeNfPix
    {
        /// <summary>
        /// A double, matching the NUMNF type used in other entities.
        /// </summary>
        public double NUMNF { get; set; }
        public string MESANO { get; set; }
        public string GRUPO { get; set; }
        public string PIXLEITURA { get; set; }
        public string ROTA { get; set; }
        public string NOSSONUMERO { get; set; }
        public int BANARREC { get; set; }
        public string BANIDENT { get; set; }
        public string TYPESCOPE { get; set; }
    }
}
