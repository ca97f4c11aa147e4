/*
 * One rate row keyed by CIDADE and CLASSE, with an integer range from FAIXA_INI to FAIXA_FIM, a
 * VALOR, a DATA, string kinds and several integer settings.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCip
    {
        public int ID { get; set; }
        public int CIDADE { get; set; }
        public int CLASSE { get; set; }
        /// <summary>
        /// Nothing here checks that FAIXA_INI is not above FAIXA_FIM.
        /// </summary>
        public int FAIXA_INI { get; set; }
        public int FAIXA_FIM { get; set; }
        public string TIPO { get; set; }
        public double VALOR { get; set; }
        public DateTime DATA { get; set; }

        public string TPCONS { get; set; }
        public string TPFAIXA { get; set; }
        /// <summary>
        /// These settings, through BASE_TARIFA_B4, are ints rather than bools and default to 0.
        /// </summary>
        public int REGRA_CONSUMO_MAIOR_LIMITE { get; set; }
        public int REGRA_CONSUMO_MENOR_IGUAL_LIMITE { get; set; }
        public double VALOR_TETO_FIXO { get; set; }
        public int TARIFA_RESIDENCIAL { get; set; }
        public int VALOR_CONSUMO { get; set; }
        public int BAIXA_RENDA { get; set; }
        public string GRUPO { get; set; }
        public int BASE_TARIFA_B4 { get; set; }
    }
}
