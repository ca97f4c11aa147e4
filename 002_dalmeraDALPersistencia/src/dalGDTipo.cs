/*
 * Stores and looks up GD_TIPO rows over the fat_BD MySQL connection. Insert_Update writes one row
 * with a single INSERT that becomes an update on a key collision. Select puts a column list and
 * optional AND filters into vFILTER, vAND and vORDERBY and reads them back through QuerySelect.
 * Each method opens its own transaction manager, binds parameters by ?NAME and disposes the
 * command in finally.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela GD_TIPO (perfil e tipo de geração distribuída da unidade consumidora)
    /// </summary>
    public class dalGDTipo
    {
        /// <summary>
        /// Holds the column list for a select or the assignment list for the insert; QuerySelect
        /// and QueryInsert read it when they are evaluated.
        /// </summary>
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM GD_TIPO WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO GD_TIPO SET " + vFILTER; } }

        /// <summary>
        /// Grava o tipo de geração distribuída: inclui quando o ID não existe (ID 0 é gerado pelo banco), senão altera o do ID
        /// </summary>
        public void Insert_Update(entidadeGDTipo objGDTipo)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The first assignment list is the insert. The ON DUPLICATE KEY UPDATE part
                    // repeats every column except ID, so on a collision the row keeps its ID and
                    // takes the other eight values.
                    vFILTER = "ID = ?ID, ZONA = ?ZONA, LIVRO = ?LIVRO, CONTA = ?CONTA, CONS_ID = ?CONS_ID, UNID_ID = ?UNID_ID, ";
                    vFILTER += "DATA_CADASTRO = ?DATA_CADASTRO, PERFIL = ?PERFIL, TIPO = ?TIPO ";
                    // MySQL runs this update when the new row would duplicate the primary key or a
                    // unique index, so a clash on any unique column also turns the insert into an
                    // update.
                    vFILTER += "ON DUPLICATE KEY UPDATE ZONA = ?ZONA, LIVRO = ?LIVRO, CONTA = ?CONTA, CONS_ID = ?CONS_ID, UNID_ID = ?UNID_ID, ";
                    vFILTER += "DATA_CADASTRO = ?DATA_CADASTRO, PERFIL = ?PERFIL, TIPO = ?TIPO ";

                    cmd = new MySqlCommand(QueryInsert);
                    // ?ID is cited only in the insert part; the update part reuses the same named
                    // parameters for the other columns.
                    cmd.Parameters.AddWithValue("?ID", objGDTipo.ID);
                    cmd.Parameters.AddWithValue("?ZONA", objGDTipo.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDTipo.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDTipo.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objGDTipo.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objGDTipo.UNID_ID);
                    cmd.Parameters.AddWithValue("?DATA_CADASTRO", objGDTipo.DATA_CADASTRO);
                    cmd.Parameters.AddWithValue("?PERFIL", objGDTipo.PERFIL);
                    cmd.Parameters.AddWithValue("?TIPO", objGDTipo.TIPO);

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

        /// <summary>
        /// Seleciona os tipos de geração distribuída pelos campos informados
        /// </summary>
        public DataTable Select(entidadeGDTipo objGDTipo)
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
                    // DATA_CADASTRO is returned but never filtered on, which is why it gets no
                    // parameter below.
                    vFILTER = "ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATA_CADASTRO, ";
                    vFILTER += "PERFIL, ";
                    vFILTER += "TIPO ";
                    // Starts with a blank so the optional filters append after WHERE 1 = 1, and
                    // zero IDs and empty strings add no condition. For example, CONS_ID 7 and
                    // PERFIL set give WHERE 1 = 1 AND CONS_ID = ?CONS_ID AND PERFIL = ?PERFIL, and
                    // an empty entity returns every row.
                    vAND = " ";
                    if (objGDTipo.ID != 0) vAND += " AND ID = ?ID ";
                    if (!string.IsNullOrEmpty(objGDTipo.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objGDTipo.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objGDTipo.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    if (objGDTipo.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
                    if (objGDTipo.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
                    if (!string.IsNullOrEmpty(objGDTipo.PERFIL)) vAND += " AND PERFIL = ?PERFIL ";
                    if (!string.IsNullOrEmpty(objGDTipo.TIPO)) vAND += " AND TIPO = ?TIPO ";
                    // Rows come back in ascending ID order.
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    // Every filter value is bound even when its condition was skipped; the SQL
                    // cites only the conditions added to vAND.
                    cmd.Parameters.AddWithValue("?ID", objGDTipo.ID);
                    cmd.Parameters.AddWithValue("?ZONA", objGDTipo.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDTipo.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDTipo.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objGDTipo.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objGDTipo.UNID_ID);
                    cmd.Parameters.AddWithValue("?PERFIL", objGDTipo.PERFIL);
                    cmd.Parameters.AddWithValue("?TIPO", objGDTipo.TIPO);

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // Rethrows unchanged; the finally block still disposes the command.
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
