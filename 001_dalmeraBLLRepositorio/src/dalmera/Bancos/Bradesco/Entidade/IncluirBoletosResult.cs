namespace dalmera.Bancos.Bradesco.Entidade
{
    /// <summary>
    /// Resposta do registro de um boleto híbrido no Bradesco (os campos que a regra de negócio lê)
    /// </summary>
    public class IncluirBoletosResult
    {
        public int statusHttp { get; set; }
        public string mensagem { get; set; }
        public string codBarras10 { get; set; }
        public string linhaDig10 { get; set; }
        public string wqrcdPdraoMercd { get; set; }
    }
}
