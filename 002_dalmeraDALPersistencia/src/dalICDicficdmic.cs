/*
 * Reads rows of ICDICFICDMIC, the table of DIC, FIC and DMIC limits, over the fat_BD MySQL
 * connection. Each public method appends its column list or a MAX aggregate to vFILTER and then
 * calls Consultar. Consultar adds the optional ID and ID_CODIGO conditions to vAND, binds only
 * those parameters and runs the text that QuerySelect assembles at that moment. The result comes
 * back as a DataTable.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalICDicficdmic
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
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM ICDICFICDMIC " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        // SELECT das colunas postas em vFILTER, filtrado pelo ID e pelo ID_CODIGO quando informados, na ordem de vORDERBY
        private DataTable Consultar(entidadeICDicficdmic objICDicficdmic)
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
                    // The command is created before the filters, so each parameter is added only
                    // when its condition is.
                    cmd = new MySqlCommand();

                    // Zero means no filter: ID 0 with ID_CODIGO 4 gives WHERE 1 = 1 AND ID_CODIGO
                    // = ?ID_CODIGO.
                    if (objICDicficdmic.ID != 0)
                    {
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objICDicficdmic.ID);
                    }
                    if (objICDicficdmic.ID_CODIGO != 0)
                    {
                        vAND += " AND ID_CODIGO = ?ID_CODIGO ";
                        cmd.Parameters.AddWithValue("?ID_CODIGO", objICDicficdmic.ID_CODIGO);
                    }

                    // The text is read only now, after vAND has its conditions, so the conditions
                    // reach the SQL.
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
        public DataTable Select(entidadeICDicficdmic objICDicficdmic)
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

            return Consultar(objICDicficdmic);
        }
        #endregion

        #region SelectMax
        /// <summary>
        /// Maior limite mensal de DMIC
        /// </summary>
        public DataTable SelectMax(entidadeICDicficdmic objICDicficdmic)
        {
            // An aggregate without GROUP BY returns one row, and when no row matches, its
            // DMIC_MENSAL is NULL.
            vFILTER += "MAX(DMIC_MENSAL) AS DMIC_MENSAL ";

            return Consultar(objICDicficdmic);
        }
        #endregion

        #region SelectMax_1
        /// <summary>
        /// Maior limite mensal de DIC
        /// </summary>
        public DataTable SelectMax_1(entidadeICDicficdmic objICDicficdmic)
        {
            // Gives the same single-row result as SelectMax, aliased to DIC_MENSAL so callers read
            // the column by its usual name.
            vFILTER += "MAX(DIC_MENSAL) AS DIC_MENSAL ";

            return Consultar(objICDicficdmic);
        }
        #endregion

        #region SelectMax_2
        /// <summary>
        /// Maior limite mensal de FIC
        /// </summary>
        public DataTable SelectMax_2(entidadeICDicficdmic objICDicficdmic)
        {
            // Gives one row, with FIC_MENSAL NULL when the ID or ID_CODIGO filter matches nothing.
            vFILTER += "MAX(FIC_MENSAL) AS FIC_MENSAL ";

            return Consultar(objICDicficdmic);
        }
        #endregion
    }
}
