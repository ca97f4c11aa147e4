using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela MULTA_JUROS (multa, juros e correção das faturas pagas em atraso)
    /// </summary>
    public class dalMultaJuros
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Colunas da multa/juros depois do CODIGO, na ordem da tabela
        private static readonly string[] CAMPOS_DADOS = { "ZONA", "LIVRO", "CONTA", "NUMNF", "MESANO", "DIASATRASO", "VLRMULTA", "VLRJUROS", "VLRCM",
                                                          "COBRADO", "ISENTO", "USUARIO", "DAT_PROCESSO", "MESANO_FATUR", "CONS_ID", "UNID_ID",
                                                          "ANOMES_FAT" };

        // Campos lidos por Select e Select_1
        private static readonly string CAMPOS = "CODIGO, " + string.Join(", ", CAMPOS_DADOS) + " ";

        // Campos gravados por Update
        private static readonly string CAMPOS_GRAVADOS = string.Join(", ", CAMPOS_DADOS.Select(c => c + " = ?" + c)) + " ";

        // Multas/juros ainda não cobradas e não isentas da unidade consumidora (Select_1 e SelectCount_1)
        private const string FILTRO_PENDENTES = " AND ZONA = ?ZONA  AND LIVRO = ?LIVRO  AND CONTA = ?CONTA  AND COBRADO = 'N' AND ISENTO = 0 ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM MULTA_JUROS WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE MULTA_JUROS SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MULTA_JUROS WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Altera a multa/juros pelo CODIGO
        /// </summary>
        public void Update(entidadeMultaJuros objMultaJuros)
        {
            vFILTER = CAMPOS_GRAVADOS;
            vAND = " AND CODIGO = ?CODIGO ";

            Executar(objMultaJuros, QueryUpdate);
        }

        /// <summary>
        /// Exclui a multa/juros pelo CODIGO
        /// </summary>
        public void Delete(entidadeMultaJuros objMultaJuros)
        {
            vAND = " AND CODIGO = ?CODIGO ";

            Executar(objMultaJuros, QueryDelete);
        }

        /// <summary>
        /// Seleciona as multas/juros pelos campos informados
        /// </summary>
        public DataTable Select(entidadeMultaJuros objMultaJuros)
        {
            vFILTER = CAMPOS;
            FiltrarCamposInformados(objMultaJuros);
            vORDERBY = " ORDER BY CODIGO ";

            return Consultar(objMultaJuros);
        }

        /// <summary>
        /// Seleciona as multas/juros ainda não cobradas e não isentas da unidade consumidora
        /// </summary>
        public DataTable Select_1(entidadeMultaJuros objMultaJuros)
        {
            vFILTER = CAMPOS;
            vAND = FILTRO_PENDENTES;
            vORDERBY = " ORDER BY MESANO ";

            return Consultar(objMultaJuros);
        }

        /// <summary>
        /// Conta as multas/juros pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeMultaJuros objMultaJuros)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            FiltrarCamposInformados(objMultaJuros);
            vORDERBY = " ";

            return Consultar(objMultaJuros);
        }

        /// <summary>
        /// Conta as multas/juros ainda não cobradas e não isentas da unidade consumidora
        /// </summary>
        public DataTable SelectCount_1(entidadeMultaJuros objMultaJuros)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            vAND = FILTRO_PENDENTES;
            vORDERBY = " ";

            return Consultar(objMultaJuros);
        }

        /// <summary>
        /// Executa o comando (UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeMultaJuros objMultaJuros, string query)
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
                    AdicionarParametros(cmd, objMultaJuros);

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
        /// Consulta as multas/juros com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeMultaJuros objMultaJuros)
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
                    AdicionarParametros(cmd, objMultaJuros);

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
        private void FiltrarCamposInformados(entidadeMultaJuros objMultaJuros)
        {
            vAND = " ";
            if (objMultaJuros.CODIGO != 0) vAND += " AND CODIGO = ?CODIGO ";
            if (!string.IsNullOrEmpty(objMultaJuros.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objMultaJuros.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objMultaJuros.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (objMultaJuros.NUMNF != 0) vAND += " AND NUMNF = ?NUMNF ";
            if (!string.IsNullOrEmpty(objMultaJuros.MESANO)) vAND += " AND MESANO = ?MESANO ";
            if (!string.IsNullOrEmpty(objMultaJuros.COBRADO)) vAND += " AND COBRADO = ?COBRADO ";
            if (!string.IsNullOrEmpty(objMultaJuros.MESANO_FATUR)) vAND += " AND MESANO_FATUR = ?MESANO_FATUR ";
            if (objMultaJuros.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
            if (objMultaJuros.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (!string.IsNullOrEmpty(objMultaJuros.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
        }

        /// <summary>
        /// Passa ao comando os valores dos campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeMultaJuros objMultaJuros)
        {
            cmd.Parameters.AddWithValue("?CODIGO", objMultaJuros.CODIGO);
            cmd.Parameters.AddWithValue("?ZONA", objMultaJuros.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objMultaJuros.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objMultaJuros.CONTA);
            cmd.Parameters.AddWithValue("?NUMNF", objMultaJuros.NUMNF);
            cmd.Parameters.AddWithValue("?MESANO", objMultaJuros.MESANO);
            cmd.Parameters.AddWithValue("?DIASATRASO", objMultaJuros.DIASATRASO);
            cmd.Parameters.AddWithValue("?VLRMULTA", objMultaJuros.VLRMULTA);
            cmd.Parameters.AddWithValue("?VLRJUROS", objMultaJuros.VLRJUROS);
            cmd.Parameters.AddWithValue("?VLRCM", objMultaJuros.VLRCM);
            cmd.Parameters.AddWithValue("?COBRADO", objMultaJuros.COBRADO);
            cmd.Parameters.AddWithValue("?ISENTO", objMultaJuros.ISENTO);
            cmd.Parameters.AddWithValue("?USUARIO", objMultaJuros.USUARIO);
            cmd.Parameters.AddWithValue("?DAT_PROCESSO", objMultaJuros.DAT_PROCESSO);
            cmd.Parameters.AddWithValue("?MESANO_FATUR", objMultaJuros.MESANO_FATUR);
            cmd.Parameters.AddWithValue("?CONS_ID", objMultaJuros.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objMultaJuros.UNID_ID);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objMultaJuros.ANOMES_FAT);
        }
    }
}
