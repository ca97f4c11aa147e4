namespace dalmera.Bancos.BancoDoBrasil.Entidade
{
    /// <summary>
    /// Resposta da baixa de um boleto no Banco do Brasil
    /// </summary>
    public class BaixarBoletosResult
    {
        public string numeroContratoCobranca { get; set; }
    }
}
