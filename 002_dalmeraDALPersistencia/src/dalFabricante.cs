/*
 * Maintains the FABRICANTES table. Unlike EXECUTOR, the row key ID is written by this class on
 * insert, and SelectMax reports the greatest stored ID plus one. Insert and Update share Gravar.
 * Update_1 changes only SITUACAO and IDUSUARIOS. Delete and Select build their own commands. Every
 * method appends to the instance SQL fragments, reads the relevant getter once they are complete,
 * and runs the command through a manager obtained after choosing fat_BD.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalFabricante
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join text placed between FABRICANTES and WHERE; Select and SelectMax set it to a single
        /// space.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions after WHERE 1 = 1, each beginning with AND. The ID condition appended before
        /// QueryUpdate or QueryDelete is read is what restricts them to a single row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Trailing clause of QuerySelect. Select sets an ORDER BY here, and SelectMax sets a
        /// single space.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM FABRICANTES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO FABRICANTES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE FABRICANTES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM FABRICANTES WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um fabricante de medidores (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeFabricante objFabricante)
        {
            // blnInsert true makes Gravar write the ID itself in the SET list.
            Gravar(objFabricante, true);
        }

        /// <summary>
        /// Altera a descrição e a situação do fabricante
        /// </summary>
        public void Update(entidadeFabricante objFabricante)
        {
            // blnInsert false makes Gravar keep the ID only in the WHERE condition.
            Gravar(objFabricante, false);
        }

        /// <summary>
        /// Altera só a situação do fabricante ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeFabricante objFabricante)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only these two columns are set, so DESCRICAO keeps its stored value. The
                    // spaces before "=" and "," are ordinary SQL whitespace.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // Restricts the update to the given ID; without it, WHERE 1 = 1 would match
                    // every row.
                    vAND += "AND ID = ?ID ";

                    // Read after the appends above, because the getter joins the fields on each
                    // read.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objFabricante.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objFabricante.IDUSUARIOS);
                    // Three parameters match the three placeholders named in the SET list and the
                    // condition.
                    cmd.Parameters.AddWithValue("?ID"        , objFabricante.ID);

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
        /// Exclui um fabricante de medidores pelo ID
        /// </summary>
        public void Delete(entidadeFabricante objFabricante)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Appended before QueryDelete is read, so the DELETE removes only the row with
                    // this ID.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    // A zero ID is sent as is and is not treated as "not informed" here.
                    cmd.Parameters.AddWithValue("?ID", objFabricante.ID);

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
        /// Seleciona os fabricantes pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeFabricante objFabricante)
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
                    // The command is created empty so parameters can be added while the conditions
                    // are chosen; the text is assigned at the end.
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // An ID of 0 adds no condition. Together with the empty-string checks below,
                    // an entity with nothing filled in returns every manufacturer.
                    if (objFabricante.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objFabricante.ID);
                    }
                    if (!string.IsNullOrEmpty(objFabricante.DESCRICAO))
                    {
                        // Equality comparison: only the exact DESCRICAO matches, not part of it.
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objFabricante.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objFabricante.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objFabricante.SITUACAO);
                    }

                    // Rows come out sorted by DESCRICAO.
                    vORDERBY = "ORDER BY DESCRICAO ";

                    // Read last, after vFILTER, vAND and vORDERBY are complete.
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

        /// <summary>
        /// Próximo ID livre (maior ID + 1)
        /// </summary>
        public DataTable SelectMax(entidadeFabricante objFabricante)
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
                    // IFNULL turns the NULL that MAX gives on an empty table into 0. So the result
                    // is 1 for an empty table, and 8 when the highest ID is 7.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    // This method appends no condition, so the maximum is taken over the rows that
                    // QuerySelect's WHERE text admits.
                    vORDERBY = " ";

                    // The result is a table with one row and one column named ID.
                    cmd = new MySqlCommand(this.QuerySelect);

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

        /// <summary>
        /// INSERT (com o ID informado) ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeFabricante objFabricante, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the insert writes ID; the update uses ID solely in its WHERE condition.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // The ID condition is appended only for the update, so the INSERT text keeps
                    // no WHERE.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objFabricante.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objFabricante.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objFabricante.IDUSUARIOS);
                    // ?ID is needed in both modes: the INSERT names it in the SET list and the
                    // UPDATE names it in the WHERE condition.
                    cmd.Parameters.AddWithValue("?ID"        , objFabricante.ID);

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
    }
}
