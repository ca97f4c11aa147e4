/*
 * Pairs an IDUNIDADE_CONSUMIDORA key with an IDMEDIDOR key and adds a LANCAMENTO date, status
 * fields, OS fields and free text. It also holds two wrapped objects in private fields that keep
 * their default until assigned. The int keys and the wrapped entidadeUNIDADECONSUMIDORA are set
 * separately, so nothing keeps IDUNIDADE_CONSUMIDORA equal to anything inside that object.
 */
namespace dalmera.ENTIDADE {
	public class entidadeMedidoresUnidadeConsumidora {
		private entidadeSituacao entidadesituacao;
		private entidadeUnidadeConsumidora entidadeunidadeconsumidora;

		public int ID {
			get;
			set;
		}

		public int IDUNIDADE_CONSUMIDORA {
			get;
			set;
		}

		public int IDMEDIDOR {
			get;
			set;
		}

		public System.DateTime LANCAMENTO {
			get;
			set;
		}

		public int IDSITUACAO {
			get;
			set;
		}

		public string SITUACAO {
			get;
			set;
		}

		public int IDUSUARIOS {
			get;
			set;
		}

		public int OS_ID {
			get;
			set;
		}

		public string OS_PROTOCOLO {
			get;
			set;
		}

		public string OBSERVACAO {
			get;
			set;
		}

		public entidadeSituacao entidadeSITUACAO {
			get {
				return entidadesituacao;
			}
			set {
				entidadesituacao = value;
			}
		}

		public entidadeUnidadeConsumidora entidadeUNIDADECONSUMIDORA {
			get {
				return entidadeunidadeconsumidora;
			}
			set {
				entidadeunidadeconsumidora = value;
			}
		}
	}
}
