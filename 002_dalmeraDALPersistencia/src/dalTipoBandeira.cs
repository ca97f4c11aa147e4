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

        // Campos gravados por Insert (depois do ID) e Update
        private const string CAMPOS_GRAVADOS = "DESCRICAO = ?DESCRICAO, SITUACAO = ?SITUACAO, IDUSUARIOS = ?IDUSUARIOS ";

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
            vFILTER = "ID = ?ID, " + CAMPOS_GRAVADOS;

            Executar(objTipoBandeira, QueryInsert);
        }

        /// <summary>
        /// Altera o tipo de bandeira pelo ID
        /// </summary>
        public void Update(entidadeTipoBandeira objTipoBandeira)
        {
            vFILTER = CAMPOS_GRAVADOS;
            vAND = " AND ID = ?ID ";

            Executar(objTipoBandeira, QueryUpdate);
        }

        /// <summary>
        /// Altera a situação do tipo de bandeira ('V' vigente, 'C' cancelado) pelo ID
        /// </summary>
        public void Update_1(entidadeTipoBandeira objTipoBandeira)
        {
            vFILTER = "SITUACAO = ?SITUACAO, ";
            vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
            vAND = " AND ID = ?ID ";

            Executar(objTipoBandeira, QueryUpdate);
        }

        /// <summary>
        /// Exclui o tipo de bandeira pelo ID
        /// </summary>
        public void Delete(entidadeTipoBandeira objTipoBandeira)
        {
            vAND = " AND ID = ?ID ";

            Executar(objTipoBandeira, QueryDelete);
        }

        /// <summary>
        /// Seleciona os tipos de bandeira pelos campos informados
        /// </summary>
        public DataTable Select(entidadeTipoBandeira objTipoBandeira)
        {
            vFILTER = CAMPOS;
            vAND = " ";
            if (objTipoBandeira.ID != 0) vAND += " AND ID = ?ID ";
            if (!string.IsNullOrEmpty(objTipoBandeira.DESCRICAO)) vAND += " AND DESCRICAO = ?DESCRICAO ";
            if (!string.IsNullOrEmpty(objTipoBandeira.SITUACAO)) vAND += " AND SITUACAO = ?SITUACAO ";
            vORDERBY = " ORDER BY ID ";

            return Consultar(objTipoBandeira);
        }

        /// <summary>
        /// Seleciona os tipos de bandeira vigentes, por descrição
        /// </summary>
        public DataTable Select_1(entidadeTipoBandeira objTipoBandeira)
        {
            vFILTER = CAMPOS;
            vAND = " AND SITUACAO = 'V' ";
            vORDERBY = " ORDER BY DESCRICAO ";

            return Consultar(objTipoBandeira);
        }

        /// <summary>
        /// Seleciona o maior ID de tipo de bandeira
        /// </summary>
        public DataTable SelectMax(entidadeTipoBandeira objTipoBandeira)
        {
            vFILTER = "MAX(ID) AS ID ";
            vAND = " ";
            vORDERBY = " ";

            return Consultar(objTipoBandeira);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeTipoBandeira objTipoBandeira, string query)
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
                    AdicionarParametros(cmd, objTipoBandeira);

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
        /// Consulta os tipos de bandeira com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeTipoBandeira objTipoBandeira)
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
                    AdicionarParametros(cmd, objTipoBandeira);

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
        private void AdicionarParametros(MySqlCommand cmd, entidadeTipoBandeira objTipoBandeira)
        {
            cmd.Parameters.AddWithValue("?ID", objTipoBandeira.ID);
            cmd.Parameters.AddWithValue("?DESCRICAO", objTipoBandeira.DESCRICAO);
            cmd.Parameters.AddWithValue("?SITUACAO", objTipoBandeira.SITUACAO);
            cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoBandeira.IDUSUARIOS);
        }
    }
}
