/*
 * Describes one record as int, string, DateTime and decimal auto-properties plus nine
 * object-valued properties that wrap private fields. Each wrapped object has an int property of
 * similar name beside it, such as IDFABRICANTES beside entidadeFABRICANTE. The class never sets
 * one from the other, so a caller that changes the key must also replace the object, or the two
 * will disagree. No property validates or converts its value.
 */
namespace dalmera.ENTIDADE {
	public class entidadeMedidores {
		/// <summary>
		/// These fields keep their default value, which is null if the type is a class, until a
		/// caller assigns them. Code that reads entidadeTIPOFASE or its siblings on a fresh
		/// instance must handle that default.
		/// </summary>
		private entidadeTipoFase entidadetipofase;
		private entidadeTipoMedidor entidadetipomedidor;
		private entidadeFabricante entidadefabricante;
		private entidadeTipoGrandezaMedida entidadetipograndezamedida;
		private entidadeTipoPadraoMedicao entidadetipopadraomedicao;
		private entidadeDisjuntor entidadedisjuntor;
		private entidadeBobinaTensao entidadebobinatensao;
		private entidadeBobinaCorrente entidadebobinacorrente;
		private entidadeSituacao entidadesituacao;

		public int ID {
			get;
			set;
		}

		public string NUMERO {
			get;
			set;
		}

		public int IDTIPO_MEDIDOR {
			get;
			set;
		}

		public int IDTRANSFORMADOR {
			get;
			set;
		}

		public int IDTIPO_FASES {
			get;
			set;
		}

		public int IDTIPO_GRANDEZA_MEDIDA {
			get;
			set;
		}

		public int IDTIPO_PADRAO_MEDICAO {
			get;
			set;
		}

		public int IDFABRICANTES {
			get;
			set;
		}

		public int IDDISJUNTOR {
			get;
			set;
		}

		public int IDBOBINA_TENSAO {
			get;
			set;
		}

		public int IDBOBINA_CORRENTE {
			get;
			set;
		}

		public int IDSITUACAO {
			get;
			set;
		}

		public string FASE_LIGACAO {
			get;
			set;
		}

		public string MODELO {
			get;
			set;
		}

		public System.DateTime FABRICACAO {
			get;
			set;
		}

		public int NUMERO_DIGITOS {
			get;
			set;
		}

		/// <summary>
		/// On a new instance every constant is 0m. Decimal division by zero throws
		/// DivideByZeroException, so a caller that divides by one of these before it is set fails
		/// at run time.
		/// </summary>
		public decimal CONST_KWH {
			get;
			set;
		}

		public decimal CONST_KW {
			get;
			set;
		}

		public decimal CONST_KVARH {
			get;
			set;
		}

		public decimal CONST_KWH_P {
			get;
			set;
		}

		public decimal CONST_KWH_FP {
			get;
			set;
		}

		public decimal CONST_KW_P {
			get;
			set;
		}

		public decimal CONST_KW_FP {
			get;
			set;
		}

		public decimal CONST_KVARH_P {
			get;
			set;
		}

		public decimal CONST_KVARH_FP {
			get;
			set;
		}

		/// <summary>
		/// SITUACAO as text, IDSITUACAO as an int and entidadeSITUACAO as an object are three
		/// independent properties. Setting one leaves the other two as they were.
		/// </summary>
		public string SITUACAO {
			get;
			set;
		}

		public int IDUSUARIOS {
			get;
			set;
		}

		/// <summary>
		/// The getter and setter pass the value straight to and from the private field, with no
		/// null check or conversion in between.
		/// </summary>
		public entidadeTipoFase entidadeTIPOFASE {
			get {
				return entidadetipofase;
			}
			set {
				entidadetipofase = value;
			}
		}

		public entidadeTipoMedidor entidadeTIPOMEDIDOR {
			get {
				return entidadetipomedidor;
			}
			set {
				entidadetipomedidor = value;
			}
		}

		public entidadeFabricante entidadeFABRICANTE {
			get {
				return entidadefabricante;
			}
			set {
				entidadefabricante = value;
			}
		}

		public entidadeTipoGrandezaMedida entidadeTIPOGRANDEZAMEDIDA {
			get {
				return entidadetipograndezamedida;
			}
			set {
				entidadetipograndezamedida = value;
			}
		}

		public entidadeTipoPadraoMedicao entidadeTIPOPADRAOMEDICAO {
			get {
				return entidadetipopadraomedicao;
			}
			set {
				entidadetipopadraomedicao = value;
			}
		}

		public entidadeDisjuntor entidadeDISJUNTOR {
			get {
				return entidadedisjuntor;
			}
			set {
				entidadedisjuntor = value;
			}
		}

		public entidadeBobinaTensao entidadeBOBINATENSAO {
			get {
				return entidadebobinatensao;
			}
			set {
				entidadebobinatensao = value;
			}
		}

		public entidadeBobinaCorrente entidadeBOBINACORRENTE {
			get {
				return entidadebobinacorrente;
			}
			set {
				entidadebobinacorrente = value;
			}
		}

		public entidadeSituacao entidadeSITUACAO {
			get {
				return entidadesituacao;
			}
			set {
				entidadesituacao = value;
			}
		}
	}
}
