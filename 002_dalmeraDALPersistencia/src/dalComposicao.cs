using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalComposicao
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM COMPOSICAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Seleciona a composição da tarifa pelos campos preenchidos (MESANO, TA, CODIGO)
        /// </summary>
        public DataTable Select(entidadeComposicao objComposicao)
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
                    vFILTER += "MESANO, ";
                    vFILTER += "TA, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCR, ";
                    vFILTER += "ENERGIA, ";
                    vFILTER += "TRANSMISSAO, ";
                    vFILTER += "DISTRIBUICAO, ";
                    vFILTER += "ENC_SETORIAIS, ";
                    vFILTER += "PERDAS, ";
                    vFILTER += "REFERENCIA ";

                    vINNERJOIN = " ";

                    if (!string.IsNullOrEmpty(objComposicao.MESANO))
                        vAND += "AND MESANO = ?MESANO ";
                    if (!string.IsNullOrEmpty(objComposicao.TA))
                        vAND += "AND TA = ?TA ";
                    if (!string.IsNullOrEmpty(objComposicao.CODIGO))
                        vAND += "AND CODIGO = ?CODIGO ";

                    vORDERBY = "ORDER BY CODIGO ";

                    cmd = new MySqlCommand(this.QuerySelect);
                    if (!string.IsNullOrEmpty(objComposicao.MESANO))
                        cmd.Parameters.AddWithValue("?MESANO", objComposicao.MESANO);
                    if (!string.IsNullOrEmpty(objComposicao.TA))
                        cmd.Parameters.AddWithValue("?TA", objComposicao.TA);
                    if (!string.IsNullOrEmpty(objComposicao.CODIGO))
                        cmd.Parameters.AddWithValue("?CODIGO", objComposicao.CODIGO);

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
        /// Seleciona a composição da tarifa pela referência (e pela tarifa, se preenchida)
        /// </summary>
        public DataTable Select_1(entidadeComposicao objComposicao)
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
                    vFILTER += "MESANO, ";
                    vFILTER += "TA, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCR, ";
                    vFILTER += "ENERGIA, ";
                    vFILTER += "TRANSMISSAO, ";
                    vFILTER += "DISTRIBUICAO, ";
                    vFILTER += "ENC_SETORIAIS, ";
                    vFILTER += "PERDAS, ";
                    vFILTER += "REFERENCIA ";

                    vINNERJOIN = " ";

                    vAND += "AND REFERENCIA = ?REFERENCIA ";
                    if (!string.IsNullOrEmpty(objComposicao.TA))
                        vAND += "AND TA = ?TA ";

                    vORDERBY = "ORDER BY TA, CODIGO ";

                    cmd = new MySqlCommand(this.QuerySelect);
                    cmd.Parameters.AddWithValue("?REFERENCIA", objComposicao.REFERENCIA);
                    if (!string.IsNullOrEmpty(objComposicao.TA))
                        cmd.Parameters.AddWithValue("?TA", objComposicao.TA);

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
