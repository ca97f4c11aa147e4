/*
 * Holds one MySQL connection, opened as soon as the object is built, and runs every command on it.
 * A transaction is optional: IniciarTransacao opens one, later commands join it, and Commit or
 * Rollback end it; Dispose closes the connection.
 */
using System.Data;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Conexao
{
    public class GerenciadorTransacaoMySql : IGerenciadorTransacao
    {
        private MySqlConnection conexao;
        private MySqlTransaction transacao;

        public GerenciadorTransacaoMySql(string stringConexao)
        {
            conexao = new MySqlConnection(stringConexao);
            conexao.Open();
        }

        /// <summary>
        /// Commands arrive without a connection; this binds them to this connection and to the open
        /// transaction, or to none when transacao is null.
        /// </summary>
        private MySqlCommand Preparar(MySqlCommand comando)
        {
            comando.Connection = conexao;
            comando.Transaction = transacao;
            return comando;
        }

        public DataTable GetDataTable(MySqlCommand comando)
        {
            DataTable tabela = new DataTable();
            using (MySqlDataAdapter adaptador = new MySqlDataAdapter(Preparar(comando)))
            {
                adaptador.Fill(tabela);
            }
            return tabela;
        }

        public int Execute(MySqlCommand comando)
        {
            return Preparar(comando).ExecuteNonQuery();
        }

        public object ExecuteScalar(MySqlCommand comando)
        {
            return Preparar(comando).ExecuteScalar();
        }

        public void IniciarTransacao()
        {
            transacao = conexao.BeginTransaction();
        }

        public void Commit()
        {
            // Requires a prior IniciarTransacao; with none open, transacao is null and this line
            // throws.
            transacao.Commit();
            transacao = null;
        }

        public void Rollback()
        {
            // Unlike Commit, does nothing when no transaction is open.
            if (transacao != null)
            {
                transacao.Rollback();
                transacao = null;
            }
        }

        public void Dispose()
        {
            // fechar a conexão desfaz a transação não confirmada
            transacao = null;
            conexao.Dispose();
        }
    }
}
