/*
 * Stores how many of each equipment a unit holds, in CARGA_UNIDADE. Insert adds one row. Delete
 * removes either all of a unit's rows or the row for a single equipment. Select filters by unit
 * and/or equipment. No UPDATE statement is built here. Each method appends to the shared fragment
 * fields before reading a Query property, and because the fields are never cleared, an instance
 * composes the intended SQL only once. Every method gets its own transaction manager and disposes
 * its command in finally.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCargaUnidade
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Only Select sets this, to a single space; Insert and Delete never read it.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CARGA_UNIDADE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CARGA_UNIDADE SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CARGA_UNIDADE WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui a quantidade de um equipamento na carga da unidade
        /// </summary>
        public void Insert(entidadeCargaUnidade objCargaUnidade)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // These build a MySQL INSERT ... SET list, UNID_ID = ?UNID_ID, GRUPO = ?GRUPO,
                    // COD_EQUIPAMENTO = ?COD_EQUIPAMENTO, QTD = ?QTD, with commas on every line
                    // except the last.
                    vFILTER += "UNID_ID         = ?UNID_ID         , ";
                    vFILTER += "GRUPO           = ?GRUPO           , ";
                    vFILTER += "COD_EQUIPAMENTO = ?COD_EQUIPAMENTO , ";
                    vFILTER += "QTD             = ?QTD ";

                    // QueryInsert is read only after all four assignments are in vFILTER.
                    cmd = new MySqlCommand(this.QueryInsert);
                    cmd.Parameters.AddWithValue("?UNID_ID"        , objCargaUnidade.UNID_ID);
                    cmd.Parameters.AddWithValue("?GRUPO"          , objCargaUnidade.GRUPO);
                    cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaUnidade.COD_EQUIPAMENTO);
                    cmd.Parameters.AddWithValue("?QTD"            , objCargaUnidade.QTD);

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
        /// Exclui a carga da unidade: toda, ou só a do equipamento preenchido
        /// </summary>
        public void Delete(entidadeCargaUnidade objCargaUnidade)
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

                    // The unit condition is always added, so a UNID_ID of 0 deletes only rows
                    // whose UNID_ID is 0, never the whole table.
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    // For example, UNID_ID 12 with COD_EQUIPAMENTO 3 gives WHERE 1 = 1 AND UNID_ID
                    // = ?UNID_ID AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO and removes one equipment.
                    // With COD_EQUIPAMENTO 0, all of unit 12's rows go.
                    if (objCargaUnidade.COD_EQUIPAMENTO != 0)
                    {
                        vAND += "AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO ";
                        cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaUnidade.COD_EQUIPAMENTO);
                    }

                    // Parameters are matched by name, so adding ?UNID_ID after the text and after
                    // ?COD_EQUIPAMENTO makes no difference.
                    cmd.CommandText = this.QueryDelete;
                    cmd.Parameters.AddWithValue("?UNID_ID", objCargaUnidade.UNID_ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is null only if the connection setup or the factory throws before it is
                // created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona a carga pelos campos preenchidos (UNID_ID, COD_EQUIPAMENTO)
        /// </summary>
        public DataTable Select(entidadeCargaUnidade objCargaUnidade)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "UNID_ID, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "COD_EQUIPAMENTO, ";
                    vFILTER += "QTD ";

                    vINNERJOIN = " ";

                    // A key left at 0 adds no condition; with both at 0 the whole table comes
                    // back, ordered by unit and then by equipment.
                    if (objCargaUnidade.UNID_ID != 0)
                    {
                        vAND += "AND UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objCargaUnidade.UNID_ID);
                    }
                    if (objCargaUnidade.COD_EQUIPAMENTO != 0)
                    {
                        vAND += "AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO ";
                        cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaUnidade.COD_EQUIPAMENTO);
                    }

                    vORDERBY = "ORDER BY UNID_ID, COD_EQUIPAMENTO ";

                    // QuerySelect is read after the columns, conditions and order are all in
                    // place.
                    cmd.CommandText = this.QuerySelect;

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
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
