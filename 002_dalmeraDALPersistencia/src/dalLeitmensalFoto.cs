/*
 * Stores and reads the photos of monthly readings sent by the app, in the MySQL table
 * LEITMENSAL_FOTO. Each public method follows the same order: it sets the fat_BD connection, gets
 * a MySql transaction manager from the factory in a using block, builds the SQL text in the
 * instance fields, binds the values as ?-named parameters and runs the command through the
 * manager. The command is disposed in finally, and any exception is rethrown unchanged. The photo
 * query takes its photo and reading table names from the caller and quotes them with NomeTabela,
 * while column values reach MySQL only as parameters.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalLeitmensalFoto
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Like vFILTER above, these fields start as null and are only appended to or assigned by
        /// the methods. C# concatenation treats null as empty text. Nothing clears the fields, so
        /// text appended by one call is still there for the next call on the same instance.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO LEITMENSAL_FOTO SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM LEITMENSAL_FOTO WHERE 1 = 1 " + vAND; } }

        #region Delete
        /// <summary>
        /// Exclui todas as fotos de leitura recebidas do aplicativo
        /// </summary>
        public void Delete()
        {
            // Declared outside the try so that finally can dispose it. It stays null if a failure
            // happens before the command is created.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, including when Execute
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // With vAND still null, the text is "DELETE FROM LEITMENSAL_FOTO WHERE 1 = 1
                    // ", which matches every row in the table.
                    cmd.CommandText = QueryDelete;
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack. The finally
                // block still runs first.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion

        #region InsereImagemDoApp
        /// <summary>
        /// Grava a foto da leitura enviada pelo aplicativo
        /// </summary>
        public void InsereImagemDoApp(entidadeAgenciaVirtualFoto objAgenciaVirtualFoto)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "ROTA_ITEM_ID = ?ROTA_ITEM_ID, ";
                    vFILTER += "BASE64       = ?BASE64, ";
                    vFILTER += "UNID_ID      = ?UNID_ID, ";
                    vFILTER += "ZONA         = ?ZONA, ";
                    vFILTER += "LIVRO        = ?LIVRO, ";
                    vFILTER += "CONTA        = ?CONTA, ";
                    vFILTER += "OCORRENC     = ?OCORRENC ";

                    // The photo's Base64 text and the key fields are bound by name and never
                    // placed in the SQL text. Each ?NAME here must match a ?NAME in the list
                    // above.
                    cmd.Parameters.AddWithValue("?ROTA_ITEM_ID", objAgenciaVirtualFoto.RotaItemId);
                    cmd.Parameters.AddWithValue("?BASE64", objAgenciaVirtualFoto.Base64);
                    cmd.Parameters.AddWithValue("?UNID_ID", objAgenciaVirtualFoto.unid_id);
                    cmd.Parameters.AddWithValue("?ZONA", objAgenciaVirtualFoto.zona);
                    cmd.Parameters.AddWithValue("?LIVRO", objAgenciaVirtualFoto.livro);
                    cmd.Parameters.AddWithValue("?CONTA", objAgenciaVirtualFoto.conta);
                    cmd.Parameters.AddWithValue("?OCORRENC", objAgenciaVirtualFoto.Ocorrenc);

                    cmd.CommandText = QueryInsert;
                    gerenciador.Execute(cmd);
                }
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
        #endregion

        #region Select_Fotos_UC
        /// <summary>
        /// Fotos de leitura da unidade consumidora, com a ocorrência da leitura
        /// </summary>
        public DataTable Select_Fotos_UC(string unid_id, string tabela_auxiliar, string tabela_auxiliarLm)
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
                    cmd = new MySqlCommand();

                    // The aliases repeat the property names of entidadeAgenciaVirtualFoto that
                    // InsereImagemDoApp reads (RotaItemId, Base64, unid_id and the rest), so each
                    // returned column lines up with an entity property.
                    vFILTER += "FOTO.ID AS Id, ";
                    vFILTER += "FOTO.ROTA_ITEM_ID AS RotaItemId, ";
                    vFILTER += "FOTO.BASE64 AS Base64, ";
                    vFILTER += "FOTO.UNID_ID AS unid_id, ";
                    vFILTER += "FOTO.ZONA AS zona, ";
                    vFILTER += "FOTO.LIVRO AS livro, ";
                    vFILTER += "FOTO.CONTA AS conta, ";
                    vFILTER += "LM.OCORRENC AS Ocorrenc ";

                    // as tabelas de fotos e de leituras são informadas pelo chamador (as do mês ou as de arquivo)
                    vINNERJOIN = " INNER JOIN " + NomeTabela(tabela_auxiliarLm) + " LM ON (LM.UNID_ID = FOTO.UNID_ID AND LM.ZONA = FOTO.ZONA AND LM.LIVRO = FOTO.LIVRO AND LM.CONTA = FOTO.CONTA) ";
                    // Only the unit id filters the rows. The INNER JOIN on UNID_ID, ZONA, LIVRO
                    // and CONTA drops any photo with no matching reading, and a photo that matches
                    // several readings appears once per match. OCORRENC comes from the reading
                    // table, not the photo row.
                    vAND += " AND FOTO.UNID_ID = ?UNID_ID ";
                    cmd.Parameters.AddWithValue("?UNID_ID", unid_id);
                    vORDERBY = " ORDER BY FOTO.ID ";

                    // For photo table "F" and reading table "L" the text is SELECT ... FROM `F`
                    // FOTO INNER JOIN `L` LM ON (...) WHERE 1 = 1 AND FOTO.UNID_ID = ?UNID_ID
                    // ORDER BY FOTO.ID.
                    cmd.CommandText = "SELECT " + vFILTER + " FROM " + NomeTabela(tabela_auxiliar) + " FOTO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY;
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
        #endregion

        // nome de tabela entre crases, para ser usado como identificador no comando
        private static string NomeTabela(string tabela)
        {
            // Doubles each backtick inside the name, then wraps the name in backticks. For
            // example, "a`b" becomes "`a``b`". A null name throws NullReferenceException from
            // Replace.
            return "`" + tabela.Replace("`", "``") + "`";
        }
    }
}
