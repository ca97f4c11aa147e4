/*
 * Reads and writes SITUACAO rows: filtered selects, the next free ID, insert, full update, a
 * status update and delete by ID. Every method fills the string fields before reading a Query
 * property, which joins them in when read, so a command gets its text only after the fields are
 * set. Each call runs SetarConexaoBanco(fat_BD) on a fresh ConexaoBD, then runs one command
 * through the MySql transaction manager inside a using block. It rethrows any exception unchanged
 * and disposes the command in finally. Insert takes its ID from the caller, which can get it from
 * SelectMax.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalSituacao
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// These are null at the start, and concatenating null yields empty text, so a field never
        /// assigned drops out of the query, as vAND does in SelectMax and in the insert.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM SITUACAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SITUACAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SITUACAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SITUACAO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava a situação com o ID informado (ver SelectMax)
        /// </summary>
        public void Insert(entidadeSituacao objSituacao)
        {
            // Passing true makes Gravar write ID as a column instead of matching rows on it.
            Gravar(objSituacao, true);
        }

        /// <summary>
        /// Atualiza a situação pelo ID
        /// </summary>
        public void Update(entidadeSituacao objSituacao)
        {
            Gravar(objSituacao, false);
        }

        /// <summary>
        /// Atualiza só o campo SITUACAO (vigente/cancelado) pelo ID
        /// </summary>
        public void Update_1(entidadeSituacao objSituacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Besides SITUACAO, the SET also writes IDUSUARIOS from the entity.
                    vFILTER += "SITUACAO   = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // The row is chosen by ID alone; an ID of 0 is not rejected and targets rows
                    // whose ID is 0.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSituacao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSituacao.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objSituacao.ID);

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
        /// Exclui a situação pelo ID
        /// </summary>
        public void Delete(entidadeSituacao objSituacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Nothing checks ID, so the statement becomes DELETE FROM SITUACAO WHERE 1 = 1
                    // AND ID = ?ID whatever value it holds.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objSituacao.ID);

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
        /// Situações filtradas pelos campos informados (ID, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeSituacao objSituacao)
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
                    // The command starts empty so each condition below can add its parameter as it
                    // is appended; its text is set only once vAND and vORDERBY are complete.
                    cmd = new MySqlCommand();

                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (objSituacao.ID != 0) { vAND += "AND ID = ?ID "; cmd.Parameters.AddWithValue("?ID", objSituacao.ID); }
                    // An ID of 0 and an empty SITUACAO leave out both their condition and their
                    // parameter; with neither set, every row comes back ordered by ID.
                    if (!string.IsNullOrEmpty(objSituacao.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; cmd.Parameters.AddWithValue("?SITUACAO", objSituacao.SITUACAO); }

                    vORDERBY = "ORDER BY ID ";

                    cmd.CommandText = QuerySelect;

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

        /// <summary>
        /// Próximo ID (maior ID + 1)
        /// </summary>
        public DataTable SelectMax(entidadeSituacao objSituacao)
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
                    //campos da consulta
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    //junções
                    vINNERJOIN = " ";

                    // vAND is never set here, so the query has no condition and takes the maximum
                    // over all rows.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);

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

        /// <summary>
        /// INSERT (com o ID informado) ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeSituacao objSituacao, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // On insert, ID joins the SET list, giving MySQL's "INSERT INTO SITUACAO SET
                    // ID = ?ID, DESCRICAO = ?DESCRICAO, ..."; on update it stays out of SET and
                    // becomes the WHERE condition instead.
                    if (blnInsert) { vFILTER += "ID          = ?ID, "; }
                    vFILTER += "DESCRICAO   = ?DESCRICAO, ";
                    vFILTER += "REGRA_RAMAL = ?REGRA_RAMAL, ";
                    vFILTER += "SITUACAO    = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS  = ?IDUSUARIOS ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objSituacao.DESCRICAO);
                    cmd.Parameters.AddWithValue("?REGRA_RAMAL", objSituacao.REGRA_RAMAL);
                    cmd.Parameters.AddWithValue("?SITUACAO", objSituacao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objSituacao.IDUSUARIOS);
                    // ?ID is added in both modes because both statements use it: in SET for insert
                    // and in WHERE for update.
                    cmd.Parameters.AddWithValue("?ID", objSituacao.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null when the failure came before the command was built, hence the
                // check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
