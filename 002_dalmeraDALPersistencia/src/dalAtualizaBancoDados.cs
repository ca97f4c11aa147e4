using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Executa os comandos de atualização e as consultas do banco de dados trazidos prontos na entidade (QUERY_NAME)
    /// </summary>
    public class dalAtualizaBancoDados
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM UC_FATURAMENTO WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// Executa o comando da entidade no banco de dados do faturamento
        /// </summary>
        public void Execute(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            Executar(objAtualizaBancoDados, TipoBDConexao.fat_BD);
        }

        /// <summary>
        /// Executa o comando da entidade numa transação: com erro em qualquer instrução nada é gravado
        /// </summary>
        public void Execute2(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    try
                    {
                        gerenciador.IniciarTransacao();

                        cmd = new MySqlCommand(objAtualizaBancoDados.QUERY_NAME);
                        gerenciador.Execute(cmd);

                        gerenciador.Commit();
                    }
                    catch (Exception)
                    {
                        gerenciador.Rollback();
                        throw;
                    }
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
        /// Executa o comando da entidade no banco de dados da Agência Virtual
        /// </summary>
        public void Execute_AgenciaVirtual(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            Executar(objAtualizaBancoDados, TipoBDConexao.agenciaVirtual_BD);
        }

        /// <summary>
        /// Executa a consulta da entidade e devolve o valor da primeira coluna da primeira linha (0 sem valor)
        /// </summary>
        public long ExecuteScalar(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            object retorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(objAtualizaBancoDados.QUERY_NAME);
                    retorno = gerenciador.ExecuteScalar(cmd);
                }

                if (retorno == null || Convert.IsDBNull(retorno))
                    return 0;

                return Convert.ToInt64(retorno);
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
        /// Executa a consulta da entidade no banco de dados do faturamento
        /// </summary>
        public DataTable Consultar(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            return Consultar(objAtualizaBancoDados, TipoBDConexao.fat_BD, 0);
        }

        /// <summary>
        /// Executa a consulta da entidade numa transação: com erro em qualquer instrução nada é gravado
        /// </summary>
        public DataTable Consultar2(entidadeAtualizaBancoDados objAtualizaBancoDados)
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
                    try
                    {
                        gerenciador.IniciarTransacao();

                        cmd = new MySqlCommand(objAtualizaBancoDados.QUERY_NAME);
                        dt = gerenciador.GetDataTable(cmd);

                        gerenciador.Commit();
                    }
                    catch (Exception)
                    {
                        gerenciador.Rollback();
                        throw;
                    }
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
        /// Executa a consulta da entidade no banco de dados da Agência Virtual
        /// </summary>
        public DataTable Consultar_AgenciaVirtual(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            return Consultar(objAtualizaBancoDados, TipoBDConexao.agenciaVirtual_BD, 0);
        }

        /// <summary>
        /// Executa a consulta demorada da entidade, esperando até uma hora pela resposta
        /// </summary>
        public DataTable Consultar_TimeOut(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            return Consultar(objAtualizaBancoDados, TipoBDConexao.fat_BD, 3600);
        }

        /// <summary>
        /// Unidades consumidoras sem rota (não entram na leitura nem no faturamento)
        /// </summary>
        public DataTable Verifica_UCs_LinkCenter_Sem_Rota(entidadeAtualizaBancoDados objAtualizaBancoDados)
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
                    vFILTER += "ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "NOME, ";
                    vFILTER += "SITUACAO ";

                    vAND += "AND (ROTA IS NULL OR TRIM(ROTA) = '') ";

                    vORDERBY = "ORDER BY ZONA, LIVRO, CONTA";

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
        /// Executa o comando da entidade no banco de dados indicado
        /// </summary>
        private void Executar(entidadeAtualizaBancoDados objAtualizaBancoDados, TipoBDConexao tipoBDConexao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(tipoBDConexao);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(objAtualizaBancoDados.QUERY_NAME);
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
        /// Executa a consulta da entidade no banco de dados indicado; tempoEspera em segundos (0 = o padrão)
        /// </summary>
        private DataTable Consultar(entidadeAtualizaBancoDados objAtualizaBancoDados, TipoBDConexao tipoBDConexao, int tempoEspera)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(tipoBDConexao);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(objAtualizaBancoDados.QUERY_NAME);
                    if (tempoEspera > 0)
                        cmd.CommandTimeout = tempoEspera;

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
