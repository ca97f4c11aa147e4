using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Conexao
{
    /// <summary>
    /// Executa os comandos da DAL na conexão apontada por ConexaoBD
    /// </summary>
    public interface IGerenciadorTransacao : IDisposable
    {
        DataTable GetDataTable(MySqlCommand comando);
        int Execute(MySqlCommand comando);
        object ExecuteScalar(MySqlCommand comando);
        void IniciarTransacao();
        void Commit();
        void Rollback();
    }
}
