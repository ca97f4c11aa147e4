using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela MICROGERACAO_DISTRIBUIDA (unidades que recebem os créditos de uma unidade geradora)
    /// </summary>
    public class dalMicrogeracaoDistribuida
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Colunas da tabela, na ordem: a unidade geradora e a unidade de destino (_D) dos créditos
        private static readonly string[] CAMPOS_TABELA = { "CONS_ID", "UNID_ID", "ZONA", "LIVRO", "CONTA", "GRUPO", "NOME", "ID_CLASSE", "DESCRICAO_CLASSE",
                                                           "SEQUENCIA_D", "ZONA_D", "LIVRO_D", "CONTA_D", "CONS_ID_D", "UNID_ID_D", "GRUPO_D", "VALOR", "NOME_D",
                                                           "ID_CLASSE_D", "DESCRICAO_CLASSE_D", "SUPRIDORA" };

        // Campos lidos por Select e Select_1
        private static readonly string CAMPOS = string.Join(", ", CAMPOS_TABELA) + " ";

        // Campos gravados por Insert
        private static readonly string CAMPOS_GRAVADOS = string.Join(", ", CAMPOS_TABELA.Select(c => c + " = ?" + c)) + " ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM MICROGERACAO_DISTRIBUIDA WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO MICROGERACAO_DISTRIBUIDA SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MICROGERACAO_DISTRIBUIDA WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava a unidade de destino (_D) dos créditos da unidade geradora
        /// </summary>
        public void Insert(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            vFILTER = CAMPOS_GRAVADOS;

            Executar(objMicrogeracaoDistribuida, QueryInsert);
        }

        /// <summary>
        /// Exclui a unidade de destino SEQUENCIA_D da unidade geradora
        /// </summary>
        public void Delete(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND SEQUENCIA_D = ?SEQUENCIA_D ";

            Executar(objMicrogeracaoDistribuida, QueryDelete);
        }

        /// <summary>
        /// Seleciona as unidades de destino pelos campos informados da unidade geradora
        /// </summary>
        public DataTable Select(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            vFILTER = CAMPOS;
            vAND = " ";
            if (!string.IsNullOrEmpty(objMicrogeracaoDistribuida.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objMicrogeracaoDistribuida.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objMicrogeracaoDistribuida.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (objMicrogeracaoDistribuida.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
            if (objMicrogeracaoDistribuida.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (!string.IsNullOrEmpty(objMicrogeracaoDistribuida.GRUPO)) vAND += " AND GRUPO = ?GRUPO ";
            if (objMicrogeracaoDistribuida.SEQUENCIA_D != 0) vAND += " AND SEQUENCIA_D = ?SEQUENCIA_D ";
            vORDERBY = " ORDER BY ZONA, LIVRO, CONTA, SEQUENCIA_D ";

            return Consultar(objMicrogeracaoDistribuida);
        }

        /// <summary>
        /// Seleciona as unidades geradoras que destinam créditos à unidade ZONA_D, LIVRO_D, CONTA_D
        /// </summary>
        public DataTable Select_1(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            vFILTER = CAMPOS;
            vAND = " AND ZONA_D = ?ZONA_D ";
            vAND += " AND LIVRO_D = ?LIVRO_D ";
            vAND += " AND CONTA_D = ?CONTA_D ";
            vORDERBY = " ORDER BY ZONA, LIVRO, CONTA ";

            return Consultar(objMicrogeracaoDistribuida);
        }

        /// <summary>
        /// Executa o comando (INSERT ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida, string query)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(query);
                    AdicionarParametros(cmd, objMicrogeracaoDistribuida);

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
        /// Consulta as unidades com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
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
                    cmd = new MySqlCommand(QuerySelect);
                    AdicionarParametros(cmd, objMicrogeracaoDistribuida);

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

        /// <summary>
        /// Passa ao comando os valores dos campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            cmd.Parameters.AddWithValue("?CONS_ID", objMicrogeracaoDistribuida.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objMicrogeracaoDistribuida.UNID_ID);
            cmd.Parameters.AddWithValue("?ZONA", objMicrogeracaoDistribuida.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objMicrogeracaoDistribuida.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objMicrogeracaoDistribuida.CONTA);
            cmd.Parameters.AddWithValue("?GRUPO", objMicrogeracaoDistribuida.GRUPO);
            cmd.Parameters.AddWithValue("?NOME", objMicrogeracaoDistribuida.NOME);
            cmd.Parameters.AddWithValue("?ID_CLASSE", objMicrogeracaoDistribuida.ID_CLASSE);
            cmd.Parameters.AddWithValue("?DESCRICAO_CLASSE", objMicrogeracaoDistribuida.DESCRICAO_CLASSE);
            cmd.Parameters.AddWithValue("?SEQUENCIA_D", objMicrogeracaoDistribuida.SEQUENCIA_D);
            cmd.Parameters.AddWithValue("?ZONA_D", objMicrogeracaoDistribuida.ZONA_D);
            cmd.Parameters.AddWithValue("?LIVRO_D", objMicrogeracaoDistribuida.LIVRO_D);
            cmd.Parameters.AddWithValue("?CONTA_D", objMicrogeracaoDistribuida.CONTA_D);
            cmd.Parameters.AddWithValue("?CONS_ID_D", objMicrogeracaoDistribuida.CONS_ID_D);
            cmd.Parameters.AddWithValue("?UNID_ID_D", objMicrogeracaoDistribuida.UNID_ID_D);
            cmd.Parameters.AddWithValue("?GRUPO_D", objMicrogeracaoDistribuida.GRUPO_D);
            cmd.Parameters.AddWithValue("?VALOR", objMicrogeracaoDistribuida.VALOR);
            cmd.Parameters.AddWithValue("?NOME_D", objMicrogeracaoDistribuida.NOME_D);
            cmd.Parameters.AddWithValue("?ID_CLASSE_D", objMicrogeracaoDistribuida.ID_CLASSE_D);
            cmd.Parameters.AddWithValue("?DESCRICAO_CLASSE_D", objMicrogeracaoDistribuida.DESCRICAO_CLASSE_D);
            cmd.Parameters.AddWithValue("?SUPRIDORA", objMicrogeracaoDistribuida.SUPRIDORA);
        }
    }
}
