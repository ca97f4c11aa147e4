/*
 * Reads DECLARACAO_DEBITO_FATURAS grouped by year, consumer unit, zone, book and account. For each
 * group it returns the earliest and latest DATAVENC as MENOR_MES and MAIOR_MES. Select reassigns
 * the three text fields, QuerySelect joins them, and a MySql transaction manager runs the command
 * and fills the DataTable.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela DECLARACAO_DEBITO_FATURAS (faturas das declarações anuais de quitação de débitos)
    /// </summary>
    public class dalDeclaracaoDebitoFaturas
    {
        /// <summary>
        /// This holds the select list. Its last item ends in a space because QuerySelect places
        /// FROM right after it.
        /// </summary>
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM DECLARACAO_DEBITO_FATURAS WHERE 1 = 1 " + vAND + vORDERBY; } }

        /// <summary>
        /// Seleciona, por ano e unidade consumidora, o menor e o maior vencimento das faturas da declaração
        /// </summary>
        public DataTable Select(entidadeDeclaracaoDebitoFaturas objDeclaracaoDebitoFaturas)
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
                    vFILTER = "ANO, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "MIN(DATAVENC) AS MENOR_MES, ";
                    vFILTER += "MAX(DATAVENC) AS MAIOR_MES ";
                    vAND = " ";
                    // Each condition is added only for a non-zero number or a non-empty text. A
                    // blank entity therefore returns one row per group across the whole table.
                    if (objDeclaracaoDebitoFaturas.ANO != 0) vAND += " AND ANO = ?ANO ";
                    if (objDeclaracaoDebitoFaturas.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebitoFaturas.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebitoFaturas.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objDeclaracaoDebitoFaturas.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    // The GROUP BY is kept in vORDERBY so that it lands after the WHERE
                    // conditions, as SQL requires. With ANO and CONS_ID set, the query reads WHERE
                    // 1 = 1 AND ANO = ?ANO AND CONS_ID = ?CONS_ID GROUP BY ... ORDER BY ANO, ZONA,
                    // LIVRO, CONTA, giving one row per distinct ZONA, LIVRO and CONTA of that year
                    // and unit.
                    vORDERBY = " GROUP BY ANO, CONS_ID, ZONA, LIVRO, CONTA ORDER BY ANO, ZONA, LIVRO, CONTA ";

                    cmd = new MySqlCommand(QuerySelect);
                    // Parameters for skipped conditions are still added; the SQL simply does not
                    // reference them.
                    cmd.Parameters.AddWithValue("?ANO", objDeclaracaoDebitoFaturas.ANO);
                    cmd.Parameters.AddWithValue("?CONS_ID", objDeclaracaoDebitoFaturas.CONS_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objDeclaracaoDebitoFaturas.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objDeclaracaoDebitoFaturas.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objDeclaracaoDebitoFaturas.CONTA);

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
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
