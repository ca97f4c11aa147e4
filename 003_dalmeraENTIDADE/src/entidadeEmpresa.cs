/*
 * Data holder of auto-properties with no logic; CODIGO is a 64-bit long, unlike the int keys of
 * the other records.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeEmpresa
    {
        public long CODIGO { get; set; }
        public string NOME { get; set; }
        public string CNPJ { get; set; }
        public string INSC { get; set; }
        public string ENDERECO { get; set; }
        public string MUNICIPIO { get; set; }
        public string UF { get; set; }
        public string BAIRRO { get; set; }
        public string CEP { get; set; }
        public string FONE { get; set; }
        public string FAX { get; set; }
        public string FONE2 { get; set; }
        public string WEBSITE { get; set; }
        /// <summary>
        /// The array is handed out by reference, so a caller that changes its bytes changes this
        /// object's logo. It is null until set.
        /// </summary>
        public byte[] LOGOTIPO { get; set; }
        public Int32 NUMERO { get; set; }
    }
}
