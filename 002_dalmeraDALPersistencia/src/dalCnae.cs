using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCnae
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CNAE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// CNAEs filtrados pelos campos informados (ID, CODIGO, IDCLASSES, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeCnae objCnae)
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
                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SECAO, ";
                    vFILTER += "DIVISAO, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "CLASSE, ";
                    vFILTER += "SUBCLASSE, ";
                    vFILTER += "CONTROLE, ";
                    vFILTER += "IDCLASSES, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (objCnae.ID != 0) { vAND += "AND ID = ?ID "; }
                    if (!string.IsNullOrEmpty(objCnae.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; }
                    if (objCnae.IDCLASSES != 0) { vAND += "AND IDCLASSES = ?IDCLASSES "; }
                    if (!string.IsNullOrEmpty(objCnae.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }

                    vORDERBY = "ORDER BY CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    if (objCnae.ID != 0) { cmd.Parameters.AddWithValue("?ID", objCnae.ID); }
                    if (!string.IsNullOrEmpty(objCnae.CODIGO)) { cmd.Parameters.AddWithValue("?CODIGO", objCnae.CODIGO); }
                    if (objCnae.IDCLASSES != 0) { cmd.Parameters.AddWithValue("?IDCLASSES", objCnae.IDCLASSES); }
                    if (!string.IsNullOrEmpty(objCnae.SITUACAO)) { cmd.Parameters.AddWithValue("?SITUACAO", objCnae.SITUACAO); }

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
        /// CNAEs cuja descrição contém a DESCRICAO informada
        /// </summary>
        public DataTable Select_1(entidadeCnae objCnae)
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
                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SECAO, ";
                    vFILTER += "DIVISAO, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "CLASSE, ";
                    vFILTER += "SUBCLASSE, ";
                    vFILTER += "CONTROLE, ";
                    vFILTER += "IDCLASSES, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    vAND += "AND DESCRICAO LIKE ?DESCRICAO ";

                    vORDERBY = "ORDER BY CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?DESCRICAO", "%" + objCnae.DESCRICAO + "%");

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
