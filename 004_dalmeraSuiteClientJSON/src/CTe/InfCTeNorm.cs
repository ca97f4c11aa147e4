/*
 * Reached through InfCte.infCTeNorm; groups infCarga, infDoc, docAnt, infModal (holding rodo,
 * aereo and aquav), cobr, infGlobalizado and infServVinc.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfCTeNorm
    {
        public InfCarga infCarga { get; set; }

        public InfDoc infDoc { get; set; }

        public DocAnt docAnt { get; set; }

        public InfModal infModal { get; set; }

        public Cobr cobr { get; set; }

        public InfGlobalizado infGlobalizado { get; set; }

        public InfServVinc infServVinc { get; set; }
    }
}
