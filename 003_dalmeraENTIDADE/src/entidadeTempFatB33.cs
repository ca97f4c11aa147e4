/*
 * Holds one row of strings and double readings as settable properties with no logic. Nothing here
 * computes CONSUMO, MEDIA, ACIMAM or ABAIXOM from the readings; each value is only what the caller
 * stores.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeTempFatB33
    {

        public string ZLC { get; set; }
        public string NOME { get; set; }
        public string ENDERECO { get; set; }
        public double MEDIA { get; set; }
        public double ACIMAM { get; set; }
        public double ABAIXOM { get; set; }
        public double CONSUMO { get; set; }
        /// <summary>
        /// Previous and current values come in pairs, LEITANT/LEITATU and KVARHANT/KVARHATU, kept
        /// as independent doubles.
        /// </summary>
        public double LEITANT { get; set; }
        public double LEITATU { get; set; }
        public double KVARHANT { get; set; }
        public double KVARHATU { get; set; }
        public double CONST { get; set; }
        public string MEDIDOR { get; set; }
        public string OCORRENC { get; set; }
        public string ROTA { get; set; }
        public string SITUACAO { get; set; }
        public string TABLE { get; set; }
    }
}
