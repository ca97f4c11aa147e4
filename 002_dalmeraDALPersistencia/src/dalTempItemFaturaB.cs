using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo B (TEMP_ITEM_FATURA_B)
    /// </summary>
    public class dalTempItemFaturaB
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_ITEM_FATURA_B WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_ITEM_FATURA_B SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_ITEM_FATURA_B WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "COUNT(*) AS QTDE ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFaturaB);
                    cmd.CommandText = QuerySelect;

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Grava o item da fatura
        /// </summary>
        public void Execute(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    AdicionarParametros(cmd, objTempItemFaturaB);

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
        /// Itens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "* ";
                    vORDERBY = "ORDER BY NUMNF, COD ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFaturaB);
                    cmd.CommandText = QuerySelect;

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Total por item (CODITEM) pelos campos preenchidos
        /// </summary>
        public DataTable Select_1(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CODITEM, DESCR, SUM(VALOR_ITEM) AS VALOR_ITEM ";
                    vORDERBY = "GROUP BY CODITEM, DESCR ORDER BY CODITEM ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFaturaB);
                    cmd.CommandText = QuerySelect;

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Exclui os itens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempItemFaturaB objTempItemFaturaB)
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
                    MontarFiltro(cmd, objTempItemFaturaB);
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

        /// <summary>
        /// Campos gravados por Execute
        /// </summary>
        private void MontarCampos()
        {
            vFILTER = "COD = ?COD, ";
            vFILTER += "NUMNF = ?NUMNF, ";
            vFILTER += "DESCR = ?DESCR, ";
            vFILTER += "VALOR_ITEM = ?VALOR_ITEM, ";
            vFILTER += "CODITEM = ?CODITEM, ";
            vFILTER += "TA = ?TA, ";
            vFILTER += "REF = ?REF, ";
            vFILTER += "MESANO = ?MESANO, ";
            vFILTER += "CLASSE = ?CLASSE, ";
            vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
            vFILTER += "UN = ?UN ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Execute
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempItemFaturaB objTempItemFaturaB)
        {
            cmd.Parameters.AddWithValue("?COD", objTempItemFaturaB.COD);
            cmd.Parameters.AddWithValue("?NUMNF", objTempItemFaturaB.NUMNF);
            cmd.Parameters.AddWithValue("?DESCR", objTempItemFaturaB.DESCR);
            cmd.Parameters.AddWithValue("?VALOR_ITEM", objTempItemFaturaB.VALOR_ITEM);
            cmd.Parameters.AddWithValue("?CODITEM", objTempItemFaturaB.CODITEM);
            cmd.Parameters.AddWithValue("?TA", objTempItemFaturaB.TA);
            cmd.Parameters.AddWithValue("?REF", objTempItemFaturaB.REF);
            cmd.Parameters.AddWithValue("?MESANO", objTempItemFaturaB.MESANO);
            cmd.Parameters.AddWithValue("?CLASSE", objTempItemFaturaB.CLASSE);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFaturaB.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?UN", objTempItemFaturaB.UN);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempItemFaturaB objTempItemFaturaB)
        {
            vAND = " ";

            if (objTempItemFaturaB.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempItemFaturaB.NUMNF);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaB.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objTempItemFaturaB.MESANO);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaB.ANOMES_FAT))
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFaturaB.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaB.CODITEM))
            {
                vAND += "AND CODITEM = ?CODITEM ";
                cmd.Parameters.AddWithValue("?CODITEM", objTempItemFaturaB.CODITEM);
            }
        }
    }
}
