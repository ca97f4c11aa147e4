/*
 * Reads the connection settings stored in CONFIGURACAO_EMPRESA_SISTEMA, optionally narrowed by
 * company sigla and by system sigla, and returns them as a DataTable ordered by both siglas. The
 * single method builds the clauses in the string fields, reads QuerySelect once into a new command
 * and runs it through the MySQL transaction manager. Those fields are appended to and never
 * cleared, so each call needs a fresh instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela CONFIGURACAO_EMPRESA_SISTEMA (banco de dados de cada sistema de cada empresa)
    /// </summary>
    public class dalConfiguracaoEmpresaSistema
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONFIGURACAO_EMPRESA_SISTEMA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Configuração do banco de dados do sistema da empresa (siglas informadas na entidade)
        /// </summary>
        public DataTable Execute(entidadeConfiguracaoEmpresaSistema objConfiguracaoEmpresaSistema)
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
                    vFILTER += "SIGLA_EMPRESA, ";
                    vFILTER += "SIGLA_SISTEMA, ";
                    // USER, PASSWORD, TABLE and PORT sit in backquotes so that MySQL reads them as
                    // column names and not as keywords.
                    vFILTER += "`USER`, ";
                    vFILTER += "`PASSWORD`, ";
                    vFILTER += "`TABLE`, ";
                    vFILTER += "`PORT` ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY SIGLA_EMPRESA, SIGLA_SISTEMA";

                    // A null or empty sigla adds no condition. With neither sigla informed, every
                    // row is returned.
                    if (!string.IsNullOrEmpty(objConfiguracaoEmpresaSistema.SIGLA_EMPRESA)) { vAND += "AND SIGLA_EMPRESA = ?SIGLA_EMPRESA "; }
                    if (!string.IsNullOrEmpty(objConfiguracaoEmpresaSistema.SIGLA_SISTEMA)) { vAND += "AND SIGLA_SISTEMA = ?SIGLA_SISTEMA "; }

                    cmd = new MySqlCommand(QuerySelect);
                    // Both parameters are added whether or not their condition is in the text; a
                    // parameter the query does not reference has no effect.
                    cmd.Parameters.AddWithValue("?SIGLA_EMPRESA", objConfiguracaoEmpresaSistema.SIGLA_EMPRESA);
                    cmd.Parameters.AddWithValue("?SIGLA_SISTEMA", objConfiguracaoEmpresaSistema.SIGLA_SISTEMA);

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
