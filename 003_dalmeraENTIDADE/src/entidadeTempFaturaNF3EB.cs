namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Fatura temporária do grupo B no layout NF3e
    /// </summary>
    public class entidadeTempFaturaNF3EB : entidadeTempFatura
    {
        public string ANOMES_FAT { get; set; }
    }
}
