namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Imagens do código de barras e do PIX das faturas do grupo B
    /// </summary>
    public class entidadeTempFaturaBImagePixBarras : entidadeTempFaturaAImagePixBarras
    {
    }
}
