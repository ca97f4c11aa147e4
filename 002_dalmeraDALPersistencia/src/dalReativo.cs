/*
 * Writes and reads reactive-energy records in the REATIVO table over MySQL. Insert builds a
 * "column = ?param" SET list in vFILTER and runs one INSERT; Select builds a column list, optional
 * conditions and an ORDER BY, then returns the matching rows as a DataTable. The Query properties
 * concatenate the instance fields when read, so each method fills them first and reads the
 * property last. Both methods pick the fat_BD connection, run inside a factory-made transaction
 * manager and rethrow exceptions unchanged.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalReativo
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// vINNERJOIN sits between the table name and WHERE in QuerySelect; Select sets it to a
        /// single space, so no join is added.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions appended to vAND follow "WHERE 1 = 1", so each one can begin with AND.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM REATIVO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO REATIVO SET " + vFILTER; } }

        /// <summary>
        /// Grava as informações gerais do reativo
        /// </summary>
        public void Insert(entidadeReativo objReativo)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The spaces that align the assignments are ignored by MySQL; every item
                    // except the last ends with a comma.
                    vFILTER += "NOMEMAQUINA                = ?NOMEMAQUINA                , ";
                    vFILTER += "CDCLAS                     = ?CDCLAS                     , ";
                    vFILTER += "DSCLAS                     = ?DSCLAS                     , ";
                    vFILTER += "VLR_CONSUMO_REATIVO_PONTA  = ?VLR_CONSUMO_REATIVO_PONTA  , ";
                    vFILTER += "VLR_CONSUMO_REATIVO_FPONTA = ?VLR_CONSUMO_REATIVO_FPONTA , ";
                    vFILTER += "VLR_DEMANDA_REATIVO_PONTA  = ?VLR_DEMANDA_REATIVO_PONTA  , ";
                    vFILTER += "VLR_DEMANDA_REATIVO_FPONTA = ?VLR_DEMANDA_REATIVO_FPONTA , ";
                    vFILTER += "QTD_DEMANDA_ULTRAP_PONTA   = ?QTD_DEMANDA_ULTRAP_PONTA   , ";
                    vFILTER += "QTD_DEMANDA_ULTRAP_FPONTA  = ?QTD_DEMANDA_ULTRAP_FPONTA  , ";
                    vFILTER += "VLR_DEMANDA_ULTRAP_PONTA   = ?VLR_DEMANDA_ULTRAP_PONTA   , ";
                    vFILTER += "VLR_DEMANDA_ULTRAP_FPONTA  = ?VLR_DEMANDA_ULTRAP_FPONTA  , ";
                    vFILTER += "IDUSUARIO                  = ?IDUSUARIO                  , ";
                    // DATAINCLUSAO closes the SET list without a comma, so a column placed after
                    // it needs one added here.
                    vFILTER += "DATAINCLUSAO               = ?DATAINCLUSAO ";

                    // QueryInsert is read only after vFILTER is complete, since it concatenates
                    // the field at that moment.
                    cmd = new MySqlCommand(this.QueryInsert);
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA"               , objReativo.NOMEMAQUINA);
                    cmd.Parameters.AddWithValue("?CDCLAS"                    , objReativo.CDCLAS);
                    cmd.Parameters.AddWithValue("?DSCLAS"                    , objReativo.DSCLAS);
                    cmd.Parameters.AddWithValue("?VLR_CONSUMO_REATIVO_PONTA" , objReativo.VLR_CONSUMO_REATIVO_PONTA);
                    cmd.Parameters.AddWithValue("?VLR_CONSUMO_REATIVO_FPONTA", objReativo.VLR_CONSUMO_REATIVO_FPONTA);
                    cmd.Parameters.AddWithValue("?VLR_DEMANDA_REATIVO_PONTA" , objReativo.VLR_DEMANDA_REATIVO_PONTA);
                    cmd.Parameters.AddWithValue("?VLR_DEMANDA_REATIVO_FPONTA", objReativo.VLR_DEMANDA_REATIVO_FPONTA);
                    cmd.Parameters.AddWithValue("?QTD_DEMANDA_ULTRAP_PONTA"  , objReativo.QTD_DEMANDA_ULTRAP_PONTA);
                    cmd.Parameters.AddWithValue("?QTD_DEMANDA_ULTRAP_FPONTA" , objReativo.QTD_DEMANDA_ULTRAP_FPONTA);
                    cmd.Parameters.AddWithValue("?VLR_DEMANDA_ULTRAP_PONTA"  , objReativo.VLR_DEMANDA_ULTRAP_PONTA);
                    cmd.Parameters.AddWithValue("?VLR_DEMANDA_ULTRAP_FPONTA" , objReativo.VLR_DEMANDA_ULTRAP_FPONTA);
                    cmd.Parameters.AddWithValue("?IDUSUARIO"                 , objReativo.IDUSUARIO);
                    cmd.Parameters.AddWithValue("?DATAINCLUSAO"              , objReativo.DATAINCLUSAO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace; finally still
                // disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Traz as informações do reativo para impressão no relatório oficial,
        /// da máquina e/ou do usuário preenchidos
        /// </summary>
        public DataTable Select(entidadeReativo objReativo)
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
                    // Created without text so each parameter can be added together with the
                    // condition that uses it.
                    cmd = new MySqlCommand();

                    vFILTER += "NOMEMAQUINA, ";
                    vFILTER += "CDCLAS, ";
                    vFILTER += "DSCLAS, ";
                    vFILTER += "VLR_CONSUMO_REATIVO_PONTA, ";
                    vFILTER += "VLR_CONSUMO_REATIVO_FPONTA, ";
                    vFILTER += "VLR_DEMANDA_REATIVO_PONTA, ";
                    vFILTER += "VLR_DEMANDA_REATIVO_FPONTA, ";
                    vFILTER += "QTD_DEMANDA_ULTRAP_PONTA, ";
                    vFILTER += "QTD_DEMANDA_ULTRAP_FPONTA, ";
                    vFILTER += "VLR_DEMANDA_ULTRAP_PONTA, ";
                    vFILTER += "VLR_DEMANDA_ULTRAP_FPONTA, ";
                    // The column list ends at IDUSUARIO without a comma; DATAINCLUSAO is not
                    // selected.
                    vFILTER += "IDUSUARIO ";

                    vINNERJOIN = " ";

                    // A null or empty machine name and an IDUSUARIO of 0 are not used as filters;
                    // with both unset every row is returned, and with both set a row must match
                    // both.
                    if (!string.IsNullOrEmpty(objReativo.NOMEMAQUINA))
                    {
                        vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                        cmd.Parameters.AddWithValue("?NOMEMAQUINA", objReativo.NOMEMAQUINA);
                    }
                    if (objReativo.IDUSUARIO != 0)
                    {
                        vAND += "AND IDUSUARIO = ?IDUSUARIO ";
                        cmd.Parameters.AddWithValue("?IDUSUARIO", objReativo.IDUSUARIO);
                    }

                    vORDERBY = "ORDER BY CDCLAS ";

                    // The text is set last because QuerySelect joins vFILTER, vINNERJOIN, vAND and
                    // vORDERBY as they stand now, e.g. "SELECT NOMEMAQUINA, ..., IDUSUARIO  FROM
                    // REATIVO   WHERE 1 = 1 AND IDUSUARIO = ?IDUSUARIO  ORDER BY CDCLAS ".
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
