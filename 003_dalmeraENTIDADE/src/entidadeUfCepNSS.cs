/*
 * Data-only record with a SIGLA and DESCRICAO pair, an integer CEP_INI to CEP_FIM span, an IBGE
 * code, PADRAO and ATIVO flags and user audit fields.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeUfCepNSS
	{
	    public int ID { get; set; }
		public string SIGLA { get; set; }
        public string DESCRICAO { get; set; }
        public int CEP_INI { get; set; }
        public int CEP_FIM { get; set; }
        public int IBGE { get; set; }
        public bool PADRAO { get; set; }
        public bool ATIVO { get; set; }
        public int ID_USUARIO { get; set; }
        public string DS_USUARIO { get; set; }
        public DateTime DATA_HORA_USUARIO { get; set; }
	}
}
