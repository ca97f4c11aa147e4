/*
 * Wraps one InfMDFe under infMDFe; MDFeJSON in turn wraps this type.
 */
namespace dalmera.SuiteClient.JSON.MDFe
{
    public class MDFe
    {
        public InfMDFe infMDFe { get; set; }
    }
}
