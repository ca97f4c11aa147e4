using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Faturas do grupo A no layout NF3e (TEMP_FATURA_NF3E_A), por NUMNF e ANOMES_FAT
    /// </summary>
    public class dalTempFaturaNF3EA
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA_NF3E_A WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA_NF3E_A SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA_NF3E_A SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA_NF3E_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    AdicionarParametros(cmd, objTempFaturaNF3EA);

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
        /// Altera todos os campos da fatura (NUMNF e ANOMES_FAT)
        /// </summary>
        public void Update(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    AdicionarParametros(cmd, objTempFaturaNF3EA);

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
        /// Grava o código de barras e a linha digitável da fatura
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA, LINHADIGITAVEL = ?LINHADIGITAVEL ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EA.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EA.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?LINHADIGITAVEL", objTempFaturaNF3EA.LINHADIGITAVEL);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Marca se a fatura foi enviada à NF3e
        /// </summary>
        public void Update_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ENVIADONF3E = ?ENVIADONF3E ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ENVIADONF3E", objTempFaturaNF3EA.ENVIADONF3E);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Exclui a fatura (NUMNF e ANOMES_FAT)
        /// </summary>
        public void Delete(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Exclui as faturas do mês de faturamento (ANOMES_FAT)
        /// </summary>
        public void Delete_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vORDERBY = "ORDER BY ANOMES_FAT, SEQUENCIA, NUMNF ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaNF3EA);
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
        /// Fatura por NUMNF e ANOMES_FAT
        /// </summary>
        public DataTable Select_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas do mês de faturamento ainda não enviadas à NF3e
        /// </summary>
        public DataTable Select_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT AND ENVIADONF3E = 0 ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas do mês de faturamento já enviadas à NF3e
        /// </summary>
        public DataTable Select_3(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT AND ENVIADONF3E = 1 ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Faturas da unidade consumidora (ZONA, LIVRO e CONTA), da mais recente
        /// </summary>
        public DataTable Select_4(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EA.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EA.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EA.CONTA);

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
        /// Faturas da rota no mês de faturamento, na sequência de leitura
        /// </summary>
        public DataTable Select_5(entidadeTempFaturaNF3EA objTempFaturaNF3EA)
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
                    vAND = "AND ROTA = ?ROTA AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY SEQUENCIA, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EA.ROTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);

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
        /// Campos gravados por Insert e Update
        /// </summary>
        private void MontarCampos()
        {
            vFILTER = "NUMNF = ?NUMNF, ";
            vFILTER += "CFOP = ?CFOP, ";
            vFILTER += "ZONA = ?ZONA, ";
            vFILTER += "LIVRO = ?LIVRO, ";
            vFILTER += "CONTA = ?CONTA, ";
            vFILTER += "ROTA = ?ROTA, ";
            vFILTER += "AGENC = ?AGENC, ";
            vFILTER += "CC = ?CC, ";
            vFILTER += "VALORTOT = ?VALORTOT, ";
            vFILTER += "CODCLAS = ?CODCLAS, ";
            vFILTER += "DESCLASSE = ?DESCLASSE, ";
            vFILTER += "DATAVENC = ?DATAVENC, ";
            vFILTER += "BANCO_FATUR = ?BANCO_FATUR, ";
            vFILTER += "MESANO = ?MESANO, ";
            vFILTER += "NOMECONS = ?NOMECONS, ";
            vFILTER += "REFCONS = ?REFCONS, ";
            vFILTER += "CGC = ?CGC, ";
            vFILTER += "INSC = ?INSC, ";
            vFILTER += "RG = ?RG, ";
            vFILTER += "CIDADE = ?CIDADE, ";
            vFILTER += "DISTRITO = ?DISTRITO, ";
            vFILTER += "BAIRRO = ?BAIRRO, ";
            vFILTER += "END = ?END, ";
            vFILTER += "NUMERO = ?NUMERO, ";
            vFILTER += "COMPLEMENT = ?COMPLEMENT, ";
            vFILTER += "QUADRA = ?QUADRA, ";
            vFILTER += "LOTE = ?LOTE, ";
            vFILTER += "CEP = ?CEP, ";
            vFILTER += "UF = ?UF, ";
            vFILTER += "CID_ENTREGA = ?CID_ENTREGA, ";
            vFILTER += "DIS_ENTREGA = ?DIS_ENTREGA, ";
            vFILTER += "BAI_ENTREGA = ?BAI_ENTREGA, ";
            vFILTER += "END_ENTREGA = ?END_ENTREGA, ";
            vFILTER += "NUM_ENTREGA = ?NUM_ENTREGA, ";
            vFILTER += "COMPL_ENTREGA = ?COMPL_ENTREGA, ";
            vFILTER += "QUA_ENTREGA = ?QUA_ENTREGA, ";
            vFILTER += "LOT_ENTREGA = ?LOT_ENTREGA, ";
            vFILTER += "CEP_ENTREGA = ?CEP_ENTREGA, ";
            vFILTER += "UF_ENTREGA = ?UF_ENTREGA, ";
            vFILTER += "DATAAPR = ?DATAAPR, ";
            vFILTER += "DATAEMISSAO = ?DATAEMISSAO, ";
            vFILTER += "DATAPROXLEIT = ?DATAPROXLEIT, ";
            vFILTER += "DATALEIT = ?DATALEIT, ";
            vFILTER += "DATALEITANT = ?DATALEITANT, ";
            vFILTER += "TA_CONSP = ?TA_CONSP, ";
            vFILTER += "TA_CONSFP = ?TA_CONSFP, ";
            vFILTER += "TA_DEMP = ?TA_DEMP, ";
            vFILTER += "TA_DEMFP = ?TA_DEMFP, ";
            vFILTER += "TA_ULTRAP = ?TA_ULTRAP, ";
            vFILTER += "TA_ULTRAFP = ?TA_ULTRAFP, ";
            vFILTER += "FASE = ?FASE, ";
            vFILTER += "TA = ?TA, ";
            vFILTER += "TENSAO = ?TENSAO, ";
            vFILTER += "GRUPO = ?GRUPO, ";
            vFILTER += "CODHASH = ?CODHASH, ";
            vFILTER += "CONST_DEMANDA = ?CONST_DEMANDA, ";
            vFILTER += "CONST_DEMANDA_FP = ?CONST_DEMANDA_FP, ";
            vFILTER += "CONST_CONS_FP = ?CONST_CONS_FP, ";
            vFILTER += "CONST_CONS_P = ?CONST_CONS_P, ";
            vFILTER += "CONST_KVARH_P = ?CONST_KVARH_P, ";
            vFILTER += "CONST_KVARH_FP = ?CONST_KVARH_FP, ";
            vFILTER += "MEDKW = ?MEDKW, ";
            vFILTER += "MEDKVARK = ?MEDKVARK, ";
            vFILTER += "ELETR = ?ELETR, ";
            vFILTER += "PERDA = ?PERDA, ";
            vFILTER += "FER_P = ?FER_P, ";
            vFILTER += "FER_FP = ?FER_FP, ";
            vFILTER += "CONSMEDIDOP = ?CONSMEDIDOP, ";
            vFILTER += "CONSMEDIDOFP = ?CONSMEDIDOFP, ";
            vFILTER += "CONSFATURADOP = ?CONSFATURADOP, ";
            vFILTER += "CONSFATURADOFP = ?CONSFATURADOFP, ";
            vFILTER += "CONSCONTRP = ?CONSCONTRP, ";
            vFILTER += "CONSCONTRFP = ?CONSCONTRFP, ";
            vFILTER += "DEMMEDIDAP = ?DEMMEDIDAP, ";
            vFILTER += "DEMMEDIDAFP = ?DEMMEDIDAFP, ";
            vFILTER += "DEMCONTRP = ?DEMCONTRP, ";
            vFILTER += "DEMCONTRFP = ?DEMCONTRFP, ";
            vFILTER += "DEMCONTRPANTERIOR = ?DEMCONTRPANTERIOR, ";
            vFILTER += "DEMCONTRFPANTERIOR = ?DEMCONTRFPANTERIOR, ";
            vFILTER += "PERIODO_TESTE = ?PERIODO_TESTE, ";
            vFILTER += "DEMFATURP = ?DEMFATURP, ";
            vFILTER += "DEMFATURFP = ?DEMFATURFP, ";
            vFILTER += "BASE_ICMS = ?BASE_ICMS, ";
            vFILTER += "ALIQ_ICMS = ?ALIQ_ICMS, ";
            vFILTER += "VLR_ICMS = ?VLR_ICMS, ";
            vFILTER += "CODBARRA = ?CODBARRA, ";
            vFILTER += "DVCODBARRA = ?DVCODBARRA, ";
            vFILTER += "DEC_META = ?DEC_META, ";
            vFILTER += "FEC_META = ?FEC_META, ";
            vFILTER += "DIC_META = ?DIC_META, ";
            vFILTER += "FIC_META = ?FIC_META, ";
            vFILTER += "DEC_REA = ?DEC_REA, ";
            vFILTER += "FEC_REA = ?FEC_REA, ";
            vFILTER += "DIC_REA = ?DIC_REA, ";
            vFILTER += "FIC_REA = ?FIC_REA, ";
            vFILTER += "DMIC = ?DMIC, ";
            vFILTER += "DMIC_REA = ?DMIC_REA, ";
            vFILTER += "DMICM = ?DMICM, ";
            vFILTER += "REFINDICADOR = ?REFINDICADOR, ";
            vFILTER += "CONST_KVARH = ?CONST_KVARH, ";
            vFILTER += "LEIT_KVARH_ATUAL = ?LEIT_KVARH_ATUAL, ";
            vFILTER += "LEIT_KVARH_ANT = ?LEIT_KVARH_ANT, ";
            vFILTER += "CONST_KW = ?CONST_KW, ";
            vFILTER += "LEIT_KW_ATUAL = ?LEIT_KW_ATUAL, ";
            vFILTER += "LEIT_KW_ANT = ?LEIT_KW_ANT, ";
            vFILTER += "CONST_KWH = ?CONST_KWH, ";
            vFILTER += "LEIT_KWH_ATUAL = ?LEIT_KWH_ATUAL, ";
            vFILTER += "LEIT_KWH_ANT = ?LEIT_KWH_ANT, ";
            vFILTER += "KWH_MED = ?KWH_MED, ";
            vFILTER += "KWH_FAT = ?KWH_FAT, ";
            vFILTER += "KW_MED = ?KW_MED, ";
            vFILTER += "KW_FAT = ?KW_FAT, ";
            vFILTER += "KW_ULTRA = ?KW_ULTRA, ";
            vFILTER += "KW_CONT = ?KW_CONT, ";
            vFILTER += "KVARH_MED = ?KVARH_MED, ";
            vFILTER += "KVARH_FAT = ?KVARH_FAT, ";
            vFILTER += "KVARH_FPOT = ?KVARH_FPOT, ";
            vFILTER += "CARGA = ?CARGA, ";
            vFILTER += "MENSAGEM = ?MENSAGEM, ";
            vFILTER += "ALIQPIS = ?ALIQPIS, ";
            vFILTER += "BASEPIS = ?BASEPIS, ";
            vFILTER += "VLRPIS = ?VLRPIS, ";
            vFILTER += "ALIQCOFINS = ?ALIQCOFINS, ";
            vFILTER += "BASECOFINS = ?BASECOFINS, ";
            vFILTER += "VLRCOFINS = ?VLRCOFINS, ";
            vFILTER += "FAT_PENDENTES = ?FAT_PENDENTES, ";
            vFILTER += "CONJUNTO = ?CONJUNTO, ";
            vFILTER += "MESREF = ?MESREF, ";
            vFILTER += "LEIT_KWH_P = ?LEIT_KWH_P, ";
            vFILTER += "LEIT_KWH_FP = ?LEIT_KWH_FP, ";
            vFILTER += "LEIT_KW_P = ?LEIT_KW_P, ";
            vFILTER += "LEIT_KW_FP = ?LEIT_KW_FP, ";
            vFILTER += "LEIT_KVARH_P = ?LEIT_KVARH_P, ";
            vFILTER += "LEIT_KVARH_FP = ?LEIT_KVARH_FP, ";
            vFILTER += "LEIT_KVAR_P = ?LEIT_KVAR_P, ";
            vFILTER += "LEIT_KVAR_FP = ?LEIT_KVAR_FP, ";
            vFILTER += "LEITANT_KWH_P = ?LEITANT_KWH_P, ";
            vFILTER += "LEITANT_KWH_FP = ?LEITANT_KWH_FP, ";
            vFILTER += "LEITANT_KW_P = ?LEITANT_KW_P, ";
            vFILTER += "LEITANT_KW_FP = ?LEITANT_KW_FP, ";
            vFILTER += "LEITANT_KVARH_P = ?LEITANT_KVARH_P, ";
            vFILTER += "LEITANT_KVARH_FP = ?LEITANT_KVARH_FP, ";
            vFILTER += "LEITANT_KWH_RES = ?LEITANT_KWH_RES, ";
            vFILTER += "LEIT_KWH_RES = ?LEIT_KWH_RES, ";
            vFILTER += "CONSRESERVADO = ?CONSRESERVADO, ";
            vFILTER += "ULTRAP = ?ULTRAP, ";
            vFILTER += "ULTRAFP = ?ULTRAFP, ";
            vFILTER += "RET_PIS = ?RET_PIS, ";
            vFILTER += "RET_CSLL = ?RET_CSLL, ";
            vFILTER += "RET_COFINS = ?RET_COFINS, ";
            vFILTER += "RET_IRPJC = ?RET_IRPJC, ";
            vFILTER += "RET_IRPJD = ?RET_IRPJD, ";
            vFILTER += "RET_CSLLD = ?RET_CSLLD, ";
            vFILTER += "RET_COFINSD = ?RET_COFINSD, ";
            vFILTER += "RET_PISD = ?RET_PISD, ";
            vFILTER += "VALORLIQ = ?VALORLIQ, ";
            vFILTER += "SEGVIA = ?SEGVIA, ";
            vFILTER += "NOMEMAQUINA = ?NOMEMAQUINA, ";
            vFILTER += "COMP_ENERGIA = ?COMP_ENERGIA, ";
            vFILTER += "COMP_TRANSMISSAO = ?COMP_TRANSMISSAO, ";
            vFILTER += "COMP_DISTRIBUICAO = ?COMP_DISTRIBUICAO, ";
            vFILTER += "COMP_ENCARGOS_SETORIAIS = ?COMP_ENCARGOS_SETORIAIS, ";
            vFILTER += "COMP_PERDAS = ?COMP_PERDAS, ";
            vFILTER += "COMP_TRIBUTOS = ?COMP_TRIBUTOS, ";
            vFILTER += "COMP_OUTROS = ?COMP_OUTROS, ";
            vFILTER += "BASE_ICMS2 = ?BASE_ICMS2, ";
            vFILTER += "ALIQ_ICMS2 = ?ALIQ_ICMS2, ";
            vFILTER += "VLR_ICMS2 = ?VLR_ICMS2, ";
            vFILTER += "BANDEIRA = ?BANDEIRA, ";
            vFILTER += "BASE_ICMS_ST = ?BASE_ICMS_ST, ";
            vFILTER += "ALIQ_ICMS_ST = ?ALIQ_ICMS_ST, ";
            vFILTER += "VLR_ICMS_ST = ?VLR_ICMS_ST, ";
            vFILTER += "ALIQPIS_ST = ?ALIQPIS_ST, ";
            vFILTER += "BASEPIS_ST = ?BASEPIS_ST, ";
            vFILTER += "VLRPIS_ST = ?VLRPIS_ST, ";
            vFILTER += "ALIQCOFINS_ST = ?ALIQCOFINS_ST, ";
            vFILTER += "BASECOFINS_ST = ?BASECOFINS_ST, ";
            vFILTER += "VLRCOFINS_ST = ?VLRCOFINS_ST, ";
            vFILTER += "VLRENERGIA_ST = ?VLRENERGIA_ST, ";
            vFILTER += "VLRPCMEDIO_ST = ?VLRPCMEDIO_ST, ";
            vFILTER += "VLRCONSUMO_ST = ?VLRCONSUMO_ST, ";
            vFILTER += "REFERENCIA_ST = ?REFERENCIA_ST, ";
            vFILTER += "MENSAGEM_BANDEIRA = ?MENSAGEM_BANDEIRA, ";
            vFILTER += "FRENTEVERSO = ?FRENTEVERSO, ";
            vFILTER += "LIVRE_VERDE = ?LIVRE_VERDE, ";
            vFILTER += "MESANOREF = ?MESANOREF, ";
            vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
            vFILTER += "PARC_CATIVO = ?PARC_CATIVO, ";
            vFILTER += "LEIT_REVERSO_P = ?LEIT_REVERSO_P, ";
            vFILTER += "LEIT_REVERSO_FP = ?LEIT_REVERSO_FP, ";
            vFILTER += "LEITANT_REVERSO_P = ?LEITANT_REVERSO_P, ";
            vFILTER += "LEITANT_REVERSO_FP = ?LEITANT_REVERSO_FP, ";
            vFILTER += "KWH_REVERSO_P = ?KWH_REVERSO_P, ";
            vFILTER += "KWH_REVERSO_FP = ?KWH_REVERSO_FP, ";
            vFILTER += "KWH_REVERSO_REC_P = ?KWH_REVERSO_REC_P, ";
            vFILTER += "KWH_REVERSO_REC_FP = ?KWH_REVERSO_REC_FP, ";
            vFILTER += "KWH_ENVIADO = ?KWH_ENVIADO, ";
            vFILTER += "KWH_SALDO = ?KWH_SALDO, ";
            vFILTER += "MICRO_GERACAO = ?MICRO_GERACAO, ";
            vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA, ";
            vFILTER += "KWH_REVERSO_RES_P = ?KWH_REVERSO_RES_P, ";
            vFILTER += "KWH_REVERSO_RES_FP = ?KWH_REVERSO_RES_FP, ";
            vFILTER += "ITENSIMP = ?ITENSIMP, ";
            vFILTER += "SEQUENCIA = ?SEQUENCIA, ";
            vFILTER += "CONS_ID = ?CONS_ID, ";
            vFILTER += "UNID_ID = ?UNID_ID, ";
            vFILTER += "LINHADIGITAVEL = ?LINHADIGITAVEL, ";
            vFILTER += "FLGST = ?FLGST, ";
            vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO, ";
            vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF, ";
            vFILTER += "MATRICULA = ?MATRICULA, ";
            vFILTER += "ENVIADONF3E = ?ENVIADONF3E, ";
            vFILTER += "DECURSOPRAZO = ?DECURSOPRAZO ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Insert e Update
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
            cmd.Parameters.AddWithValue("?CFOP", objTempFaturaNF3EA.CFOP);
            cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EA.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EA.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EA.CONTA);
            cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EA.ROTA);
            cmd.Parameters.AddWithValue("?AGENC", objTempFaturaNF3EA.AGENC);
            cmd.Parameters.AddWithValue("?CC", objTempFaturaNF3EA.CC);
            cmd.Parameters.AddWithValue("?VALORTOT", objTempFaturaNF3EA.VALORTOT);
            cmd.Parameters.AddWithValue("?CODCLAS", objTempFaturaNF3EA.CODCLAS);
            cmd.Parameters.AddWithValue("?DESCLASSE", objTempFaturaNF3EA.DESCLASSE);
            cmd.Parameters.AddWithValue("?DATAVENC", objTempFaturaNF3EA.DATAVENC);
            cmd.Parameters.AddWithValue("?BANCO_FATUR", objTempFaturaNF3EA.BANCO_FATUR);
            cmd.Parameters.AddWithValue("?MESANO", objTempFaturaNF3EA.MESANO);
            cmd.Parameters.AddWithValue("?NOMECONS", objTempFaturaNF3EA.NOMECONS);
            cmd.Parameters.AddWithValue("?REFCONS", objTempFaturaNF3EA.REFCONS);
            cmd.Parameters.AddWithValue("?CGC", objTempFaturaNF3EA.CGC);
            cmd.Parameters.AddWithValue("?INSC", objTempFaturaNF3EA.INSC);
            cmd.Parameters.AddWithValue("?RG", objTempFaturaNF3EA.RG);
            cmd.Parameters.AddWithValue("?CIDADE", objTempFaturaNF3EA.CIDADE);
            cmd.Parameters.AddWithValue("?DISTRITO", objTempFaturaNF3EA.DISTRITO);
            cmd.Parameters.AddWithValue("?BAIRRO", objTempFaturaNF3EA.BAIRRO);
            cmd.Parameters.AddWithValue("?END", objTempFaturaNF3EA.END);
            cmd.Parameters.AddWithValue("?NUMERO", objTempFaturaNF3EA.NUMERO);
            cmd.Parameters.AddWithValue("?COMPLEMENT", objTempFaturaNF3EA.COMPLEMENT);
            cmd.Parameters.AddWithValue("?QUADRA", objTempFaturaNF3EA.QUADRA);
            cmd.Parameters.AddWithValue("?LOTE", objTempFaturaNF3EA.LOTE);
            cmd.Parameters.AddWithValue("?CEP", objTempFaturaNF3EA.CEP);
            cmd.Parameters.AddWithValue("?UF", objTempFaturaNF3EA.UF);
            cmd.Parameters.AddWithValue("?CID_ENTREGA", objTempFaturaNF3EA.CID_ENTREGA);
            cmd.Parameters.AddWithValue("?DIS_ENTREGA", objTempFaturaNF3EA.DIS_ENTREGA);
            cmd.Parameters.AddWithValue("?BAI_ENTREGA", objTempFaturaNF3EA.BAI_ENTREGA);
            cmd.Parameters.AddWithValue("?END_ENTREGA", objTempFaturaNF3EA.END_ENTREGA);
            cmd.Parameters.AddWithValue("?NUM_ENTREGA", objTempFaturaNF3EA.NUM_ENTREGA);
            cmd.Parameters.AddWithValue("?COMPL_ENTREGA", objTempFaturaNF3EA.COMPL_ENTREGA);
            cmd.Parameters.AddWithValue("?QUA_ENTREGA", objTempFaturaNF3EA.QUA_ENTREGA);
            cmd.Parameters.AddWithValue("?LOT_ENTREGA", objTempFaturaNF3EA.LOT_ENTREGA);
            cmd.Parameters.AddWithValue("?CEP_ENTREGA", objTempFaturaNF3EA.CEP_ENTREGA);
            cmd.Parameters.AddWithValue("?UF_ENTREGA", objTempFaturaNF3EA.UF_ENTREGA);
            cmd.Parameters.AddWithValue("?DATAAPR", objTempFaturaNF3EA.DATAAPR);
            cmd.Parameters.AddWithValue("?DATAEMISSAO", objTempFaturaNF3EA.DATAEMISSAO);
            cmd.Parameters.AddWithValue("?DATAPROXLEIT", objTempFaturaNF3EA.DATAPROXLEIT);
            cmd.Parameters.AddWithValue("?DATALEIT", objTempFaturaNF3EA.DATALEIT);
            cmd.Parameters.AddWithValue("?DATALEITANT", objTempFaturaNF3EA.DATALEITANT);
            cmd.Parameters.AddWithValue("?TA_CONSP", objTempFaturaNF3EA.TA_CONSP);
            cmd.Parameters.AddWithValue("?TA_CONSFP", objTempFaturaNF3EA.TA_CONSFP);
            cmd.Parameters.AddWithValue("?TA_DEMP", objTempFaturaNF3EA.TA_DEMP);
            cmd.Parameters.AddWithValue("?TA_DEMFP", objTempFaturaNF3EA.TA_DEMFP);
            cmd.Parameters.AddWithValue("?TA_ULTRAP", objTempFaturaNF3EA.TA_ULTRAP);
            cmd.Parameters.AddWithValue("?TA_ULTRAFP", objTempFaturaNF3EA.TA_ULTRAFP);
            cmd.Parameters.AddWithValue("?FASE", objTempFaturaNF3EA.FASE);
            cmd.Parameters.AddWithValue("?TA", objTempFaturaNF3EA.TA);
            cmd.Parameters.AddWithValue("?TENSAO", objTempFaturaNF3EA.TENSAO);
            cmd.Parameters.AddWithValue("?GRUPO", objTempFaturaNF3EA.GRUPO);
            cmd.Parameters.AddWithValue("?CODHASH", objTempFaturaNF3EA.CODHASH);
            cmd.Parameters.AddWithValue("?CONST_DEMANDA", objTempFaturaNF3EA.CONST_DEMANDA);
            cmd.Parameters.AddWithValue("?CONST_DEMANDA_FP", objTempFaturaNF3EA.CONST_DEMANDA_FP);
            cmd.Parameters.AddWithValue("?CONST_CONS_FP", objTempFaturaNF3EA.CONST_CONS_FP);
            cmd.Parameters.AddWithValue("?CONST_CONS_P", objTempFaturaNF3EA.CONST_CONS_P);
            cmd.Parameters.AddWithValue("?CONST_KVARH_P", objTempFaturaNF3EA.CONST_KVARH_P);
            cmd.Parameters.AddWithValue("?CONST_KVARH_FP", objTempFaturaNF3EA.CONST_KVARH_FP);
            cmd.Parameters.AddWithValue("?MEDKW", objTempFaturaNF3EA.MEDKW);
            cmd.Parameters.AddWithValue("?MEDKVARK", objTempFaturaNF3EA.MEDKVARK);
            cmd.Parameters.AddWithValue("?ELETR", objTempFaturaNF3EA.ELETR);
            cmd.Parameters.AddWithValue("?PERDA", objTempFaturaNF3EA.PERDA);
            cmd.Parameters.AddWithValue("?FER_P", objTempFaturaNF3EA.FER_P);
            cmd.Parameters.AddWithValue("?FER_FP", objTempFaturaNF3EA.FER_FP);
            cmd.Parameters.AddWithValue("?CONSMEDIDOP", objTempFaturaNF3EA.CONSMEDIDOP);
            cmd.Parameters.AddWithValue("?CONSMEDIDOFP", objTempFaturaNF3EA.CONSMEDIDOFP);
            cmd.Parameters.AddWithValue("?CONSFATURADOP", objTempFaturaNF3EA.CONSFATURADOP);
            cmd.Parameters.AddWithValue("?CONSFATURADOFP", objTempFaturaNF3EA.CONSFATURADOFP);
            cmd.Parameters.AddWithValue("?CONSCONTRP", objTempFaturaNF3EA.CONSCONTRP);
            cmd.Parameters.AddWithValue("?CONSCONTRFP", objTempFaturaNF3EA.CONSCONTRFP);
            cmd.Parameters.AddWithValue("?DEMMEDIDAP", objTempFaturaNF3EA.DEMMEDIDAP);
            cmd.Parameters.AddWithValue("?DEMMEDIDAFP", objTempFaturaNF3EA.DEMMEDIDAFP);
            cmd.Parameters.AddWithValue("?DEMCONTRP", objTempFaturaNF3EA.DEMCONTRP);
            cmd.Parameters.AddWithValue("?DEMCONTRFP", objTempFaturaNF3EA.DEMCONTRFP);
            cmd.Parameters.AddWithValue("?DEMCONTRPANTERIOR", objTempFaturaNF3EA.DEMCONTRPANTERIOR);
            cmd.Parameters.AddWithValue("?DEMCONTRFPANTERIOR", objTempFaturaNF3EA.DEMCONTRFPANTERIOR);
            cmd.Parameters.AddWithValue("?PERIODO_TESTE", objTempFaturaNF3EA.PERIODO_TESTE);
            cmd.Parameters.AddWithValue("?DEMFATURP", objTempFaturaNF3EA.DEMFATURP);
            cmd.Parameters.AddWithValue("?DEMFATURFP", objTempFaturaNF3EA.DEMFATURFP);
            cmd.Parameters.AddWithValue("?BASE_ICMS", objTempFaturaNF3EA.BASE_ICMS);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS", objTempFaturaNF3EA.ALIQ_ICMS);
            cmd.Parameters.AddWithValue("?VLR_ICMS", objTempFaturaNF3EA.VLR_ICMS);
            cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EA.CODBARRA);
            cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EA.DVCODBARRA);
            cmd.Parameters.AddWithValue("?DEC_META", objTempFaturaNF3EA.DEC_META);
            cmd.Parameters.AddWithValue("?FEC_META", objTempFaturaNF3EA.FEC_META);
            cmd.Parameters.AddWithValue("?DIC_META", objTempFaturaNF3EA.DIC_META);
            cmd.Parameters.AddWithValue("?FIC_META", objTempFaturaNF3EA.FIC_META);
            cmd.Parameters.AddWithValue("?DEC_REA", objTempFaturaNF3EA.DEC_REA);
            cmd.Parameters.AddWithValue("?FEC_REA", objTempFaturaNF3EA.FEC_REA);
            cmd.Parameters.AddWithValue("?DIC_REA", objTempFaturaNF3EA.DIC_REA);
            cmd.Parameters.AddWithValue("?FIC_REA", objTempFaturaNF3EA.FIC_REA);
            cmd.Parameters.AddWithValue("?DMIC", objTempFaturaNF3EA.DMIC);
            cmd.Parameters.AddWithValue("?DMIC_REA", objTempFaturaNF3EA.DMIC_REA);
            cmd.Parameters.AddWithValue("?DMICM", objTempFaturaNF3EA.DMICM);
            cmd.Parameters.AddWithValue("?REFINDICADOR", objTempFaturaNF3EA.REFINDICADOR);
            cmd.Parameters.AddWithValue("?CONST_KVARH", objTempFaturaNF3EA.CONST_KVARH);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_ATUAL", objTempFaturaNF3EA.LEIT_KVARH_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_ANT", objTempFaturaNF3EA.LEIT_KVARH_ANT);
            cmd.Parameters.AddWithValue("?CONST_KW", objTempFaturaNF3EA.CONST_KW);
            cmd.Parameters.AddWithValue("?LEIT_KW_ATUAL", objTempFaturaNF3EA.LEIT_KW_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KW_ANT", objTempFaturaNF3EA.LEIT_KW_ANT);
            cmd.Parameters.AddWithValue("?CONST_KWH", objTempFaturaNF3EA.CONST_KWH);
            cmd.Parameters.AddWithValue("?LEIT_KWH_ATUAL", objTempFaturaNF3EA.LEIT_KWH_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KWH_ANT", objTempFaturaNF3EA.LEIT_KWH_ANT);
            cmd.Parameters.AddWithValue("?KWH_MED", objTempFaturaNF3EA.KWH_MED);
            cmd.Parameters.AddWithValue("?KWH_FAT", objTempFaturaNF3EA.KWH_FAT);
            cmd.Parameters.AddWithValue("?KW_MED", objTempFaturaNF3EA.KW_MED);
            cmd.Parameters.AddWithValue("?KW_FAT", objTempFaturaNF3EA.KW_FAT);
            cmd.Parameters.AddWithValue("?KW_ULTRA", objTempFaturaNF3EA.KW_ULTRA);
            cmd.Parameters.AddWithValue("?KW_CONT", objTempFaturaNF3EA.KW_CONT);
            cmd.Parameters.AddWithValue("?KVARH_MED", objTempFaturaNF3EA.KVARH_MED);
            cmd.Parameters.AddWithValue("?KVARH_FAT", objTempFaturaNF3EA.KVARH_FAT);
            cmd.Parameters.AddWithValue("?KVARH_FPOT", objTempFaturaNF3EA.KVARH_FPOT);
            cmd.Parameters.AddWithValue("?CARGA", objTempFaturaNF3EA.CARGA);
            cmd.Parameters.AddWithValue("?MENSAGEM", objTempFaturaNF3EA.MENSAGEM);
            cmd.Parameters.AddWithValue("?ALIQPIS", objTempFaturaNF3EA.ALIQPIS);
            cmd.Parameters.AddWithValue("?BASEPIS", objTempFaturaNF3EA.BASEPIS);
            cmd.Parameters.AddWithValue("?VLRPIS", objTempFaturaNF3EA.VLRPIS);
            cmd.Parameters.AddWithValue("?ALIQCOFINS", objTempFaturaNF3EA.ALIQCOFINS);
            cmd.Parameters.AddWithValue("?BASECOFINS", objTempFaturaNF3EA.BASECOFINS);
            cmd.Parameters.AddWithValue("?VLRCOFINS", objTempFaturaNF3EA.VLRCOFINS);
            cmd.Parameters.AddWithValue("?FAT_PENDENTES", objTempFaturaNF3EA.FAT_PENDENTES);
            cmd.Parameters.AddWithValue("?CONJUNTO", objTempFaturaNF3EA.CONJUNTO);
            cmd.Parameters.AddWithValue("?MESREF", objTempFaturaNF3EA.MESREF);
            cmd.Parameters.AddWithValue("?LEIT_KWH_P", objTempFaturaNF3EA.LEIT_KWH_P);
            cmd.Parameters.AddWithValue("?LEIT_KWH_FP", objTempFaturaNF3EA.LEIT_KWH_FP);
            cmd.Parameters.AddWithValue("?LEIT_KW_P", objTempFaturaNF3EA.LEIT_KW_P);
            cmd.Parameters.AddWithValue("?LEIT_KW_FP", objTempFaturaNF3EA.LEIT_KW_FP);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_P", objTempFaturaNF3EA.LEIT_KVARH_P);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_FP", objTempFaturaNF3EA.LEIT_KVARH_FP);
            cmd.Parameters.AddWithValue("?LEIT_KVAR_P", objTempFaturaNF3EA.LEIT_KVAR_P);
            cmd.Parameters.AddWithValue("?LEIT_KVAR_FP", objTempFaturaNF3EA.LEIT_KVAR_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_P", objTempFaturaNF3EA.LEITANT_KWH_P);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_FP", objTempFaturaNF3EA.LEITANT_KWH_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KW_P", objTempFaturaNF3EA.LEITANT_KW_P);
            cmd.Parameters.AddWithValue("?LEITANT_KW_FP", objTempFaturaNF3EA.LEITANT_KW_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KVARH_P", objTempFaturaNF3EA.LEITANT_KVARH_P);
            cmd.Parameters.AddWithValue("?LEITANT_KVARH_FP", objTempFaturaNF3EA.LEITANT_KVARH_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_RES", objTempFaturaNF3EA.LEITANT_KWH_RES);
            cmd.Parameters.AddWithValue("?LEIT_KWH_RES", objTempFaturaNF3EA.LEIT_KWH_RES);
            cmd.Parameters.AddWithValue("?CONSRESERVADO", objTempFaturaNF3EA.CONSRESERVADO);
            cmd.Parameters.AddWithValue("?ULTRAP", objTempFaturaNF3EA.ULTRAP);
            cmd.Parameters.AddWithValue("?ULTRAFP", objTempFaturaNF3EA.ULTRAFP);
            cmd.Parameters.AddWithValue("?RET_PIS", objTempFaturaNF3EA.RET_PIS);
            cmd.Parameters.AddWithValue("?RET_CSLL", objTempFaturaNF3EA.RET_CSLL);
            cmd.Parameters.AddWithValue("?RET_COFINS", objTempFaturaNF3EA.RET_COFINS);
            cmd.Parameters.AddWithValue("?RET_IRPJC", objTempFaturaNF3EA.RET_IRPJC);
            cmd.Parameters.AddWithValue("?RET_IRPJD", objTempFaturaNF3EA.RET_IRPJD);
            cmd.Parameters.AddWithValue("?RET_CSLLD", objTempFaturaNF3EA.RET_CSLLD);
            cmd.Parameters.AddWithValue("?RET_COFINSD", objTempFaturaNF3EA.RET_COFINSD);
            cmd.Parameters.AddWithValue("?RET_PISD", objTempFaturaNF3EA.RET_PISD);
            cmd.Parameters.AddWithValue("?VALORLIQ", objTempFaturaNF3EA.VALORLIQ);
            cmd.Parameters.AddWithValue("?SEGVIA", objTempFaturaNF3EA.SEGVIA);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaNF3EA.NOMEMAQUINA);
            cmd.Parameters.AddWithValue("?COMP_ENERGIA", objTempFaturaNF3EA.COMP_ENERGIA);
            cmd.Parameters.AddWithValue("?COMP_TRANSMISSAO", objTempFaturaNF3EA.COMP_TRANSMISSAO);
            cmd.Parameters.AddWithValue("?COMP_DISTRIBUICAO", objTempFaturaNF3EA.COMP_DISTRIBUICAO);
            cmd.Parameters.AddWithValue("?COMP_ENCARGOS_SETORIAIS", objTempFaturaNF3EA.COMP_ENCARGOS_SETORIAIS);
            cmd.Parameters.AddWithValue("?COMP_PERDAS", objTempFaturaNF3EA.COMP_PERDAS);
            cmd.Parameters.AddWithValue("?COMP_TRIBUTOS", objTempFaturaNF3EA.COMP_TRIBUTOS);
            cmd.Parameters.AddWithValue("?COMP_OUTROS", objTempFaturaNF3EA.COMP_OUTROS);
            cmd.Parameters.AddWithValue("?BASE_ICMS2", objTempFaturaNF3EA.BASE_ICMS2);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS2", objTempFaturaNF3EA.ALIQ_ICMS2);
            cmd.Parameters.AddWithValue("?VLR_ICMS2", objTempFaturaNF3EA.VLR_ICMS2);
            cmd.Parameters.AddWithValue("?BANDEIRA", objTempFaturaNF3EA.BANDEIRA);
            cmd.Parameters.AddWithValue("?BASE_ICMS_ST", objTempFaturaNF3EA.BASE_ICMS_ST);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS_ST", objTempFaturaNF3EA.ALIQ_ICMS_ST);
            cmd.Parameters.AddWithValue("?VLR_ICMS_ST", objTempFaturaNF3EA.VLR_ICMS_ST);
            cmd.Parameters.AddWithValue("?ALIQPIS_ST", objTempFaturaNF3EA.ALIQPIS_ST);
            cmd.Parameters.AddWithValue("?BASEPIS_ST", objTempFaturaNF3EA.BASEPIS_ST);
            cmd.Parameters.AddWithValue("?VLRPIS_ST", objTempFaturaNF3EA.VLRPIS_ST);
            cmd.Parameters.AddWithValue("?ALIQCOFINS_ST", objTempFaturaNF3EA.ALIQCOFINS_ST);
            cmd.Parameters.AddWithValue("?BASECOFINS_ST", objTempFaturaNF3EA.BASECOFINS_ST);
            cmd.Parameters.AddWithValue("?VLRCOFINS_ST", objTempFaturaNF3EA.VLRCOFINS_ST);
            cmd.Parameters.AddWithValue("?VLRENERGIA_ST", objTempFaturaNF3EA.VLRENERGIA_ST);
            cmd.Parameters.AddWithValue("?VLRPCMEDIO_ST", objTempFaturaNF3EA.VLRPCMEDIO_ST);
            cmd.Parameters.AddWithValue("?VLRCONSUMO_ST", objTempFaturaNF3EA.VLRCONSUMO_ST);
            cmd.Parameters.AddWithValue("?REFERENCIA_ST", objTempFaturaNF3EA.REFERENCIA_ST);
            cmd.Parameters.AddWithValue("?MENSAGEM_BANDEIRA", objTempFaturaNF3EA.MENSAGEM_BANDEIRA);
            cmd.Parameters.AddWithValue("?FRENTEVERSO", objTempFaturaNF3EA.FRENTEVERSO);
            cmd.Parameters.AddWithValue("?LIVRE_VERDE", objTempFaturaNF3EA.LIVRE_VERDE);
            cmd.Parameters.AddWithValue("?MESANOREF", objTempFaturaNF3EA.MESANOREF);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?PARC_CATIVO", objTempFaturaNF3EA.PARC_CATIVO);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_P", objTempFaturaNF3EA.LEIT_REVERSO_P);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_FP", objTempFaturaNF3EA.LEIT_REVERSO_FP);
            cmd.Parameters.AddWithValue("?LEITANT_REVERSO_P", objTempFaturaNF3EA.LEITANT_REVERSO_P);
            cmd.Parameters.AddWithValue("?LEITANT_REVERSO_FP", objTempFaturaNF3EA.LEITANT_REVERSO_FP);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_P", objTempFaturaNF3EA.KWH_REVERSO_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_FP", objTempFaturaNF3EA.KWH_REVERSO_FP);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_REC_P", objTempFaturaNF3EA.KWH_REVERSO_REC_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_REC_FP", objTempFaturaNF3EA.KWH_REVERSO_REC_FP);
            cmd.Parameters.AddWithValue("?KWH_ENVIADO", objTempFaturaNF3EA.KWH_ENVIADO);
            cmd.Parameters.AddWithValue("?KWH_SALDO", objTempFaturaNF3EA.KWH_SALDO);
            cmd.Parameters.AddWithValue("?MICRO_GERACAO", objTempFaturaNF3EA.MICRO_GERACAO);
            cmd.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objTempFaturaNF3EA.IRRIGACAO_AQUICULTURA);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objTempFaturaNF3EA.KWH_REVERSO_RES_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objTempFaturaNF3EA.KWH_REVERSO_RES_FP);
            cmd.Parameters.AddWithValue("?ITENSIMP", objTempFaturaNF3EA.ITENSIMP);
            cmd.Parameters.AddWithValue("?SEQUENCIA", objTempFaturaNF3EA.SEQUENCIA);
            cmd.Parameters.AddWithValue("?CONS_ID", objTempFaturaNF3EA.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objTempFaturaNF3EA.UNID_ID);
            cmd.Parameters.AddWithValue("?LINHADIGITAVEL", objTempFaturaNF3EA.LINHADIGITAVEL);
            cmd.Parameters.AddWithValue("?FLGST", objTempFaturaNF3EA.FLGST);
            cmd.Parameters.AddWithValue("?CANCELADA_MESANO", objTempFaturaNF3EA.CANCELADA_MESANO);
            cmd.Parameters.AddWithValue("?CANCELADA_NUMNF", objTempFaturaNF3EA.CANCELADA_NUMNF);
            cmd.Parameters.AddWithValue("?MATRICULA", objTempFaturaNF3EA.MATRICULA);
            cmd.Parameters.AddWithValue("?ENVIADONF3E", objTempFaturaNF3EA.ENVIADONF3E);
            cmd.Parameters.AddWithValue("?DECURSOPRAZO", objTempFaturaNF3EA.DECURSOPRAZO);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaNF3EA objTempFaturaNF3EA)
        {
            vAND = " ";

            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.NOMEMAQUINA))
            {
                vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaNF3EA.NOMEMAQUINA);
            }
            if (objTempFaturaNF3EA.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EA.NUMNF);
            }
            if (objTempFaturaNF3EA.ANOMES_FAT != 0)
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EA.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.ZONA) && !string.IsNullOrEmpty(objTempFaturaNF3EA.LIVRO) && !string.IsNullOrEmpty(objTempFaturaNF3EA.CONTA))
            {
                vAND += "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EA.ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EA.LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EA.CONTA);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EA.ROTA))
            {
                vAND += "AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EA.ROTA);
            }
        }
    }
}
