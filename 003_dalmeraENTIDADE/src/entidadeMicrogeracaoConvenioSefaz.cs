/*
 * Holds one record as plain auto-properties with no logic. VIGENCIA_INICIO and VIGENCIA_FIM are
 * separate DateTime values that the class never compares, so an end date before the start date is
 * accepted. ATIVO is an int rather than a bool, so any integer can be stored in it.
 */
namespace dalmera.ENTIDADE {
	public class entidadeMicrogeracaoConvenioSefaz {
		public int ID {
			get;
			set;
		}

		public string NUMERO_CONCESSAO {
			get;
			set;
		}

		public int NUMERO_BENEFICIO {
			get;
			set;
		}

		public System.DateTime DATA_PEDIDO {
			get;
			set;
		}

		public System.DateTime VIGENCIA_INICIO {
			get;
			set;
		}

		public System.DateTime VIGENCIA_FIM {
			get;
			set;
		}

		public int ATIVO {
			get;
			set;
		}

		public string UNIDADE_CONSUMIDORA_SEFAZ {
			get;
			set;
		}

		public string GRUPO {
			get;
			set;
		}

		public int UNID_ID {
			get;
			set;
		}

		public string ZONA {
			get;
			set;
		}

		public string LIVRO {
			get;
			set;
		}

		public string CONTA {
			get;
			set;
		}

		public int IDUSUARIOS {
			get;
			set;
		}
	}
}
