/*
 * Data-only record joining grouping codes, integer CONS_ID and UNID_ID keys, an owner name and
 * document, class data and a CEG value with its connection date and power, plus three lookups and
 * an ATIVO flag.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeUnidadeConsumidoraCeg
    {
        public long ID { get; set; }
        public string GRUPO { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        public string NOME { get; set; }
        public string CPF_CNPJ { get; set; }
        public string TA { get; set; }
        public string CLAS { get; set; }
        public string DESCRICAO_CLAS { get; set; }
        public string CEG { get; set; }
        public DateTime DT_CONEXAO { get; set; }
        /// <summary>
        /// POTENCIA is a decimal, so fractional values keep exact base-10 digits.
        /// </summary>
        public decimal POTENCIA { get; set; }
        /// <summary>
        /// Each lookup (modalidade, tipos, situacao) is stored flat as an integer ID together with
        /// its SIGLA and DESCRICAO text.
        /// </summary>
        public int ID_CEG_MODALIDADE { get; set; }
        public string SIGLA_CEG_MODALIDADE { get; set; }
        public string DESCRICAO_CEG_MODALIDADE { get; set; }
        public int ID_CEG_TIPOS { get; set; }
        public string SIGLA_CEG_TIPOS { get; set; }
        public string DESCRICAO_CEG_TIPOS { get; set; }
        public int ID_CEG_SITUACAO { get; set; }
        public string SIGLA_CEG_SITUACAO { get; set; }
        public string DESCRICAO_CEG_SITUACAO { get; set; }
        public DateTime DT_SITUACAO { get; set; }
        public bool ATIVO { get; set; }
    }
}
