/*
 * Wraps a single QUERY_NAME string, the same field that entidadeConsultaAlteracoes carries.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAtualizaBancoDados
    {
        public string QUERY_NAME { get; set; }
    }
}
