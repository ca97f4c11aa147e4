/*
 * Reads rows of ICDICFICDMIC2 over the fat_BD MySQL connection; besides the DIC, FIC and DMIC
 * limits, this table has a DICRI_MENSAL column. The public methods put the columns they need in
 * vFILTER and call Consultar, which appends optional ID and ID_CODIGO conditions, binds only their
 * parameters and runs the assembled QuerySelect. Unlike the MAX queries on ICDICFICDMIC, the
 * single-column methods here return one row per matching record.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalICDicficdmic2
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        /// <summary>
        /// Holds the conditions appended by Consultar, each starting with AND so it follows WHERE 1
        /// = 1.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ICDICFICDMIC2 " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        // SELECT das colunas postas em vFILTER, filtrado pelo ID e pelo ID_CODIGO quando informados, na ordem de vORDERBY
        private DataTable Consultar(entidadeICDicficdmic2 objICDicficdmic2)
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

                    // Only non-zero keys filter. With both keys zero the query reads the whole
                    // table; with ID 2 and ID_CODIGO 5 it reads WHERE 1 = 1 AND ID = ?ID AND
                    // ID_CODIGO = ?ID_CODIGO.
                    if (objICDicficdmic2.ID != 0)
                    {
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objICDicficdmic2.ID);
                    }
                    if (objICDicficdmic2.ID_CODIGO != 0)
                    {
                        vAND += " AND ID_CODIGO = ?ID_CODIGO ";
                        cmd.Parameters.AddWithValue("?ID_CODIGO", objICDicficdmic2.ID_CODIGO);
                    }

                    // QuerySelect is evaluated after the conditions are appended, so they reach
                    // the SQL.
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

        #region Select
        /// <summary>
        /// Consulta os limites dos indicadores de continuidade DIC, FIC e DMIC
        /// </summary>
        public DataTable Select(entidadeICDicficdmic2 objICDicficdmic2)
        {
            vFILTER += "ID, ";
            vFILTER += "ID_CODIGO, ";
            vFILTER += "DIC_ANUAL, ";
            vFILTER += "DIC_TRIMESTRAL, ";
            vFILTER += "DIC_MENSAL, ";
            vFILTER += "FIC_ANUAL, ";
            vFILTER += "FIC_TRIMESTRAL, ";
            vFILTER += "FIC_MENSAL, ";
            vFILTER += "DMIC_MENSAL ";

            // Only Select orders its rows, by ascending ID.
            vORDERBY = " ORDER BY ID ";

            return Consultar(objICDicficdmic2);
        }
        #endregion

        #region Select_1
        /// <summary>
        /// Limite mensal de DICRI
        /// </summary>
        public DataTable Select_1(entidadeICDicficdmic2 objICDicficdmic2)
        {
            // Reads a plain column, not an aggregate, so there is one value per matching row;
            // passing ID or ID_CODIGO narrows the rows.
            vFILTER += "DICRI_MENSAL ";

            return Consultar(objICDicficdmic2);
        }
        #endregion

        #region Select_2
        /// <summary>
        /// Limite mensal de DIC
        /// </summary>
        public DataTable Select_2(entidadeICDicficdmic2 objICDicficdmic2)
        {
            // Returns DIC_MENSAL per matching row, not the maximum that SelectMax_1 gives on the
            // other table.
            vFILTER += "DIC_MENSAL ";

            return Consultar(objICDicficdmic2);
        }
        #endregion

        #region Select_3
        /// <summary>
        /// Limite mensal de FIC
        /// </summary>
        public DataTable Select_3(entidadeICDicficdmic2 objICDicficdmic2)
        {
            // Returns FIC_MENSAL per matching row, shaped like Select_1.
            vFILTER += "FIC_MENSAL ";

            return Consultar(objICDicficdmic2);
        }
        #endregion

        #region Select_4
        /// <summary>
        /// Limite mensal de DMIC
        /// </summary>
        public DataTable Select_4(entidadeICDicficdmic2 objICDicficdmic2)
        {
            // Returns DMIC_MENSAL per matching row, shaped like Select_1.
            vFILTER += "DMIC_MENSAL ";

            return Consultar(objICDicficdmic2);
        }
        #endregion
    }
}
