namespace dalmera.DAL.Conexao
{
    /// <summary>
    /// Bancos de dados da aplicação; o nome de cada valor é a chave da string de conexão nas configurações
    /// </summary>
    public enum TipoBDConexao
    {
        fat_BD,
        // banco de dados da Agência Virtual (atendimento ao consumidor pela internet)
        agenciaVirtual_BD
    }
}
