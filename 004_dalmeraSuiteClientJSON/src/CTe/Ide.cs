/*
 * Reached through InfCte.ide; holds only a Toma3 object.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class Ide
    {
        public Toma3 toma3 { get; set; }
    }
}
