namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Fatura temporária do grupo A no layout NF3e
    /// </summary>
    public class entidadeTempFaturaNF3EA : entidadeTempFaturaA
    {
        public string ANOMES_FAT { get; set; }
    }
}
