/*
 * Groups decimal quantities and tariff values for one Referencia, each split into a Pontaaaaa and
 * a ForaPonta pair with current, Antiga and Subvencao variants, for both the Tusd and TusdApe
 * families.
 */
namespace dalmera.ENTIDADE
{
    public class OutroMesApe
    {
        public string Referencia { get; set; }
        public decimal QtdTotal { get; set; }
        public decimal QtdPontaaaaa { get; set; }
        public decimal QtdForaPonta { get; set; }
        public decimal TusdPontaaaaa { get; set; }
        public decimal TusdForaPonta { get; set; }

        /// <summary>
        /// The TusdApe family repeats the same split, and none of the Subvencao fields is computed
        /// here, so whoever fills this object must set all of them.
        /// </summary>
        public decimal TusdApePontaaaaa { get; set; }
        public decimal TusdApeForaPonta { get; set; }
        public decimal TusdPontaaaaaAntiga { get; set; }
        public decimal TusdForaPontaAntiga { get; set; }
        public decimal TusdApePontaaaaaAntiga { get; set; }
        public decimal TusdApeForaPontaAntiga { get; set; }
        public decimal TusdPontaaaaaSubvencao { get; set; }
        public decimal TusdForaPontaSubvencao { get; set; }
        public decimal TusdApePontaaaaaSubvencao { get; set; }
        public decimal TusdApeForaPontaSubvencao { get; set; }
    }
}
