/*
 * Groups six string settings: the two SIGLA values plus USER, PASSWORD, TABLE and PORT, with PORT
 * kept as text.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeConfiguracaoEmpresaSistema
    {
        public string SIGLA_EMPRESA { get; set; }
        public string SIGLA_SISTEMA { get; set; }
        public string USER { get; set; }
        public string PASSWORD { get; set; }
        public string TABLE { get; set; }
        public string PORT { get; set; }
    }
}
