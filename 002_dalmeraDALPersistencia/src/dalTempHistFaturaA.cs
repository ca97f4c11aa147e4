using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Histórico dos últimos 13 meses das faturas do grupo A (TEMP_HIST_FATURA_A), gravado por máquina (NOMEMAQUINA)
    /// </summary>
    public class dalTempHistFaturaA
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_HIST_FATURA_A " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_HIST_FATURA_A SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_HIST_FATURA_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Exclui os históricos pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempHistFaturaA);
                    cmd.CommandText = QueryDelete;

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
        /// Grava o histórico da fatura
        /// </summary>
        public void Execute(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    AdicionarParametros(cmd, objTempHistFaturaA);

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
        /// Históricos pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "* ";
                    vINNERJOIN = "";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempHistFaturaA);
                    cmd.CommandText = QuerySelect;

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Históricos das faturas da máquina em TEMP_FATURA_A, na ordem de impressão
        /// </summary>
        public DataTable Select_1(entidadeTempHistFaturaA objTempHistFaturaA)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "TEMP_HIST_FATURA_A.* ";
                    vINNERJOIN = "INNER JOIN TEMP_FATURA_A FATURA ON (FATURA.NUMNF = TEMP_HIST_FATURA_A.NUMNF AND FATURA.NOMEMAQUINA = TEMP_HIST_FATURA_A.NOMEMAQUINA) ";
                    vAND = "AND TEMP_HIST_FATURA_A.NOMEMAQUINA = ?NOMEMAQUINA ";
                    vORDERBY = "ORDER BY FATURA.SEQUENCIA, FATURA.NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaA.NOMEMAQUINA);

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Campos gravados por Execute
        /// </summary>
        private void MontarCampos()
        {
            vFILTER = "NUMNF = ?NUMNF, ";
            vFILTER += "NOMEMAQUINA = ?NOMEMAQUINA, ";
            vFILTER += "MESANO1 = ?MESANO1, ";
            vFILTER += "MESANO2 = ?MESANO2, ";
            vFILTER += "MESANO3 = ?MESANO3, ";
            vFILTER += "MESANO4 = ?MESANO4, ";
            vFILTER += "MESANO5 = ?MESANO5, ";
            vFILTER += "MESANO6 = ?MESANO6, ";
            vFILTER += "MESANO7 = ?MESANO7, ";
            vFILTER += "MESANO8 = ?MESANO8, ";
            vFILTER += "MESANO9 = ?MESANO9, ";
            vFILTER += "MESANO10 = ?MESANO10, ";
            vFILTER += "MESANO11 = ?MESANO11, ";
            vFILTER += "MESANO12 = ?MESANO12, ";
            vFILTER += "MESANO13 = ?MESANO13, ";
            vFILTER += "PCONSP1 = ?PCONSP1, ";
            vFILTER += "PCONSP2 = ?PCONSP2, ";
            vFILTER += "PCONSP3 = ?PCONSP3, ";
            vFILTER += "PCONSP4 = ?PCONSP4, ";
            vFILTER += "PCONSP5 = ?PCONSP5, ";
            vFILTER += "PCONSP6 = ?PCONSP6, ";
            vFILTER += "PCONSP7 = ?PCONSP7, ";
            vFILTER += "PCONSP8 = ?PCONSP8, ";
            vFILTER += "PCONSP9 = ?PCONSP9, ";
            vFILTER += "PCONSP10 = ?PCONSP10, ";
            vFILTER += "PCONSP11 = ?PCONSP11, ";
            vFILTER += "PCONSP12 = ?PCONSP12, ";
            vFILTER += "PCONSP13 = ?PCONSP13, ";
            vFILTER += "PCONSFP1 = ?PCONSFP1, ";
            vFILTER += "PCONSFP2 = ?PCONSFP2, ";
            vFILTER += "PCONSFP3 = ?PCONSFP3, ";
            vFILTER += "PCONSFP4 = ?PCONSFP4, ";
            vFILTER += "PCONSFP5 = ?PCONSFP5, ";
            vFILTER += "PCONSFP6 = ?PCONSFP6, ";
            vFILTER += "PCONSFP7 = ?PCONSFP7, ";
            vFILTER += "PCONSFP8 = ?PCONSFP8, ";
            vFILTER += "PCONSFP9 = ?PCONSFP9, ";
            vFILTER += "PCONSFP10 = ?PCONSFP10, ";
            vFILTER += "PCONSFP11 = ?PCONSFP11, ";
            vFILTER += "PCONSFP12 = ?PCONSFP12, ";
            vFILTER += "PCONSFP13 = ?PCONSFP13, ";
            vFILTER += "PDEMP1 = ?PDEMP1, ";
            vFILTER += "PDEMP2 = ?PDEMP2, ";
            vFILTER += "PDEMP3 = ?PDEMP3, ";
            vFILTER += "PDEMP4 = ?PDEMP4, ";
            vFILTER += "PDEMP5 = ?PDEMP5, ";
            vFILTER += "PDEMP6 = ?PDEMP6, ";
            vFILTER += "PDEMP7 = ?PDEMP7, ";
            vFILTER += "PDEMP8 = ?PDEMP8, ";
            vFILTER += "PDEMP9 = ?PDEMP9, ";
            vFILTER += "PDEMP10 = ?PDEMP10, ";
            vFILTER += "PDEMP11 = ?PDEMP11, ";
            vFILTER += "PDEMP12 = ?PDEMP12, ";
            vFILTER += "PDEMP13 = ?PDEMP13, ";
            vFILTER += "PDEMFP1 = ?PDEMFP1, ";
            vFILTER += "PDEMFP2 = ?PDEMFP2, ";
            vFILTER += "PDEMFP3 = ?PDEMFP3, ";
            vFILTER += "PDEMFP4 = ?PDEMFP4, ";
            vFILTER += "PDEMFP5 = ?PDEMFP5, ";
            vFILTER += "PDEMFP6 = ?PDEMFP6, ";
            vFILTER += "PDEMFP7 = ?PDEMFP7, ";
            vFILTER += "PDEMFP8 = ?PDEMFP8, ";
            vFILTER += "PDEMFP9 = ?PDEMFP9, ";
            vFILTER += "PDEMFP10 = ?PDEMFP10, ";
            vFILTER += "PDEMFP11 = ?PDEMFP11, ";
            vFILTER += "PDEMFP12 = ?PDEMFP12, ";
            vFILTER += "PDEMFP13 = ?PDEMFP13, ";
            vFILTER += "PDULP1 = ?PDULP1, ";
            vFILTER += "PDULP2 = ?PDULP2, ";
            vFILTER += "PDULP3 = ?PDULP3, ";
            vFILTER += "PDULP4 = ?PDULP4, ";
            vFILTER += "PDULP5 = ?PDULP5, ";
            vFILTER += "PDULP6 = ?PDULP6, ";
            vFILTER += "PDULP7 = ?PDULP7, ";
            vFILTER += "PDULP8 = ?PDULP8, ";
            vFILTER += "PDULP9 = ?PDULP9, ";
            vFILTER += "PDULP10 = ?PDULP10, ";
            vFILTER += "PDULP11 = ?PDULP11, ";
            vFILTER += "PDULP12 = ?PDULP12, ";
            vFILTER += "PDULP13 = ?PDULP13, ";
            vFILTER += "PDULFP1 = ?PDULFP1, ";
            vFILTER += "PDULFP2 = ?PDULFP2, ";
            vFILTER += "PDULFP3 = ?PDULFP3, ";
            vFILTER += "PDULFP4 = ?PDULFP4, ";
            vFILTER += "PDULFP5 = ?PDULFP5, ";
            vFILTER += "PDULFP6 = ?PDULFP6, ";
            vFILTER += "PDULFP7 = ?PDULFP7, ";
            vFILTER += "PDULFP8 = ?PDULFP8, ";
            vFILTER += "PDULFP9 = ?PDULFP9, ";
            vFILTER += "PDULFP10 = ?PDULFP10, ";
            vFILTER += "PDULFP11 = ?PDULFP11, ";
            vFILTER += "PDULFP12 = ?PDULFP12, ";
            vFILTER += "PDULFP13 = ?PDULFP13, ";
            vFILTER += "VALOR1 = ?VALOR1, ";
            vFILTER += "VALOR2 = ?VALOR2, ";
            vFILTER += "VALOR3 = ?VALOR3, ";
            vFILTER += "VALOR4 = ?VALOR4, ";
            vFILTER += "VALOR5 = ?VALOR5, ";
            vFILTER += "VALOR6 = ?VALOR6, ";
            vFILTER += "VALOR7 = ?VALOR7, ";
            vFILTER += "VALOR8 = ?VALOR8, ";
            vFILTER += "VALOR9 = ?VALOR9, ";
            vFILTER += "VALOR10 = ?VALOR10, ";
            vFILTER += "VALOR11 = ?VALOR11, ";
            vFILTER += "VALOR12 = ?VALOR12, ";
            vFILTER += "VALOR13 = ?VALOR13, ";
            vFILTER += "DATAPAG1 = ?DATAPAG1, ";
            vFILTER += "DATAPAG2 = ?DATAPAG2, ";
            vFILTER += "DATAPAG3 = ?DATAPAG3, ";
            vFILTER += "DATAPAG4 = ?DATAPAG4, ";
            vFILTER += "DATAPAG5 = ?DATAPAG5, ";
            vFILTER += "DATAPAG6 = ?DATAPAG6, ";
            vFILTER += "DATAPAG7 = ?DATAPAG7, ";
            vFILTER += "DATAPAG8 = ?DATAPAG8, ";
            vFILTER += "DATAPAG9 = ?DATAPAG9, ";
            vFILTER += "DATAPAG10 = ?DATAPAG10, ";
            vFILTER += "DATAPAG11 = ?DATAPAG11, ";
            vFILTER += "DATAPAG12 = ?DATAPAG12, ";
            vFILTER += "DATAPAG13 = ?DATAPAG13, ";
            vFILTER += "FP1 = ?FP1, ";
            vFILTER += "FP2 = ?FP2, ";
            vFILTER += "FP3 = ?FP3, ";
            vFILTER += "FP4 = ?FP4, ";
            vFILTER += "FP5 = ?FP5, ";
            vFILTER += "FP6 = ?FP6, ";
            vFILTER += "FP7 = ?FP7, ";
            vFILTER += "FP8 = ?FP8, ";
            vFILTER += "FP9 = ?FP9, ";
            vFILTER += "FP10 = ?FP10, ";
            vFILTER += "FP11 = ?FP11, ";
            vFILTER += "FP12 = ?FP12, ";
            vFILTER += "FP13 = ?FP13, ";
            vFILTER += "DIAS1 = ?DIAS1, ";
            vFILTER += "DIAS2 = ?DIAS2, ";
            vFILTER += "DIAS3 = ?DIAS3, ";
            vFILTER += "DIAS4 = ?DIAS4, ";
            vFILTER += "DIAS5 = ?DIAS5, ";
            vFILTER += "DIAS6 = ?DIAS6, ";
            vFILTER += "DIAS7 = ?DIAS7, ";
            vFILTER += "DIAS8 = ?DIAS8, ";
            vFILTER += "DIAS9 = ?DIAS9, ";
            vFILTER += "DIAS10 = ?DIAS10, ";
            vFILTER += "DIAS11 = ?DIAS11, ";
            vFILTER += "DIAS12 = ?DIAS12, ";
            vFILTER += "DIAS13 = ?DIAS13, ";
            vFILTER += "OCOR1 = ?OCOR1, ";
            vFILTER += "OCOR2 = ?OCOR2, ";
            vFILTER += "OCOR3 = ?OCOR3, ";
            vFILTER += "OCOR4 = ?OCOR4, ";
            vFILTER += "OCOR5 = ?OCOR5, ";
            vFILTER += "OCOR6 = ?OCOR6, ";
            vFILTER += "OCOR7 = ?OCOR7, ";
            vFILTER += "OCOR8 = ?OCOR8, ";
            vFILTER += "OCOR9 = ?OCOR9, ";
            vFILTER += "OCOR10 = ?OCOR10, ";
            vFILTER += "OCOR11 = ?OCOR11, ";
            vFILTER += "OCOR12 = ?OCOR12, ";
            vFILTER += "OCOR13 = ?OCOR13 ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Execute
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempHistFaturaA objTempHistFaturaA)
        {
            cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaA.NUMNF);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaA.NOMEMAQUINA);
            cmd.Parameters.AddWithValue("?MESANO1", objTempHistFaturaA.MESANO1);
            cmd.Parameters.AddWithValue("?MESANO2", objTempHistFaturaA.MESANO2);
            cmd.Parameters.AddWithValue("?MESANO3", objTempHistFaturaA.MESANO3);
            cmd.Parameters.AddWithValue("?MESANO4", objTempHistFaturaA.MESANO4);
            cmd.Parameters.AddWithValue("?MESANO5", objTempHistFaturaA.MESANO5);
            cmd.Parameters.AddWithValue("?MESANO6", objTempHistFaturaA.MESANO6);
            cmd.Parameters.AddWithValue("?MESANO7", objTempHistFaturaA.MESANO7);
            cmd.Parameters.AddWithValue("?MESANO8", objTempHistFaturaA.MESANO8);
            cmd.Parameters.AddWithValue("?MESANO9", objTempHistFaturaA.MESANO9);
            cmd.Parameters.AddWithValue("?MESANO10", objTempHistFaturaA.MESANO10);
            cmd.Parameters.AddWithValue("?MESANO11", objTempHistFaturaA.MESANO11);
            cmd.Parameters.AddWithValue("?MESANO12", objTempHistFaturaA.MESANO12);
            cmd.Parameters.AddWithValue("?MESANO13", objTempHistFaturaA.MESANO13);
            cmd.Parameters.AddWithValue("?PCONSP1", objTempHistFaturaA.PCONSP1);
            cmd.Parameters.AddWithValue("?PCONSP2", objTempHistFaturaA.PCONSP2);
            cmd.Parameters.AddWithValue("?PCONSP3", objTempHistFaturaA.PCONSP3);
            cmd.Parameters.AddWithValue("?PCONSP4", objTempHistFaturaA.PCONSP4);
            cmd.Parameters.AddWithValue("?PCONSP5", objTempHistFaturaA.PCONSP5);
            cmd.Parameters.AddWithValue("?PCONSP6", objTempHistFaturaA.PCONSP6);
            cmd.Parameters.AddWithValue("?PCONSP7", objTempHistFaturaA.PCONSP7);
            cmd.Parameters.AddWithValue("?PCONSP8", objTempHistFaturaA.PCONSP8);
            cmd.Parameters.AddWithValue("?PCONSP9", objTempHistFaturaA.PCONSP9);
            cmd.Parameters.AddWithValue("?PCONSP10", objTempHistFaturaA.PCONSP10);
            cmd.Parameters.AddWithValue("?PCONSP11", objTempHistFaturaA.PCONSP11);
            cmd.Parameters.AddWithValue("?PCONSP12", objTempHistFaturaA.PCONSP12);
            cmd.Parameters.AddWithValue("?PCONSP13", objTempHistFaturaA.PCONSP13);
            cmd.Parameters.AddWithValue("?PCONSFP1", objTempHistFaturaA.PCONSFP1);
            cmd.Parameters.AddWithValue("?PCONSFP2", objTempHistFaturaA.PCONSFP2);
            cmd.Parameters.AddWithValue("?PCONSFP3", objTempHistFaturaA.PCONSFP3);
            cmd.Parameters.AddWithValue("?PCONSFP4", objTempHistFaturaA.PCONSFP4);
            cmd.Parameters.AddWithValue("?PCONSFP5", objTempHistFaturaA.PCONSFP5);
            cmd.Parameters.AddWithValue("?PCONSFP6", objTempHistFaturaA.PCONSFP6);
            cmd.Parameters.AddWithValue("?PCONSFP7", objTempHistFaturaA.PCONSFP7);
            cmd.Parameters.AddWithValue("?PCONSFP8", objTempHistFaturaA.PCONSFP8);
            cmd.Parameters.AddWithValue("?PCONSFP9", objTempHistFaturaA.PCONSFP9);
            cmd.Parameters.AddWithValue("?PCONSFP10", objTempHistFaturaA.PCONSFP10);
            cmd.Parameters.AddWithValue("?PCONSFP11", objTempHistFaturaA.PCONSFP11);
            cmd.Parameters.AddWithValue("?PCONSFP12", objTempHistFaturaA.PCONSFP12);
            cmd.Parameters.AddWithValue("?PCONSFP13", objTempHistFaturaA.PCONSFP13);
            cmd.Parameters.AddWithValue("?PDEMP1", objTempHistFaturaA.PDEMP1);
            cmd.Parameters.AddWithValue("?PDEMP2", objTempHistFaturaA.PDEMP2);
            cmd.Parameters.AddWithValue("?PDEMP3", objTempHistFaturaA.PDEMP3);
            cmd.Parameters.AddWithValue("?PDEMP4", objTempHistFaturaA.PDEMP4);
            cmd.Parameters.AddWithValue("?PDEMP5", objTempHistFaturaA.PDEMP5);
            cmd.Parameters.AddWithValue("?PDEMP6", objTempHistFaturaA.PDEMP6);
            cmd.Parameters.AddWithValue("?PDEMP7", objTempHistFaturaA.PDEMP7);
            cmd.Parameters.AddWithValue("?PDEMP8", objTempHistFaturaA.PDEMP8);
            cmd.Parameters.AddWithValue("?PDEMP9", objTempHistFaturaA.PDEMP9);
            cmd.Parameters.AddWithValue("?PDEMP10", objTempHistFaturaA.PDEMP10);
            cmd.Parameters.AddWithValue("?PDEMP11", objTempHistFaturaA.PDEMP11);
            cmd.Parameters.AddWithValue("?PDEMP12", objTempHistFaturaA.PDEMP12);
            cmd.Parameters.AddWithValue("?PDEMP13", objTempHistFaturaA.PDEMP13);
            cmd.Parameters.AddWithValue("?PDEMFP1", objTempHistFaturaA.PDEMFP1);
            cmd.Parameters.AddWithValue("?PDEMFP2", objTempHistFaturaA.PDEMFP2);
            cmd.Parameters.AddWithValue("?PDEMFP3", objTempHistFaturaA.PDEMFP3);
            cmd.Parameters.AddWithValue("?PDEMFP4", objTempHistFaturaA.PDEMFP4);
            cmd.Parameters.AddWithValue("?PDEMFP5", objTempHistFaturaA.PDEMFP5);
            cmd.Parameters.AddWithValue("?PDEMFP6", objTempHistFaturaA.PDEMFP6);
            cmd.Parameters.AddWithValue("?PDEMFP7", objTempHistFaturaA.PDEMFP7);
            cmd.Parameters.AddWithValue("?PDEMFP8", objTempHistFaturaA.PDEMFP8);
            cmd.Parameters.AddWithValue("?PDEMFP9", objTempHistFaturaA.PDEMFP9);
            cmd.Parameters.AddWithValue("?PDEMFP10", objTempHistFaturaA.PDEMFP10);
            cmd.Parameters.AddWithValue("?PDEMFP11", objTempHistFaturaA.PDEMFP11);
            cmd.Parameters.AddWithValue("?PDEMFP12", objTempHistFaturaA.PDEMFP12);
            cmd.Parameters.AddWithValue("?PDEMFP13", objTempHistFaturaA.PDEMFP13);
            cmd.Parameters.AddWithValue("?PDULP1", objTempHistFaturaA.PDULP1);
            cmd.Parameters.AddWithValue("?PDULP2", objTempHistFaturaA.PDULP2);
            cmd.Parameters.AddWithValue("?PDULP3", objTempHistFaturaA.PDULP3);
            cmd.Parameters.AddWithValue("?PDULP4", objTempHistFaturaA.PDULP4);
            cmd.Parameters.AddWithValue("?PDULP5", objTempHistFaturaA.PDULP5);
            cmd.Parameters.AddWithValue("?PDULP6", objTempHistFaturaA.PDULP6);
            cmd.Parameters.AddWithValue("?PDULP7", objTempHistFaturaA.PDULP7);
            cmd.Parameters.AddWithValue("?PDULP8", objTempHistFaturaA.PDULP8);
            cmd.Parameters.AddWithValue("?PDULP9", objTempHistFaturaA.PDULP9);
            cmd.Parameters.AddWithValue("?PDULP10", objTempHistFaturaA.PDULP10);
            cmd.Parameters.AddWithValue("?PDULP11", objTempHistFaturaA.PDULP11);
            cmd.Parameters.AddWithValue("?PDULP12", objTempHistFaturaA.PDULP12);
            cmd.Parameters.AddWithValue("?PDULP13", objTempHistFaturaA.PDULP13);
            cmd.Parameters.AddWithValue("?PDULFP1", objTempHistFaturaA.PDULFP1);
            cmd.Parameters.AddWithValue("?PDULFP2", objTempHistFaturaA.PDULFP2);
            cmd.Parameters.AddWithValue("?PDULFP3", objTempHistFaturaA.PDULFP3);
            cmd.Parameters.AddWithValue("?PDULFP4", objTempHistFaturaA.PDULFP4);
            cmd.Parameters.AddWithValue("?PDULFP5", objTempHistFaturaA.PDULFP5);
            cmd.Parameters.AddWithValue("?PDULFP6", objTempHistFaturaA.PDULFP6);
            cmd.Parameters.AddWithValue("?PDULFP7", objTempHistFaturaA.PDULFP7);
            cmd.Parameters.AddWithValue("?PDULFP8", objTempHistFaturaA.PDULFP8);
            cmd.Parameters.AddWithValue("?PDULFP9", objTempHistFaturaA.PDULFP9);
            cmd.Parameters.AddWithValue("?PDULFP10", objTempHistFaturaA.PDULFP10);
            cmd.Parameters.AddWithValue("?PDULFP11", objTempHistFaturaA.PDULFP11);
            cmd.Parameters.AddWithValue("?PDULFP12", objTempHistFaturaA.PDULFP12);
            cmd.Parameters.AddWithValue("?PDULFP13", objTempHistFaturaA.PDULFP13);
            cmd.Parameters.AddWithValue("?VALOR1", objTempHistFaturaA.VALOR1);
            cmd.Parameters.AddWithValue("?VALOR2", objTempHistFaturaA.VALOR2);
            cmd.Parameters.AddWithValue("?VALOR3", objTempHistFaturaA.VALOR3);
            cmd.Parameters.AddWithValue("?VALOR4", objTempHistFaturaA.VALOR4);
            cmd.Parameters.AddWithValue("?VALOR5", objTempHistFaturaA.VALOR5);
            cmd.Parameters.AddWithValue("?VALOR6", objTempHistFaturaA.VALOR6);
            cmd.Parameters.AddWithValue("?VALOR7", objTempHistFaturaA.VALOR7);
            cmd.Parameters.AddWithValue("?VALOR8", objTempHistFaturaA.VALOR8);
            cmd.Parameters.AddWithValue("?VALOR9", objTempHistFaturaA.VALOR9);
            cmd.Parameters.AddWithValue("?VALOR10", objTempHistFaturaA.VALOR10);
            cmd.Parameters.AddWithValue("?VALOR11", objTempHistFaturaA.VALOR11);
            cmd.Parameters.AddWithValue("?VALOR12", objTempHistFaturaA.VALOR12);
            cmd.Parameters.AddWithValue("?VALOR13", objTempHistFaturaA.VALOR13);
            cmd.Parameters.AddWithValue("?DATAPAG1", objTempHistFaturaA.DATAPAG1);
            cmd.Parameters.AddWithValue("?DATAPAG2", objTempHistFaturaA.DATAPAG2);
            cmd.Parameters.AddWithValue("?DATAPAG3", objTempHistFaturaA.DATAPAG3);
            cmd.Parameters.AddWithValue("?DATAPAG4", objTempHistFaturaA.DATAPAG4);
            cmd.Parameters.AddWithValue("?DATAPAG5", objTempHistFaturaA.DATAPAG5);
            cmd.Parameters.AddWithValue("?DATAPAG6", objTempHistFaturaA.DATAPAG6);
            cmd.Parameters.AddWithValue("?DATAPAG7", objTempHistFaturaA.DATAPAG7);
            cmd.Parameters.AddWithValue("?DATAPAG8", objTempHistFaturaA.DATAPAG8);
            cmd.Parameters.AddWithValue("?DATAPAG9", objTempHistFaturaA.DATAPAG9);
            cmd.Parameters.AddWithValue("?DATAPAG10", objTempHistFaturaA.DATAPAG10);
            cmd.Parameters.AddWithValue("?DATAPAG11", objTempHistFaturaA.DATAPAG11);
            cmd.Parameters.AddWithValue("?DATAPAG12", objTempHistFaturaA.DATAPAG12);
            cmd.Parameters.AddWithValue("?DATAPAG13", objTempHistFaturaA.DATAPAG13);
            cmd.Parameters.AddWithValue("?FP1", objTempHistFaturaA.FP1);
            cmd.Parameters.AddWithValue("?FP2", objTempHistFaturaA.FP2);
            cmd.Parameters.AddWithValue("?FP3", objTempHistFaturaA.FP3);
            cmd.Parameters.AddWithValue("?FP4", objTempHistFaturaA.FP4);
            cmd.Parameters.AddWithValue("?FP5", objTempHistFaturaA.FP5);
            cmd.Parameters.AddWithValue("?FP6", objTempHistFaturaA.FP6);
            cmd.Parameters.AddWithValue("?FP7", objTempHistFaturaA.FP7);
            cmd.Parameters.AddWithValue("?FP8", objTempHistFaturaA.FP8);
            cmd.Parameters.AddWithValue("?FP9", objTempHistFaturaA.FP9);
            cmd.Parameters.AddWithValue("?FP10", objTempHistFaturaA.FP10);
            cmd.Parameters.AddWithValue("?FP11", objTempHistFaturaA.FP11);
            cmd.Parameters.AddWithValue("?FP12", objTempHistFaturaA.FP12);
            cmd.Parameters.AddWithValue("?FP13", objTempHistFaturaA.FP13);
            cmd.Parameters.AddWithValue("?DIAS1", objTempHistFaturaA.DIAS1);
            cmd.Parameters.AddWithValue("?DIAS2", objTempHistFaturaA.DIAS2);
            cmd.Parameters.AddWithValue("?DIAS3", objTempHistFaturaA.DIAS3);
            cmd.Parameters.AddWithValue("?DIAS4", objTempHistFaturaA.DIAS4);
            cmd.Parameters.AddWithValue("?DIAS5", objTempHistFaturaA.DIAS5);
            cmd.Parameters.AddWithValue("?DIAS6", objTempHistFaturaA.DIAS6);
            cmd.Parameters.AddWithValue("?DIAS7", objTempHistFaturaA.DIAS7);
            cmd.Parameters.AddWithValue("?DIAS8", objTempHistFaturaA.DIAS8);
            cmd.Parameters.AddWithValue("?DIAS9", objTempHistFaturaA.DIAS9);
            cmd.Parameters.AddWithValue("?DIAS10", objTempHistFaturaA.DIAS10);
            cmd.Parameters.AddWithValue("?DIAS11", objTempHistFaturaA.DIAS11);
            cmd.Parameters.AddWithValue("?DIAS12", objTempHistFaturaA.DIAS12);
            cmd.Parameters.AddWithValue("?DIAS13", objTempHistFaturaA.DIAS13);
            cmd.Parameters.AddWithValue("?OCOR1", objTempHistFaturaA.OCOR1);
            cmd.Parameters.AddWithValue("?OCOR2", objTempHistFaturaA.OCOR2);
            cmd.Parameters.AddWithValue("?OCOR3", objTempHistFaturaA.OCOR3);
            cmd.Parameters.AddWithValue("?OCOR4", objTempHistFaturaA.OCOR4);
            cmd.Parameters.AddWithValue("?OCOR5", objTempHistFaturaA.OCOR5);
            cmd.Parameters.AddWithValue("?OCOR6", objTempHistFaturaA.OCOR6);
            cmd.Parameters.AddWithValue("?OCOR7", objTempHistFaturaA.OCOR7);
            cmd.Parameters.AddWithValue("?OCOR8", objTempHistFaturaA.OCOR8);
            cmd.Parameters.AddWithValue("?OCOR9", objTempHistFaturaA.OCOR9);
            cmd.Parameters.AddWithValue("?OCOR10", objTempHistFaturaA.OCOR10);
            cmd.Parameters.AddWithValue("?OCOR11", objTempHistFaturaA.OCOR11);
            cmd.Parameters.AddWithValue("?OCOR12", objTempHistFaturaA.OCOR12);
            cmd.Parameters.AddWithValue("?OCOR13", objTempHistFaturaA.OCOR13);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempHistFaturaA objTempHistFaturaA)
        {
            vAND = " ";

            if (!string.IsNullOrEmpty(objTempHistFaturaA.NOMEMAQUINA))
            {
                vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaA.NOMEMAQUINA);
            }
            if (!string.IsNullOrEmpty(objTempHistFaturaA.NUMNF))
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaA.NUMNF);
            }
        }
    }
}
