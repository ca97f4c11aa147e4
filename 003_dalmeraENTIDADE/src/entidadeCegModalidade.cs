/*
 * Lookup row with id, SIGLA, description and ATIVO flag, the same shape as entidadeCegSituacao.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeCegModalidade
    {
        public int ID { get; set; }
        public string SIGLA { get; set; }
        public string DESCRICAO { get; set; }
        public bool ATIVO { get; set; }
    }
}
