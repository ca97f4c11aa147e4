/*
 * Reads TRANSFORMADOR rows into a DataTable, filtered by whichever of ID, IDALIMENTADOR and
 * SITUACAO the caller filled in. Select writes the columns, join, conditions and ordering into the
 * instance fields, and only then reads QuerySelect, which joins those fields into the SQL text. A
 * MySql transaction manager from FabricaGerenciadorTransacao runs the command. The using block
 * disposes the manager, finally disposes the command, and any exception is rethrown unchanged.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTransformador
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TRANSFORMADOR " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Seleciona os transformadores pelos campos preenchidos (ID, IDALIMENTADOR, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeTransformador objTransformador)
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

                    // vFILTER starts null and is extended with +=. In C#, null concatenates as an
                    // empty string, so on a fresh instance the list is exactly these nine columns.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "IDTRANSFORMADOR_TIPO_UNIDADE, ";
                    vFILTER += "IDTRANSFORMADOR_TIPO_POSTO, ";
                    vFILTER += "IDPROPRIETARIO, ";
                    vFILTER += "IDSITUACAO, ";
                    vFILTER += "IDALIMENTADOR, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // Zero or empty means the field is not filled. Each filled field adds one AND
                    // clause and its named parameter. If nothing is filled, WHERE 1 = 1 keeps the
                    // SQL valid and every row is returned.
                    if (objTransformador.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTransformador.ID);
                    }
                    if (objTransformador.IDALIMENTADOR != 0)
                    {
                        vAND += "AND IDALIMENTADOR = ?IDALIMENTADOR ";
                        cmd.Parameters.AddWithValue("?IDALIMENTADOR", objTransformador.IDALIMENTADOR);
                    }
                    if (!string.IsNullOrEmpty(objTransformador.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objTransformador.SITUACAO);
                    }

                    vORDERBY = "ORDER BY DESCRICAO ";

                    // Example: ID = 7, IDALIMENTADOR = 0 and SITUACAO = "A" produce WHERE 1 = 1
                    // AND ID = ?ID AND SITUACAO = ?SITUACAO ORDER BY DESCRICAO, with only those
                    // two parameters bound.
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
