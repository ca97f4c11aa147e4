using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Faturas do grupo B no layout NF3e (TEMP_FATURA_NF3E_B), por NUMNF e ANOMES_FAT
    /// </summary>
    public class dalTempFaturaNF3EB
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA_NF3E_B WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA_NF3E_B SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA_NF3E_B SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA_NF3E_B WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    AdicionarParametros(cmd, objTempFaturaNF3EB);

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
        public void Update(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    AdicionarParametros(cmd, objTempFaturaNF3EB);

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
        /// Grava o código de barras da fatura
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EB.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EB.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Grava o código hash da fatura
        /// </summary>
        public void Update_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CODHASH = ?CODHASH ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODHASH", objTempFaturaNF3EB.CODHASH);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Grava a mensagem da fatura
        /// </summary>
        public void Update_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "MENSAGEM = ?MENSAGEM ";
                    vAND = "AND NUMNF = ?NUMNF AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?MENSAGEM", objTempFaturaNF3EB.MENSAGEM);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public void Delete(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public void Delete_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public DataTable Select(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    vORDERBY = "ORDER BY ANOMES_FAT, ROTA, NUMNF ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaNF3EB);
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
        public DataTable Select_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Faturas do mês de faturamento
        /// </summary>
        public DataTable Select_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    vAND = "AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        public DataTable Select_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EB.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EB.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EB.CONTA);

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
        /// Faturas da rota no mês de faturamento
        /// </summary>
        public DataTable Select_4(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EB.ROTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);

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
        /// Faturas do consumidor (CONS_ID), da mais recente
        /// </summary>
        public DataTable Select_6(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    vAND = "AND CONS_ID = ?CONS_ID ";
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?CONS_ID", objTempFaturaNF3EB.CONS_ID);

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
        /// Faturas da unidade (UNID_ID), da mais recente
        /// </summary>
        public DataTable Select_7(entidadeTempFaturaNF3EB objTempFaturaNF3EB)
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
                    vAND = "AND UNID_ID = ?UNID_ID ";
                    vORDERBY = "ORDER BY ANOMES_FAT DESC, NUMNF ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?UNID_ID", objTempFaturaNF3EB.UNID_ID);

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
            vFILTER += "FASE = ?FASE, ";
            vFILTER += "TA = ?TA, ";
            vFILTER += "TENSAO = ?TENSAO, ";
            vFILTER += "GRUPO = ?GRUPO, ";
            vFILTER += "CODHASH = ?CODHASH, ";
            vFILTER += "CODBARRA = ?CODBARRA, ";
            vFILTER += "DVCODBARRA = ?DVCODBARRA, ";
            vFILTER += "MENSAGEM = ?MENSAGEM, ";
            vFILTER += "BASE_ICMS = ?BASE_ICMS, ";
            vFILTER += "ALIQ_ICMS = ?ALIQ_ICMS, ";
            vFILTER += "VLR_ICMS = ?VLR_ICMS, ";
            vFILTER += "ALIQPIS = ?ALIQPIS, ";
            vFILTER += "BASEPIS = ?BASEPIS, ";
            vFILTER += "VLRPIS = ?VLRPIS, ";
            vFILTER += "ALIQCOFINS = ?ALIQCOFINS, ";
            vFILTER += "BASECOFINS = ?BASECOFINS, ";
            vFILTER += "VLRCOFINS = ?VLRCOFINS, ";
            vFILTER += "FAT_PENDENTES = ?FAT_PENDENTES, ";
            vFILTER += "CONJUNTO = ?CONJUNTO, ";
            vFILTER += "MESREF = ?MESREF, ";
            vFILTER += "CONS_ID = ?CONS_ID, ";
            vFILTER += "UNID_ID = ?UNID_ID, ";
            vFILTER += "MATRICULA = ?MATRICULA, ";
            vFILTER += "NUM_MED = ?NUM_MED, ";
            vFILTER += "CONST_MED = ?CONST_MED, ";
            vFILTER += "LEIT_ATUAL = ?LEIT_ATUAL, ";
            vFILTER += "LEIT_ANT = ?LEIT_ANT, ";
            vFILTER += "CONSUMO_MEDIDO = ?CONSUMO_MEDIDO, ";
            vFILTER += "CONSUMO_FATURADO = ?CONSUMO_FATURADO, ";
            vFILTER += "MEDIA_CONSUMO = ?MEDIA_CONSUMO, ";
            vFILTER += "ANOMES_FAT = ?ANOMES_FAT ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Insert e Update
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
            cmd.Parameters.AddWithValue("?CFOP", objTempFaturaNF3EB.CFOP);
            cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EB.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EB.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EB.CONTA);
            cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EB.ROTA);
            cmd.Parameters.AddWithValue("?AGENC", objTempFaturaNF3EB.AGENC);
            cmd.Parameters.AddWithValue("?CC", objTempFaturaNF3EB.CC);
            cmd.Parameters.AddWithValue("?VALORTOT", objTempFaturaNF3EB.VALORTOT);
            cmd.Parameters.AddWithValue("?CODCLAS", objTempFaturaNF3EB.CODCLAS);
            cmd.Parameters.AddWithValue("?DESCLASSE", objTempFaturaNF3EB.DESCLASSE);
            cmd.Parameters.AddWithValue("?DATAVENC", objTempFaturaNF3EB.DATAVENC);
            cmd.Parameters.AddWithValue("?BANCO_FATUR", objTempFaturaNF3EB.BANCO_FATUR);
            cmd.Parameters.AddWithValue("?MESANO", objTempFaturaNF3EB.MESANO);
            cmd.Parameters.AddWithValue("?NOMECONS", objTempFaturaNF3EB.NOMECONS);
            cmd.Parameters.AddWithValue("?REFCONS", objTempFaturaNF3EB.REFCONS);
            cmd.Parameters.AddWithValue("?CGC", objTempFaturaNF3EB.CGC);
            cmd.Parameters.AddWithValue("?INSC", objTempFaturaNF3EB.INSC);
            cmd.Parameters.AddWithValue("?RG", objTempFaturaNF3EB.RG);
            cmd.Parameters.AddWithValue("?CIDADE", objTempFaturaNF3EB.CIDADE);
            cmd.Parameters.AddWithValue("?DISTRITO", objTempFaturaNF3EB.DISTRITO);
            cmd.Parameters.AddWithValue("?BAIRRO", objTempFaturaNF3EB.BAIRRO);
            cmd.Parameters.AddWithValue("?END", objTempFaturaNF3EB.END);
            cmd.Parameters.AddWithValue("?NUMERO", objTempFaturaNF3EB.NUMERO);
            cmd.Parameters.AddWithValue("?COMPLEMENT", objTempFaturaNF3EB.COMPLEMENT);
            cmd.Parameters.AddWithValue("?QUADRA", objTempFaturaNF3EB.QUADRA);
            cmd.Parameters.AddWithValue("?LOTE", objTempFaturaNF3EB.LOTE);
            cmd.Parameters.AddWithValue("?CEP", objTempFaturaNF3EB.CEP);
            cmd.Parameters.AddWithValue("?UF", objTempFaturaNF3EB.UF);
            cmd.Parameters.AddWithValue("?CID_ENTREGA", objTempFaturaNF3EB.CID_ENTREGA);
            cmd.Parameters.AddWithValue("?DIS_ENTREGA", objTempFaturaNF3EB.DIS_ENTREGA);
            cmd.Parameters.AddWithValue("?BAI_ENTREGA", objTempFaturaNF3EB.BAI_ENTREGA);
            cmd.Parameters.AddWithValue("?END_ENTREGA", objTempFaturaNF3EB.END_ENTREGA);
            cmd.Parameters.AddWithValue("?NUM_ENTREGA", objTempFaturaNF3EB.NUM_ENTREGA);
            cmd.Parameters.AddWithValue("?COMPL_ENTREGA", objTempFaturaNF3EB.COMPL_ENTREGA);
            cmd.Parameters.AddWithValue("?QUA_ENTREGA", objTempFaturaNF3EB.QUA_ENTREGA);
            cmd.Parameters.AddWithValue("?LOT_ENTREGA", objTempFaturaNF3EB.LOT_ENTREGA);
            cmd.Parameters.AddWithValue("?CEP_ENTREGA", objTempFaturaNF3EB.CEP_ENTREGA);
            cmd.Parameters.AddWithValue("?UF_ENTREGA", objTempFaturaNF3EB.UF_ENTREGA);
            cmd.Parameters.AddWithValue("?DATAAPR", objTempFaturaNF3EB.DATAAPR);
            cmd.Parameters.AddWithValue("?DATAEMISSAO", objTempFaturaNF3EB.DATAEMISSAO);
            cmd.Parameters.AddWithValue("?DATAPROXLEIT", objTempFaturaNF3EB.DATAPROXLEIT);
            cmd.Parameters.AddWithValue("?DATALEIT", objTempFaturaNF3EB.DATALEIT);
            cmd.Parameters.AddWithValue("?DATALEITANT", objTempFaturaNF3EB.DATALEITANT);
            cmd.Parameters.AddWithValue("?FASE", objTempFaturaNF3EB.FASE);
            cmd.Parameters.AddWithValue("?TA", objTempFaturaNF3EB.TA);
            cmd.Parameters.AddWithValue("?TENSAO", objTempFaturaNF3EB.TENSAO);
            cmd.Parameters.AddWithValue("?GRUPO", objTempFaturaNF3EB.GRUPO);
            cmd.Parameters.AddWithValue("?CODHASH", objTempFaturaNF3EB.CODHASH);
            cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaNF3EB.CODBARRA);
            cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaNF3EB.DVCODBARRA);
            cmd.Parameters.AddWithValue("?MENSAGEM", objTempFaturaNF3EB.MENSAGEM);
            cmd.Parameters.AddWithValue("?BASE_ICMS", objTempFaturaNF3EB.BASE_ICMS);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS", objTempFaturaNF3EB.ALIQ_ICMS);
            cmd.Parameters.AddWithValue("?VLR_ICMS", objTempFaturaNF3EB.VLR_ICMS);
            cmd.Parameters.AddWithValue("?ALIQPIS", objTempFaturaNF3EB.ALIQPIS);
            cmd.Parameters.AddWithValue("?BASEPIS", objTempFaturaNF3EB.BASEPIS);
            cmd.Parameters.AddWithValue("?VLRPIS", objTempFaturaNF3EB.VLRPIS);
            cmd.Parameters.AddWithValue("?ALIQCOFINS", objTempFaturaNF3EB.ALIQCOFINS);
            cmd.Parameters.AddWithValue("?BASECOFINS", objTempFaturaNF3EB.BASECOFINS);
            cmd.Parameters.AddWithValue("?VLRCOFINS", objTempFaturaNF3EB.VLRCOFINS);
            cmd.Parameters.AddWithValue("?FAT_PENDENTES", objTempFaturaNF3EB.FAT_PENDENTES);
            cmd.Parameters.AddWithValue("?CONJUNTO", objTempFaturaNF3EB.CONJUNTO);
            cmd.Parameters.AddWithValue("?MESREF", objTempFaturaNF3EB.MESREF);
            cmd.Parameters.AddWithValue("?CONS_ID", objTempFaturaNF3EB.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objTempFaturaNF3EB.UNID_ID);
            cmd.Parameters.AddWithValue("?MATRICULA", objTempFaturaNF3EB.MATRICULA);
            cmd.Parameters.AddWithValue("?NUM_MED", objTempFaturaNF3EB.NUM_MED);
            cmd.Parameters.AddWithValue("?CONST_MED", objTempFaturaNF3EB.CONST_MED);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objTempFaturaNF3EB.LEIT_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_ANT", objTempFaturaNF3EB.LEIT_ANT);
            cmd.Parameters.AddWithValue("?CONSUMO_MEDIDO", objTempFaturaNF3EB.CONSUMO_MEDIDO);
            cmd.Parameters.AddWithValue("?CONSUMO_FATURADO", objTempFaturaNF3EB.CONSUMO_FATURADO);
            cmd.Parameters.AddWithValue("?MEDIA_CONSUMO", objTempFaturaNF3EB.MEDIA_CONSUMO);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaNF3EB objTempFaturaNF3EB)
        {
            vAND = " ";

            if (objTempFaturaNF3EB.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaNF3EB.NUMNF);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ANOMES_FAT))
            {
                vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaNF3EB.ANOMES_FAT);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objTempFaturaNF3EB.MESANO);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ZONA) && !string.IsNullOrEmpty(objTempFaturaNF3EB.LIVRO) && !string.IsNullOrEmpty(objTempFaturaNF3EB.CONTA))
            {
                vAND += "AND ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?ZONA", objTempFaturaNF3EB.ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaNF3EB.LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", objTempFaturaNF3EB.CONTA);
            }
            if (!string.IsNullOrEmpty(objTempFaturaNF3EB.ROTA))
            {
                vAND += "AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objTempFaturaNF3EB.ROTA);
            }
        }
    }
}
