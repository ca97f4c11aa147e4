using System;
using System.Data;
using System.Linq;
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

        // Colunas da sobretaxa depois do ID, na ordem da tabela
        private static readonly string[] CAMPOS_DADOS = { "CONS_ID", "UNID_ID", "ZONA", "LIVRO", "CONTA", "CODIGO", "VALOR", "MESANO", "REFERENCIA", "FLAG" };

        // Campos lidos por Select e Select_1
        private static readonly string CAMPOS = "ID, " + string.Join(", ", CAMPOS_DADOS) + " ";

        // Campos gravados por Insert e Update
        private static readonly string CAMPOS_GRAVADOS = string.Join(", ", CAMPOS_DADOS.Select(c => c + " = ?" + c)) + " ";

        // Sobretaxas da unidade consumidora no mês/ano (Update_1 e Select_1)
        private const string FILTRO_UC_MESANO = " AND ZONA = ?ZONA  AND LIVRO = ?LIVRO  AND CONTA = ?CONTA  AND MESANO = ?MESANO ";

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
            vFILTER = CAMPOS_GRAVADOS;

            Executar(objSobreTaxa, QueryInsert);
        }

        /// <summary>
        /// Altera a sobretaxa pelo ID
        /// </summary>
        public void Update(entidadeSobreTaxa objSobreTaxa)
        {
            vFILTER = CAMPOS_GRAVADOS;
            vAND = " AND ID = ?ID ";

            Executar(objSobreTaxa, QueryUpdate);
        }

        /// <summary>
        /// Altera a marca (FLAG) das sobretaxas da unidade consumidora no mês/ano
        /// </summary>
        public void Update_1(entidadeSobreTaxa objSobreTaxa)
        {
            vFILTER = "FLAG = ?FLAG ";
            vAND = FILTRO_UC_MESANO;

            Executar(objSobreTaxa, QueryUpdate);
        }

        /// <summary>
        /// Exclui a sobretaxa pelo ID
        /// </summary>
        public void Delete(entidadeSobreTaxa objSobreTaxa)
        {
            vAND = " AND ID = ?ID ";

            Executar(objSobreTaxa, QueryDelete);
        }

        /// <summary>
        /// Seleciona as sobretaxas pelos campos informados
        /// </summary>
        public DataTable Select(entidadeSobreTaxa objSobreTaxa)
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

            return Consultar(objSobreTaxa);
        }

        /// <summary>
        /// Seleciona as sobretaxas da unidade consumidora no mês/ano, pela marca (FLAG) quando informada
        /// </summary>
        public DataTable Select_1(entidadeSobreTaxa objSobreTaxa)
        {
            vFILTER = CAMPOS;
            vAND = FILTRO_UC_MESANO;
            if (!string.IsNullOrEmpty(objSobreTaxa.FLAG)) vAND += " AND FLAG = ?FLAG ";
            vORDERBY = " ORDER BY CODIGO ";

            return Consultar(objSobreTaxa);
        }

        /// <summary>
        /// Soma as sobretaxas do mês/ano por unidade consumidora e código
        /// </summary>
        public DataTable Select_2(entidadeSobreTaxa objSobreTaxa)
        {
            vFILTER = "ZONA, ";
            vFILTER += "LIVRO, ";
            vFILTER += "CONTA, ";
            vFILTER += "CODIGO, ";
            vFILTER += "SUM(VALOR) AS VALOR ";
            vAND = " AND MESANO = ?MESANO ";
            vORDERBY = " GROUP BY ZONA, LIVRO, CONTA, CODIGO ORDER BY ZONA, LIVRO, CONTA, CODIGO ";

            return Consultar(objSobreTaxa);
        }

        /// <summary>
        /// Soma as sobretaxas do mês/ano por código
        /// </summary>
        public DataTable Select_3(entidadeSobreTaxa objSobreTaxa)
        {
            vFILTER = "CODIGO, ";
            vFILTER += "SUM(VALOR) AS VALOR ";
            vAND = " AND MESANO = ?MESANO ";
            vORDERBY = " GROUP BY CODIGO ORDER BY CODIGO ";

            return Consultar(objSobreTaxa);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeSobreTaxa objSobreTaxa, string query)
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
                    AdicionarParametros(cmd, objSobreTaxa);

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
        /// Consulta as sobretaxas com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeSobreTaxa objSobreTaxa)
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
                    AdicionarParametros(cmd, objSobreTaxa);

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
        private void AdicionarParametros(MySqlCommand cmd, entidadeSobreTaxa objSobreTaxa)
        {
            cmd.Parameters.AddWithValue("?ID", objSobreTaxa.ID);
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
        }
    }
}
