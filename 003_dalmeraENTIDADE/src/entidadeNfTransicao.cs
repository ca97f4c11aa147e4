/*
 * Carries one record as a long list of auto-properties plus four object-valued properties over
 * private fields, with no methods and no checks. Related values have mixed types: NUMNF and
 * CANCELADA_NUMNF are double, MESANO is a string while MESANO_REF and ANOMES_FAT are ints, and
 * VALORTOT and VALORLIQ are decimal. Fields such as MICRO_GERACAO, USINA and TARIFA_BRANCA are
 * ints, so any integer can be stored in them, while REN863_2019 is the only bool.
 */
namespace dalmera.ENTIDADE {
	public class entidadeNfTransicao {
		/// <summary>
		/// These fields keep their default until assigned, and only the four wrapper properties at
		/// the end of the class read or write them.
		/// </summary>
		private entidadeConsum entidadeconsum;
		private entidadeClasse entidadeclasse;
		private entidadeUCFaturamento entidadeucfaturamento;
		private entidadeNfTransicaoPix entidadenftransicaopix;

		/// <summary>
		/// NUMNF is double here but int in entidadeMultaJuros. Moving a value from here to there
		/// needs an explicit cast that truncates, so (int)12.9 gives 12.
		/// </summary>
		public double NUMNF {
			get;
			set;
		}

		public string CODCLAS {
			get;
			set;
		}

		public string MESANO {
			get;
			set;
		}

		/// <summary>
		/// MESANO_REF and ANOMES_FAT are ints here, while MESANO is a string and ANOMES_FAT in
		/// entidadeMultaJuros is a string. The same-named value therefore changes type between
		/// these classes, and copying it across needs a conversion.
		/// </summary>
		public int MESANO_REF {
			get;
			set;
		}

		public int ANOMES_FAT {
			get;
			set;
		}

		/// <summary>
		/// None of the DateTime properties here is nullable. DATAPAG or DATASEGVIA that were never
		/// set read as DateTime.MinValue, so a test for a missing date must compare against that
		/// value.
		/// </summary>
		public System.DateTime DATAVENC {
			get;
			set;
		}

		public System.DateTime DATADIVIDA {
			get;
			set;
		}

		public System.DateTime DATALEIT {
			get;
			set;
		}

		public System.DateTime DATAAPR {
			get;
			set;
		}

		public System.DateTime DATAEM {
			get;
			set;
		}

		public System.DateTime DATALEITANT {
			get;
			set;
		}

		public System.DateTime DATAPAG {
			get;
			set;
		}

		public string CODHASH {
			get;
			set;
		}

		public System.DateTime DATAST {
			get;
			set;
		}

		public string FLGST {
			get;
			set;
		}

		/// <summary>
		/// VALORTOT and VALORLIQ are decimal, unlike the double CFOP or CONST_MED, so mixing them
		/// in one expression needs an explicit cast.
		/// </summary>
		public decimal VALORTOT {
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

		public string ROTA {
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

		public System.DateTime DATAPROXLEIT {
			get;
			set;
		}

		public int BANARREC {
			get;
			set;
		}

		public string BANIDENT {
			get;
			set;
		}

		public string FLGMEDFAT {
			get;
			set;
		}

		public string TIPOUC {
			get;
			set;
		}

		public double CFOP {
			get;
			set;
		}

		public string ITENSSERV {
			get;
			set;
		}

		public string TA {
			get;
			set;
		}

		public string GRUPO {
			get;
			set;
		}

		public string FASE {
			get;
			set;
		}

		public string TENSAO {
			get;
			set;
		}

		public string NUM_MED {
			get;
			set;
		}

		public string NUM {
			get;
			set;
		}

		public double CONST_MED {
			get;
			set;
		}

		public string MOTIVOCANC {
			get;
			set;
		}

		public string BANCO_FATUR {
			get;
			set;
		}

		public string SOCIAL {
			get;
			set;
		}

		public string MULTA {
			get;
			set;
		}

		public System.DateTime DATAPRAZO {
			get;
			set;
		}

		public string DIAS {
			get;
			set;
		}

		public decimal VALORLIQ {
			get;
			set;
		}

		public int NSU {
			get;
			set;
		}

		public string CODBARRA {
			get;
			set;
		}

		public string DVCODBARRA {
			get;
			set;
		}

		public int AGRUPA {
			get;
			set;
		}

		public string AGRUPA_ROTA {
			get;
			set;
		}

		public string ITENSIMP {
			get;
			set;
		}

		public string SGDENVIO {
			get;
			set;
		}

		public string MOTIVOPGTO {
			get;
			set;
		}

		public string MOTIVOSEGVIA {
			get;
			set;
		}

		public string USUARIOSEGVIA {
			get;
			set;
		}

		public System.DateTime DATASEGVIA {
			get;
			set;
		}

		public string CPF_CNPJ {
			get;
			set;
		}

		public int PARCIALMENTE_CATIVO {
			get;
			set;
		}

		public int LIVREESPECIAL {
			get;
			set;
		}

		public int PERIODO_TESTE {
			get;
			set;
		}

		public string MENSAGEM_BANDEIRA {
			get;
			set;
		}

		public int MICRO_GERACAO {
			get;
			set;
		}

		public int IRRIGACAO_AQUICULTURA {
			get;
			set;
		}

		public double AGRUPA_CADERNO {
			get;
			set;
		}

		public double AGRUPA_SEQUENCIA {
			get;
			set;
		}

		public double CADERNO {
			get;
			set;
		}

		public double CADERNO_SEQUENCIA {
			get;
			set;
		}

		public string ROTA_QUATRO {
			get;
			set;
		}

		public string AGENCIA {
			get;
			set;
		}

		public string CONTA_CORRENTE {
			get;
			set;
		}

		public int LIVRE_VERDE {
			get;
			set;
		}

		public string CANCELADA_MESANO {
			get;
			set;
		}

		public double CANCELADA_NUMNF {
			get;
			set;
		}

		public string ENVIO_BCO {
			get;
			set;
		}

		public int FATURA_FINAL {
			get;
			set;
		}

		public string PAG_GOV {
			get;
			set;
		}

		public int MICRO_GERACAO_DISTRIBUIDA {
			get;
			set;
		}

		public int USINA {
			get;
			set;
		}

		public int SUPRIMENTO {
			get;
			set;
		}

		public int BAIXA_NFV {
			get;
			set;
		}

		public int SITE_ENVIO {
			get;
			set;
		}

		public int TARIFA_BRANCA {
			get;
			set;
		}

		public int MICRO_GERACAO_CONVENIO_SEFAZ {
			get;
			set;
		}

		public string REGIAO {
			get;
			set;
		}

		public int FATURA_COMPLEMENTAR {
			get;
			set;
		}

		public string CODBARRA_IMAGEM {
			get;
			set;
		}

		public string UF {
			get;
			set;
		}

		public string IBGE {
			get;
			set;
		}

		public string NOME {
			get;
			set;
		}

		public System.DateTime DATAINICIAL {
			get;
			set;
		}

		public System.DateTime DATAFINAL {
			get;
			set;
		}

		/// <summary>
		/// The range bounds differ in type: MESANOINI and MESANOFIM are strings, DATAINICIAL and
		/// DATAFINAL are DateTime, and ROTAINI and ROTAFIM are ints, while ROTA itself is a string.
		/// No property checks that a start is not after its end.
		/// </summary>
		public string MESANOINI {
			get;
			set;
		}

		public string MESANOFIM {
			get;
			set;
		}

		public int ROTAINI {
			get;
			set;
		}

		public int ROTAFIM {
			get;
			set;
		}

		public bool REN863_2019 {
			get;
			set;
		}

		public int Qtde {
			get;
			set;
		}

		public int MATRICULA {
			get;
			set;
		}

		/// <summary>
		/// entidadeCONSUM and the other three object properties return the field default until a
		/// caller assigns them. Setting one does not touch CONS_ID, CODCLAS or any other key above.
		/// </summary>
		public entidadeConsum entidadeCONSUM {
			get {
				return entidadeconsum;
			}
			set {
				entidadeconsum = value;
			}
		}

		public entidadeClasse entidadeCLASSE {
			get {
				return entidadeclasse;
			}
			set {
				entidadeclasse = value;
			}
		}

		public entidadeUCFaturamento entidadeUCFATURAMENTO {
			get {
				return entidadeucfaturamento;
			}
			set {
				entidadeucfaturamento = value;
			}
		}

		public entidadeNfTransicaoPix entidadeNFTRANSICAOPIX {
			get {
				return entidadenftransicaopix;
			}
			set {
				entidadenftransicaopix = value;
			}
		}
	}
}
