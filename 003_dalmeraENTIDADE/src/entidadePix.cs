/*
 * Carries the data for one charge: bill keys, payer CPFCNPJ and name, a double VALOR, CHAVEPIX,
 * due date, TXID and a GERAR_VENCIDO flag.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadePix
    {
        public Double NUMNF { get; set; }
        public string GRUPO { get; set; }
        public string MESANO { get; set; }
        public string ROTA { get; set; }
        public string CPFCNPJ { get; set; }
        public string NOME { get; set; }
        public Double VALOR { get; set; }
        public string CHAVEPIX { get; set; }
        public DateTime DATAVENCIMENTO { get; set; }
        public string TXID { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool GERAR_VENCIDO{ get; set; }
    }
}
