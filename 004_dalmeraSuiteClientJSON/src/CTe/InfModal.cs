/*
 * Reached through InfCTeNorm.infModal; holds rodo, aereo and aquav side by side.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfModal
    {
        public Rodo rodo { get; set; }

        public Aereo aereo { get; set; }

        public Aquav aquav { get; set; }
    }
}
