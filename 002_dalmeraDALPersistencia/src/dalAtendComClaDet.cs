/*
 * Reads and writes classification rows in ATEND_COM_CLA_DET on fat_BD. Each public method opens
 * its own connection through ConexaoBD and FabricaGerenciadorTransacao and runs one statement
 * without a transaction. Insert and Update share Gravar, which builds the full column list;
 * Update_1 touches only SITUACAO and IDUSUARIOS, Delete removes by ID, Select filters on the
 * entity's filled fields and SelectMax reads the highest ID. The SQL text is assembled in the four
 * instance fields, which start null and are appended to during the call, then read through the
 * Query properties.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela ATEND_COM_CLA_DET (classificações do atendimento comercial, com prazos e regras)
    /// </summary>
    public class dalAtendComClaDet
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Stays null except where Select and SelectMax set it to a space, so it adds nothing to
        /// the FROM clause.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds the conditions placed after WHERE 1 = 1; that fixed true clause lets every
        /// condition begin with AND, and a null value leaves the statement without a filter.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Only QuerySelect reads it; the write queries have no ordering.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ATEND_COM_CLA_DET " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO ATEND_COM_CLA_DET SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE ATEND_COM_CLA_DET SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM ATEND_COM_CLA_DET WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui uma classificação
        /// </summary>
        public void Insert(entidadeAtendComClaDet objAtendComClaDet)
        {
            // Passing true makes Gravar write ID as a column rather than match on it, so the
            // entity must already carry the new ID.
            Gravar(objAtendComClaDet, true);
        }

        /// <summary>
        /// Altera uma classificação pelo ID
        /// </summary>
        public void Update(entidadeAtendComClaDet objAtendComClaDet)
        {
            // Passing false matches the row by ID, and every other column is rewritten from the
            // entity, unset fields included.
            Gravar(objAtendComClaDet, false);
        }

        /// <summary>
        /// Altera somente a situação (ativo/inativo) e o usuário que alterou, pelo ID
        /// </summary>
        public void Update_1(entidadeAtendComClaDet objAtendComClaDet)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // The connection string must be set for this thread before the factory opens the
                // connection.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The last entry has no trailing comma; the statement becomes UPDATE
                    // ATEND_COM_CLA_DET SET SITUACAO = ?SITUACAO , IDUSUARIOS = ?IDUSUARIOS WHERE
                    // 1 = 1 AND ID = ?ID.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS   ";

                    vAND += "AND ID = ?ID ";

                    // QueryUpdate is read here, after vFILTER and vAND are filled; building the
                    // command earlier would capture an incomplete statement.
                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaDet.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objAtendComClaDet.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaDet.ID);

                    // The affected-row count is discarded, so an ID that matches no row changes
                    // nothing and raises no error.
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
        /// Exclui uma classificação pelo ID
        /// </summary>
        public void Delete(entidadeAtendComClaDet objAtendComClaDet)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The ID match is the only condition, giving DELETE FROM ATEND_COM_CLA_DET
                    // WHERE 1 = 1 AND ID = ?ID. An ID of 0 is not treated as no filter here and
                    // removes only rows whose ID is 0.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaDet.ID);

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
        /// Consulta classificação pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeAtendComClaDet objAtendComClaDet)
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
                    // Selects the same columns Gravar writes on insert.
                    vFILTER += "ID, ";
                    vFILTER += "IDATEND_COM_CLA_GRU, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "PRAZO_HORAS_URBANO, ";
                    vFILTER += "PRAZO_HORAS_NAO_URBANO, ";
                    vFILTER += "PRAZO_HORAS_URGENTE_URBANO, ";
                    vFILTER += "PRAZO_HORAS_URGENTE_NAO_URBANO, ";
                    vFILTER += "DIAS_HORAS_UTEIS, ";
                    vFILTER += "NIVEL_GRAVIDADE, ";
                    vFILTER += "REGRA_SITUACAO, ";
                    vFILTER += "REGRA_PROCESSO, ";
                    vFILTER += "REGRA_CROQUI, ";
                    vFILTER += "REGRA_MEDIDOR, ";
                    vFILTER += "REGRA_RAMAL, ";
                    vFILTER += "REGRA_VERIFICAMEDIDOR, ";
                    vFILTER += "REGRA_ATENDIMENTO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";
                    // A fixed ordering by DESCRICAO, which QuerySelect places after the
                    // conditions.
                    vORDERBY = "ORDER BY DESCRICAO";

                    // Zero ids and null or empty strings mean no filter. For example,
                    // IDATEND_COM_CLA_GRU 3 with SITUACAO set yields AND IDATEND_COM_CLA_GRU =
                    // ?IDATEND_COM_CLA_GRU AND SITUACAO = ?SITUACAO.
                    if (objAtendComClaDet.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (objAtendComClaDet.IDATEND_COM_CLA_GRU != 0) { vAND += "AND IDATEND_COM_CLA_GRU = ?IDATEND_COM_CLA_GRU "; }
                    // DESCRICAO must match exactly; there is no LIKE here.
                    if (!string.IsNullOrEmpty(objAtendComClaDet.DESCRICAO)) { vAND += "AND DESCRICAO = ?DESCRICAO "; }
                    if (!string.IsNullOrEmpty(objAtendComClaDet.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // All four parameters are bound whatever the filters; only those named in the
                    // text take part in the condition.
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaDet.ID);
                    cmd.Parameters.AddWithValue("?IDATEND_COM_CLA_GRU", objAtendComClaDet.IDATEND_COM_CLA_GRU);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objAtendComClaDet.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaDet.SITUACAO);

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
        /// Maior ID gravado (o chamador soma 1 para o próximo)
        /// </summary>
        public DataTable SelectMax(entidadeAtendComClaDet objAtendComClaDet)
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
                    // On an empty table MAX returns NULL, so the single row holds DBNull in ID
                    // rather than a number.
                    vFILTER += "MAX(ID) AS ID ";

                    // Set to a space so the statement is SELECT MAX(ID) AS ID FROM
                    // ATEND_COM_CLA_DET WHERE 1 = 1, with no filter.
                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // No parameters are added, as the statement has no placeholders.
                    cmd = new MySqlCommand(QuerySelect);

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
        private void Gravar(entidadeAtendComClaDet objAtendComClaDet, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID leads the SET list only on insert; on update it is matched in WHERE, so
                    // the rest of the column list serves both statements.
                    if (blnInsert) { vFILTER += "ID                             = ?ID                             , "; }
                    vFILTER += "IDATEND_COM_CLA_GRU            = ?IDATEND_COM_CLA_GRU            , ";
                    vFILTER += "DESCRICAO                      = ?DESCRICAO                      , ";
                    vFILTER += "PRAZO_HORAS_URBANO             = ?PRAZO_HORAS_URBANO             , ";
                    vFILTER += "PRAZO_HORAS_NAO_URBANO         = ?PRAZO_HORAS_NAO_URBANO         , ";
                    vFILTER += "PRAZO_HORAS_URGENTE_URBANO     = ?PRAZO_HORAS_URGENTE_URBANO     , ";
                    vFILTER += "PRAZO_HORAS_URGENTE_NAO_URBANO = ?PRAZO_HORAS_URGENTE_NAO_URBANO , ";
                    vFILTER += "DIAS_HORAS_UTEIS               = ?DIAS_HORAS_UTEIS               , ";
                    vFILTER += "NIVEL_GRAVIDADE                = ?NIVEL_GRAVIDADE                , ";
                    vFILTER += "REGRA_SITUACAO                 = ?REGRA_SITUACAO                 , ";
                    vFILTER += "REGRA_PROCESSO                 = ?REGRA_PROCESSO                 , ";
                    vFILTER += "REGRA_CROQUI                   = ?REGRA_CROQUI                   , ";
                    vFILTER += "REGRA_MEDIDOR                  = ?REGRA_MEDIDOR                  , ";
                    vFILTER += "REGRA_RAMAL                    = ?REGRA_RAMAL                    , ";
                    vFILTER += "REGRA_VERIFICAMEDIDOR          = ?REGRA_VERIFICAMEDIDOR          , ";
                    vFILTER += "REGRA_ATENDIMENTO              = ?REGRA_ATENDIMENTO              , ";
                    vFILTER += "SITUACAO                       = ?SITUACAO                       , ";
                    // The final assignment carries no comma; adding a column means adding a comma
                    // to the previous line and a matching parameter below.
                    vFILTER += "IDUSUARIOS                     = ?IDUSUARIOS                       ";

                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // INSERT … SET is MySQL's column = value insert form, so the same vFILTER text
                    // fits both statements.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?IDATEND_COM_CLA_GRU", objAtendComClaDet.IDATEND_COM_CLA_GRU);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objAtendComClaDet.DESCRICAO);
                    cmd.Parameters.AddWithValue("?PRAZO_HORAS_URBANO", objAtendComClaDet.PRAZO_HORAS_URBANO);
                    cmd.Parameters.AddWithValue("?PRAZO_HORAS_NAO_URBANO", objAtendComClaDet.PRAZO_HORAS_NAO_URBANO);
                    cmd.Parameters.AddWithValue("?PRAZO_HORAS_URGENTE_URBANO", objAtendComClaDet.PRAZO_HORAS_URGENTE_URBANO);
                    cmd.Parameters.AddWithValue("?PRAZO_HORAS_URGENTE_NAO_URBANO", objAtendComClaDet.PRAZO_HORAS_URGENTE_NAO_URBANO);
                    cmd.Parameters.AddWithValue("?DIAS_HORAS_UTEIS", objAtendComClaDet.DIAS_HORAS_UTEIS);
                    cmd.Parameters.AddWithValue("?NIVEL_GRAVIDADE", objAtendComClaDet.NIVEL_GRAVIDADE);
                    cmd.Parameters.AddWithValue("?REGRA_SITUACAO", objAtendComClaDet.REGRA_SITUACAO);
                    cmd.Parameters.AddWithValue("?REGRA_PROCESSO", objAtendComClaDet.REGRA_PROCESSO);
                    cmd.Parameters.AddWithValue("?REGRA_CROQUI", objAtendComClaDet.REGRA_CROQUI);
                    cmd.Parameters.AddWithValue("?REGRA_MEDIDOR", objAtendComClaDet.REGRA_MEDIDOR);
                    cmd.Parameters.AddWithValue("?REGRA_RAMAL", objAtendComClaDet.REGRA_RAMAL);
                    cmd.Parameters.AddWithValue("?REGRA_VERIFICAMEDIDOR", objAtendComClaDet.REGRA_VERIFICAMEDIDOR);
                    cmd.Parameters.AddWithValue("?REGRA_ATENDIMENTO", objAtendComClaDet.REGRA_ATENDIMENTO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objAtendComClaDet.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objAtendComClaDet.IDUSUARIOS);
                    // ?ID is bound in both modes: it fills the ID column on insert and the WHERE
                    // match on update.
                    cmd.Parameters.AddWithValue("?ID", objAtendComClaDet.ID);

                    // No transaction is opened, so the statement stands alone; the affected-row
                    // count is not read.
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
