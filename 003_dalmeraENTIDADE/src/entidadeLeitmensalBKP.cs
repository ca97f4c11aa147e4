/*
 * Holds one flat record as auto-implemented properties with public getters and setters and no
 * logic, so nothing is computed, checked or converted and each property returns whatever was last
 * assigned. Readings are kept as strings, while consumption and residue figures are doubles. An
 * instance created with new and never filled keeps the language defaults: null strings, zero
 * numbers and DateTime.MinValue dates.
 */
namespace dalmera.ENTIDADE {
	public class entidadeLeitmensalBKP {
		/// <summary>
		/// STATUS is a plain int with no range check; an unset instance reads 0, which cannot be
		/// told apart from a stored 0.
		/// </summary>
		public int STATUS {
			get;
			set;
		}

		public string ROTA {
			get;
			set;
		}

		public string SEQ {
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

		/// <summary>
		/// Readings such as LEIT_ANT, LEIT_ATUAL and the PONTA variants further down are strings,
		/// so any arithmetic on them needs the caller to parse them first. A null or non-numeric
		/// value fails at that parse, not when it is assigned here.
		/// </summary>
		public string LEIT_ANT {
			get;
			set;
		}

		public string LEIT_ATUAL {
			get;
			set;
		}

		public string MEDIDOR {
			get;
			set;
		}

		public string ENDERECO {
			get;
			set;
		}

		public string NOME {
			get;
			set;
		}

		public string MUNICIP {
			get;
			set;
		}

		public string MEDIA {
			get;
			set;
		}

		public string OCORRENC {
			get;
			set;
		}

		public string MEDKVARH {
			get;
			set;
		}

		public int KVARH {
			get;
			set;
		}

		public int KVARHATUAL {
			get;
			set;
		}

		/// <summary>
		/// Every DateTime here is non-nullable, so a date that was never set reads as
		/// DateTime.MinValue rather than null, and a check for a missing date must compare against
		/// that value.
		/// </summary>
		public System.DateTime DT_LEIT {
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

		public double CONSUMO {
			get;
			set;
		}

		public double CONSUMOFAT {
			get;
			set;
		}

		public int CONSUMOKVARH {
			get;
			set;
		}

		public System.DateTime DT_APREST {
			get;
			set;
		}

		public System.DateTime DT_FATURAMENTO {
			get;
			set;
		}

		public System.DateTime DT_LEITANT {
			get;
			set;
		}

		public System.DateTime DT_VCTO {
			get;
			set;
		}

		public System.DateTime DT_PROXIMA_LEIT {
			get;
			set;
		}

		public System.DateTime DT_VECTOPP {
			get;
			set;
		}

		public string TA {
			get;
			set;
		}

		/// <summary>
		/// ARREDONDA is the only decimal in this class. Combining it with the double fields such as
		/// CONSUMO or RESIDUO needs an explicit cast in one direction or the other, since C# has no
		/// implicit conversion between decimal and double.
		/// </summary>
		public decimal ARREDONDA {
			get;
			set;
		}

		public double CONST {
			get;
			set;
		}

		public double CONSTFP {
			get;
			set;
		}

		public string CLASSE {
			get;
			set;
		}

		public string DIAVENC {
			get;
			set;
		}

		public string SIT {
			get;
			set;
		}

		public string CPOF {
			get;
			set;
		}

		public double FP {
			get;
			set;
		}

		public string TENSAO {
			get;
			set;
		}

		public string CPFCNPJ {
			get;
			set;
		}

		public string RGIE {
			get;
			set;
		}

		public string INSC {
			get;
			set;
		}

		public string BANCO {
			get;
			set;
		}

		public string AGENCIA {
			get;
			set;
		}

		public string CONTACORRENTE {
			get;
			set;
		}

		public string FASE {
			get;
			set;
		}

		public int BANARREC {
			get;
			set;
		}

		public double RESIDUO {
			get;
			set;
		}

		public string LEIT_AJUST {
			get;
			set;
		}

		public string LEIT_REVERSO_ANT {
			get;
			set;
		}

		public string LEIT_REVERSO_ATUAL {
			get;
			set;
		}

		public string LEIT_IRRIGANTE_ANT {
			get;
			set;
		}

		public string LEIT_IRRIGANTE_ATUAL {
			get;
			set;
		}

		public double KWH_IRRIGANTE {
			get;
			set;
		}

		public double KWH_IRRIGANTE_FAT {
			get;
			set;
		}

		public double KWH_REVERSO {
			get;
			set;
		}

		public double KWH_REVERSO_FAT {
			get;
			set;
		}

		public double KWH_REVERSO_RES {
			get;
			set;
		}

		public double KWH_IRRIGANTE_RES {
			get;
			set;
		}

		public string LEITURA_ANT_PONTA {
			get;
			set;
		}

		public string LEITURA_ATUAL_PONTA {
			get;
			set;
		}

		public string LEITURA_ANT_INTERMEDIARIO {
			get;
			set;
		}

		public string LEITURA_ATUAL_INTERMEDIARIO {
			get;
			set;
		}

		public string LEITURA_ANT_FORA_PONTA {
			get;
			set;
		}

		public string LEITURA_ATUAL_FORA_PONTA {
			get;
			set;
		}

		public double KWH_PONTA {
			get;
			set;
		}

		public double KWH_INTERMEDIARIO {
			get;
			set;
		}

		public double KWH_FORA_PONTA {
			get;
			set;
		}

		public double RESIDUO_PONTA {
			get;
			set;
		}

		public double RESIDUO_INTERMEDIARIO {
			get;
			set;
		}

		public double RESIDUO_FORA_PONTA {
			get;
			set;
		}

		public double ULT_LEIT_CORTE {
			get;
			set;
		}

		public double CONSTI {
			get;
			set;
		}
	}
}
