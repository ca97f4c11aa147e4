/*
 * Log row tying a long IdLeiturista to a Rota string, with a send date plus start and end dates,
 * all of which default to DateTime.MinValue.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeLog_LeituristaRota
    {
        public long IdLog { get; set; }
        public long IdLeiturista { get; set; }
        public string Rota { get; set; }
        public DateTime DataEnvio { get; set; }
        public DateTime DATAINICIAL { get; set; }
        public DateTime DATAFINAL { get; set; }
    }
}
