/*
 * Writes, deletes and reads the control dates of consumer units in
 * UNIDADE_CONSUMIDORA_DATAS_CONTROLE. Each method sets the billing connection, gets a MySQL
 * transaction manager, appends its clause text to instance string fields and binds named
 * parameters on a new MySqlCommand before running one of the three query properties. Delete always
 * narrows by unit and optionally by type and movement date; Select narrows by whichever fields are
 * filled in and orders by date. The fields are appended and never cleared, so the statement is
 * well formed only on the first call made on an instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalUnidadeConsumidoraDatasControle
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// No method here appends to this, and a null string concatenates as empty text, so
        /// QuerySelect reads the table alone with no join.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        /// <summary>
        /// Only Select assigns this; the insert and delete statements never include it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM UNIDADE_CONSUMIDORA_DATAS_CONTROLE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO UNIDADE_CONSUMIDORA_DATAS_CONTROLE SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM UNIDADE_CONSUMIDORA_DATAS_CONTROLE WHERE 1 = 1 " + vAND; } }

        #region Insert
        /// <summary>
        /// Inclui uma data de controle da unidade consumidora
        /// </summary>
        public void Insert(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the statement ends or throws, and
                // finally disposes the command.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // INSERT ... SET pairs each column with a parameter; no ID column is listed,
                    // so the row's key, if any, comes from the table itself.
                    vFILTER += "GRUPO       = ?GRUPO, ";
                    vFILTER += "CONS_ID     = ?CONS_ID, ";
                    vFILTER += "UNID_ID     = ?UNID_ID, ";
                    vFILTER += "ID_TIPOS    = ?ID_TIPOS, ";
                    vFILTER += "DS_TIPOS    = ?DS_TIPOS, ";
                    vFILTER += "ID_VIGENCIA = ?ID_VIGENCIA, ";
                    vFILTER += "DS_VIGENCIA = ?DS_VIGENCIA, ";
                    vFILTER += "DT_MOVTO    = ?DT_MOVTO, ";
                    vFILTER += "ZONA        = ?ZONA, ";
                    vFILTER += "LIVRO       = ?LIVRO, ";
                    vFILTER += "CONTA       = ?CONTA, ";
                    vFILTER += "TA          = ?TA, ";
                    vFILTER += "ID_CLASSE   = ?ID_CLASSE, ";
                    vFILTER += "DS_CLASSE   = ?DS_CLASSE ";

                    // All fourteen values are bound without checks, so defaults such as 0, null or
                    // DateTime.MinValue are sent as they are.
                    cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidoraDatasControle.GRUPO);
                    cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidoraDatasControle.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraDatasControle.UNID_ID);
                    cmd.Parameters.AddWithValue("?ID_TIPOS", objUnidadeConsumidoraDatasControle.ID_TIPOS);
                    cmd.Parameters.AddWithValue("?DS_TIPOS", objUnidadeConsumidoraDatasControle.DS_TIPOS);
                    cmd.Parameters.AddWithValue("?ID_VIGENCIA", objUnidadeConsumidoraDatasControle.ID_VIGENCIA);
                    cmd.Parameters.AddWithValue("?DS_VIGENCIA", objUnidadeConsumidoraDatasControle.DS_VIGENCIA);
                    cmd.Parameters.AddWithValue("?DT_MOVTO", objUnidadeConsumidoraDatasControle.DT_MOVTO);
                    cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidoraDatasControle.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidoraDatasControle.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidoraDatasControle.CONTA);
                    cmd.Parameters.AddWithValue("?TA", objUnidadeConsumidoraDatasControle.TA);
                    cmd.Parameters.AddWithValue("?ID_CLASSE", objUnidadeConsumidoraDatasControle.ID_CLASSE);
                    cmd.Parameters.AddWithValue("?DS_CLASSE", objUnidadeConsumidoraDatasControle.DS_CLASSE);

                    // Execute runs the insert; nothing is read back.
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

        #region Delete
        /// <summary>
        /// Exclui as datas de controle da unidade consumidora (do tipo e da data informados)
        /// </summary>
        public void Delete(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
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

                    // UNID_ID is always a condition, even when it is 0, so a delete can never
                    // reach units other than the one given.
                    vAND += " AND UNID_ID = ?UNID_ID ";
                    cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraDatasControle.UNID_ID);
                    // The type and the date each narrow the delete only when set; with both left
                    // at their defaults every control date of the unit is removed.
                    if (objUnidadeConsumidoraDatasControle.ID_TIPOS != 0)
                    {
                        vAND += " AND ID_TIPOS = ?ID_TIPOS ";
                        cmd.Parameters.AddWithValue("?ID_TIPOS", objUnidadeConsumidoraDatasControle.ID_TIPOS);
                    }
                    // DateTime.MinValue is the default of an unset DateTime and is read here as no
                    // date given; any other value must equal DT_MOVTO exactly for the row to be
                    // deleted.
                    if (objUnidadeConsumidoraDatasControle.DT_MOVTO != DateTime.MinValue)
                    {
                        vAND += " AND DT_MOVTO = ?DT_MOVTO ";
                        cmd.Parameters.AddWithValue("?DT_MOVTO", objUnidadeConsumidoraDatasControle.DT_MOVTO);
                    }

                    // QueryDelete yields DELETE ... WHERE 1 = 1 followed by the AND conditions
                    // built above.
                    cmd.CommandText = QueryDelete;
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

        #region Select
        /// <summary>
        /// Consulta as datas de controle das unidades consumidoras
        /// </summary>
        public DataTable Select(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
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

                    // The column names are returned as stored, with no aliases, so the DataTable
                    // columns match the names used by Insert.
                    vFILTER += "GRUPO, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "ID_TIPOS, ";
                    vFILTER += "DS_TIPOS, ";
                    vFILTER += "ID_VIGENCIA, ";
                    vFILTER += "DS_VIGENCIA, ";
                    vFILTER += "DT_MOVTO, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "TA, ";
                    vFILTER += "ID_CLASSE, ";
                    vFILTER += "DS_CLASSE ";

                    // Unlike Delete, UNID_ID here is optional: every filter is added only for a
                    // non-zero or non-empty field, so an entity left at its defaults returns the
                    // whole table.
                    if (objUnidadeConsumidoraDatasControle.UNID_ID != 0)
                    {
                        vAND += " AND UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraDatasControle.UNID_ID);
                    }
                    if (objUnidadeConsumidoraDatasControle.CONS_ID != 0)
                    {
                        vAND += " AND CONS_ID = ?CONS_ID ";
                        cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidoraDatasControle.CONS_ID);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraDatasControle.ZONA))
                    {
                        vAND += " AND ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidoraDatasControle.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraDatasControle.LIVRO))
                    {
                        vAND += " AND LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidoraDatasControle.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraDatasControle.CONTA))
                    {
                        vAND += " AND CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidoraDatasControle.CONTA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraDatasControle.GRUPO))
                    {
                        vAND += " AND GRUPO = ?GRUPO ";
                        cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidoraDatasControle.GRUPO);
                    }
                    // ID_VIGENCIA and ID_TIPOS can filter here, but DT_MOVTO cannot; dates only
                    // narrow Delete.
                    if (objUnidadeConsumidoraDatasControle.ID_TIPOS != 0)
                    {
                        vAND += " AND ID_TIPOS = ?ID_TIPOS ";
                        cmd.Parameters.AddWithValue("?ID_TIPOS", objUnidadeConsumidoraDatasControle.ID_TIPOS);
                    }
                    if (objUnidadeConsumidoraDatasControle.ID_VIGENCIA != 0)
                    {
                        vAND += " AND ID_VIGENCIA = ?ID_VIGENCIA ";
                        cmd.Parameters.AddWithValue("?ID_VIGENCIA", objUnidadeConsumidoraDatasControle.ID_VIGENCIA);
                    }

                    // Rows are ordered by movement date and, on the same date, by type.
                    vORDERBY = " ORDER BY DT_MOVTO, ID_TIPOS ";

                    cmd.CommandText = QuerySelect;
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                // Returned after the using block, so the manager is already disposed when the
                // caller receives the table.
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
    }
}
