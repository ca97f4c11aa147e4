using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalConcorte
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONCORTE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONCORTE SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        #region Update
        /// <summary>
        /// Altera o aviso de corte
        /// </summary>
        public void Update(entidadeConcorte objConcorte)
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

                    vFILTER += "ZONA           = ?ZONA, ";
                    vFILTER += "LIVRO          = ?LIVRO, ";
                    vFILTER += "CONTA          = ?CONTA, ";
                    vFILTER += "ROTA           = ?ROTA, ";
                    vFILTER += "NOME           = ?NOME, ";
                    vFILTER += "NUMNF          = ?NUMNF, ";
                    vFILTER += "MESANO         = ?MESANO, ";
                    vFILTER += "DATAREAV       = ?DATAREAV, ";
                    vFILTER += "SIT            = ?SIT, ";
                    vFILTER += "PRAZOREAV      = ?PRAZOREAV, ";
                    vFILTER += "DATAENTREGA    = ?DATAENTREGA, ";
                    vFILTER += "DATACORTE      = ?DATACORTE, ";
                    vFILTER += "DATAPAG        = ?DATAPAG, ";
                    vFILTER += "CONS_ID        = ?CONS_ID, ";
                    vFILTER += "UNID_ID        = ?UNID_ID, ";
                    vFILTER += "TA             = ?TA, ";
                    vFILTER += "CODBARRA       = ?CODBARRA, ";
                    vFILTER += "DVCODBARRA     = ?DVCODBARRA, ";
                    vFILTER += "ORDIMP         = ?ORDIMP, ";
                    vFILTER += "AUXIMP         = ?AUXIMP, ";
                    vFILTER += "SITUACAO       = ?SITUACAO, ";
                    vFILTER += "ENDERECO       = ?ENDERECO, ";
                    vFILTER += "DATAVENC       = ?DATAVENC, ";
                    vFILTER += "MEDIDOR        = ?MEDIDOR, ";
                    vFILTER += "VALOR          = ?VALOR, ";
                    vFILTER += "DATAPRAZO      = ?DATAPRAZO, ";
                    vFILTER += "CODCLAS        = ?CODCLAS, ";
                    vFILTER += "GRAFICA        = ?GRAFICA, ";
                    vFILTER += "IMPRESSAO      = ?IMPRESSAO, ";
                    vFILTER += "AP_SAUDE       = ?AP_SAUDE, ";
                    vFILTER += "LEITURA        = ?LEITURA, ";
                    vFILTER += "FAT_NUMNF      = ?FAT_NUMNF, ";
                    vFILTER += "FAT_ANOMES_FAT = ?FAT_ANOMES_FAT ";

                    cmd.Parameters.AddWithValue("?ZONA", objConcorte.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConcorte.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConcorte.CONTA);
                    cmd.Parameters.AddWithValue("?ROTA", objConcorte.ROTA);
                    cmd.Parameters.AddWithValue("?NOME", objConcorte.NOME);
                    cmd.Parameters.AddWithValue("?NUMNF", objConcorte.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
                    cmd.Parameters.AddWithValue("?DATAREAV", objConcorte.DATAREAV);
                    cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);
                    cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
                    cmd.Parameters.AddWithValue("?DATAENTREGA", objConcorte.DATAENTREGA);
                    cmd.Parameters.AddWithValue("?DATACORTE", objConcorte.DATACORTE);
                    cmd.Parameters.AddWithValue("?DATAPAG", objConcorte.DATAPAG);
                    cmd.Parameters.AddWithValue("?CONS_ID", objConcorte.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objConcorte.UNID_ID);
                    cmd.Parameters.AddWithValue("?TA", objConcorte.TA);
                    cmd.Parameters.AddWithValue("?CODBARRA", objConcorte.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objConcorte.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?ORDIMP", objConcorte.ORDIMP);
                    cmd.Parameters.AddWithValue("?AUXIMP", objConcorte.AUXIMP);
                    cmd.Parameters.AddWithValue("?SITUACAO", objConcorte.SITUACAO);
                    cmd.Parameters.AddWithValue("?ENDERECO", objConcorte.ENDERECO);
                    cmd.Parameters.AddWithValue("?DATAVENC", objConcorte.DATAVENC);
                    cmd.Parameters.AddWithValue("?MEDIDOR", objConcorte.MEDIDOR);
                    cmd.Parameters.AddWithValue("?VALOR", objConcorte.VALOR);
                    cmd.Parameters.AddWithValue("?DATAPRAZO", objConcorte.DATAPRAZO);
                    cmd.Parameters.AddWithValue("?CODCLAS", objConcorte.CODCLAS);
                    cmd.Parameters.AddWithValue("?GRAFICA", objConcorte.GRAFICA);
                    cmd.Parameters.AddWithValue("?IMPRESSAO", objConcorte.IMPRESSAO);
                    cmd.Parameters.AddWithValue("?AP_SAUDE", objConcorte.AP_SAUDE);
                    cmd.Parameters.AddWithValue("?LEITURA", objConcorte.LEITURA);
                    cmd.Parameters.AddWithValue("?FAT_NUMNF", objConcorte.FAT_NUMNF);
                    cmd.Parameters.AddWithValue("?FAT_ANOMES_FAT", objConcorte.FAT_ANOMES_FAT);

                    vAND += " AND REGNUM = ?REGNUM ";
                    cmd.Parameters.AddWithValue("?REGNUM", objConcorte.REGNUM);

                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Update_1
        /// <summary>
        /// Registra a entrega do aviso de corte e o prazo de reaviso
        /// </summary>
        public void Update_1(entidadeConcorte objConcorte)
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

                    vFILTER += "DATAENTREGA = ?DATAENTREGA, ";
                    vFILTER += "PRAZOREAV   = ?PRAZOREAV, ";
                    vFILTER += "SIT         = ?SIT ";

                    cmd.Parameters.AddWithValue("?DATAENTREGA", objConcorte.DATAENTREGA);
                    cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
                    cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

                    vAND += " AND REGNUM = ?REGNUM ";
                    cmd.Parameters.AddWithValue("?REGNUM", objConcorte.REGNUM);

                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Update_2
        /// <summary>
        /// Registra o corte da unidade consumidora com a leitura do corte
        /// </summary>
        public void Update_2(entidadeConcorte objConcorte)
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

                    vFILTER += "DATACORTE = ?DATACORTE, ";
                    vFILTER += "LEITURA   = ?LEITURA, ";
                    vFILTER += "SIT       = ?SIT ";

                    cmd.Parameters.AddWithValue("?DATACORTE", objConcorte.DATACORTE);
                    cmd.Parameters.AddWithValue("?LEITURA", objConcorte.LEITURA);
                    cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

                    vAND += " AND REGNUM = ?REGNUM ";
                    cmd.Parameters.AddWithValue("?REGNUM", objConcorte.REGNUM);

                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Update_3
        /// <summary>
        /// Registra o pagamento da fatura do aviso de corte
        /// </summary>
        public void Update_3(entidadeConcorte objConcorte)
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

                    vFILTER += "DATAPAG = ?DATAPAG, ";
                    vFILTER += "SIT     = ?SIT ";

                    cmd.Parameters.AddWithValue("?DATAPAG", objConcorte.DATAPAG);
                    cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

                    vAND += " AND NUMNF = ?NUMNF ";
                    vAND += " AND MESANO = ?MESANO ";
                    cmd.Parameters.AddWithValue("?NUMNF", objConcorte.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);

                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Select
        /// <summary>
        /// Consulta os avisos de corte
        /// </summary>
        public DataTable Select(entidadeConcorte objConcorte)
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
                    cmd = new MySqlCommand();

                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "NOME, ";
                    vFILTER += "NUMNF, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "PRAZOREAV, ";
                    vFILTER += "REGNUM, ";
                    vFILTER += "SIT, ";
                    vFILTER += "DATAVENC ";

                    if (objConcorte.REGNUM != 0)
                    {
                        vAND += " AND REGNUM = ?REGNUM ";
                        cmd.Parameters.AddWithValue("?REGNUM", objConcorte.REGNUM);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.ZONA))
                    {
                        vAND += " AND ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objConcorte.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.LIVRO))
                    {
                        vAND += " AND LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objConcorte.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.CONTA))
                    {
                        vAND += " AND CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objConcorte.CONTA);
                    }
                    if (objConcorte.UNID_ID != 0)
                    {
                        vAND += " AND UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objConcorte.UNID_ID);
                    }
                    if (objConcorte.CONS_ID != 0)
                    {
                        vAND += " AND CONS_ID = ?CONS_ID ";
                        cmd.Parameters.AddWithValue("?CONS_ID", objConcorte.CONS_ID);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.MESANO))
                    {
                        vAND += " AND MESANO = ?MESANO ";
                        cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
                    }
                    if (objConcorte.NUMNF != 0)
                    {
                        vAND += " AND NUMNF = ?NUMNF ";
                        cmd.Parameters.AddWithValue("?NUMNF", objConcorte.NUMNF);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.SIT))
                    {
                        vAND += " AND SIT = ?SIT ";
                        cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.ROTA))
                    {
                        vAND += " AND ROTA = ?ROTA ";
                        cmd.Parameters.AddWithValue("?ROTA", objConcorte.ROTA);
                    }

                    vORDERBY = " ORDER BY ZONA, LIVRO, CONTA, MESANO ";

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
        #endregion

        #region Select_Alternativo
        /// <summary>
        /// Consulta os avisos de corte da rota com o prazo de reaviso vencido
        /// </summary>
        public DataTable Select_Alternativo(entidadeConcorte objConcorte)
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
                    cmd = new MySqlCommand();

                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "NOME, ";
                    vFILTER += "NUMNF, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "PRAZOREAV, ";
                    vFILTER += "REGNUM, ";
                    vFILTER += "SIT, ";
                    vFILTER += "DATAVENC ";

                    if (!string.IsNullOrEmpty(objConcorte.ROTA))
                    {
                        vAND += " AND ROTA = ?ROTA ";
                        cmd.Parameters.AddWithValue("?ROTA", objConcorte.ROTA);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.MESANO))
                    {
                        vAND += " AND MESANO = ?MESANO ";
                        cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.SIT))
                    {
                        vAND += " AND SIT = ?SIT ";
                        cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);
                    }
                    // avisos com o prazo de reaviso vencido até a data informada
                    if (objConcorte.PRAZOREAV != DateTime.MinValue)
                    {
                        vAND += " AND PRAZOREAV <= ?PRAZOREAV ";
                        cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
                    }

                    vORDERBY = " ORDER BY ROTA, ZONA, LIVRO, CONTA ";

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
        #endregion

        #region Select_1
        /// <summary>
        /// Consulta todos os dados do aviso de corte
        /// </summary>
        public DataTable Select_1(entidadeConcorte objConcorte)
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
                    cmd = new MySqlCommand();

                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "NOME, ";
                    vFILTER += "NUMNF, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "DATAREAV, ";
                    vFILTER += "SIT, ";
                    vFILTER += "PRAZOREAV, ";
                    vFILTER += "DATAENTREGA, ";
                    vFILTER += "DATACORTE, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "TA, ";
                    vFILTER += "REGNUM, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "ORDIMP, ";
                    vFILTER += "AUXIMP, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "ENDERECO, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "MEDIDOR, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "GRAFICA, ";
                    vFILTER += "IMPRESSAO, ";
                    vFILTER += "AP_SAUDE, ";
                    vFILTER += "LEITURA, ";
                    vFILTER += "FAT_NUMNF, ";
                    vFILTER += "FAT_ANOMES_FAT ";

                    if (objConcorte.REGNUM != 0)
                    {
                        vAND += " AND REGNUM = ?REGNUM ";
                        cmd.Parameters.AddWithValue("?REGNUM", objConcorte.REGNUM);
                    }
                    if (objConcorte.NUMNF != 0)
                    {
                        vAND += " AND NUMNF = ?NUMNF ";
                        cmd.Parameters.AddWithValue("?NUMNF", objConcorte.NUMNF);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.MESANO))
                    {
                        vAND += " AND MESANO = ?MESANO ";
                        cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.ZONA))
                    {
                        vAND += " AND ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objConcorte.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.LIVRO))
                    {
                        vAND += " AND LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objConcorte.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.CONTA))
                    {
                        vAND += " AND CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objConcorte.CONTA);
                    }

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
        #endregion

        #region SelectCount
        /// <summary>
        /// Quantidade de avisos de corte por situação
        /// </summary>
        public DataTable SelectCount(entidadeConcorte objConcorte)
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
                    cmd = new MySqlCommand();

                    vFILTER += "SIT, ";
                    vFILTER += "COUNT(*) AS QTDE ";

                    if (!string.IsNullOrEmpty(objConcorte.MESANO))
                    {
                        vAND += " AND MESANO = ?MESANO ";
                        cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
                    }
                    if (!string.IsNullOrEmpty(objConcorte.ROTA))
                    {
                        vAND += " AND ROTA = ?ROTA ";
                        cmd.Parameters.AddWithValue("?ROTA", objConcorte.ROTA);
                    }

                    vORDERBY = " GROUP BY SIT ";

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
        #endregion
    }
}
