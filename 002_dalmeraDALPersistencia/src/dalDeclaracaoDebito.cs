/*
 * Counts the rows of DECLARACAO_DEBITO that match the filled fields of an entity and returns a
 * DataTable whose QTDE column holds the count. SelectCount assigns the three text fields,
 * QuerySelect joins them into the SQL, and a MySql transaction manager runs the command. Each call
 * reassigns all three fields, so nothing carries over between calls on one instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela DECLARACAO_DEBITO (declarações anuais de quitação de débitos)
    /// </summary>
    public class dalDeclaracaoDebito
    {
        /// <summary>
        /// This is the column list for QuerySelect. It must end with a space because QuerySelect
        /// puts FROM straight after it.
        /// </summary>
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM DECLARACAO_DEBITO WHERE 1 = 1 " + vAND + vORDERBY; } }

        /// <summary>
        /// Conta as declarações de quitação pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeDeclaracaoDebito objDeclaracaoDebito)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "COUNT(*) AS QTDE ";
                    vAND = " ";
                    // A zero number or a null or empty text means no filter. For example, ANO set
                    // and CONS_ID 0 gives WHERE 1 = 1 AND ANO = ?ANO, and with every field blank
                    // the whole table is counted.
                    if (objDeclaracaoDebito.ANO != 0) vAND += " AND ANO = ?ANO ";
                    if (objDeclaracaoDebito.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebito.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebito.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebito.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebito.ROTA)) vAND += " AND ROTA = ?ROTA ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    // All six parameters are added even when their condition was left out of vAND,
                    // so the parameter list never has to follow which conditions were chosen.
                    cmd.Parameters.AddWithValue("?ANO", objDeclaracaoDebito.ANO);
                    cmd.Parameters.AddWithValue("?CONS_ID", objDeclaracaoDebito.CONS_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objDeclaracaoDebito.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objDeclaracaoDebito.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objDeclaracaoDebito.CONTA);
                    cmd.Parameters.AddWithValue("?ROTA", objDeclaracaoDebito.ROTA);

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null if the failure came before it was created. The manager itself
                // is disposed by the using block.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
