/*
 * Row of seven strings and seventeen doubles with no logic. MESANO and MESANOREF are strings whose
 * format the class neither sets nor checks.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeIndicador
    {
        public string TIPO { get; set; }
        public string MESANO { get; set; }
        public string GRUPO { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string MESANOREF { get; set; }

        /// <summary>
        /// Every double starts at 0, so this class alone cannot tell an unset value from a real
        /// zero.
        /// </summary>
        public double MDEC { get; set; }
        public double MFEC { get; set; }
        public double MDIC { get; set; }
        public double MFIC { get; set; }
        public double MDMIC { get; set; }
        public double MDICRI { get; set; }
        public double RDEC { get; set; }
        public double RFEC { get; set; }
        public double RDIC { get; set; }
        public double RFIC { get; set; }
        public double RDMIC { get; set; }
        public double RDICRI { get; set; }
        public double VDIC { get; set; }
        public double VFIC { get; set; }
        public double VDMIC { get; set; }
        public double VDICRI { get; set; }
        public double VCM { get; set; }

        /// <summary>
        /// REGIAO and TENSAO are strings here, whereas entidadeICReferencia keeps ID_REGIAO and
        /// ID_TENSAO as Int32.
        /// </summary>
        public string REGIAO { get; set; }
        public string TENSAO { get; set; }


    }
}
