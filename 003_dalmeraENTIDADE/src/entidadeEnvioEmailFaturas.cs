/*
 * Holds one send record keyed by NUMNF, ZONA, LIVRO and CONTA, with ROTA, EMAIL, DATAENVIO and an
 * ENVIOEMAIL flag that starts as false.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeEnvioEmailFaturas
    {
        public double NUMNF { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public DateTime DATAENVIO { get; set; }
        public string ROTA { get; set; }
        public string EMAIL { get; set; }
        public bool ENVIOEMAIL { get; set; }

    }
}
