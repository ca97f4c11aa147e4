using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela BANDEIRA (bandeiras tarifárias e sua vigência)
    /// </summary>
    public class dalBandeira
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Campos lidos por Select, Select_1 e Select_2
        private const string CAMPOS = "ID, IDTIPO_BANDEIRA, VIGENCIA, VALOR, SITUACAO, IDUSUARIOS ";

        // Campos lidos por Select_3 e Select_4 (com classe, baixa renda e aprovação)
        private const string CAMPOS_COMPLETOS = "ID, IDTIPO_BANDEIRA, VIGENCIA, VALOR, SITUACAO, IDUSUARIOS, CLASSE, IDTIPO_BANDEIRA_BX, " +
                                                "VALOR_BX, APROVACAO ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM BANDEIRA WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO BANDEIRA SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE BANDEIRA SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM BANDEIRA WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava a bandeira com o ID informado (obtido por SelectMax)
        /// </summary>
        public void Insert(entidadeBandeira objBandeira)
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
                    vFILTER += "IDTIPO_BANDEIRA = ?IDTIPO_BANDEIRA, ";
                    vFILTER += "VIGENCIA = ?VIGENCIA, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "SITUACAO = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS, ";
                    vFILTER += "CLASSE = ?CLASSE, ";
                    vFILTER += "IDTIPO_BANDEIRA_BX = ?IDTIPO_BANDEIRA_BX, ";
                    vFILTER += "VALOR_BX = ?VALOR_BX, ";
                    vFILTER += "APROVACAO = ?APROVACAO ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ID", objBandeira.ID);
                    cmd.Parameters.AddWithValue("?IDTIPO_BANDEIRA", objBandeira.IDTIPO_BANDEIRA);
                    cmd.Parameters.AddWithValue("?VIGENCIA", objBandeira.VIGENCIA);
                    cmd.Parameters.AddWithValue("?VALOR", objBandeira.VALOR);
                    cmd.Parameters.AddWithValue("?SITUACAO", objBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBandeira.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
                    cmd.Parameters.AddWithValue("?IDTIPO_BANDEIRA_BX", objBandeira.IDTIPO_BANDEIRA_BX);
                    cmd.Parameters.AddWithValue("?VALOR_BX", objBandeira.VALOR_BX);
                    cmd.Parameters.AddWithValue("?APROVACAO", objBandeira.APROVACAO);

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
        /// Altera os dados da bandeira pelo ID
        /// </summary>
        public void Update(entidadeBandeira objBandeira)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "IDTIPO_BANDEIRA = ?IDTIPO_BANDEIRA, ";
                    vFILTER += "VIGENCIA = ?VIGENCIA, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "SITUACAO = ?SITUACAO, ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS, ";
                    vFILTER += "CLASSE = ?CLASSE, ";
                    vFILTER += "IDTIPO_BANDEIRA_BX = ?IDTIPO_BANDEIRA_BX, ";
                    vFILTER += "VALOR_BX = ?VALOR_BX, ";
                    vFILTER += "APROVACAO = ?APROVACAO ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?IDTIPO_BANDEIRA", objBandeira.IDTIPO_BANDEIRA);
                    cmd.Parameters.AddWithValue("?VIGENCIA", objBandeira.VIGENCIA);
                    cmd.Parameters.AddWithValue("?VALOR", objBandeira.VALOR);
                    cmd.Parameters.AddWithValue("?SITUACAO", objBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBandeira.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
                    cmd.Parameters.AddWithValue("?IDTIPO_BANDEIRA_BX", objBandeira.IDTIPO_BANDEIRA_BX);
                    cmd.Parameters.AddWithValue("?VALOR_BX", objBandeira.VALOR_BX);
                    cmd.Parameters.AddWithValue("?APROVACAO", objBandeira.APROVACAO);
                    cmd.Parameters.AddWithValue("?ID", objBandeira.ID);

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
        /// Altera a situação da bandeira ('V' vigente, 'C' cancelado) pelo ID
        /// </summary>
        public void Update_1(entidadeBandeira objBandeira)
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
                    cmd.Parameters.AddWithValue("?SITUACAO", objBandeira.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objBandeira.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID", objBandeira.ID);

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
        /// Exclui a bandeira pelo ID
        /// </summary>
        public void Delete(entidadeBandeira objBandeira)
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
                    cmd.Parameters.AddWithValue("?ID", objBandeira.ID);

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
        /// Seleciona as bandeiras pelos campos informados, da vigência mais recente para a mais antiga
        /// </summary>
        public DataTable Select(entidadeBandeira objBandeira)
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
                    vORDERBY = " ORDER BY VIGENCIA DESC ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objBandeira);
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

        /// <summary>
        /// Seleciona a bandeira vigente na data informada em VIGENCIA (a última vigência até essa data)
        /// </summary>
        public DataTable Select_1(entidadeBandeira objBandeira)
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
                    vAND = " AND SITUACAO = 'V' AND VIGENCIA <= ?VIGENCIA ";
                    if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";
                    vORDERBY = " ORDER BY VIGENCIA DESC LIMIT 1 ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
                    cmd.Parameters.AddWithValue("?VIGENCIA", objBandeira.VIGENCIA);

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
        /// Seleciona as bandeiras vigentes com vigência no mês/ano de VIGENCIA
        /// </summary>
        public DataTable Select_2(entidadeBandeira objBandeira)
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
                    vAND = " AND SITUACAO = 'V' AND DATE_FORMAT(VIGENCIA, '%Y%m') = DATE_FORMAT(?VIGENCIA, '%Y%m') ";
                    if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";
                    vORDERBY = " ORDER BY VIGENCIA ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
                    cmd.Parameters.AddWithValue("?VIGENCIA", objBandeira.VIGENCIA);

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
        /// Seleciona as bandeiras com todos os campos (classe, baixa renda e aprovação) pelos campos informados
        /// </summary>
        public DataTable Select_3(entidadeBandeira objBandeira)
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
                    vFILTER = CAMPOS_COMPLETOS;
                    vORDERBY = " ORDER BY VIGENCIA DESC ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objBandeira);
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

        /// <summary>
        /// Seleciona a bandeira vigente e aprovada da classe na data informada em VIGENCIA
        /// </summary>
        public DataTable Select_4(entidadeBandeira objBandeira)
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
                    vFILTER = CAMPOS_COMPLETOS;
                    vAND = " AND SITUACAO = 'V' AND APROVACAO = 1 AND CLASSE = ?CLASSE AND VIGENCIA <= ?VIGENCIA ";
                    vORDERBY = " ORDER BY VIGENCIA DESC LIMIT 1 ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
                    cmd.Parameters.AddWithValue("?VIGENCIA", objBandeira.VIGENCIA);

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
        /// Seleciona o maior ID de bandeira
        /// </summary>
        public DataTable SelectMax(entidadeBandeira objBandeira)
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

        /// <summary>
        /// Monta vAND com uma condição para cada campo informado do objeto e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeBandeira objBandeira)
        {
            vAND = " ";
            if (objBandeira.ID != 0) vAND += " AND ID = ?ID ";
            if (objBandeira.IDTIPO_BANDEIRA != 0) vAND += " AND IDTIPO_BANDEIRA = ?IDTIPO_BANDEIRA ";
            if (!string.IsNullOrEmpty(objBandeira.SITUACAO)) vAND += " AND SITUACAO = ?SITUACAO ";
            if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";

            cmd.Parameters.AddWithValue("?ID", objBandeira.ID);
            cmd.Parameters.AddWithValue("?IDTIPO_BANDEIRA", objBandeira.IDTIPO_BANDEIRA);
            cmd.Parameters.AddWithValue("?SITUACAO", objBandeira.SITUACAO);
            cmd.Parameters.AddWithValue("?CLASSE", objBandeira.CLASSE);
        }
    }
}
