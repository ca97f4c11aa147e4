/*
 * Top-level wrapper holding one InfCte value under the property infCte.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class CTe
    {
        public InfCte infCte { get; set; }

    }
}
