/*
 * Data-only record with integer keys, text codes for grouping, an owner name and document, meter
 * identifiers, a full address held entirely as text, a set of DT_ dates, route number and
 * sequence, DIAVENC and REGIAO; it has no logic and every property is a public get/set.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeUnidadeConsumidora
    {
        public int ID { get; set; }
        public string GRUPO { get; set; }
        public int UNID_ID { get; set; }
        public int CONS_ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string NOME { get; set; }
        public string CPF_CNPJ { get; set; }
        public string SITUACAO { get; set; }
        public int IDMEDIDOR { get; set; }
        public string MEDIDOR { get; set; }
        public string CODEND { get; set; }
        public string UF { get; set; }
        /// <summary>
        /// CEP is a string here, unlike the numeric CEP fields in the other records, so leading
        /// zeros and formatting survive.
        /// </summary>
        public string CEP { get; set; }
        public string CIDADE { get; set; }
        public string DISTRITO { get; set; }
        public string BAIRRO { get; set; }
        public string END { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENT { get; set; }
        public string QUADRA { get; set; }
        public string LOTE { get; set; }
        public string RAMAL { get; set; }
        /// <summary>
        /// The DT_ dates are not nullable, so an unset one reads as DateTime.MinValue, and callers
        /// must treat that value as no date.
        /// </summary>
        public DateTime DT_CORTE { get; set; }
        public DateTime DT_DESLIGAMENTO { get; set; }
        public DateTime DT_ENTRADA { get; set; }
        public DateTime DT_LIGACAO { get; set; }
        public DateTime DT_RELIGACAO { get; set; }
        public DateTime DT_RAMAL { get; set; }
        public int ROTA_NUMERO { get; set; }
        public int ROTA_SEQUENCIA { get; set; }
        public string DIAVENC { get; set; }
        public string REGIAO { get; set; }
    }
}
