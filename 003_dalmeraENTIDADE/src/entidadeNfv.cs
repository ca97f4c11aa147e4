/*
 * Holds one wide record of figures as auto-properties with no logic: nothing here is summed, taxed
 * or rounded, so every total, base and rate is whatever a caller stored. Most numeric quantities
 * and amounts are double, but VALOR_TOTAL and VALOR_LIQUIDO are decimal, so code that adds the
 * double parts into those totals must cast explicitly. Many figures come as plain, PONTA and
 * FORA_PONTA variants that are separate properties, and the class never checks that the variants
 * add up to the plain one.
 */
namespace dalmera.ENTIDADE {
	public class entidadeNfv {
		public string GRUPO {
			get;
			set;
		}

		public string GRUPO_TARIFARIO {
			get;
			set;
		}

		public string CODIGO_CLASSE {
			get;
			set;
		}

		public string CLASSE_FATURADA {
			get;
			set;
		}

		public string DESCRICAO_CLASSE {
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

		public int CONS_ID {
			get;
			set;
		}

		public int UNID_ID {
			get;
			set;
		}

		public string NOME {
			get;
			set;
		}

		/// <summary>
		/// NUMERO_FATURA is double, like NUMNF in entidadeNfTransicao, while MESANO_FATURA is a
		/// string and MESANO_REFERENCIA is an int.
		/// </summary>
		public double NUMERO_FATURA {
			get;
			set;
		}

		public string MESANO_FATURA {
			get;
			set;
		}

		public int MESANO_REFERENCIA {
			get;
			set;
		}

		/// <summary>
		/// These DateTime values, along with DATAST and DATA_PAGAMENTO further down, read
		/// DateTime.MinValue when unset, since none of them is nullable.
		/// </summary>
		public System.DateTime DATA_EMISSAO {
			get;
			set;
		}

		public System.DateTime DATA_APRESENTACAO {
			get;
			set;
		}

		public System.DateTime DATA_VENCIMENTO {
			get;
			set;
		}

		public System.DateTime DATA_LEITURA_ATUAL {
			get;
			set;
		}

		public System.DateTime DATA_LEITURA_ANTERIOR {
			get;
			set;
		}

		public double VALOR_CONSUMO_REATIVO {
			get;
			set;
		}

		public double VALOR_DEMANDA_REATIVO {
			get;
			set;
		}

		public double VALOR_CONSUMO_REATIVO_PONTA {
			get;
			set;
		}

		public double VALOR_CONSUMO_REATIVO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_DEMANDA_REATIVO_PONTA {
			get;
			set;
		}

		public double VALOR_DEMANDA_REATIVO_FORA_PONTA {
			get;
			set;
		}

		/// <summary>
		/// Each KWH_ or KW_ quantity sits beside a VALOR_ or VLR_ amount as two unrelated doubles.
		/// Setting the quantity does not update the amount, and setting the amount does not update
		/// the quantity.
		/// </summary>
		public double KWH_FATURADO {
			get;
			set;
		}

		public double VLR_KWH_FATURADO {
			get;
			set;
		}

		public double KWH_FATURADO_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_FATURADO_PONTA {
			get;
			set;
		}

		public double KWH_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double KWH_DEVOLVIDO_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_DEVOLVIDO_PONTA {
			get;
			set;
		}

		public double KWH_DEVOLVIDO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_DEVOLVIDO_FORA_PONTA {
			get;
			set;
		}

		public double KWH_ULTRAPASSADO_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_ULTRAPASSADO_PONTA {
			get;
			set;
		}

		public double KWH_ULTRAPASSADO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_KWH_ULTRAPASSADO_FORA_PONTA {
			get;
			set;
		}

		public double KW_LIDO {
			get;
			set;
		}

		public double KW_FATURADO {
			get;
			set;
		}

		public double VALOR_KW_FATURADO {
			get;
			set;
		}

		public double KW_LIDO_PONTA {
			get;
			set;
		}

		public double KW_FATURADO_PONTA {
			get;
			set;
		}

		public double VALOR_KW_FATURADO_PONTA {
			get;
			set;
		}

		public double KW_LIDO_FORA_PONTA {
			get;
			set;
		}

		public double KW_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_KW_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double KW_ULTRAPASSADO {
			get;
			set;
		}

		public double VALOR_KW_ULTRAPASSADO {
			get;
			set;
		}

		public double KW_ULTRAPASSAGEM_PONTA {
			get;
			set;
		}

		public double VALOR_KW_ULTRAPASSAGEM_PONTA {
			get;
			set;
		}

		public double KW_ULTRAPASSADO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_KW_ULTRAPASSADO_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_DESCONTO_PROVISORIO {
			get;
			set;
		}

		public double VALOR_DESCONTO_REALIZADO {
			get;
			set;
		}

		public double VALOR_DEVOLUCAO_DIFERENCA_CCEE {
			get;
			set;
		}

		public double VALOR_COBRANCA_DIFERENCA_CCEE {
			get;
			set;
		}

		public double VALOR_CONVENIOS {
			get;
			set;
		}

		public double VALOR_DIVERSOS {
			get;
			set;
		}

		public double VALOR_TAXADOS {
			get;
			set;
		}

		public double VALOR_DEVOLUCAO {
			get;
			set;
		}

		public double VALOR_ENCARGOS_FINANCEIROS {
			get;
			set;
		}

		public double VALOR_RETENCAO {
			get;
			set;
		}

		public double VALOR_CIP {
			get;
			set;
		}

		public double VALOR_JUROS_ECE {
			get;
			set;
		}

		public double VALOR_DIFERENCA_ECE {
			get;
			set;
		}

		public double VALOR_ECE {
			get;
			set;
		}

		public double VALOR_MUST {
			get;
			set;
		}

		public double VALOR_ICMS {
			get;
			set;
		}

		public double VALOR_PIS {
			get;
			set;
		}

		public double VALOR_COFINS {
			get;
			set;
		}

		/// <summary>
		/// Worked case: with VALOR_ICMS = 10.5 and VALOR_PIS = 2.25 as doubles, VALOR_TOTAL =
		/// VALOR_ICMS + VALOR_PIS does not compile. It needs (decimal)(VALOR_ICMS + VALOR_PIS),
		/// which gives 12.75m.
		/// </summary>
		public decimal VALOR_TOTAL {
			get;
			set;
		}

		public decimal VALOR_LIQUIDO {
			get;
			set;
		}

		public double DEMANDA_CONTRATADA_CONVENCIONAL {
			get;
			set;
		}

		public double DEMANDA_CONTRATADA_PONTA {
			get;
			set;
		}

		public double DEMANDA_CONTRATADA_FORA_PONTA {
			get;
			set;
		}

		/// <summary>
		/// The FX1 to FX4 suffixes form four parallel slots across the QTDE_, VLR_, BAN_, ICMS_,
		/// PIS_ and COFINS_ groups. Slot n of each group is a separate double, and nothing ties
		/// slot n across groups together or to the totals elsewhere in the class.
		/// </summary>
		public double QTDE_FX1 {
			get;
			set;
		}

		public double QTDE_FX2 {
			get;
			set;
		}

		public double QTDE_FX3 {
			get;
			set;
		}

		public double QTDE_FX4 {
			get;
			set;
		}

		public double VLR_FX1 {
			get;
			set;
		}

		public double VLR_FX2 {
			get;
			set;
		}

		public double VLR_FX3 {
			get;
			set;
		}

		public double VLR_FX4 {
			get;
			set;
		}

		public double BAN_FX1 {
			get;
			set;
		}

		public double BAN_FX2 {
			get;
			set;
		}

		public double BAN_FX3 {
			get;
			set;
		}

		public double BAN_FX4 {
			get;
			set;
		}

		public double ICMS_FX1 {
			get;
			set;
		}

		public double ICMS_FX2 {
			get;
			set;
		}

		public double ICMS_FX3 {
			get;
			set;
		}

		public double ICMS_FX4 {
			get;
			set;
		}

		public double PIS_FX1 {
			get;
			set;
		}

		public double PIS_FX2 {
			get;
			set;
		}

		public double PIS_FX3 {
			get;
			set;
		}

		public double PIS_FX4 {
			get;
			set;
		}

		public double COFINS_FX1 {
			get;
			set;
		}

		public double COFINS_FX2 {
			get;
			set;
		}

		public double COFINS_FX3 {
			get;
			set;
		}

		public double COFINS_FX4 {
			get;
			set;
		}

		public double KWH_LIDO {
			get;
			set;
		}

		public string FASE {
			get;
			set;
		}

		/// <summary>
		/// ICMS has two base, rate and value triples, plus an ST triple near the end. PIS and
		/// COFINS each have one base and one rate, with their values in VALOR_PIS and VALOR_COFINS
		/// above. No property multiplies a base by its rate.
		/// </summary>
		public double BASE_ICMS_1 {
			get;
			set;
		}

		public double ALIQUOTA_ICMS_1 {
			get;
			set;
		}

		public double VALOR_ICMS_1 {
			get;
			set;
		}

		public double BASE_ICMS_2 {
			get;
			set;
		}

		public double ALIQUOTA_ICMS_2 {
			get;
			set;
		}

		public double VALOR_ICMS_2 {
			get;
			set;
		}

		public double BASE_PIS {
			get;
			set;
		}

		public double ALIQUOTA_PIS {
			get;
			set;
		}

		public double BASE_COFINS {
			get;
			set;
		}

		public double ALIQUOTA_COFINS {
			get;
			set;
		}

		public double RECEITAS_FINANCEIRAS {
			get;
			set;
		}

		/// <summary>
		/// RECEITAS_FINANCEIRAS, RESSARCIMENTO_IDQUAL and the ENCARGO_ fields are standalone
		/// doubles with no sign rule, so either sign is accepted.
		/// </summary>
		public double RESSARCIMENTO_IDQUAL {
			get;
			set;
		}

		public double VALOR_ENCARGO_USO_SIS_TRANS {
			get;
			set;
		}

		public double DESCONTO_MUST {
			get;
			set;
		}

		public double ENCARGO_KWH_FATURADO_PONTA {
			get;
			set;
		}

		public double ENCARGO_VALOR_KWH_FATURADO_PONTA {
			get;
			set;
		}

		public double ENCARGO_KWH_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double ENCARGO_VALOR_KWH_FATURADO_FORA_PONTA {
			get;
			set;
		}

		public double MWH_MEDIO {
			get;
			set;
		}

		public double MWH_MEDIO_HORAS {
			get;
			set;
		}

		/// <summary>
		/// MICRO_GERACAO, IRRIGACAO_AQUICULTURA, USINA, SUPRIMENTO and PARCIALMENTE_CATIVO are
		/// ints, as in entidadeNfTransicao, so any integer is accepted and a new instance reads 0.
		/// </summary>
		public int MICRO_GERACAO {
			get;
			set;
		}

		public double REVERSO_FATURADO {
			get;
			set;
		}

		public double TUSD {
			get;
			set;
		}

		public double TE {
			get;
			set;
		}

		public double BANDEIRA_TE {
			get;
			set;
		}

		public double BANDEIRA_VLR_KWH_FAT {
			get;
			set;
		}

		public double BANDEIRA_VALOR_KWH_FAT_PONTA {
			get;
			set;
		}

		public double BANDEIRA_VALOR_KWH_FAT_FORA_PONTA {
			get;
			set;
		}

		public double VALOR_ENERGIA_DESCONTO_PROVISORIO {
			get;
			set;
		}

		public double VALOR_ENERGIA_DESCONTO_REALIZADO {
			get;
			set;
		}

		public double VALOR_ENERGIA_DEVOLUCAO_DIFERENCA_CCEE {
			get;
			set;
		}

		public double VALOR_ENERGIA_COBRANCA_DIFERENCA_CCEE {
			get;
			set;
		}

		/// <summary>
		/// FLGST is a string and DATAST a DateTime, the same pair with the same types as in
		/// entidadeNfTransicao, so values copy across without conversion.
		/// </summary>
		public string FLGST {
			get;
			set;
		}

		public System.DateTime DATAST {
			get;
			set;
		}

		public System.DateTime DATA_PAGAMENTO {
			get;
			set;
		}

		public double VALOR_ICMS_ST {
			get;
			set;
		}

		public double BASE_ICMS_ST {
			get;
			set;
		}

		public double ALIQUOTA_ICMS_ST {
			get;
			set;
		}

		public double CFOP {
			get;
			set;
		}

		/// <summary>
		/// The S_ properties are independent strings that start null, and nothing here restricts
		/// them to a fixed set of values.
		/// </summary>
		public string S_TIPO_MERCADO {
			get;
			set;
		}

		public string S_MODALIDADE {
			get;
			set;
		}

		public string S_SUBGRUPO {
			get;
			set;
		}

		public string S_CLASSE {
			get;
			set;
		}

		public string S_SUB_CLASSE {
			get;
			set;
		}

		public string S_DETALHE_CLASSE {
			get;
			set;
		}

		public string S_AGENTE {
			get;
			set;
		}

		public string S_OPCAO {
			get;
			set;
		}

		public int PARCIALMENTE_CATIVO {
			get;
			set;
		}

		public string CODIGO_TARIFA {
			get;
			set;
		}

		/// <summary>
		/// ID_ALIMENTADOR is an int key and DS_ALIMENTADOR a string beside it; the class keeps no
		/// link between the two.
		/// </summary>
		public int ID_ALIMENTADOR {
			get;
			set;
		}

		public string DS_ALIMENTADOR {
			get;
			set;
		}

		public string REGIAO {
			get;
			set;
		}

		public int IRRIGACAO_AQUICULTURA {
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

		/// <summary>
		/// ROTA_LEITURA is a string, as ROTA is in entidadeNfTransicao, so comparing it with the
		/// int ROTAINI and ROTAFIM there needs a parse first.
		/// </summary>
		public string ROTA_LEITURA {
			get;
			set;
		}
	}
}
