/*
 * Plain data holder; ICONE stores the byte array reference it is given without copying and is null
 * until set.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeSistema
    {
        public int ID { get; set; }
        public string NOME { get; set; }
        public string DESCRICAO { get; set; }
        public string CAMINHO_EXE { get; set; }
        public string PREFIXO_TABELAS { get; set; }
        public byte[] ICONE { get; set; }
    }
}
