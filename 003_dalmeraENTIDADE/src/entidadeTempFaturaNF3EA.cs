namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Fatura temporária do grupo A no layout NF3e
    /// </summary>
    public class entidadeTempFaturaNF3EA : entidadeTempFaturaA
    {
    }
}
