using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Dados da fatura e do pagador para registrar um boleto híbrido (boleto com QR Code PIX) no banco
    /// </summary>
    public class entidadeBoletoHibrido
    {
        public double NUMNF { get; set; }
        public DateTime DATAEMISSAO { get; set; }
        public DateTime DATAVENC { get; set; }
        public decimal VALOR { get; set; }
        public string CPF_CNPJ { get; set; }
        public string NOME { get; set; }
        public string END { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string EMAIL { get; set; }
        public string NOSSONUMERO { get; set; }
    }
}
