/*
 * Holds one Baixas movement record. It starts with the eleven fields, from siglaMovimento to
 * codigoBarras, that it shares with the Entrada, Prorrogacoes and Vencido records. It then adds
 * valorTarifaMovimento, dataMovimentoLiquidacao, dataLiquidacao, and the operation type as both
 * idTipoOpFinanceira and tipoOpFinanceira. An unset DateTime reads as DateTime.MinValue.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeArquivoRetornoSicoobBaixas
    {
        public string siglaMovimento {  get; set; }
        public DateTime dataInicioMovimento {  get; set; }
        public DateTime dataFimMovimento {  get; set; }
        public int numeroCliente {  get; set; }
        public int numeroContrato {  get; set; }
        public int modalidade {  get; set; }
        public int numeroTitulo {  get; set; }
        public string seuNumero {  get; set; }
        public DateTime dataVencimentoTitulo {  get; set; }
        public double valorTitulo {  get; set; }
        public string codigoBarras {  get; set; }
        public double valorTarifaMovimento {  get; set; }
        public DateTime dataMovimentoLiquidacao {  get; set; }
        public DateTime dataLiquidacao {  get; set; }
        public int idTipoOpFinanceira {  get; set; }
        public string tipoOpFinanceira {  get; set; }
    }
}
