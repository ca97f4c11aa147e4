/*
 * Builds invoice line items and their embedded taxes in two parallel types. The double-based
 * type's factory takes a ready amount. The decimal-based type's factory computes the amount as
 * quantity times tariff and adds CBS, IBS and deferred ICMS. Both take rates in percent and divide
 * them by 100. Both gross the amount up through one minus the PIS and COFINS rates, then gross up
 * again for ICMS on the amount plus PIS and COFINS.
 */
using System;


namespace dalmera.ENTIDADE
{
    public class entidadeItensFaturados
    {
        public int id { get; set; }
        public double quantidade { get; set; }
        public string descricao { get; set; }
        public double tarifa { get; set; }
        public double valor { get; set; }
        public double aliquota_pis { get; set; }
        public double aliquota_cofins { get; set; }
        public double coeficiente_pis_cofins { get; set; }
        public double base_pis_cofins { get; set; }
        public double pis { get; set; }
        public double cofins { get; set; }
        public double aliquota_icms { get; set; }
        public double coeficiente_icms { get; set; }
        public double base_icms { get; set; }
        public double icms { get; set; }
        public bool isento_icms { get; set; }
        public bool retencao_pp { get; set; }
        /// <summary>
        /// Sums values each rounded to two decimals rather than rounding once: icms 24.1887, pis
        /// 1.8182, cofins 8.3747 and valor 100 give 24.19 + 1.82 + 8.37 + 100 = 134.38.
        /// </summary>
        public double base_retencao_pp { get => !retencao_pp? 0 : (Math.Round(icms, 2) + Math.Round(pis, 2) + Math.Round(cofins, 2) + Math.Round(valor, 2)); }

        /// <summary>
        /// Example at 1.65% PIS, 7.6% COFINS and 18% ICMS on valor 100. The coefficient is 0.9075,
        /// the base 110.19, PIS 1.82 and COFINS 8.37. The ICMS base is (100 + 1.82 + 8.37) / 0.82 =
        /// 134.38, giving ICMS 24.19. Nothing is rounded, and quantidade and tarifa stay zero.
        /// </summary>
        public static entidadeItensFaturados itemFaturado(int id, string descricao, double valor, double aliquota_pis, double aliquota_cofins, double aliquota_icms, bool isento_icms = false)
        {
            var itemFatura = new entidadeItensFaturados();

            itemFatura.id = id;
            itemFatura.descricao = descricao;
            itemFatura.valor = valor;
            itemFatura.aliquota_pis = aliquota_pis/100;
            itemFatura.aliquota_cofins = aliquota_cofins/100;
            itemFatura.coeficiente_pis_cofins = 1 - (itemFatura.aliquota_pis + itemFatura.aliquota_cofins);
            itemFatura.isento_icms = isento_icms;
            // isento_icms forces the rate to zero, so the ICMS coefficient is one and both the
            // ICMS base and the tax come out zero.
            itemFatura.aliquota_icms = isento_icms? 0 : (aliquota_icms/100);
            itemFatura.coeficiente_icms = 1 - itemFatura.aliquota_icms;
            // When both PIS and COFINS rates are zero the base is reported as zero rather than
            // valor; the same guard applies to ICMS below.
            itemFatura.base_pis_cofins = itemFatura.coeficiente_pis_cofins == 1? 0 : valor / itemFatura.coeficiente_pis_cofins;
            itemFatura.pis = itemFatura.coeficiente_pis_cofins == 1? 0 : itemFatura.base_pis_cofins * itemFatura.aliquota_pis;
            itemFatura.cofins = itemFatura.coeficiente_pis_cofins == 1? 0 : itemFatura.base_pis_cofins * itemFatura.aliquota_cofins;
            itemFatura.base_icms = itemFatura.coeficiente_icms == 1? 0 : ((isento_icms? 0 : valor) + itemFatura.pis + itemFatura.cofins) / itemFatura.coeficiente_icms;
            itemFatura.icms = itemFatura.coeficiente_icms == 1? 0 : itemFatura.base_icms * itemFatura.aliquota_icms;

            return itemFatura;
        }
    }

    /// <summary>
    /// Decimal line item, the type stored in entidadeFaturaNova.itensFaturados.
    /// </summary>
    public class entidadeItensFatura
    {
        public int id { get; set; }
        public string descricao { get; set; }
        public decimal quantidade { get; set; }
        public decimal tarifa { get; set; }
        public decimal valor { get; set; }
        public decimal aliquota_pis { get; set; }
        public decimal aliquota_cofins { get; set; }
        public decimal coeficiente_pis_cofins { get; set; }
        public decimal base_pis_cofins { get; set; }
        public decimal pis { get; set; }
        public decimal cofins { get; set; }
        public decimal aliquota_icms { get; set; }
        public decimal coeficiente_icms { get; set; }
        public decimal base_icms { get; set; }
        public decimal icms { get; set; }
        public decimal vlr_icms_diferido { get; set; }
        public decimal aliquota_ibs { get; set; }
        public decimal coeficiente_ibs { get; set; }
        public decimal base_ibs { get; set; }
        public decimal ibs { get; set; }
        public decimal aliquota_cbs { get; set; }
        public decimal coeficiente_cbs { get; set; }
        public decimal base_cbs { get; set; }
        public decimal cbs { get; set; }
        public bool item_isento_icms { get; set; }
        public bool icms_diferido { get; set; }
        public bool retencao_pp { get; set; }
        public bool subvencao { get; set; }
        /// <summary>
        /// Same per-value rounding as the double-based item, and zero unless retencao_pp is set.
        /// </summary>
        public decimal base_retencao_pp { get => (!retencao_pp) ? decimal.Zero : (Math.Round(icms, 2) + Math.Round(pis, 2) + Math.Round(cofins, 2) + Math.Round(valor, 2)); }

        /// <summary>
        /// id is never set and stays zero. Rounding is mixed: valor stays unrounded for the bases,
        /// and base_pis_cofins is rounded before PIS and COFINS are taken from it. PIS and COFINS
        /// enter the ICMS base unrounded, and every stored result is rounded to two decimals at the
        /// end.
        /// </summary>
        public static entidadeItensFatura itemFaturadoV2(string descricao, decimal quantidade, decimal tarifa, decimal aliquota_pis, decimal aliquota_cofins,
            decimal aliquota_icms, decimal aliquota_ibs, decimal aliquota_cbs, 
            bool item_isento_icms, bool retencao_pp, bool icms_diferido, bool subvencao)
        {
            var itemFatura = new entidadeItensFatura();

            decimal valor = quantidade * tarifa;
            decimal base_pis_cofins = decimal.Zero;
            decimal pis = decimal.Zero;
            decimal cofins = decimal.Zero;
            decimal base_icms = decimal.Zero;
            decimal icms = decimal.Zero;
            decimal base_ibs = decimal.Zero;
            decimal ibs = decimal.Zero;
            decimal base_cbs = decimal.Zero;
            decimal cbs = decimal.Zero;

            itemFatura.quantidade = quantidade;
            itemFatura.descricao = descricao;
            itemFatura.tarifa = tarifa;
            itemFatura.aliquota_pis = aliquota_pis / 100;
            itemFatura.aliquota_cofins = aliquota_cofins / 100;
            itemFatura.coeficiente_pis_cofins = decimal.One - (itemFatura.aliquota_pis + itemFatura.aliquota_cofins);
            itemFatura.item_isento_icms = item_isento_icms;
            itemFatura.icms_diferido = icms_diferido;
            itemFatura.subvencao = subvencao;
            itemFatura.aliquota_icms = aliquota_icms / 100;
            itemFatura.coeficiente_icms = decimal.One - itemFatura.aliquota_icms;
            itemFatura.aliquota_ibs = aliquota_ibs / 100;
            itemFatura.aliquota_cbs = aliquota_cbs / 100;

            // Quantity 1000 at tariff 0.5 gives valor 500. At 1.65% and 7.6% the base is 500 /
            // 0.9075 = 550.96, so PIS is 9.09 and COFINS 41.87. At 18% ICMS the base is 550.96 /
            // 0.82 = 671.91 and ICMS 120.94.
            base_pis_cofins = Math.Round(itemFatura.coeficiente_pis_cofins == decimal.One ? decimal.Zero : valor / itemFatura.coeficiente_pis_cofins, 2);
            pis = itemFatura.coeficiente_pis_cofins == decimal.One ? decimal.Zero : base_pis_cofins * itemFatura.aliquota_pis;
            cofins = itemFatura.coeficiente_pis_cofins == decimal.One ? decimal.Zero : base_pis_cofins * itemFatura.aliquota_cofins;
            // item_isento_icms zeroes the numerator, not the rate, so aliquota_icms keeps its
            // value while base_icms and icms come out zero.
            base_icms = Math.Round(itemFatura.coeficiente_icms == decimal.One ? decimal.Zero : (item_isento_icms ? decimal.Zero : valor + pis + cofins) / itemFatura.coeficiente_icms, 2);
            icms = itemFatura.coeficiente_icms == decimal.One ? decimal.Zero : base_icms * itemFatura.aliquota_icms;

            // CBS and IBS take the plain valor as base, with no gross-up and no PIS, COFINS or
            // ICMS added; a zero rate gives a zero base.
            base_cbs = Math.Round(itemFatura.aliquota_cbs == decimal.Zero ? decimal.Zero : valor, 2);
            cbs = base_cbs * itemFatura.aliquota_cbs;

            base_ibs = Math.Round(itemFatura.aliquota_ibs == decimal.Zero ? decimal.Zero : valor, 2);
            ibs = base_ibs * itemFatura.aliquota_ibs;

            itemFatura.valor = Math.Round(valor, 2);
            itemFatura.base_pis_cofins = Math.Round(base_pis_cofins, 2);
            itemFatura.pis = Math.Round(pis, 2);
            itemFatura.cofins = Math.Round(cofins, 2);
            itemFatura.base_icms = Math.Round(base_icms, 2);
            // With icms_diferido the computed tax moves to vlr_icms_diferido and icms is stored as
            // zero, which also keeps it out of base_retencao_pp. base_icms is kept either way.
            itemFatura.icms = Math.Round(itemFatura.icms_diferido ? decimal.Zero : icms, 2);
            itemFatura.vlr_icms_diferido = Math.Round(itemFatura.icms_diferido ? icms : decimal.Zero, 2);
            itemFatura.base_cbs = Math.Round(base_cbs, 2);
            itemFatura.cbs = Math.Round(cbs, 2);
            itemFatura.base_ibs = Math.Round(base_ibs, 2);
            itemFatura.ibs = Math.Round(ibs, 2);
            itemFatura.retencao_pp = retencao_pp;

            return itemFatura;
        }
    }
}
