namespace dalmera.DAL.Conexao
{
    /// <summary>
    /// Tipos de gerenciador de transação suportados
    /// </summary>
    public enum TipoBDGerenciador
    {
        MySql
    }
}
