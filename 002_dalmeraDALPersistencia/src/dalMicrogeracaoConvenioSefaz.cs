using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela MICROGERACAO_CONVENIO_SEFAZ (benefícios do convênio SEFAZ para micro e minigeração)
    /// </summary>
    public class dalMicrogeracaoConvenioSefaz
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM MICROGERACAO_CONVENIO_SEFAZ WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO MICROGERACAO_CONVENIO_SEFAZ SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE MICROGERACAO_CONVENIO_SEFAZ SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MICROGERACAO_CONVENIO_SEFAZ WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o benefício com o ID informado (obtido por SelectMax)
        /// </summary>
        public void Insert(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ID = ?ID, ";
                    vFILTER += "NUMERO_CONCESSAO = ?NUMERO_CONCESSAO, ";
                    vFILTER += "NUMERO_BENEFICIO = ?NUMERO_BENEFICIO, ";
                    vFILTER += "DATA_PEDIDO = ?DATA_PEDIDO, ";
                    vFILTER += "VIGENCIA_INICIO = ?VIGENCIA_INICIO, ";
                    vFILTER += "VIGENCIA_FIM = ?VIGENCIA_FIM, ";
                    vFILTER += "ATIVO = ?ATIVO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA_SEFAZ = ?UNIDADE_CONSUMIDORA_SEFAZ, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);
                    cmd.Parameters.AddWithValue("?NUMERO_CONCESSAO", objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO);
                    cmd.Parameters.AddWithValue("?NUMERO_BENEFICIO", objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO);
                    cmd.Parameters.AddWithValue("?DATA_PEDIDO", objMicrogeracaoConvenioSefaz.DATA_PEDIDO);
                    cmd.Parameters.AddWithValue("?VIGENCIA_INICIO", objMicrogeracaoConvenioSefaz.VIGENCIA_INICIO);
                    cmd.Parameters.AddWithValue("?VIGENCIA_FIM", objMicrogeracaoConvenioSefaz.VIGENCIA_FIM);
                    cmd.Parameters.AddWithValue("?ATIVO", objMicrogeracaoConvenioSefaz.ATIVO);
                    cmd.Parameters.AddWithValue("?UNIDADE_CONSUMIDORA_SEFAZ", objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ);
                    cmd.Parameters.AddWithValue("?GRUPO", objMicrogeracaoConvenioSefaz.GRUPO);
                    cmd.Parameters.AddWithValue("?UNID_ID", objMicrogeracaoConvenioSefaz.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objMicrogeracaoConvenioSefaz.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objMicrogeracaoConvenioSefaz.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objMicrogeracaoConvenioSefaz.CONTA);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objMicrogeracaoConvenioSefaz.IDUSUARIOS);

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
        /// Altera o benefício pelo ID
        /// </summary>
        public void Update(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "NUMERO_CONCESSAO = ?NUMERO_CONCESSAO, ";
                    vFILTER += "NUMERO_BENEFICIO = ?NUMERO_BENEFICIO, ";
                    vFILTER += "DATA_PEDIDO = ?DATA_PEDIDO, ";
                    vFILTER += "VIGENCIA_INICIO = ?VIGENCIA_INICIO, ";
                    vFILTER += "VIGENCIA_FIM = ?VIGENCIA_FIM, ";
                    vFILTER += "ATIVO = ?ATIVO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA_SEFAZ = ?UNIDADE_CONSUMIDORA_SEFAZ, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?NUMERO_CONCESSAO", objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO);
                    cmd.Parameters.AddWithValue("?NUMERO_BENEFICIO", objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO);
                    cmd.Parameters.AddWithValue("?DATA_PEDIDO", objMicrogeracaoConvenioSefaz.DATA_PEDIDO);
                    cmd.Parameters.AddWithValue("?VIGENCIA_INICIO", objMicrogeracaoConvenioSefaz.VIGENCIA_INICIO);
                    cmd.Parameters.AddWithValue("?VIGENCIA_FIM", objMicrogeracaoConvenioSefaz.VIGENCIA_FIM);
                    cmd.Parameters.AddWithValue("?ATIVO", objMicrogeracaoConvenioSefaz.ATIVO);
                    cmd.Parameters.AddWithValue("?UNIDADE_CONSUMIDORA_SEFAZ", objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ);
                    cmd.Parameters.AddWithValue("?GRUPO", objMicrogeracaoConvenioSefaz.GRUPO);
                    cmd.Parameters.AddWithValue("?UNID_ID", objMicrogeracaoConvenioSefaz.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objMicrogeracaoConvenioSefaz.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objMicrogeracaoConvenioSefaz.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objMicrogeracaoConvenioSefaz.CONTA);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objMicrogeracaoConvenioSefaz.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);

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
        /// Ativa ou desativa (ATIVO) o benefício pelo ID
        /// </summary>
        public void Update_1(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ATIVO = ?ATIVO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ATIVO", objMicrogeracaoConvenioSefaz.ATIVO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objMicrogeracaoConvenioSefaz.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);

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
        /// Exclui o benefício pelo ID
        /// </summary>
        public void Delete(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);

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
        /// Seleciona os benefícios pelos campos informados
        /// </summary>
        public DataTable Select(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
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
                    vFILTER = "ID, ";
                    vFILTER += "NUMERO_CONCESSAO, ";
                    vFILTER += "NUMERO_BENEFICIO, ";
                    vFILTER += "DATA_PEDIDO, ";
                    vFILTER += "VIGENCIA_INICIO, ";
                    vFILTER += "VIGENCIA_FIM, ";
                    vFILTER += "ATIVO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA_SEFAZ, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "IDUSUARIOS ";
                    vAND = " ";
                    if (objMicrogeracaoConvenioSefaz.ID != 0) vAND += " AND ID = ?ID ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO)) vAND += " AND NUMERO_CONCESSAO = ?NUMERO_CONCESSAO ";
                    if (objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO != 0) vAND += " AND NUMERO_BENEFICIO = ?NUMERO_BENEFICIO ";
                    if (objMicrogeracaoConvenioSefaz.ATIVO != 0) vAND += " AND ATIVO = ?ATIVO ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ)) vAND += " AND UNIDADE_CONSUMIDORA_SEFAZ = ?UNIDADE_CONSUMIDORA_SEFAZ ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.GRUPO)) vAND += " AND GRUPO = ?GRUPO ";
                    if (objMicrogeracaoConvenioSefaz.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);
                    cmd.Parameters.AddWithValue("?NUMERO_CONCESSAO", objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO);
                    cmd.Parameters.AddWithValue("?NUMERO_BENEFICIO", objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO);
                    cmd.Parameters.AddWithValue("?ATIVO", objMicrogeracaoConvenioSefaz.ATIVO);
                    cmd.Parameters.AddWithValue("?UNIDADE_CONSUMIDORA_SEFAZ", objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ);
                    cmd.Parameters.AddWithValue("?GRUPO", objMicrogeracaoConvenioSefaz.GRUPO);
                    cmd.Parameters.AddWithValue("?UNID_ID", objMicrogeracaoConvenioSefaz.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objMicrogeracaoConvenioSefaz.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objMicrogeracaoConvenioSefaz.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objMicrogeracaoConvenioSefaz.CONTA);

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
        /// Seleciona o maior ID de benefício
        /// </summary>
        public DataTable SelectMax(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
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
                    vFILTER = "MAX(ID) AS ID ";
                    vAND = " ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);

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
    }
}
