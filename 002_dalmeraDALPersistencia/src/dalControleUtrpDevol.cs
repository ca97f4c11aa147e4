using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela CONTROLE_UTRP_DEVOL (controle de devoluções de UTRP da unidade consumidora)
    /// </summary>
    public class dalControleUtrpDevol
    {
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Campos gravados por Insert e Update
        private const string CAMPOS = "CODIGO = ?CODIGO, VALOR = ?VALOR, REFERENCIA = ?REFERENCIA, TA = ?TA, CONS_ID = ?CONS_ID, UNID_ID = ?UNID_ID ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM CONTROLE_UTRP_DEVOL " + vINNERJOIN + " WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONTROLE_UTRP_DEVOL SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONTROLE_UTRP_DEVOL SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CONTROLE_UTRP_DEVOL WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o item
        /// </summary>
        public void Insert(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            vFILTER = CAMPOS;

            Executar(objControleUtrpDevol, QueryInsert);
        }

        /// <summary>
        /// Altera o item identificado pelos valores anteriores (CODIGO_OLD, REFERENCIA_OLD, CONS_ID_OLD, UNID_ID_OLD)
        /// </summary>
        public void Update(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            vFILTER = CAMPOS;
            vAND = " AND CODIGO = ?CODIGO_OLD ";
            vAND += " AND REFERENCIA = ?REFERENCIA_OLD ";
            vAND += " AND CONS_ID = ?CONS_ID_OLD ";
            vAND += " AND UNID_ID = ?UNID_ID_OLD ";

            Executar(objControleUtrpDevol, QueryUpdate);
        }

        /// <summary>
        /// Exclui o item pelo código, referência e unidade consumidora
        /// </summary>
        public void Delete(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            vAND = " AND CODIGO = ?CODIGO ";
            vAND += " AND REFERENCIA = ?REFERENCIA ";
            vAND += " AND CONS_ID = ?CONS_ID ";
            vAND += " AND UNID_ID = ?UNID_ID ";

            Executar(objControleUtrpDevol, QueryDelete);
        }

        /// <summary>
        /// Seleciona os itens pelos campos informados, com a descrição do código
        /// </summary>
        public DataTable Select(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            vFILTER = "CONTROLE_UTRP_DEVOL.REFERENCIA, ";
            vFILTER += "CONTROLE_UTRP_DEVOL.CODIGO, ";
            vFILTER += "CODIGO.DESCRI, ";
            vFILTER += "CONTROLE_UTRP_DEVOL.VALOR, ";
            vFILTER += "CONTROLE_UTRP_DEVOL.CONS_ID, ";
            vFILTER += "CONTROLE_UTRP_DEVOL.UNID_ID ";
            vAND = " ";
            if (objControleUtrpDevol.REFERENCIA != DateTime.MinValue) vAND += " AND CONTROLE_UTRP_DEVOL.REFERENCIA = ?REFERENCIA ";
            if (!string.IsNullOrEmpty(objControleUtrpDevol.CODIGO)) vAND += " AND CONTROLE_UTRP_DEVOL.CODIGO = ?CODIGO ";
            if (!string.IsNullOrEmpty(objControleUtrpDevol.TA)) vAND += " AND CONTROLE_UTRP_DEVOL.TA = ?TA ";
            if (objControleUtrpDevol.CONS_ID != 0) vAND += " AND CONTROLE_UTRP_DEVOL.CONS_ID = ?CONS_ID ";
            if (objControleUtrpDevol.UNID_ID != 0) vAND += " AND CONTROLE_UTRP_DEVOL.UNID_ID = ?UNID_ID ";
            vORDERBY = " ORDER BY CONTROLE_UTRP_DEVOL.REFERENCIA, CONTROLE_UTRP_DEVOL.CODIGO ";

            return Consultar(objControleUtrpDevol);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do item
        /// </summary>
        private void Executar(entidadeControleUtrpDevol objControleUtrpDevol, string query)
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
                    AdicionarParametros(cmd, objControleUtrpDevol);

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
        /// Consulta os itens, com a descrição do código, pelos campos, condições e ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeControleUtrpDevol objControleUtrpDevol)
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
                    vINNERJOIN = "LEFT JOIN CODIGO ON CODIGO.NUM = CONTROLE_UTRP_DEVOL.CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    AdicionarParametros(cmd, objControleUtrpDevol);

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
        /// Passa ao comando os valores do item, atuais e anteriores (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeControleUtrpDevol objControleUtrpDevol)
        {
            cmd.Parameters.AddWithValue("?CODIGO", objControleUtrpDevol.CODIGO);
            cmd.Parameters.AddWithValue("?VALOR", objControleUtrpDevol.VALOR);
            cmd.Parameters.AddWithValue("?REFERENCIA", objControleUtrpDevol.REFERENCIA);
            cmd.Parameters.AddWithValue("?TA", objControleUtrpDevol.TA);
            cmd.Parameters.AddWithValue("?CONS_ID", objControleUtrpDevol.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objControleUtrpDevol.UNID_ID);
            cmd.Parameters.AddWithValue("?CODIGO_OLD", objControleUtrpDevol.CODIGO_OLD);
            cmd.Parameters.AddWithValue("?REFERENCIA_OLD", objControleUtrpDevol.REFERENCIA_OLD);
            cmd.Parameters.AddWithValue("?CONS_ID_OLD", objControleUtrpDevol.CONS_ID_OLD);
            cmd.Parameters.AddWithValue("?UNID_ID_OLD", objControleUtrpDevol.UNID_ID_OLD);
        }
    }
}
