/*
 * Holds a Rodo, an Aquav and a Ferrov, each of which may be null.
 */
namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfModal
    {
        public Rodo rodo { get; set; }

        public Aquav aquav { get; set; }

        public Ferrov ferrov { get; set; }
    }
}
