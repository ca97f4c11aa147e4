using System;
using System.Data;
using System.Linq;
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

        // Colunas da bandeira depois do ID, na ordem da tabela
        private static readonly string[] CAMPOS_DADOS = { "IDTIPO_BANDEIRA", "VIGENCIA", "VALOR", "SITUACAO", "IDUSUARIOS", "CLASSE", "IDTIPO_BANDEIRA_BX",
                                                          "VALOR_BX", "APROVACAO" };

        // Campos lidos por Select, Select_1 e Select_2
        private const string CAMPOS = "ID, IDTIPO_BANDEIRA, VIGENCIA, VALOR, SITUACAO, IDUSUARIOS ";

        // Campos lidos por Select_3 e Select_4 (com classe, baixa renda e aprovação)
        private static readonly string CAMPOS_COMPLETOS = "ID, " + string.Join(", ", CAMPOS_DADOS) + " ";

        // Campos gravados por Insert (depois do ID) e Update
        private static readonly string CAMPOS_GRAVADOS = string.Join(", ", CAMPOS_DADOS.Select(c => c + " = ?" + c)) + " ";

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
            vFILTER = "ID = ?ID, " + CAMPOS_GRAVADOS;

            Executar(objBandeira, QueryInsert);
        }

        /// <summary>
        /// Altera os dados da bandeira pelo ID
        /// </summary>
        public void Update(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS_GRAVADOS;
            vAND = " AND ID = ?ID ";

            Executar(objBandeira, QueryUpdate);
        }

        /// <summary>
        /// Altera a situação da bandeira ('V' vigente, 'C' cancelado) pelo ID
        /// </summary>
        public void Update_1(entidadeBandeira objBandeira)
        {
            vFILTER = "SITUACAO = ?SITUACAO, ";
            vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
            vAND = " AND ID = ?ID ";

            Executar(objBandeira, QueryUpdate);
        }

        /// <summary>
        /// Exclui a bandeira pelo ID
        /// </summary>
        public void Delete(entidadeBandeira objBandeira)
        {
            vAND = " AND ID = ?ID ";

            Executar(objBandeira, QueryDelete);
        }

        /// <summary>
        /// Seleciona as bandeiras pelos campos informados, da vigência mais recente para a mais antiga
        /// </summary>
        public DataTable Select(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS;
            FiltrarCamposInformados(objBandeira);
            vORDERBY = " ORDER BY VIGENCIA DESC ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Seleciona a bandeira vigente na data informada em VIGENCIA (a última vigência até essa data)
        /// </summary>
        public DataTable Select_1(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS;
            vAND = " AND SITUACAO = 'V' AND VIGENCIA <= ?VIGENCIA ";
            if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";
            vORDERBY = " ORDER BY VIGENCIA DESC LIMIT 1 ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Seleciona as bandeiras vigentes com vigência no mês/ano de VIGENCIA
        /// </summary>
        public DataTable Select_2(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS;
            vAND = " AND SITUACAO = 'V' AND DATE_FORMAT(VIGENCIA, '%Y%m') = DATE_FORMAT(?VIGENCIA, '%Y%m') ";
            if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";
            vORDERBY = " ORDER BY VIGENCIA ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Seleciona as bandeiras com todos os campos (classe, baixa renda e aprovação) pelos campos informados
        /// </summary>
        public DataTable Select_3(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS_COMPLETOS;
            FiltrarCamposInformados(objBandeira);
            vORDERBY = " ORDER BY VIGENCIA DESC ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Seleciona a bandeira vigente e aprovada da classe na data informada em VIGENCIA
        /// </summary>
        public DataTable Select_4(entidadeBandeira objBandeira)
        {
            vFILTER = CAMPOS_COMPLETOS;
            vAND = " AND SITUACAO = 'V' AND APROVACAO = 1 AND CLASSE = ?CLASSE AND VIGENCIA <= ?VIGENCIA ";
            vORDERBY = " ORDER BY VIGENCIA DESC LIMIT 1 ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Seleciona o maior ID de bandeira
        /// </summary>
        public DataTable SelectMax(entidadeBandeira objBandeira)
        {
            vFILTER = "MAX(ID) AS ID ";
            vAND = " ";
            vORDERBY = " ";

            return Consultar(objBandeira);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeBandeira objBandeira, string query)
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
                    AdicionarParametros(cmd, objBandeira);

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
        /// Consulta as bandeiras com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeBandeira objBandeira)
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
                    AdicionarParametros(cmd, objBandeira);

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
        /// Monta vAND com uma condição para cada campo informado do objeto
        /// </summary>
        private void FiltrarCamposInformados(entidadeBandeira objBandeira)
        {
            vAND = " ";
            if (objBandeira.ID != 0) vAND += " AND ID = ?ID ";
            if (objBandeira.IDTIPO_BANDEIRA != 0) vAND += " AND IDTIPO_BANDEIRA = ?IDTIPO_BANDEIRA ";
            if (!string.IsNullOrEmpty(objBandeira.SITUACAO)) vAND += " AND SITUACAO = ?SITUACAO ";
            if (objBandeira.CLASSE != 0) vAND += " AND CLASSE = ?CLASSE ";
        }

        /// <summary>
        /// Passa ao comando os valores dos campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeBandeira objBandeira)
        {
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
        }
    }
}
