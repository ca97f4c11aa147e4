/*
 * Flat data holder for one consumer record, made only of auto-properties with no logic or checks.
 * Address, document, phone and family data sit side by side as strings, numeric IDs are Int32, and
 * dates are non-nullable DateTime.
 */
using dalmera.ENTIDADE;
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConsum
    {
        public Int32 CONSREG { get; set; }
        public Int32 MATRICULA { get; set; }
        /// <summary>
        /// DT_CADASTRO and the other DateTime fields here are non-nullable. An unset one reads
        /// DateTime.MinValue, so an absent date can never be null.
        /// </summary>
        public DateTime DT_CADASTRO { get; set; }
        public DateTime DT_NASCTO { get; set; }
        public string NOME { get; set; }
        public string CODEND { get; set; }
        public string END { get; set; }
        public string NUMERO { get; set; }
        /// <summary>
        /// Each COD_ field and its text twin (BAIRRO, CIDADE, UF) are separate strings; setting one
        /// does not fill or check the other.
        /// </summary>
        public string COD_BAIRRO { get; set; }
        public string BAIRRO { get; set; }
        public string COD_CIDADE { get; set; }
        public string CIDADE { get; set; }
        public string DISTRITO { get; set; }
        public string COD_UF { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string COMPLEMENT { get; set; }
        public string LOTE { get; set; }
        public string QUADRA { get; set; }
        /// <summary>
        /// CGC and CPF_CNPJ are independent strings with no format or digit check.
        /// </summary>
        public string CGC { get; set; }
        public string CPF_CNPJ { get; set; }
        public string INSC { get; set; }
        public string RG { get; set; }
        public string RG_ORGAO { get; set; }
        public string RG_UF { get; set; }
        public string CTPS { get; set; }
        public string TITULO_ELEITOR { get; set; }
        public string DDDTEL { get; set; }
        public string TELEFONE { get; set; }
        public string DDDFAX { get; set; }
        public string FAX { get; set; }
        public string DDDCEL { get; set; }
        public string CEL { get; set; }
        public string TELCONTATO { get; set; }
        public string EMAIL { get; set; }
        public string ITENSHIST { get; set; }
        public string SOCIO { get; set; }
        public string MATR_SOCIO { get; set; }
        public string NIS_NUMER { get; set; }
        public DateTime NIS_DATA { get; set; }
        public string NIS_UF { get; set; }
        public DateTime NIS_FATURADO { get; set; }
        public string ICMS { get; set; }
        public string CIP { get; set; }
        public string NOMECONTATO { get; set; }
        public string NOMEPAI { get; set; }
        public string NOMEMAE { get; set; }
        public Int32 ET { get; set; }
        public string OBSERVACAO { get; set; }
        public Int32 IDPROFISSAO { get; set; }
        public DateTime DTAUTODEC { get; set; }
        public string ESTADO_CIVIL { get; set; }
        /// <summary>
        /// IDESTADO_CIVIL is a string, unlike the Int32 IDPROFISSAO and IDNACIONALIDADE, so callers
        /// compare it as text.
        /// </summary>
        public string IDESTADO_CIVIL { get; set; }
        public string SEXO { get; set; }
        public Int32 IDNACIONALIDADE { get; set; }
        public string NACIONALIDADE { get; set; }
        public string UF_NASC { get; set; }
        public string NUM_CNAE { get; set; }
        public string CNAE { get; set; }
        public string PROFISSAO { get; set; }
        /// <summary>
        /// NOME_CONJUGE, CPF_CONJ and NASC_CONJ are set independently of ESTADO_CIVIL; nothing in
        /// the class ties them together.
        /// </summary>
        public string NOME_CONJUGE { get; set; }
        public string CPF_CONJ { get; set; }
        public DateTime NASC_CONJ { get; set; }
        public string F600RETFONTE { get; set; }
    }
}
