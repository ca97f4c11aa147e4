/*
 * Holds two parallel sets of identifying fields in one object: the plain names such as CONS_ID,
 * ZONA and NOME, and a second set ending in _D with matching types. A decimal VALOR and a
 * SUPRIDORA string belong to neither set. No member relates the two sets, checks them or computes
 * VALOR; each property just stores what it is given.
 */
namespace dalmera.ENTIDADE {
	public class entidadeMicrogeracaoDistribuida {
		public int CONS_ID {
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

		public string GRUPO {
			get;
			set;
		}

		public string NOME {
			get;
			set;
		}

		public int ID_CLASSE {
			get;
			set;
		}

		public string DESCRICAO_CLASSE {
			get;
			set;
		}

		public int SEQUENCIA_D {
			get;
			set;
		}

		public string ZONA_D {
			get;
			set;
		}

		public string LIVRO_D {
			get;
			set;
		}

		public string CONTA_D {
			get;
			set;
		}

		public int CONS_ID_D {
			get;
			set;
		}

		public int UNID_ID_D {
			get;
			set;
		}

		public string GRUPO_D {
			get;
			set;
		}

		public decimal VALOR {
			get;
			set;
		}

		public string NOME_D {
			get;
			set;
		}

		public int ID_CLASSE_D {
			get;
			set;
		}

		public string DESCRICAO_CLASSE_D {
			get;
			set;
		}

		public string SUPRIDORA {
			get;
			set;
		}
	}
}
