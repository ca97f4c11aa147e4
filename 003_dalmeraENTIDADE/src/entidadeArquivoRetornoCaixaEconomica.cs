/*
 * Models one nested boleto record. entidadeArquivoRetornoCaixaEconomica joins ARCEDadosCadastrais
 * and ARCEDadosComplementares. The registration part holds ARCEJurosMora, ARCEPosVencimento,
 * ARCEBeneficiarioFinal, ARCEPagador (with ARCEPessoaFisica and ARCEEndereco) and ARCEPagamento
 * (with ARCEValor). Each nested object is a reference property that starts as null, so readers
 * must check every level before reading deeper.
 */
namespace dalmera.ENTIDADE
{
    public class ARCEBeneficiarioFinal
    {
        
    }

    public class ARCEDadosCadastrais
    {
        /// <summary>
        /// nosso_numero appears here and again in ARCEDadosComplementares, both as long, and
        /// nothing in these classes keeps the two values equal.
        /// </summary>
        public long nosso_numero { get; set; }
        public string numero_documento { get; set; }
        /// <summary>
        /// Dates and data_hora_pagamento are held as strings, so their format is neither parsed nor
        /// checked by this class.
        /// </summary>
        public string data_vencimento { get; set; }
        public double valor { get; set; }
        public int tipo_especie { get; set; }
        public string flag_aceite { get; set; }
        public string data_emissao { get; set; }
        public ARCEJurosMora juros_mora { get; set; }
        public double valor_abatimento { get; set; }
        public ARCEPosVencimento pos_vencimento { get; set; }
        public int codigo_moeda { get; set; }
        public ARCEPagador pagador { get; set; }
        public ARCEBeneficiarioFinal beneficiario_final { get; set; }
        public double valor_iof { get; set; }
        public string identificacao_empresa { get; set; }
        public ARCEPagamento pagamento { get; set; }
        public string carteira { get; set; }
        public string tipo_boleto { get; set; }
        public double valor_pago { get; set; }
        public string data_hora_pagamento { get; set; }
        public string situacao { get; set; }
        public string canal_pagamento { get; set; }
        public string meio_pagamento { get; set; }
    }

    public class ARCEDadosComplementares
    {
        public string codigo_barras { get; set; }
        public string linha_digitavel { get; set; }
        public string url { get; set; }
        public long nosso_numero { get; set; }
    }

    public class ARCEJurosMora
    {
        public string tipo { get; set; }
    }

    public class ARCEPagador
    {
        public ARCEPessoaFisica pessoa_fisica { get; set; }
        public ARCEEndereco endereco { get; set; }
    }

    public class ARCEPagamento
    {
        public int quantidade_permitida { get; set; }
        public string tipo { get; set; }
        public ARCEValor valor { get; set; }
        public string flag_pagamento_parcial { get; set; }
    }
    public class ARCEPessoaFisica
    {
        /// <summary>
        /// cpf is stored as a long, so leading zeros are not part of the value and must be restored
        /// by padding when it is shown as text.
        /// </summary>
        public long cpf { get; set; }
        public string nome { get; set; }
    }

    public class ARCEPosVencimento
    {
        public int numero_dias { get; set; }
        public int prazo_negativacao { get; set; }
    }
    public class entidadeArquivoRetornoCaixaEconomica
    {
        public ARCEDadosCadastrais dados_cadastrais { get; set; }
        public ARCEDadosComplementares dados_complementares { get; set; }
    }

    public class ARCEValor
    {
        /// <summary>
        /// Nothing here requires minimo to be at most maximo, so any range rule is left to callers.
        /// </summary>
        public double minimo { get; set; }
        public double maximo { get; set; }
    }

    public class ARCEEndereco
    {
        public string logradouro { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
        /// <summary>
        /// cep is text, so its formatting, including leading zeros, stays exactly as assigned.
        /// </summary>
        public string cep { get; set; }
    }
}
