namespace dalmera.ENTIDADE
{
    public class entidadeCadrevMensagens
    {
        public int ID { get; set; }
        /// <summary>
        /// ANEEL is an int, so any leading zeros in source text are not kept.
        /// </summary>
        public int ANEEL { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAO_TIPOS_MENSAGENS { get; set; }
    }
}
