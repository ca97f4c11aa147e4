using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela SOBRETAXA (sobretaxas lançadas na unidade consumidora)
    /// </summary>
    public class dalSobreTaxa
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Campos lidos por Select e Select_1
        private const string CAMPOS = "ID, CONS_ID, UNID_ID, ZONA, LIVRO, CONTA, CODIGO, VALOR, MESANO, REFERENCIA, FLAG ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM SOBRETAXA WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO SOBRETAXA SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE SOBRETAXA SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM SOBRETAXA WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava a sobretaxa (ID gerado pelo banco)
        /// </summary>
        public void Insert(entidadeSobreTaxa objSobreTaxa)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "MESANO = ?MESANO, ";
                    vFILTER += "REFERENCIA = ?REFERENCIA, ";
                    vFILTER += "FLAG = ?FLAG ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?CONS_ID", objSobreTaxa.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objSobreTaxa.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objSobreTaxa.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objSobreTaxa.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objSobreTaxa.CONTA);
                    cmd.Parameters.AddWithValue("?CODIGO", objSobreTaxa.CODIGO);
                    cmd.Parameters.AddWithValue("?VALOR", objSobreTaxa.VALOR);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);
                    cmd.Parameters.AddWithValue("?REFERENCIA", objSobreTaxa.REFERENCIA);
                    cmd.Parameters.AddWithValue("?FLAG", objSobreTaxa.FLAG);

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
        /// Altera a sobretaxa pelo ID
        /// </summary>
        public void Update(entidadeSobreTaxa objSobreTaxa)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "MESANO = ?MESANO, ";
                    vFILTER += "REFERENCIA = ?REFERENCIA, ";
                    vFILTER += "FLAG = ?FLAG ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CONS_ID", objSobreTaxa.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objSobreTaxa.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objSobreTaxa.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objSobreTaxa.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objSobreTaxa.CONTA);
                    cmd.Parameters.AddWithValue("?CODIGO", objSobreTaxa.CODIGO);
                    cmd.Parameters.AddWithValue("?VALOR", objSobreTaxa.VALOR);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);
                    cmd.Parameters.AddWithValue("?REFERENCIA", objSobreTaxa.REFERENCIA);
                    cmd.Parameters.AddWithValue("?FLAG", objSobreTaxa.FLAG);
                    cmd.Parameters.AddWithValue("?ID", objSobreTaxa.ID);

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
        /// Altera a marca (FLAG) das sobretaxas da unidade consumidora no mês/ano
        /// </summary>
        public void Update_1(entidadeSobreTaxa objSobreTaxa)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "FLAG = ?FLAG ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND MESANO = ?MESANO ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?FLAG", objSobreTaxa.FLAG);
                    cmd.Parameters.AddWithValue("?ZONA", objSobreTaxa.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objSobreTaxa.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objSobreTaxa.CONTA);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);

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
        /// Exclui a sobretaxa pelo ID
        /// </summary>
        public void Delete(entidadeSobreTaxa objSobreTaxa)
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
                    cmd.Parameters.AddWithValue("?ID", objSobreTaxa.ID);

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
        /// Seleciona as sobretaxas pelos campos informados
        /// </summary>
        public DataTable Select(entidadeSobreTaxa objSobreTaxa)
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
                    if (objSobreTaxa.ID != 0) vAND += " AND ID = ?ID ";
                    if (objSobreTaxa.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
                    if (objSobreTaxa.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.CODIGO)) vAND += " AND CODIGO = ?CODIGO ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.MESANO)) vAND += " AND MESANO = ?MESANO ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.FLAG)) vAND += " AND FLAG = ?FLAG ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ID", objSobreTaxa.ID);
                    cmd.Parameters.AddWithValue("?CONS_ID", objSobreTaxa.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objSobreTaxa.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objSobreTaxa.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objSobreTaxa.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objSobreTaxa.CONTA);
                    cmd.Parameters.AddWithValue("?CODIGO", objSobreTaxa.CODIGO);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);
                    cmd.Parameters.AddWithValue("?FLAG", objSobreTaxa.FLAG);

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
        /// Seleciona as sobretaxas da unidade consumidora no mês/ano, pela marca (FLAG) quando informada
        /// </summary>
        public DataTable Select_1(entidadeSobreTaxa objSobreTaxa)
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
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND MESANO = ?MESANO ";
                    if (!string.IsNullOrEmpty(objSobreTaxa.FLAG)) vAND += " AND FLAG = ?FLAG ";
                    vORDERBY = " ORDER BY CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objSobreTaxa.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objSobreTaxa.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objSobreTaxa.CONTA);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);
                    cmd.Parameters.AddWithValue("?FLAG", objSobreTaxa.FLAG);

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
        /// Soma as sobretaxas do mês/ano por unidade consumidora e código
        /// </summary>
        public DataTable Select_2(entidadeSobreTaxa objSobreTaxa)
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
                    vFILTER = "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "SUM(VALOR) AS VALOR ";
                    vAND = " AND MESANO = ?MESANO ";
                    vORDERBY = " GROUP BY ZONA, LIVRO, CONTA, CODIGO ORDER BY ZONA, LIVRO, CONTA, CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);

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
        /// Soma as sobretaxas do mês/ano por código
        /// </summary>
        public DataTable Select_3(entidadeSobreTaxa objSobreTaxa)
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
                    vFILTER = "CODIGO, ";
                    vFILTER += "SUM(VALOR) AS VALOR ";
                    vAND = " AND MESANO = ?MESANO ";
                    vORDERBY = " GROUP BY CODIGO ORDER BY CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?MESANO", objSobreTaxa.MESANO);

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
