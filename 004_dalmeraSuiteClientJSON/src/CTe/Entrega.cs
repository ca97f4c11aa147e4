/*
 * Groups semData, comData, semHora and comHora objects; any of them may be left null.
 */
namespace dalmera.SuiteClient.JSON.CTe
{
    public class Entrega
    {
        public SemData semData { get; set; }

        public ComData comData { get; set; }

        public SemHora semHora { get; set; }

        public ComHora comHora { get; set; }
    }
}
