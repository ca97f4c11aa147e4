using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// The trailing comments show the column definitions. Most are fixed-width nchar, so values
    /// read back may carry trailing spaces.
    /// </summary>
    public class entidadeBanco
    {
        public Int32 BAN_ID { get; set; } // ID IDENTITY(1,1) NOT NULL,
        public string NRBCO { get; set; } // [nchar](3) NOT NULL,
        public string NRAG { get; set; } // [nchar](4) NOT NULL,
        public string NMBCO { get; set; } // [nchar](20) NOT NULL,
        public string ENDER { get; set; } // [nchar](50) NOT NULL,
        public string BAIRRO { get; set; } // [nchar](20) NOT NULL,
        public string CIDADE { get; set; } // [nchar](20) NOT NULL,
        public string UF { get; set; } // [nchar](2) NOT NULL,
        public string CEP { get; set; } // [nchar](8) NOT NULL,
        public string DDDTEL { get; set; } // [nchar](4) NOT NULL,
        public string TEL { get; set; } // [nchar](10) NOT NULL,
        public string TIPO { get; set; } // [nchar](1) NOT NULL,
        public string CONVENIO { get; set; } // [nchar](15) NOT NULL,
        /// <summary>
        /// SEQUENCIAL is marked IDENTITY in its column comment, the same as BAN_ID.
        /// </summary>
        public Int32 SEQUENCIAL { get; set; } // [int] IDENTITY(1,1) NOT NULL,
        public string NMARQUIVO { get; set; } // [nchar](4) NOT NULL,
        public string NMARQEXTESAO { get; set; } // [nchar](3) NOT NULL,
        public string TPMOVTO { get; set; } // [nchar](1) NOT NULL,
        public string GRUPO { get; set; } // char(6) NOT NULL,
        public string MASC_CONTA { get; set; } // [nchar](30) NOT NULL,
        public string CONTA_DEBITO { get; set; } // [nchar](15) NOT NULL,
        public string CONTA_CREDITO { get; set; } // [nchar](15) NOT NULL,
        public string ATIVO { get; set; } // [nchar](1) NOT NULL,
        public string COMERCIO { get; set; } // NCHAR(10) NOT NULL,
        public string CONTABILIZA { get; set; } // NCHAR(1) NOT NULL,
        /// <summary>
        /// These two IDs have no column comment. They sit apart from the text fields CONTA_DEBITO
        /// and CONTA_CREDITO, and nothing here keeps the pairs in step.
        /// </summary>
        public Int32 ID_CONTA_DEBITO { get; set; }
        public Int32 ID_CONTA_CREDITO { get; set; }
    }
}
