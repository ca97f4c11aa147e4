/*
 * Wraps a single InfTotAP in infTotAP, which is null until set.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class Peri
    {
        public InfTotAP infTotAP { get; set; }
    }
}
