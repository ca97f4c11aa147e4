/*
 * Reached through Imp.ICMS; holds an ICMS45 object and an ICMSSN object.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class ICMS
    {
        public ICMS45 ICMS45 { get; set; }

        public ICMSSN ICMSSN { get; set; }
    }
}
