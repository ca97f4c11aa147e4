/*
 * Counts, lists, totals, inserts and deletes invoice items in a single table whose name is fixed
 * at construction, TEMP_ITEM_FATURA by default. Each public method selects the fat_BD connection,
 * gets a MySql manager from the factory and runs one command inside a using block. The query
 * properties join vFILTER, vAND and vORDERBY when read, so a method sets them before reading the
 * property. MontarFiltro turns the filled fields of the entity into AND conditions with
 * parameters, and MontarCampos and AdicionarParametros together supply the SET list and the values
 * for inserts.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo A (TEMP_ITEM_FATURA)
    /// </summary>
    public class dalTempItemFatura
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Reset by MontarFiltro in SelectCount, Select, Select_1 and Delete; Execute does not read
        /// it.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Holds ORDER BY, or GROUP BY plus ORDER BY in Select_1. SelectCount sets it to a single
        /// space so that no clause left by another call follows the COUNT.
        /// </summary>
        private string vORDERBY;
        /// <summary>
        /// Concatenated into the SQL text rather than passed as a parameter, since a table name
        /// cannot be a parameter. Being readonly, it keeps one instance on the same table for its
        /// whole life.
        /// </summary>
        private readonly string vTABELA;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM " + vTABELA + " WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM " + vTABELA + " WHERE 1 = 1 " + vAND; } }

        /* Construtores */
        public dalTempItemFatura() : this("TEMP_ITEM_FATURA")
        {
        }

        /// <summary>
        /// Mesmas operações em outra tabela de itens de mesmas colunas
        /// (TEMP_ITEM_FATURA_A_NF3E, TEMP_ITEM_FATURA_B e TEMP_ITEM_FATURA_B_NF3E)
        /// </summary>
        internal dalTempItemFatura(string tabela)
        {
            // The name passed here goes straight into every query, so the table must have the
            // columns used by MontarCampos and MontarFiltro.
            vTABELA = tabela;
        }

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFatura objTempItemFatura)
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
                    // Returns a single row with a QTDE column.
                    vFILTER = "COUNT(*) AS QTDE ";
                    // Clearing the clause matters after a Select_1 on the same instance, whose
                    // GROUP BY would otherwise split the count per item.
                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFatura);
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
        public void Execute(entidadeTempItemFatura objTempItemFatura)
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
                    AdicionarParametros(cmd, objTempItemFatura);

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
        public DataTable Select(entidadeTempItemFatura objTempItemFatura)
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
                    // Rows come back ordered by NUMNF, then COD within each invoice.
                    vORDERBY = "ORDER BY NUMNF, COD ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFatura);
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
        public DataTable Select_1(entidadeTempItemFatura objTempItemFatura)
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
                    // GROUP BY sits in the ordering slot because it must come after the WHERE
                    // conditions. Example: two rows with CODITEM "C1", DESCR "D" and VALOR_ITEM 10
                    // and 5 give one row with VALOR_ITEM 15, while the same CODITEM under two
                    // different DESCR values gives two rows.
                    vORDERBY = "GROUP BY CODITEM, DESCR ORDER BY CODITEM ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempItemFatura);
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
        public void Delete(entidadeTempItemFatura objTempItemFatura)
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
                    // If NUMNF is 0 and MESANO, ANOMES_FAT and CODITEM are all null or empty, no
                    // condition is added and the DELETE removes every row of the table.
                    MontarFiltro(cmd, objTempItemFatura);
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
            // SET list for the insert: eleven columns, each followed by a comma except UN, which
            // comes last.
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
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempItemFatura objTempItemFatura)
        {
            // Values are added in the same order as the SET list, and their names match its
            // placeholders one for one.
            cmd.Parameters.AddWithValue("?COD", objTempItemFatura.COD);
            cmd.Parameters.AddWithValue("?NUMNF", objTempItemFatura.NUMNF);
            cmd.Parameters.AddWithValue("?DESCR", objTempItemFatura.DESCR);
            cmd.Parameters.AddWithValue("?VALOR_ITEM", objTempItemFatura.VALOR_ITEM);
            cmd.Parameters.AddWithValue("?CODITEM", objTempItemFatura.CODITEM);
            cmd.Parameters.AddWithValue("?TA", objTempItemFatura.TA);
            cmd.Parameters.AddWithValue("?REF", objTempItemFatura.REF);
            cmd.Parameters.AddWithValue("?MESANO", objTempItemFatura.MESANO);
            cmd.Parameters.AddWithValue("?CLASSE", objTempItemFatura.CLASSE);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFatura.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?UN", objTempItemFatura.UN);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempItemFatura objTempItemFatura)
        {
            // Starts from a single space on every call, so conditions from the previous call are
            // dropped.
            vAND = " ";

            // NUMNF 0 counts as not filled, so invoice number 0 cannot be used as a filter.
            // Example: NUMNF 5 with CODITEM "C1" gives " AND NUMNF = ?NUMNF AND CODITEM = ?CODITEM
            // " and two parameters.
            if (objTempItemFatura.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempItemFatura.NUMNF);
            }
            // Null and empty strings are skipped in the same way, here and for ANOMES_FAT and
            // CODITEM.
            if (!string.IsNullOrEmpty(objTempItemFatura.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objTempItemFatura.MESANO);
            }
            if (!string.IsNullOrEmpty(objTempItemFatura.ANOMES_FAT))
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempItemFatura.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempItemFatura.CODITEM))
            {
                vAND += "AND CODITEM = ?CODITEM ";
                cmd.Parameters.AddWithValue("?CODITEM", objTempItemFatura.CODITEM);
            }
        }
    }
}
