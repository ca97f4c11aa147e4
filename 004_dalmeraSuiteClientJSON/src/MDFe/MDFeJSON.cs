/*
 * Outermost wrapper: a single MDFe property around the InfMDFe content.
 */
namespace dalmera.SuiteClient.JSON.MDFe
{
    public class MDFeJSON
    {
        public MDFe MDFe { get; set; }
    }
}
