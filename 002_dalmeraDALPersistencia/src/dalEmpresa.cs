/*
 * Reads company data from EMPRESA and lists the database schemas on the server. Select and
 * Select_1 append their column lists to vFILTER and call Consultar, which adds the join, the order
 * and the optional CODIGO and NOME conditions before running QuerySelect through a MySql
 * transaction manager. SelectOthersTables builds its own statement against
 * information_schema.SCHEMATA. vFILTER and vAND are extended with += on every call, so pieces left
 * by an earlier call on the same instance stay in later SQL.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela EMPRESA (dados cadastrais da empresa)
    /// </summary>
    public class dalEmpresa
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Consultar always resets this to a single space, so EMPRESA is read without joins.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM EMPRESA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Código, razão social e logotipo da empresa
        /// </summary>
        public DataTable Select(entidadeEmpresa objEmpresa)
        {
            vFILTER += "ID_EMPRESA, ";
            vFILTER += "RAZAO_SOCIAL, ";
            vFILTER += "LOGOTIPO ";

            // The columns must be in vFILTER before Consultar runs, since Consultar reads them
            // through QuerySelect.
            return Consultar(objEmpresa);
        }

        /// <summary>
        /// Dados cadastrais da empresa, com os nomes das colunas iguais aos da entidade
        /// </summary>
        public DataTable Select_1(entidadeEmpresa objEmpresa)
        {
            // The aliases CODIGO and NOME rename ID_EMPRESA and RAZAO_SOCIAL to the property names
            // of the entity.
            vFILTER += "ID_EMPRESA AS CODIGO, ";
            vFILTER += "RAZAO_SOCIAL AS NOME, ";
            vFILTER += "CNPJ, ";
            vFILTER += "INSC, ";
            vFILTER += "ENDERECO, ";
            vFILTER += "NUMERO, ";
            vFILTER += "BAIRRO, ";
            vFILTER += "MUNICIPIO, ";
            vFILTER += "UF, ";
            vFILTER += "CEP, ";
            vFILTER += "FONE, ";
            vFILTER += "FAX, ";
            vFILTER += "FONE2, ";
            vFILTER += "WEBSITE, ";
            vFILTER += "LOGOTIPO ";

            return Consultar(objEmpresa);
        }

        /// <summary>
        /// Bancos de dados do servidor (um por empresa) cujo nome atende ao padrão LIKE informado em NOME
        /// </summary>
        public DataTable SelectOthersTables(entidadeEmpresa objEmpresa)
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
                    vFILTER += "SCHEMA_NAME ";

                    vORDERBY = "ORDER BY SCHEMA_NAME";

                    // NOME is used as a LIKE pattern with no wildcards added, so the caller
                    // supplies them; 'fat%', for example, matches schema names starting with fat.
                    // An empty NOME lists all schemas.
                    if (!string.IsNullOrEmpty(objEmpresa.NOME)) { vAND += "AND SCHEMA_NAME LIKE ?NOME "; }

                    // The text is built here rather than through QuerySelect because the source is
                    // information_schema.SCHEMATA, not EMPRESA, and vINNERJOIN is not used.
                    cmd = new MySqlCommand("SELECT " + vFILTER + " FROM information_schema.SCHEMATA WHERE 1 = 1 " + vAND + " " + vORDERBY);
                    cmd.Parameters.AddWithValue("?NOME", objEmpresa.NOME);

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
        /// Consulta as colunas montadas em vFILTER da empresa, filtrada por CODIGO e NOME quando informados
        /// </summary>
        private DataTable Consultar(entidadeEmpresa objEmpresa)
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
                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY ID_EMPRESA";

                    // CODIGO 0 and a null or empty NOME mean no filter, which leaves the whole
                    // table ordered by ID_EMPRESA. Both parameters are always added, whether used
                    // or not.
                    if (objEmpresa.CODIGO != 0) { vAND += "AND ID_EMPRESA = ?CODIGO "; }
                    if (!string.IsNullOrEmpty(objEmpresa.NOME)) { vAND += "AND RAZAO_SOCIAL = ?NOME "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CODIGO", objEmpresa.CODIGO);
                    cmd.Parameters.AddWithValue("?NOME", objEmpresa.NOME);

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
