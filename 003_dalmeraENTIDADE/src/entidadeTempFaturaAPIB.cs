namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Fatura do grupo B entregue pela API, com os dados da empresa e do banco
    /// </summary>
    public class entidadeTempFaturaAPIB : entidadeTempFaturaAPIA
    {
    }
}
