/*
 * Wide, denormalized row for one family record. It holds year and ANO_MES, family and benefit
 * identifiers, income values, IBGE codes, several lookups stored as an id plus a copied
 * description, the ZONA/LIVRO/CONTA keys and status flags.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCaduniDados
    {
        public int ID { get; set; }
        public int ANO { get; set; }
        public int ANO_MES { get; set; }
        public int IDAGENTE { get; set; }
        public int COD_FAMILIAR_FAM { get; set; }
        /// <summary>
        /// Stored as a 32-bit int, so a value must fit within 2,147,483,647.
        /// </summary>
        public int NIS { get; set; }
        public int NB { get; set; }
        /// <summary>
        /// COD_UC is a string while the other codes are ints, so leading zeros are kept.
        /// </summary>
        public string COD_UC { get; set; }
        public int CD_IBGE { get; set; }
        public DateTime DATA_ATUALIZACAO_FAM { get; set; }
        /// <summary>
        /// Income values are doubles, so sums of them can carry binary rounding.
        /// </summary>
        public double VLR_RENDA_PERCAPITA_FAM { get; set; }
        public double VLR_RENDA_TOTAL_FAM { get; set; }
        public int COD_FAMILIA_INDIGENA_FAM { get; set; }
        public int IND_FAMILIA_QUILOMBOLA_FAM { get; set; }
        public int CD_IBGE_DIST { get; set; }
        public int CD_IBGE_BPC { get; set; }
        public int ESPECIE { get; set; }
        public string DESCRICAO_ESPECIE { get; set; }
        /// <summary>
        /// SITUACAO is a bool here, unlike the string SITUACAO in other entities of this namespace.
        /// </summary>
        public bool SITUACAO { get; set; }
        public int SUBCLASSE { get; set; }
        public string DESCRICAO_SUBCLASSE { get; set; }
        public bool USA_APARELHO { get; set; }
        public int ID_CADUNI_GRUPOS { get; set; }
        public string DESCRICAO_CADUNI_GRUPOS { get; set; }
        public bool MARC_TSEE { get; set; }
        public int ID_CADUNI_MOTIVOS_VALIDACOES { get; set; }
        public string DESCRICAO_CADUNI_MOTIVOS_VALIDACOES { get; set; }
        public DateTime DATA_INICIO_MENSAGEM { get; set; }
        public DateTime DATA_LIMITE_ATUALIZACAO { get; set; }
        public int ID_CADUNI_ESTADOS_CADASTRAIS { get; set; }
        public string DESCRICAO_CADUNI_ESTADOS_CADASTRAIS { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        /// <summary>
        /// ATIVO is a bool while DESATIVAR and VALIDO are strings; the three are independent and
        /// nothing keeps them consistent.
        /// </summary>
        public bool ATIVO { get; set; }
        public string DESATIVAR { get; set; }
        public string VALIDO { get; set; }
    }
}
