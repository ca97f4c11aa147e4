/*
 * Wraps an InfModal in infModal, null until assigned, with no logic.
 */
namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfMDFe
    {
        public InfModal infModal { get; set; }
    }
}
