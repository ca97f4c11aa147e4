/*
 * Holds one record of amounts and keys as auto-properties with no logic. VLRMULTA, VLRJUROS and
 * VLRCM are doubles, so sums of them can carry binary rounding error. MESANO, MESANO_FATUR and
 * ANOMES_FAT are all strings, so any date-style comparison between them needs parsing by the
 * caller.
 */
namespace dalmera.ENTIDADE {
	public class entidadeMultaJuros {
		public int CODIGO {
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

		public int NUMNF {
			get;
			set;
		}

		public string MESANO {
			get;
			set;
		}

		public int DIASATRASO {
			get;
			set;
		}

		public double VLRMULTA {
			get;
			set;
		}

		public double VLRJUROS {
			get;
			set;
		}

		public double VLRCM {
			get;
			set;
		}

		public string COBRADO {
			get;
			set;
		}

		public int ISENTO {
			get;
			set;
		}

		public string USUARIO {
			get;
			set;
		}

		public System.DateTime DAT_PROCESSO {
			get;
			set;
		}

		public string MESANO_FATUR {
			get;
			set;
		}

		public int CONS_ID {
			get;
			set;
		}

		public int UNID_ID {
			get;
			set;
		}

		public string ANOMES_FAT {
			get;
			set;
		}
	}
}
