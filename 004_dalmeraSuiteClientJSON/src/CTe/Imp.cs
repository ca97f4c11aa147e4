/*
 * Reached through InfCte.imp; wraps a single ICMS object.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class Imp
    {
        public ICMS ICMS { get; set; }
    }
}
