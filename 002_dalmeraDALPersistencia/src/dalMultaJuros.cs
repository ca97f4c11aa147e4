using System;
using System.Data;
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

        // Campos lidos por Select e Select_1
        private const string CAMPOS = "CODIGO, ZONA, LIVRO, CONTA, NUMNF, MESANO, DIASATRASO, VLRMULTA, VLRJUROS, VLRCM, COBRADO, " +
                                      "ISENTO, USUARIO, DAT_PROCESSO, MESANO_FATUR, CONS_ID, UNID_ID, ANOMES_FAT ";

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
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "MESANO = ?MESANO, ";
                    vFILTER += "DIASATRASO = ?DIASATRASO, ";
                    vFILTER += "VLRMULTA = ?VLRMULTA, ";
                    vFILTER += "VLRJUROS = ?VLRJUROS, ";
                    vFILTER += "VLRCM = ?VLRCM, ";
                    vFILTER += "COBRADO = ?COBRADO, ";
                    vFILTER += "ISENTO = ?ISENTO, ";
                    vFILTER += "USUARIO = ?USUARIO, ";
                    vFILTER += "DAT_PROCESSO = ?DAT_PROCESSO, ";
                    vFILTER += "MESANO_FATUR = ?MESANO_FATUR, ";
                    vFILTER += "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT ";
                    vAND = " AND CODIGO = ?CODIGO ";

                    cmd = new MySqlCommand(QueryUpdate);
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
                    cmd.Parameters.AddWithValue("?CODIGO", objMultaJuros.CODIGO);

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
        /// Exclui a multa/juros pelo CODIGO
        /// </summary>
        public void Delete(entidadeMultaJuros objMultaJuros)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = " AND CODIGO = ?CODIGO ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?CODIGO", objMultaJuros.CODIGO);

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
        /// Seleciona as multas/juros pelos campos informados
        /// </summary>
        public DataTable Select(entidadeMultaJuros objMultaJuros)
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
                    vORDERBY = " ORDER BY CODIGO ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objMultaJuros);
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
        /// Seleciona as multas/juros ainda não cobradas e não isentas da unidade consumidora
        /// </summary>
        public DataTable Select_1(entidadeMultaJuros objMultaJuros)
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
                    vAND += " AND COBRADO = 'N' AND ISENTO = 0 ";
                    vORDERBY = " ORDER BY MESANO ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objMultaJuros.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objMultaJuros.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objMultaJuros.CONTA);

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
        /// Conta as multas/juros pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeMultaJuros objMultaJuros)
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
                    vFILTER = "COUNT(*) AS QTDE ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objMultaJuros);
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
        /// Conta as multas/juros ainda não cobradas e não isentas da unidade consumidora
        /// </summary>
        public DataTable SelectCount_1(entidadeMultaJuros objMultaJuros)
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
                    vFILTER = "COUNT(*) AS QTDE ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND COBRADO = 'N' AND ISENTO = 0 ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objMultaJuros.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objMultaJuros.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objMultaJuros.CONTA);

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
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeMultaJuros objMultaJuros)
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

            cmd.Parameters.AddWithValue("?CODIGO", objMultaJuros.CODIGO);
            cmd.Parameters.AddWithValue("?ZONA", objMultaJuros.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objMultaJuros.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objMultaJuros.CONTA);
            cmd.Parameters.AddWithValue("?NUMNF", objMultaJuros.NUMNF);
            cmd.Parameters.AddWithValue("?MESANO", objMultaJuros.MESANO);
            cmd.Parameters.AddWithValue("?COBRADO", objMultaJuros.COBRADO);
            cmd.Parameters.AddWithValue("?MESANO_FATUR", objMultaJuros.MESANO_FATUR);
            cmd.Parameters.AddWithValue("?CONS_ID", objMultaJuros.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objMultaJuros.UNID_ID);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objMultaJuros.ANOMES_FAT);
        }
    }
}
