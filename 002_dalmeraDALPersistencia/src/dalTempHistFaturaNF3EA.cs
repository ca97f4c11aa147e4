using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Histórico dos últimos 13 meses das faturas do grupo A no layout NF3e (TEMP_HIST_FATURA_NF3E_A), gravado por máquina (NOMEMAQUINA)
    /// </summary>
    public class dalTempHistFaturaNF3EA
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_HIST_FATURA_NF3E_A " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_HIST_FATURA_NF3E_A SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_HIST_FATURA_NF3E_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Exclui os históricos pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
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
                    MontarFiltro(cmd, objTempHistFaturaNF3EA);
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
        public void Execute(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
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
                    AdicionarParametros(cmd, objTempHistFaturaNF3EA);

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
        public DataTable Select(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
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
                    MontarFiltro(cmd, objTempHistFaturaNF3EA);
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
        /// Históricos das faturas da máquina em TEMP_FATURA_NF3E_A, na ordem de impressão
        /// </summary>
        public DataTable Select_1(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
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
                    vFILTER = "TEMP_HIST_FATURA_NF3E_A.* ";
                    vINNERJOIN = "INNER JOIN TEMP_FATURA_NF3E_A FATURA ON (FATURA.NUMNF = TEMP_HIST_FATURA_NF3E_A.NUMNF AND FATURA.NOMEMAQUINA = TEMP_HIST_FATURA_NF3E_A.NOMEMAQUINA) ";
                    vAND = "AND TEMP_HIST_FATURA_NF3E_A.NOMEMAQUINA = ?NOMEMAQUINA ";
                    vORDERBY = "ORDER BY FATURA.SEQUENCIA, FATURA.NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaNF3EA.NOMEMAQUINA);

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
            vFILTER += "OCOR13 = ?OCOR13, ";
            vFILTER += "LISTENVIADONF3E = ?LISTENVIADONF3E ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Execute
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaNF3EA.NUMNF);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaNF3EA.NOMEMAQUINA);
            cmd.Parameters.AddWithValue("?MESANO1", objTempHistFaturaNF3EA.MESANO1);
            cmd.Parameters.AddWithValue("?MESANO2", objTempHistFaturaNF3EA.MESANO2);
            cmd.Parameters.AddWithValue("?MESANO3", objTempHistFaturaNF3EA.MESANO3);
            cmd.Parameters.AddWithValue("?MESANO4", objTempHistFaturaNF3EA.MESANO4);
            cmd.Parameters.AddWithValue("?MESANO5", objTempHistFaturaNF3EA.MESANO5);
            cmd.Parameters.AddWithValue("?MESANO6", objTempHistFaturaNF3EA.MESANO6);
            cmd.Parameters.AddWithValue("?MESANO7", objTempHistFaturaNF3EA.MESANO7);
            cmd.Parameters.AddWithValue("?MESANO8", objTempHistFaturaNF3EA.MESANO8);
            cmd.Parameters.AddWithValue("?MESANO9", objTempHistFaturaNF3EA.MESANO9);
            cmd.Parameters.AddWithValue("?MESANO10", objTempHistFaturaNF3EA.MESANO10);
            cmd.Parameters.AddWithValue("?MESANO11", objTempHistFaturaNF3EA.MESANO11);
            cmd.Parameters.AddWithValue("?MESANO12", objTempHistFaturaNF3EA.MESANO12);
            cmd.Parameters.AddWithValue("?MESANO13", objTempHistFaturaNF3EA.MESANO13);
            cmd.Parameters.AddWithValue("?PCONSP1", objTempHistFaturaNF3EA.PCONSP1);
            cmd.Parameters.AddWithValue("?PCONSP2", objTempHistFaturaNF3EA.PCONSP2);
            cmd.Parameters.AddWithValue("?PCONSP3", objTempHistFaturaNF3EA.PCONSP3);
            cmd.Parameters.AddWithValue("?PCONSP4", objTempHistFaturaNF3EA.PCONSP4);
            cmd.Parameters.AddWithValue("?PCONSP5", objTempHistFaturaNF3EA.PCONSP5);
            cmd.Parameters.AddWithValue("?PCONSP6", objTempHistFaturaNF3EA.PCONSP6);
            cmd.Parameters.AddWithValue("?PCONSP7", objTempHistFaturaNF3EA.PCONSP7);
            cmd.Parameters.AddWithValue("?PCONSP8", objTempHistFaturaNF3EA.PCONSP8);
            cmd.Parameters.AddWithValue("?PCONSP9", objTempHistFaturaNF3EA.PCONSP9);
            cmd.Parameters.AddWithValue("?PCONSP10", objTempHistFaturaNF3EA.PCONSP10);
            cmd.Parameters.AddWithValue("?PCONSP11", objTempHistFaturaNF3EA.PCONSP11);
            cmd.Parameters.AddWithValue("?PCONSP12", objTempHistFaturaNF3EA.PCONSP12);
            cmd.Parameters.AddWithValue("?PCONSP13", objTempHistFaturaNF3EA.PCONSP13);
            cmd.Parameters.AddWithValue("?PCONSFP1", objTempHistFaturaNF3EA.PCONSFP1);
            cmd.Parameters.AddWithValue("?PCONSFP2", objTempHistFaturaNF3EA.PCONSFP2);
            cmd.Parameters.AddWithValue("?PCONSFP3", objTempHistFaturaNF3EA.PCONSFP3);
            cmd.Parameters.AddWithValue("?PCONSFP4", objTempHistFaturaNF3EA.PCONSFP4);
            cmd.Parameters.AddWithValue("?PCONSFP5", objTempHistFaturaNF3EA.PCONSFP5);
            cmd.Parameters.AddWithValue("?PCONSFP6", objTempHistFaturaNF3EA.PCONSFP6);
            cmd.Parameters.AddWithValue("?PCONSFP7", objTempHistFaturaNF3EA.PCONSFP7);
            cmd.Parameters.AddWithValue("?PCONSFP8", objTempHistFaturaNF3EA.PCONSFP8);
            cmd.Parameters.AddWithValue("?PCONSFP9", objTempHistFaturaNF3EA.PCONSFP9);
            cmd.Parameters.AddWithValue("?PCONSFP10", objTempHistFaturaNF3EA.PCONSFP10);
            cmd.Parameters.AddWithValue("?PCONSFP11", objTempHistFaturaNF3EA.PCONSFP11);
            cmd.Parameters.AddWithValue("?PCONSFP12", objTempHistFaturaNF3EA.PCONSFP12);
            cmd.Parameters.AddWithValue("?PCONSFP13", objTempHistFaturaNF3EA.PCONSFP13);
            cmd.Parameters.AddWithValue("?PDEMP1", objTempHistFaturaNF3EA.PDEMP1);
            cmd.Parameters.AddWithValue("?PDEMP2", objTempHistFaturaNF3EA.PDEMP2);
            cmd.Parameters.AddWithValue("?PDEMP3", objTempHistFaturaNF3EA.PDEMP3);
            cmd.Parameters.AddWithValue("?PDEMP4", objTempHistFaturaNF3EA.PDEMP4);
            cmd.Parameters.AddWithValue("?PDEMP5", objTempHistFaturaNF3EA.PDEMP5);
            cmd.Parameters.AddWithValue("?PDEMP6", objTempHistFaturaNF3EA.PDEMP6);
            cmd.Parameters.AddWithValue("?PDEMP7", objTempHistFaturaNF3EA.PDEMP7);
            cmd.Parameters.AddWithValue("?PDEMP8", objTempHistFaturaNF3EA.PDEMP8);
            cmd.Parameters.AddWithValue("?PDEMP9", objTempHistFaturaNF3EA.PDEMP9);
            cmd.Parameters.AddWithValue("?PDEMP10", objTempHistFaturaNF3EA.PDEMP10);
            cmd.Parameters.AddWithValue("?PDEMP11", objTempHistFaturaNF3EA.PDEMP11);
            cmd.Parameters.AddWithValue("?PDEMP12", objTempHistFaturaNF3EA.PDEMP12);
            cmd.Parameters.AddWithValue("?PDEMP13", objTempHistFaturaNF3EA.PDEMP13);
            cmd.Parameters.AddWithValue("?PDEMFP1", objTempHistFaturaNF3EA.PDEMFP1);
            cmd.Parameters.AddWithValue("?PDEMFP2", objTempHistFaturaNF3EA.PDEMFP2);
            cmd.Parameters.AddWithValue("?PDEMFP3", objTempHistFaturaNF3EA.PDEMFP3);
            cmd.Parameters.AddWithValue("?PDEMFP4", objTempHistFaturaNF3EA.PDEMFP4);
            cmd.Parameters.AddWithValue("?PDEMFP5", objTempHistFaturaNF3EA.PDEMFP5);
            cmd.Parameters.AddWithValue("?PDEMFP6", objTempHistFaturaNF3EA.PDEMFP6);
            cmd.Parameters.AddWithValue("?PDEMFP7", objTempHistFaturaNF3EA.PDEMFP7);
            cmd.Parameters.AddWithValue("?PDEMFP8", objTempHistFaturaNF3EA.PDEMFP8);
            cmd.Parameters.AddWithValue("?PDEMFP9", objTempHistFaturaNF3EA.PDEMFP9);
            cmd.Parameters.AddWithValue("?PDEMFP10", objTempHistFaturaNF3EA.PDEMFP10);
            cmd.Parameters.AddWithValue("?PDEMFP11", objTempHistFaturaNF3EA.PDEMFP11);
            cmd.Parameters.AddWithValue("?PDEMFP12", objTempHistFaturaNF3EA.PDEMFP12);
            cmd.Parameters.AddWithValue("?PDEMFP13", objTempHistFaturaNF3EA.PDEMFP13);
            cmd.Parameters.AddWithValue("?PDULP1", objTempHistFaturaNF3EA.PDULP1);
            cmd.Parameters.AddWithValue("?PDULP2", objTempHistFaturaNF3EA.PDULP2);
            cmd.Parameters.AddWithValue("?PDULP3", objTempHistFaturaNF3EA.PDULP3);
            cmd.Parameters.AddWithValue("?PDULP4", objTempHistFaturaNF3EA.PDULP4);
            cmd.Parameters.AddWithValue("?PDULP5", objTempHistFaturaNF3EA.PDULP5);
            cmd.Parameters.AddWithValue("?PDULP6", objTempHistFaturaNF3EA.PDULP6);
            cmd.Parameters.AddWithValue("?PDULP7", objTempHistFaturaNF3EA.PDULP7);
            cmd.Parameters.AddWithValue("?PDULP8", objTempHistFaturaNF3EA.PDULP8);
            cmd.Parameters.AddWithValue("?PDULP9", objTempHistFaturaNF3EA.PDULP9);
            cmd.Parameters.AddWithValue("?PDULP10", objTempHistFaturaNF3EA.PDULP10);
            cmd.Parameters.AddWithValue("?PDULP11", objTempHistFaturaNF3EA.PDULP11);
            cmd.Parameters.AddWithValue("?PDULP12", objTempHistFaturaNF3EA.PDULP12);
            cmd.Parameters.AddWithValue("?PDULP13", objTempHistFaturaNF3EA.PDULP13);
            cmd.Parameters.AddWithValue("?PDULFP1", objTempHistFaturaNF3EA.PDULFP1);
            cmd.Parameters.AddWithValue("?PDULFP2", objTempHistFaturaNF3EA.PDULFP2);
            cmd.Parameters.AddWithValue("?PDULFP3", objTempHistFaturaNF3EA.PDULFP3);
            cmd.Parameters.AddWithValue("?PDULFP4", objTempHistFaturaNF3EA.PDULFP4);
            cmd.Parameters.AddWithValue("?PDULFP5", objTempHistFaturaNF3EA.PDULFP5);
            cmd.Parameters.AddWithValue("?PDULFP6", objTempHistFaturaNF3EA.PDULFP6);
            cmd.Parameters.AddWithValue("?PDULFP7", objTempHistFaturaNF3EA.PDULFP7);
            cmd.Parameters.AddWithValue("?PDULFP8", objTempHistFaturaNF3EA.PDULFP8);
            cmd.Parameters.AddWithValue("?PDULFP9", objTempHistFaturaNF3EA.PDULFP9);
            cmd.Parameters.AddWithValue("?PDULFP10", objTempHistFaturaNF3EA.PDULFP10);
            cmd.Parameters.AddWithValue("?PDULFP11", objTempHistFaturaNF3EA.PDULFP11);
            cmd.Parameters.AddWithValue("?PDULFP12", objTempHistFaturaNF3EA.PDULFP12);
            cmd.Parameters.AddWithValue("?PDULFP13", objTempHistFaturaNF3EA.PDULFP13);
            cmd.Parameters.AddWithValue("?VALOR1", objTempHistFaturaNF3EA.VALOR1);
            cmd.Parameters.AddWithValue("?VALOR2", objTempHistFaturaNF3EA.VALOR2);
            cmd.Parameters.AddWithValue("?VALOR3", objTempHistFaturaNF3EA.VALOR3);
            cmd.Parameters.AddWithValue("?VALOR4", objTempHistFaturaNF3EA.VALOR4);
            cmd.Parameters.AddWithValue("?VALOR5", objTempHistFaturaNF3EA.VALOR5);
            cmd.Parameters.AddWithValue("?VALOR6", objTempHistFaturaNF3EA.VALOR6);
            cmd.Parameters.AddWithValue("?VALOR7", objTempHistFaturaNF3EA.VALOR7);
            cmd.Parameters.AddWithValue("?VALOR8", objTempHistFaturaNF3EA.VALOR8);
            cmd.Parameters.AddWithValue("?VALOR9", objTempHistFaturaNF3EA.VALOR9);
            cmd.Parameters.AddWithValue("?VALOR10", objTempHistFaturaNF3EA.VALOR10);
            cmd.Parameters.AddWithValue("?VALOR11", objTempHistFaturaNF3EA.VALOR11);
            cmd.Parameters.AddWithValue("?VALOR12", objTempHistFaturaNF3EA.VALOR12);
            cmd.Parameters.AddWithValue("?VALOR13", objTempHistFaturaNF3EA.VALOR13);
            cmd.Parameters.AddWithValue("?DATAPAG1", objTempHistFaturaNF3EA.DATAPAG1);
            cmd.Parameters.AddWithValue("?DATAPAG2", objTempHistFaturaNF3EA.DATAPAG2);
            cmd.Parameters.AddWithValue("?DATAPAG3", objTempHistFaturaNF3EA.DATAPAG3);
            cmd.Parameters.AddWithValue("?DATAPAG4", objTempHistFaturaNF3EA.DATAPAG4);
            cmd.Parameters.AddWithValue("?DATAPAG5", objTempHistFaturaNF3EA.DATAPAG5);
            cmd.Parameters.AddWithValue("?DATAPAG6", objTempHistFaturaNF3EA.DATAPAG6);
            cmd.Parameters.AddWithValue("?DATAPAG7", objTempHistFaturaNF3EA.DATAPAG7);
            cmd.Parameters.AddWithValue("?DATAPAG8", objTempHistFaturaNF3EA.DATAPAG8);
            cmd.Parameters.AddWithValue("?DATAPAG9", objTempHistFaturaNF3EA.DATAPAG9);
            cmd.Parameters.AddWithValue("?DATAPAG10", objTempHistFaturaNF3EA.DATAPAG10);
            cmd.Parameters.AddWithValue("?DATAPAG11", objTempHistFaturaNF3EA.DATAPAG11);
            cmd.Parameters.AddWithValue("?DATAPAG12", objTempHistFaturaNF3EA.DATAPAG12);
            cmd.Parameters.AddWithValue("?DATAPAG13", objTempHistFaturaNF3EA.DATAPAG13);
            cmd.Parameters.AddWithValue("?FP1", objTempHistFaturaNF3EA.FP1);
            cmd.Parameters.AddWithValue("?FP2", objTempHistFaturaNF3EA.FP2);
            cmd.Parameters.AddWithValue("?FP3", objTempHistFaturaNF3EA.FP3);
            cmd.Parameters.AddWithValue("?FP4", objTempHistFaturaNF3EA.FP4);
            cmd.Parameters.AddWithValue("?FP5", objTempHistFaturaNF3EA.FP5);
            cmd.Parameters.AddWithValue("?FP6", objTempHistFaturaNF3EA.FP6);
            cmd.Parameters.AddWithValue("?FP7", objTempHistFaturaNF3EA.FP7);
            cmd.Parameters.AddWithValue("?FP8", objTempHistFaturaNF3EA.FP8);
            cmd.Parameters.AddWithValue("?FP9", objTempHistFaturaNF3EA.FP9);
            cmd.Parameters.AddWithValue("?FP10", objTempHistFaturaNF3EA.FP10);
            cmd.Parameters.AddWithValue("?FP11", objTempHistFaturaNF3EA.FP11);
            cmd.Parameters.AddWithValue("?FP12", objTempHistFaturaNF3EA.FP12);
            cmd.Parameters.AddWithValue("?FP13", objTempHistFaturaNF3EA.FP13);
            cmd.Parameters.AddWithValue("?DIAS1", objTempHistFaturaNF3EA.DIAS1);
            cmd.Parameters.AddWithValue("?DIAS2", objTempHistFaturaNF3EA.DIAS2);
            cmd.Parameters.AddWithValue("?DIAS3", objTempHistFaturaNF3EA.DIAS3);
            cmd.Parameters.AddWithValue("?DIAS4", objTempHistFaturaNF3EA.DIAS4);
            cmd.Parameters.AddWithValue("?DIAS5", objTempHistFaturaNF3EA.DIAS5);
            cmd.Parameters.AddWithValue("?DIAS6", objTempHistFaturaNF3EA.DIAS6);
            cmd.Parameters.AddWithValue("?DIAS7", objTempHistFaturaNF3EA.DIAS7);
            cmd.Parameters.AddWithValue("?DIAS8", objTempHistFaturaNF3EA.DIAS8);
            cmd.Parameters.AddWithValue("?DIAS9", objTempHistFaturaNF3EA.DIAS9);
            cmd.Parameters.AddWithValue("?DIAS10", objTempHistFaturaNF3EA.DIAS10);
            cmd.Parameters.AddWithValue("?DIAS11", objTempHistFaturaNF3EA.DIAS11);
            cmd.Parameters.AddWithValue("?DIAS12", objTempHistFaturaNF3EA.DIAS12);
            cmd.Parameters.AddWithValue("?DIAS13", objTempHistFaturaNF3EA.DIAS13);
            cmd.Parameters.AddWithValue("?OCOR1", objTempHistFaturaNF3EA.OCOR1);
            cmd.Parameters.AddWithValue("?OCOR2", objTempHistFaturaNF3EA.OCOR2);
            cmd.Parameters.AddWithValue("?OCOR3", objTempHistFaturaNF3EA.OCOR3);
            cmd.Parameters.AddWithValue("?OCOR4", objTempHistFaturaNF3EA.OCOR4);
            cmd.Parameters.AddWithValue("?OCOR5", objTempHistFaturaNF3EA.OCOR5);
            cmd.Parameters.AddWithValue("?OCOR6", objTempHistFaturaNF3EA.OCOR6);
            cmd.Parameters.AddWithValue("?OCOR7", objTempHistFaturaNF3EA.OCOR7);
            cmd.Parameters.AddWithValue("?OCOR8", objTempHistFaturaNF3EA.OCOR8);
            cmd.Parameters.AddWithValue("?OCOR9", objTempHistFaturaNF3EA.OCOR9);
            cmd.Parameters.AddWithValue("?OCOR10", objTempHistFaturaNF3EA.OCOR10);
            cmd.Parameters.AddWithValue("?OCOR11", objTempHistFaturaNF3EA.OCOR11);
            cmd.Parameters.AddWithValue("?OCOR12", objTempHistFaturaNF3EA.OCOR12);
            cmd.Parameters.AddWithValue("?OCOR13", objTempHistFaturaNF3EA.OCOR13);
            cmd.Parameters.AddWithValue("?LISTENVIADONF3E", objTempHistFaturaNF3EA.LISTENVIADONF3E);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA)
        {
            vAND = " ";

            if (!string.IsNullOrEmpty(objTempHistFaturaNF3EA.NOMEMAQUINA))
            {
                vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempHistFaturaNF3EA.NOMEMAQUINA);
            }
            if (!string.IsNullOrEmpty(objTempHistFaturaNF3EA.NUMNF))
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempHistFaturaNF3EA.NUMNF);
            }
        }
    }
}
