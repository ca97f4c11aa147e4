/*
 * Holds the data for one electricity invoice. A large invoice entity carries dates, account flags,
 * contracted demands, meter readings, tariffs, discounts, charges and tax totals, and it
 * aggregates the small reading and tariff classes that follow it. The reading classes take raw
 * values through their constructors. Their billed and split quantities are get-only properties, so
 * they are recomputed on every read from whatever the settable inputs hold at that moment. The
 * tariff classes pair a current value with an older one and expose the positive drop between them
 * as a subsidy, which is zero when the older value is zero or not higher. The invoice's tax and
 * total fields are plain settable storage with no logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Invoice aggregate in three blocks: control data, invoice composition, and quality indicator
    /// targets and actuals. Members are plain auto-properties with no validation, and every
    /// reference-typed member is null until assigned.
    /// </summary>
    public class entidadeFaturaNova
    {
        #region Controle interno
        public DateTime data_emissao { get; set; }
        public DateTime data_apresentacao { get; set; }
        public DateTime data_vencimento { get; set; }
        public DateTime data_leitura_anterior { get; set; }
        public DateTime data_leitura_atual { get; set; }
        public DateTime data_proxima_leitura { get; set; }
        /// <summary>
        /// Counts whole days between the previous and current readings, recomputed on each read.
        /// TimeSpan.Days truncates, so 1 Mar 08:00 to 31 Mar 07:00 gives 29, not 30. The result is
        /// negative if the current date precedes the previous one.
        /// </summary>
        public int dias_consumo { get => (data_leitura_atual - data_leitura_anterior).Days; }
        public DateTime data_acl { get; set; }
        public string zona { get; set; }
        public string livro { get; set; }
        public string conta { get; set; }
        public string grupo { get; set; }
        public string classe { get; set; }
        public string ta { get; set; }
        public int rota { get; set; }
        public int sequencia { get; set; }
        public int agrupamento { get; set; }
        public int id_banco_arrecadacao { get; set; }
        public string nome_banco_arrecadacao { get; set; }
        public string fase { get; set; }
        public string tensao { get; set; }
        public string cnpj { get; set; }
        public string agencia { get; set; }
        public string conta_corrente { get; set; }
        /// <summary>
        /// Independent boolean switches; this class does not relate them to one another or to the
        /// reading objects below.
        /// </summary>
        public bool parcialmente_cativo { get; set; }
        public bool periodo_teste { get; set; }
        public bool livre { get; set; }
        public bool auto_produtor { get; set; }
        public bool livre_verde { get; set; }
        public bool livre_especial { get; set; }
        public bool micro_geracao { get; set; }
        public bool demanda_isenta_icms { get; set; }
        public bool calcular_icms_demanda_lida { get; set; }
        public bool isento_iluminacao_publica { get; set; }
        public bool calcula_reativo_fator_potencia_medio { get; set; }

        /// <summary>
        /// Losses and contracted demands are double, matching the reading classes, while tariffs
        /// and money fields below are decimal, so combining the two needs an explicit conversion.
        /// </summary>
        public double perdas_consumo { get; set; }
        public double demanda_contratada_ponta { get; set; }
        public double demanda_contratada_fora_ponta { get; set; }
        public double demanda_contratada_anterior_ponta { get; set; }
        public double demanda_contratada_anterior_fora_ponta { get; set; }
        public double demanda_contratada_geracao { get; set; }
        /// <summary>
        /// Energy readings per time band; each Consumo_kWh splits its read energy into captive and
        /// free shares when it is constructed.
        /// </summary>
        public Consumo_kWh kWhPontaaaaa { get; set; }
        public Consumo_kWh kWhIntermediario { get; set; }
        public Consumo_kWh kWhForaPonta { get; set; }
        public Consumo_kWh kWhIncentivado { get; set; }
        public List<OutroMesApe> AutoProducaoOutrosMeses { get; set; }
        /// <summary>
        /// Injected energy per band, each split into three GD shares by percentage.
        /// </summary>
        public Consumo_Inj kWhInjPontaaaaa { get; set; }
        public Consumo_Inj kWhInjForaPonta { get; set; }
        public Consumo_kW kWPontaaaaa { get; set; }
        public Consumo_kW kWForaPonta { get; set; }
        /// <summary>
        /// Derives the generation demand billed above the larger of the two billed demands.
        /// </summary>
        public Consumo_kW_Geracao kWGeracao { get; set; }
        public Consumo_kVArh kVarhPontaaaaa { get; set; }
        public Consumo_kVArh kVarhForaPonta { get; set; }
        public Consumo_kVAr kVarPontaaaaa { get; set; }
        public Consumo_kVAr kVarForaPonta { get; set; }
        public decimal TarifaBandeira { get; set; }
        /// <summary>
        /// Consumption tariffs per band; the Ape variants reuse Tarifas_kWh, including its
        /// intermediate-consumption fields.
        /// </summary>
        public Tarifas_kWh TarifaConsumoPontaaaaa { get; set; }
        public Tarifas_kWh TarifaConsumoForaPonta { get; set; }
        public Tarifas_kWh TarifaConsumoPontaaaaaApe { get; set; }
        public Tarifas_kWh TarifaConsumoForaPontaApe { get; set; }
        /// <summary>
        /// One compensation tariff per band and per GD share, matching the three GD splits carried
        /// by Consumo_Inj.
        /// </summary>
        public Tarifas_Injetado TarifaCompensacaoPontaGD1 { get; set; }
        public Tarifas_Injetado TarifaCompensacaoPontaGD2 { get; set; }
        public Tarifas_Injetado TarifaCompensacaoPontaGD3 { get; set; }
        public Tarifas_Injetado TarifaCompensacaoForaPontaGD1 { get; set; }
        public Tarifas_Injetado TarifaCompensacaoForaPontaGD2 { get; set; }
        public Tarifas_Injetado TarifaCompensacaoForaPontaGD3 { get; set; }
        public Tarifas_kW TarifaDemandaPontaaaaa { get; set; }
        public Tarifas_kW TarifaDemandaForaPonta { get; set; }
        public Tarifas_kVArh TarifaEnergiaReativaPontaaaaa { get; set; }
        public Tarifas_kVArh TarifaEnergiaReativaForaPonta { get; set; }
        public Tarifas_kVAr TarifaDemandaReativaPontaaaaa { get; set; }
        public Tarifas_kVAr TarifaDemandaReativaForaPonta { get; set; }
        public Tarifas_kVAr TarifaDemandaGeracao { get; set; }
        public Desconto_Provisorio DescProvkWhPontaaaa { get; set; }
        public Desconto_Provisorio DescProvkWPontaaaaa { get; set; }
        public Desconto_Provisorio DescProvkWForaPonta { get; set; }
        public Desconto_Provisorio DescProvkWhPontaApe { get; set; }
        public Desconto_Real DescRealkWhPontaaaa { get; set; }
        public Desconto_Real DescRealkWPontaaaaa { get; set; }
        public Desconto_Real DescRealkWForaPonta { get; set; }
        public decimal TarifaContaCovid { get; set; }
        public decimal TarifaContaEscassezHidrica { get; set; }
        /// <summary>
        /// Charge lists start null until assigned; Convenios and Devolucoes share the same item
        /// type.
        /// </summary>
        public List<entidadeParcelamento> Parcelamento { get; set; }
        public List<entidadeTaxas> Taxas { get; set; }
        public List<entidadeConvenios> Convenios { get; set; }
        public List<entidadeConvenios> Devolucoes { get; set; }
        public List<entidadeMultaJuros> MultaJurosCorrecao { get; set; }
        public decimal valor_cipppp { get; set; }
        public decimal encargo_cde_coviddd { get; set; }
        public decimal encargo_cde_esc_hid { get; set; }
        public bool ligacao_nova { get; set; }
        public bool cobrar_consumo_demanda_reativo { get; set; }
        public decimal percentual_kw_ultrapassada_ponta { get; set; }
        public decimal percentual_kw_ultrapassada_fora_ponta { get; set; }
        public double mwh_medio { get; set; }
        public double mwh_horas { get; set; }
        public bool isento_icms { get; set; }
        #endregion

        #region Composição da fatura
        /// <summary>
        /// Line items use the decimal entidadeItensFatura type built by itemFaturadoV2, not the
        /// double-based entidadeItensFaturados.
        /// </summary>
        public List<entidadeItensFatura> itensFaturados { get; set; }
        /// <summary>
        /// Invoice-level rate, base and amount triplets per tax; nothing here sums them from
        /// itensFaturados, so they agree with the items only if both are filled consistently.
        /// </summary>
        public decimal aliquota_pis { get; set; }
        public decimal base_pis { get; set; }
        public decimal valor_pis { get; set; }
        public decimal aliquota_cofins { get; set; }
        public decimal base_cofins { get; set; }
        public decimal valor_cofins { get; set; }
        public decimal aliquota_icms { get; set; }
        public decimal base_icms { get; set; }
        public decimal valor_icms { get; set; }
        public decimal aliquota_ibs { get; set; }
        public decimal base_ibs { get; set; }
        public decimal valor_ibs { get; set; }
        public decimal aliquota_cbs { get; set; }
        public decimal base_cbs { get; set; }
        public decimal valor_cbs { get; set; }
        public decimal energia_comprada { get; set; }
        public decimal base_icms_intermediaria { get; set; }
        /// <summary>
        /// Stored as double while its base is decimal, so pairing the two needs a cast.
        /// </summary>
        public double valor_icms_intermediario { get; set; }
        public string referencia_preco_medio { get; set; }
        public decimal preco_medio { get; set; }
        public decimal consumo_preco_medio { get; set; }
        public decimal aliquota_pis_st { get; set; }
        public decimal base_pis_st { get; set; }
        public decimal valor_pis_st { get; set; }
        public decimal aliquota_cofins_st { get; set; }
        public decimal base_cofins_st { get; set; }
        public decimal valor_cof_st { get; set; }
        /// <summary>
        /// This ICMS triplet is double while the PIS and COFINS triplets above it are decimal.
        /// </summary>
        public double aliquota_icms_st { get; set; }
        public double base_icms_st { get; set; }
        public double valor_icm_st { get; set; }
        public decimal valor_total { get; set; }
        public decimal valor_liquido { get; set; }
        public string ItensServ { get; set; }
        public decimal valor_retencao_irpj { get; set; }
        public decimal valor_retencao_csll { get; set; }
        public decimal valor_retencao_pis { get; set; }
        public decimal valor_retencao_cofins { get; set; }
        #endregion

        /// <summary>
        /// Each meta_ field pairs with the realizado_ field of the same suffix; no logic links them
        /// or the ressarcimento amount here.
        /// </summary>
        public string indicador_referencia { get; set; }
        public decimal meta_dec { get; set; }
        public decimal meta_fec { get; set; }
        public decimal meta_dic { get; set; }
        public decimal meta_fic { get; set; }
        public decimal meta_dmic { get; set; }
        public decimal realizado_dec { get; set; }
        public decimal realizado_fec { get; set; }
        public decimal realizado_dic { get; set; }
        public decimal realizado_fic { get; set; }
        public decimal realizado_dmic { get; set; }
        public decimal indicador_vlr_ressarcimento_cm { get; set; }

        /// <summary>
        /// A single invoice-level amount; the per-tariff _subvencao properties are not summed into
        /// it here.
        /// </summary>
        public decimal subvencao { get; set; }
    }

    /// <summary>
    /// Active energy reading for one band; the captive share is fixed at construction, while the
    /// free and billed totals are derived on read.
    /// </summary>
    public class Consumo_kWh
    {
        public double LeituraAnterior { get; set; }
        public double LeituraAtual { get; set; }
        public double Residuo { get; set; }
        public double Constante { get; set; }
        public double ConsumoLido { get; set; }
        public double ConsumoLidoCativo { get; set; }
        /// <summary>
        /// The free share is whatever part of ConsumoLido is not captive. It is zero for non-free
        /// customers, because the constructor then sets the captive share equal to consumo.
        /// </summary>
        public double ConsumoLidoLivre { get => ConsumoLido - ConsumoLidoCativo; }
        /// <summary>
        /// Billed total is ConsumoFaturadoCativo plus the free share. ConsumoFaturadoCativo starts
        /// at zero and has to be set after construction.
        /// </summary>
        public double ConsumoFaturado { get => (ConsumoFaturadoCativo + ConsumoFaturadoLivre); }
        public double ConsumoFaturadoCativo { get; set; }
        /// <summary>
        /// Billed free energy equals the read free energy, with no separate adjustment.
        /// </summary>
        public double ConsumoFaturadoLivre { get => ConsumoLidoLivre; }
        public double AlocacaoAutoProdutor { get; set; }

        /// <summary>
        /// percentual_consumo is applied as a fraction, not divided by 100: consumo_cativo 1000
        /// with 0.4 gives 400.00 captive, and with consumo 1500 the free share is 1100. The
        /// allocation product is left unrounded. Readings, residuo and constante are stored as
        /// given, and no check ties consumo to them.
        /// </summary>
        public Consumo_kWh(double leituraAnterior, double leituraAtual, double residuo, double constante, double consumo, double consumo_cativo, double percentual_consumo, bool consumidorLivre, double alocacao_total, double percentual_alocacao)
        {
            this.LeituraAnterior = leituraAnterior;
            this.LeituraAtual = leituraAtual;
            this.Residuo = residuo;
            this.Constante = constante;
            this.ConsumoLido = consumo;
            // Only the free-customer branch rounds to two decimals; the other branch copies
            // consumo unchanged.
            this.ConsumoLidoCativo = consumidorLivre ? Math.Round(consumo_cativo * percentual_consumo, 2) : consumo;
            this.AlocacaoAutoProdutor = alocacao_total * percentual_alocacao;
        }
    }
    /// <summary>
    /// Injected energy split into three GD shares; each share tracks its read part, previous
    /// balance, available total, next-month balance and billed amount.
    /// </summary>
    public class Consumo_Inj
    {
        public double LeituraAnterior { get; set; }
        public double LeituraAtual { get; set; }
        public double Residuo { get; set; }
        public double Constante { get; set; }
        public double ConsumoLido { get; set; }
        public double ConsumoLidoGD1 { get; set; }
        public double ConsumoLidoGD2 { get; set; }
        public double ConsumoLidoGD3 { get; set; }
        /// <summary>
        /// Aggregate previous balance is rounded to two decimals after summing; the per-share
        /// values are not rounded.
        /// </summary>
        public double SaldoAnterior { get => (Math.Round(SaldoAnteriorGD1 + SaldoAnteriorGD2 + SaldoAnteriorGD3, 2)); }
        public double SaldoAnteriorGD1 { get; set; }
        public double SaldoAnteriorGD2 { get; set; }
        public double SaldoAnteriorGD3 { get; set; }
        /// <summary>
        /// Available credit per share is this month's injected share plus its carried balance.
        /// </summary>
        public double SaldoTotalGD1 { get => (ConsumoLidoGD1 + SaldoAnteriorGD1); }
        public double SaldoTotalGD2 { get => (ConsumoLidoGD2 + SaldoAnteriorGD2); }
        public double SaldoTotalGD3 { get => (ConsumoLidoGD3 + SaldoAnteriorGD3); }
        /// <summary>
        /// Per-share next-month balances are plain setters; nothing here derives them from
        /// SaldoTotal minus ConsumoFaturado.
        /// </summary>
        public double SaldoProxMes { get => (Math.Round(SaldoProxMesGD1 + SaldoProxMesGD2 + SaldoProxMesGD3, 2)); }
        public double SaldoProxMesGD1 { get; set; }
        public double SaldoProxMesGD2 { get; set; }
        public double SaldoProxMesGD3 { get; set; }
        /// <summary>
        /// Billed total is an unrounded sum of the three shares.
        /// </summary>
        public double ConsumoFaturado { get => (ConsumoFaturadoGD1 + ConsumoFaturadoGD2 + ConsumoFaturadoGD3); }
        public double ConsumoFaturadoGD1 { get; set; }
        public double ConsumoFaturadoGD2 { get; set; }
        public double ConsumoFaturadoGD3 { get; set; }
        public double PercentualGD1 { get; set; }
        public double PercentualGD2 { get; set; }
        public double PercentualGD3 { get; set; }

        /// <summary>
        /// Percentages arrive in percent units and each share is rounded on its own. consumo 10
        /// with 33.33, 33.33 and 33.34 gives 3.33 each, so the shares total 9.99 and need not add
        /// back to ConsumoLido. Nothing checks that the percentages total 100.
        /// </summary>
        public Consumo_Inj(double leituraAnterior, double leituraAtual, double residuo, double constante, double consumo, double percentual_gd1, double percentual_gd2, double percentual_gd3)
        {
            this.LeituraAnterior = leituraAnterior;
            this.LeituraAtual = leituraAtual;
            this.Residuo = residuo;
            this.Constante = constante;
            this.ConsumoLido = consumo;
            this.PercentualGD1 = percentual_gd1;
            this.PercentualGD2 = percentual_gd2;
            this.PercentualGD3 = percentual_gd3;
            this.ConsumoLidoGD1 = Math.Round(consumo * percentual_gd1 / 100, 2);
            this.ConsumoLidoGD2 = Math.Round(consumo * percentual_gd2 / 100, 2);
            this.ConsumoLidoGD3 = Math.Round(consumo * percentual_gd3 / 100, 2);
        }
    }
    /// <summary>
    /// Demand reading. Only the raw values are set at construction; ConsumoDiferencaaaa,
    /// ConsumoUltrapassado and ConsumoFaturadoTot start at zero until assigned.
    /// </summary>
    public class Consumo_kW
    {
        public double LeituraAnterior { get; set; }
        public double LeituraAtual { get; set; }
        public double Residuo { get; set; }
        public double Constante { get; set; }
        public double ConsumoLido { get; set; }
        public double ConsumoDiferencaaaa { get; set; }
        public double ConsumoUltrapassado { get; set; }
        /// <summary>
        /// Billed demand is the total minus ConsumoDiferencaaaa: a total of 120 with 20 gives 100.
        /// The result goes negative if the subtracted value exceeds the total.
        /// </summary>
        public double ConsumoFaturadooooo { get => (ConsumoFaturadoTot - ConsumoDiferencaaaa); }
        public double ConsumoFaturadoTot { get; set; }

        public Consumo_kW(double leituraAnterior, double leituraAtual, double residuo, double constante, double consumo)
        {
            this.LeituraAnterior = leituraAnterior;
            this.LeituraAtual = leituraAtual;
            this.Residuo = residuo;
            this.Constante = constante;
            this.ConsumoLido = consumo;
        }
    }
    public class Consumo_kW_Geracao
    {
        public double DemandaContratada { get; set; }
        public double DemandaFaturadaPonta { get; set; }
        public double DemandaFaturadaForaPonta { get; set; }
        /// <summary>
        /// Bills only the contracted value that exceeds the larger billed demand. Contracted 500
        /// with 300 and 420 gives 80; contracted 400 gives 0.
        /// </summary>
        public double DemandaGeracaoFaturado { get => (DemandaContratada > Math.Max(DemandaFaturadaPonta, DemandaFaturadaForaPonta)) ? DemandaContratada - Math.Max(DemandaFaturadaPonta, DemandaFaturadaForaPonta) : 0; }

        public Consumo_kW_Geracao(double contrato_geracao, double demanda_faturada_ponta, double demanda_faturada_foraponta)
        {
            this.DemandaContratada = contrato_geracao;
            this.DemandaFaturadaPonta = demanda_faturada_ponta;
            this.DemandaFaturadaForaPonta = demanda_faturada_foraponta;
        }
    }
    /// <summary>
    /// Reactive energy reading; ConsumoFaturado is a plain setter starting at zero, not derived
    /// from ConsumoLido.
    /// </summary>
    public class Consumo_kVArh
    {
        public double LeituraAnterior { get; set; }
        public double LeituraAtual { get; set; }
        public double Residuo { get; set; }
        public double Constante { get; set; }
        public double ConsumoLido { get; set; }
        public double ConsumoFaturado { get; set; }

        public Consumo_kVArh(double leituraAnterior, double leituraAtual, double residuo, double constante, double consumo)
        {
            this.LeituraAnterior = leituraAnterior;
            this.LeituraAtual = leituraAtual;
            this.Residuo = residuo;
            this.Constante = constante;
            this.ConsumoLido = consumo;
        }
    }
    /// <summary>
    /// Reactive demand reading with the same shape and the same settable ConsumoFaturado.
    /// </summary>
    public class Consumo_kVAr
    {
        public double LeituraAnterior { get; set; }
        public double LeituraAtual { get; set; }
        public double Residuo { get; set; }
        public double Constante { get; set; }
        public double ConsumoLido { get; set; }
        public double ConsumoFaturado { get; set; }

        public Consumo_kVAr(double leituraAnterior, double leituraAtual, double residuo, double constante, double consumo)
        {
            this.LeituraAnterior = leituraAnterior;
            this.LeituraAtual = leituraAtual;
            this.Residuo = residuo;
            this.Constante = constante;
            this.ConsumoLido = consumo;
        }
    }
    /// <summary>
    /// Energy tariff components with current and older values; each _subvencao property is the drop
    /// from the older value to the current one.
    /// </summary>
    public class Tarifas_kWh
    {
        public decimal tusd { get; set; }
        public decimal te { get; set; }
        public decimal total { get; set; }
        public decimal tusd_antiga { get; set; }
        public decimal te_antiga { get; set; }
        public decimal total_antiga { get; set; }
        /// <summary>
        /// Zero when the older value is zero or not above the current one: tusd_antiga 0.50 with
        /// tusd 0.45 gives 0.05, and tusd_antiga 0.40 gives 0.
        /// </summary>
        public decimal tusd_subvencao{ get => (tusd_antiga != decimal.Zero && tusd_antiga > tusd) ? (tusd_antiga - tusd) : decimal.Zero; }
        public decimal te_subvencao { get => (te_antiga != decimal.Zero && te_antiga > te) ? (te_antiga - te) : decimal.Zero; }
        /// <summary>
        /// Compares the stored totals directly rather than summing tusd_subvencao and te_subvencao,
        /// so it reflects whatever was set in total and total_antiga.
        /// </summary>
        public decimal total_subvencao { get => (total_antiga != decimal.Zero && total_antiga > total) ? (total_antiga - total) : decimal.Zero; }
        public string codigo_tusd { get; set; }
        public string codigo_te { get; set; }
        public string codigo_total { get; set; }

        #region CONSUMO INTERMEDIARIO
        /// <summary>
        /// Intermediate-consumption fields follow the same subsidy rule and are independent of tusd
        /// above.
        /// </summary>
        public decimal tusd_aplicacao_anterior { get; set; }
        public decimal tusd_ape_atual { get; set; }
        public decimal tusd_aplicacao_anterior_antiga { get; set; }
        public decimal tusd_ape_atual_antiga { get; set; }
        public decimal tusd_aplicacao_anterior_subvencao{ get => (tusd_aplicacao_anterior_antiga != decimal.Zero && tusd_aplicacao_anterior_antiga > tusd_aplicacao_anterior) ? (tusd_aplicacao_anterior_antiga - tusd_aplicacao_anterior) : decimal.Zero; }
        public decimal tusd_ape_atual_subvencao { get => (tusd_ape_atual_antiga != decimal.Zero && tusd_ape_atual_antiga > tusd_ape_atual) ? (tusd_ape_atual_antiga - tusd_ape_atual) : decimal.Zero; }
        #endregion
    }
    /// <summary>
    /// Compensation tariff in which only the positive components and the discount percentages are
    /// settable; every other member is derived from them.
    /// </summary>
    public class Tarifas_Injetado
    {
        public decimal tusd_positiva { get; set; }
        public decimal te_positiva { get; set; }
        public decimal total_positiva { get => tusd_positiva + te_positiva; }
        public decimal tusd_positiva_antiga { get; set; }
        public decimal te_positiva_antiga { get; set; }
        public decimal total_positiva_antiga { get => tusd_positiva_antiga + te_positiva_antiga; }
        public decimal percentual_desconto_tusd { get; set; }
        public decimal percentual_desconto_te { get; set; }

        /// <summary>
        /// percentual_desconto_* is used as a fraction: tusd_positiva 0.40 with 0.30 gives
        /// tusd_negativa -0.12, so tusd is 0.28. A value of 1 makes the net component zero.
        /// </summary>
        public decimal tusd_negativa { get => -1 * tusd_positiva * percentual_desconto_tusd; }
        public decimal te_negativa { get => -1 * te_positiva * percentual_desconto_te; }
        public decimal total_negativa { get => tusd_negativa + te_negativa; }
        /// <summary>
        /// Older negatives reuse the current discount percentages; there is no separate older
        /// percentage.
        /// </summary>
        public decimal tusd_negativa_antiga { get => -1 * tusd_positiva_antiga * percentual_desconto_tusd; }
        public decimal te_negativa_antiga { get => -1 * te_positiva_antiga * percentual_desconto_te; }
        public decimal total_negativa_antiga { get => tusd_negativa_antiga + te_negativa_antiga; }

        public decimal tusd { get => tusd_positiva + tusd_negativa; }
        public decimal te { get => te_positiva + te_negativa; }
        public decimal total { get => tusd + te; }
        public decimal tusd_antiga { get => tusd_positiva_antiga + tusd_negativa_antiga; }
        public decimal te_antiga { get => te_positiva_antiga + te_negativa_antiga; }
        public decimal total_antiga { get => tusd_antiga + te_antiga; }

        /// <summary>
        /// Only the total carries a subsidy here, compared on net values: a net older total of 0.50
        /// against 0.42 gives 0.08.
        /// </summary>
        public decimal total_subvencao { get => (total_antiga != decimal.Zero && total_antiga > total) ? (total_antiga - total) : decimal.Zero; }
    }
    /// <summary>
    /// Demand tariffs, with the same drop-from-older-value subsidy rule applied to both the
    /// contracted and the exceeded tariff.
    /// </summary>
    public class Tarifas_kW
    {
        public decimal contratadaaa { get; set; }
        public decimal ultrapassada { get; set; }
        public decimal contratadaaa_antiga { get; set; }
        public decimal ultrapassada_antiga { get; set; }
        public string codigo_contratada { get; set; }
        public string codigo_ultrapassada { get; set; }
        public decimal contratadaaa_subvencao { get => (contratadaaa_antiga != decimal.Zero && contratadaaa_antiga > contratadaaa) ? (contratadaaa_antiga - contratadaaa) : decimal.Zero; }
        public decimal ultrapassada_subvencao { get => (ultrapassada_antiga != decimal.Zero && ultrapassada_antiga > ultrapassada) ? (ultrapassada_antiga - ultrapassada) : decimal.Zero; }
    }
    /// <summary>
    /// Reactive tariffs, with the same subsidy rule applied to each component.
    /// </summary>
    public class Tarifas_kVArh
    {
        public decimal teB1 { get; set; }
        public decimal consumo { get; set; }
        public decimal teB1_antiga { get; set; }
        public decimal consumo_antiga { get; set; }
        public decimal teB1_subvencao { get => (teB1_antiga != decimal.Zero && teB1_antiga > teB1) ? (teB1_antiga - teB1) : decimal.Zero; }
        public decimal consumo_subvencao { get => (consumo_antiga != decimal.Zero && consumo_antiga > consumo) ? (consumo_antiga - consumo) : decimal.Zero; }
    }
}
