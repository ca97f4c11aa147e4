using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela CONTRATO (itens de contrato da unidade consumidora)
    /// </summary>
    public class dalContrato
    {
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Campos gravados por Insert e Update
        private const string CAMPOS = "CODIGO = ?CODIGO, VALOR = ?VALOR, REFERENCIA = ?REFERENCIA, TA = ?TA, CONS_ID = ?CONS_ID, UNID_ID = ?UNID_ID ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM CONTRATO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONTRATO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONTRATO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CONTRATO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o item
        /// </summary>
        public void Insert(entidadeContrato objContrato)
        {
            vFILTER = CAMPOS;

            Executar(objContrato, QueryInsert);
        }

        /// <summary>
        /// Altera o item identificado pelos valores anteriores (CODIGO_OLD, REFERENCIA_OLD, CONS_ID_OLD, UNID_ID_OLD)
        /// </summary>
        public void Update(entidadeContrato objContrato)
        {
            vFILTER = CAMPOS;
            vAND = " AND CODIGO = ?CODIGO_OLD ";
            vAND += " AND REFERENCIA = ?REFERENCIA_OLD ";
            vAND += " AND CONS_ID = ?CONS_ID_OLD ";
            vAND += " AND UNID_ID = ?UNID_ID_OLD ";

            Executar(objContrato, QueryUpdate);
        }

        /// <summary>
        /// Exclui o item pelo código, referência e unidade consumidora
        /// </summary>
        public void Delete(entidadeContrato objContrato)
        {
            vAND = " AND CODIGO = ?CODIGO ";
            vAND += " AND REFERENCIA = ?REFERENCIA ";
            vAND += " AND CONS_ID = ?CONS_ID ";
            vAND += " AND UNID_ID = ?UNID_ID ";

            Executar(objContrato, QueryDelete);
        }

        /// <summary>
        /// Seleciona os itens da unidade consumidora (CONS_ID, UNID_ID), com a descrição do código
        /// </summary>
        public DataTable Select(entidadeContrato objContrato)
        {
            vFILTER = "CONTRATO.REFERENCIA, ";
            vFILTER += "CONTRATO.CODIGO, ";
            vFILTER += "CODIGO.DESCRI, ";
            vFILTER += "CONTRATO.VALOR ";
            vAND = " AND CONTRATO.CONS_ID = ?CONS_ID ";
            vAND += " AND CONTRATO.UNID_ID = ?UNID_ID ";
            if (objContrato.REFERENCIA != DateTime.MinValue) vAND += " AND CONTRATO.REFERENCIA = ?REFERENCIA ";
            if (!string.IsNullOrEmpty(objContrato.CODIGO)) vAND += " AND CONTRATO.CODIGO = ?CODIGO ";
            vORDERBY = " ORDER BY CONTRATO.REFERENCIA, CONTRATO.CODIGO ";

            return Consultar(objContrato);
        }

        /// <summary>
        /// Seleciona os itens pelos campos informados, com a unidade consumidora e a descrição do código
        /// </summary>
        public DataTable Select2(entidadeContrato objContrato)
        {
            vFILTER = "CONTRATO.REFERENCIA, ";
            vFILTER += "CONTRATO.CODIGO, ";
            vFILTER += "CODIGO.DESCRI, ";
            vFILTER += "CONTRATO.VALOR, ";
            vFILTER += "CONTRATO.CONS_ID, ";
            vFILTER += "CONTRATO.UNID_ID ";
            vAND = " ";
            if (objContrato.REFERENCIA != DateTime.MinValue) vAND += " AND CONTRATO.REFERENCIA = ?REFERENCIA ";
            if (!string.IsNullOrEmpty(objContrato.CODIGO)) vAND += " AND CONTRATO.CODIGO = ?CODIGO ";
            if (!string.IsNullOrEmpty(objContrato.TA)) vAND += " AND CONTRATO.TA = ?TA ";
            if (objContrato.CONS_ID != 0) vAND += " AND CONTRATO.CONS_ID = ?CONS_ID ";
            if (objContrato.UNID_ID != 0) vAND += " AND CONTRATO.UNID_ID = ?UNID_ID ";
            vORDERBY = " ORDER BY CONTRATO.CONS_ID, CONTRATO.UNID_ID, CONTRATO.REFERENCIA, CONTRATO.CODIGO ";

            return Consultar(objContrato);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do item
        /// </summary>
        private void Executar(entidadeContrato objContrato, string query)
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
                    AdicionarParametros(cmd, objContrato);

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
        private DataTable Consultar(entidadeContrato objContrato)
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
                    vINNERJOIN = "LEFT JOIN CODIGO ON CODIGO.NUM = CONTRATO.CODIGO ";

                    cmd = new MySqlCommand(QuerySelect);
                    AdicionarParametros(cmd, objContrato);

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
        private void AdicionarParametros(MySqlCommand cmd, entidadeContrato objContrato)
        {
            cmd.Parameters.AddWithValue("?CODIGO", objContrato.CODIGO);
            cmd.Parameters.AddWithValue("?VALOR", objContrato.VALOR);
            cmd.Parameters.AddWithValue("?REFERENCIA", objContrato.REFERENCIA);
            cmd.Parameters.AddWithValue("?TA", objContrato.TA);
            cmd.Parameters.AddWithValue("?CONS_ID", objContrato.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objContrato.UNID_ID);
            cmd.Parameters.AddWithValue("?CODIGO_OLD", objContrato.CODIGO_OLD);
            cmd.Parameters.AddWithValue("?REFERENCIA_OLD", objContrato.REFERENCIA_OLD);
            cmd.Parameters.AddWithValue("?CONS_ID_OLD", objContrato.CONS_ID_OLD);
            cmd.Parameters.AddWithValue("?UNID_ID_OLD", objContrato.UNID_ID_OLD);
        }
    }
}
