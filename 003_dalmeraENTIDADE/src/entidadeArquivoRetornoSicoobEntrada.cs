/*
 * Holds one Entrada movement record. It has the eleven fields shared with the Baixas, Prorrogacoes
 * and Vencido records, then three more dates, numeroContaCorrente, valorTarifaMovimento and
 * qrCode.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeArquivoRetornoSicoobEntrada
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
        public DateTime dataMovimentoEntrada { get; set; }
        public DateTime dataEmissaoDocumento { get; set; }
        public DateTime dataLimitePagamento { get; set; }
        /// <summary>
        /// numeroContaCorrente is an int, so it cannot hold values above 2,147,483,647.
        /// </summary>
        public int numeroContaCorrente { get; set; }
        public double valorTarifaMovimento { get; set; }
        /// <summary>
        /// qrCode is plain text and is null until set.
        /// </summary>
        public string qrCode {  get; set; }
    }
}
