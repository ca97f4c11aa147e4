/*
 * Holds one record as independent auto-properties with no constructor, validation or logic, so
 * each value is exactly what a caller assigns. The System import is there only for the DateTime
 * property DATA.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeConsumiPalm
    {

        /// <summary>
        /// The ints read as 0 until assigned, and that default cannot be told apart from a zero
        /// that was set on purpose.
        /// </summary>
        public int UNIQUEID { set; get; }

        public int CATEGORY { set; get; }

        public int DIRTY { set; get; }

        public int SECRET { set; get; }

        public int STATUS { set; get; }

        public string ROTA { set; get; }

        public string SEQ { set; get; }

        public string ZONA { set; get; }

        public string LIVRO { set; get; }

        public string CONTA { set; get; }

        public string SETOR { set; get; }

        /// <summary>
        /// Both readings are strings while KVARH and KVARHATUAL below are ints, so any arithmetic
        /// on LEIT_ANT or LEIT_ATUAL needs parsing first.
        /// </summary>
        public string LEIT_ANT { set; get; }

        public string LEIT_ATUAL { set; get; }

        public string MEDIDOR { set; get; }

        public string NOME { set; get; }

        public string ENDERECO { set; get; }

        public string MUNICIP { set; get; }

        public string MEDIA { set; get; }

        public string OCORRENC { set; get; }

        /// <summary>
        /// DateTime is a value type, so an unset DATA reads as DateTime.MinValue and never as null.
        /// </summary>
        public DateTime DATA { set; get; }

        public string MEDKVARH { set; get; }

        public int KVARH { set; get; }

        public int KVARHATUAL { set; get; }

        public string SITUACAO { set; get; }

        public string Z_OUTROS { set; get; }

        public string Z_USUARIO { set; get; }

    }
}
