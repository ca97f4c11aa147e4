using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela TIPO_BANDEIRA (tipos de bandeira tarifária)
    /// </summary>
    public class dalTipoBandeira
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Campos lidos por Select e Select_1
        private const string CAMPOS = "ID, DESCRICAO, SITUACAO, IDUSUARIOS ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TIPO_BANDEIRA WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TIPO_BANDEIRA SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TIPO_BANDEIRA SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TIPO_BANDEIRA WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o tipo de bandeira com o ID informado (obtido por SelectMax)
        /// </summary>
        public void Insert(entidadeTipoBandeira objTipoBandeira)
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
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "SITUACAO = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objTipoBandeira.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objTipoBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoBandeira.IDUSUARIOS);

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
        /// Altera o tipo de bandeira pelo ID
        /// </summary>
        public void Update(entidadeTipoBandeira objTipoBandeira)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "SITUACAO = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objTipoBandeira.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objTipoBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoBandeira.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);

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
        /// Altera a situação do tipo de bandeira ('V' vigente, 'C' cancelado) pelo ID
        /// </summary>
        public void Update_1(entidadeTipoBandeira objTipoBandeira)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "SITUACAO = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO", objTipoBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoBandeira.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);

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
        /// Exclui o tipo de bandeira pelo ID
        /// </summary>
        public void Delete(entidadeTipoBandeira objTipoBandeira)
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
                    cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);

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
        /// Seleciona os tipos de bandeira pelos campos informados
        /// </summary>
        public DataTable Select(entidadeTipoBandeira objTipoBandeira)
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
                    vFILTER = CAMPOS;
                    vAND = " ";
                    if (objTipoBandeira.ID != 0) vAND += " AND ID = ?ID ";
                    if (!string.IsNullOrEmpty(objTipoBandeira.DESCRICAO)) vAND += " AND DESCRICAO = ?DESCRICAO ";
                    if (!string.IsNullOrEmpty(objTipoBandeira.SITUACAO)) vAND += " AND SITUACAO = ?SITUACAO ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objTipoBandeira.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO", objTipoBandeira.SITUACAO);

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
        /// Seleciona os tipos de bandeira vigentes, por descrição
        /// </summary>
        public DataTable Select_1(entidadeTipoBandeira objTipoBandeira)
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
                    vFILTER = CAMPOS;
                    vAND = " AND SITUACAO = 'V' ";
                    vORDERBY = " ORDER BY DESCRICAO ";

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

        /// <summary>
        /// Seleciona o maior ID de tipo de bandeira
        /// </summary>
        public DataTable SelectMax(entidadeTipoBandeira objTipoBandeira)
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
