/*
 * Holds one reading record as auto-properties. The UNIQUEID, CATEGORY, DIRTY, SECRET and STATUS
 * values are ints. Keys, readings and most other values are strings, alongside a DateTime DATA,
 * the KVARH ints, COD_LEITURISTA, CANAL, and LAT and LNG kept as text.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConsumiAPP
    {
        public int UNIQUEID { get; set; }
        public int CATEGORY { get; set; }
        public int DIRTY { get; set; }
        public int SECRET { get; set; }
        public int STATUS { get; set; }
        public string ROTA { get; set; }
        public string SEQ { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string SETOR { get; set; }
        /// <summary>
        /// LEIT_ANT, LEIT_ATUAL and MEDIA are strings and must be parsed before any comparison or
        /// arithmetic, while KVARH and KVARHATUAL are already ints.
        /// </summary>
        public string LEIT_ANT { get; set; }
        public string LEIT_ATUAL { get; set; }
        public string MEDIDOR { get; set; }
        public string NOME { get; set; }
        public string ENDERECO { get; set; }
        public string MUNICIP { get; set; }
        public string MEDIA { get; set; }
        public string OCORRENC { get; set; }
        public DateTime DATA { get; set; }
        public string MEDKVARH { get; set; }
        public int KVARH { get; set; }
        public int KVARHATUAL { get; set; }
        public string SITUACAO { get; set; }
        public string Z_OUTROS { get; set; }
        public string Z_USUARIO { get; set; }
        public int COD_LEITURISTA { get; set; }
        public int CANAL { get; set; }
        public string LAT { get; set; }
        public string LNG { get; set; }
    }
}
