using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela CONFIGURACOES (parâmetros do sistema, um por NOME)
    /// </summary>
    public class dalConfiguracoes
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONFIGURACOES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONFIGURACOES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONFIGURACOES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui uma configuração
        /// </summary>
        public void Insert(entidadeConfiguracoes objConfiguracoes)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "NOME         = ?NOME         , ";
                    vFILTER += "TIPO         = ?TIPO         , ";
                    vFILTER += "VALOR        = ?VALOR        , ";
                    vFILTER += "VALOR_PADRAO = ?VALOR_PADRAO , ";
                    vFILTER += "DESCRICAO    = ?DESCRICAO    , ";
                    vFILTER += "ACESSO       = ?ACESSO         ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);
                    cmd.Parameters.AddWithValue("?TIPO", objConfiguracoes.TIPO);
                    cmd.Parameters.AddWithValue("?VALOR", objConfiguracoes.VALOR);
                    cmd.Parameters.AddWithValue("?VALOR_PADRAO", objConfiguracoes.VALOR_PADRAO);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objConfiguracoes.DESCRICAO);
                    cmd.Parameters.AddWithValue("?ACESSO", objConfiguracoes.ACESSO);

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
        /// Altera a configuração pelo NOME
        /// </summary>
        public void Update(entidadeConfiguracoes objConfiguracoes)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "TIPO         = ?TIPO         , ";
                    vFILTER += "VALOR        = ?VALOR        , ";
                    vFILTER += "VALOR_PADRAO = ?VALOR_PADRAO , ";
                    vFILTER += "DESCRICAO    = ?DESCRICAO    , ";
                    vFILTER += "ACESSO       = ?ACESSO         ";

                    vAND += "AND NOME = ?NOME ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?TIPO", objConfiguracoes.TIPO);
                    cmd.Parameters.AddWithValue("?VALOR", objConfiguracoes.VALOR);
                    cmd.Parameters.AddWithValue("?VALOR_PADRAO", objConfiguracoes.VALOR_PADRAO);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objConfiguracoes.DESCRICAO);
                    cmd.Parameters.AddWithValue("?ACESSO", objConfiguracoes.ACESSO);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Altera somente o valor da configuração pelo NOME
        /// </summary>
        public void Update_1(entidadeConfiguracoes objConfiguracoes)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "VALOR = ?VALOR   ";

                    vAND += "AND NOME = ?NOME ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?VALOR", objConfiguracoes.VALOR);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Quantidade de configurações com o nome informado
        /// </summary>
        public DataTable SelectCount(entidadeConfiguracoes objConfiguracoes)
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
                    vFILTER += "COUNT(*) AS QTDE ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME = ?NOME "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Tipo e valor da configuração informada
        /// </summary>
        public DataTable Select(entidadeConfiguracoes objConfiguracoes)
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
                    vFILTER += "TIPO, ";
                    vFILTER += "VALOR ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME = ?NOME "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
        /// Consulta as configurações cujo nome contém o nome informado
        /// </summary>
        public DataTable Select_1(entidadeConfiguracoes objConfiguracoes)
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
                    vFILTER += "NOME, ";
                    vFILTER += "TIPO, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "VALOR_PADRAO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "ACESSO ";

                    vINNERJOIN = " ";
                    vORDERBY = "ORDER BY NOME";

                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME LIKE ?NOME "; }
                    if (!string.IsNullOrEmpty(objConfiguracoes.TIPO)) { vAND += "AND TIPO = ?TIPO "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOME", "%" + objConfiguracoes.NOME + "%");
                    cmd.Parameters.AddWithValue("?TIPO", objConfiguracoes.TIPO);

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
        /// Tipo e valor padrão (na coluna VALOR) da configuração informada
        /// </summary>
        public DataTable Select_2(entidadeConfiguracoes objConfiguracoes)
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
                    vFILTER += "TIPO, ";
                    vFILTER += "VALOR_PADRAO AS VALOR ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    if (!string.IsNullOrEmpty(objConfiguracoes.NOME)) { vAND += "AND NOME = ?NOME "; }

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOME", objConfiguracoes.NOME);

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
