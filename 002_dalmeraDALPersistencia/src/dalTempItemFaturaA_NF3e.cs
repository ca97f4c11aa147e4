using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo A no layout NF3e (TEMP_ITEM_FATURA_A_NF3E)
    /// </summary>
    public class dalTempItemFaturaA_NF3e
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_ITEM_FATURA_A_NF3E WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_ITEM_FATURA_A_NF3E SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_ITEM_FATURA_A_NF3E WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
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
                    MontarFiltro(cmd, objTempItemFaturaA_NF3e);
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
        public void Execute(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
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
                    AdicionarParametros(cmd, objTempItemFaturaA_NF3e);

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
        public DataTable Select(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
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
                    MontarFiltro(cmd, objTempItemFaturaA_NF3e);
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
        public DataTable Select_1(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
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
                    MontarFiltro(cmd, objTempItemFaturaA_NF3e);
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
        public void Delete(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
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
                    MontarFiltro(cmd, objTempItemFaturaA_NF3e);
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
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            cmd.Parameters.AddWithValue("?COD", objTempItemFaturaA_NF3e.COD);
            cmd.Parameters.AddWithValue("?NUMNF", objTempItemFaturaA_NF3e.NUMNF);
            cmd.Parameters.AddWithValue("?DESCR", objTempItemFaturaA_NF3e.DESCR);
            cmd.Parameters.AddWithValue("?VALOR_ITEM", objTempItemFaturaA_NF3e.VALOR_ITEM);
            cmd.Parameters.AddWithValue("?CODITEM", objTempItemFaturaA_NF3e.CODITEM);
            cmd.Parameters.AddWithValue("?TA", objTempItemFaturaA_NF3e.TA);
            cmd.Parameters.AddWithValue("?REF", objTempItemFaturaA_NF3e.REF);
            cmd.Parameters.AddWithValue("?MESANO", objTempItemFaturaA_NF3e.MESANO);
            cmd.Parameters.AddWithValue("?CLASSE", objTempItemFaturaA_NF3e.CLASSE);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFaturaA_NF3e.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?UN", objTempItemFaturaA_NF3e.UN);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            vAND = " ";

            if (objTempItemFaturaA_NF3e.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempItemFaturaA_NF3e.NUMNF);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaA_NF3e.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objTempItemFaturaA_NF3e.MESANO);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaA_NF3e.ANOMES_FAT))
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFaturaA_NF3e.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempItemFaturaA_NF3e.CODITEM))
            {
                vAND += "AND CODITEM = ?CODITEM ";
                cmd.Parameters.AddWithValue("?CODITEM", objTempItemFaturaA_NF3e.CODITEM);
            }
        }
    }
}
