using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempEstatis
    {
        string vFILTER;
        string vAND;
        string vORDERBY;
        string vTABELA;

        // Colunas da estatística que vêm das faturas (FATURA)
        private const string vCAMPOS_FATURA =
            "CLASSE, QKWH_CONS, QKWH_FAT, QKWH_FAT_BAN, QKW_CONTR, QKW_FAT, VKWH_CONS, VKWH_FAT, " +
            "VKWH_FAT_BAN, VKW_FAT, VCONREAT, VDEMREAT, QKWH_FAT_P, QKWH_FAT_I, QKWH_FAT_FP, QKWH_FAT_P_BAN, " +
            "QKWH_FAT_I_BAN, QKWH_FAT_FP_BAN, QKWH_FAT_P_LIV, QKWH_FAT_FP_LIV, QKWH_DEV_P, QKWH_DEV_FP, " +
            "QKWH_UTR_P, QKWH_UTR_FP, QKW_CONTR_P, QKW_CONTR_FP, QKW_FAT_P, QKW_FAT_FP, QKW_FATU_P, " +
            "QKW_FATU_FP, VKWH_FAT_P, VKWH_FAT_I, VKWH_FAT_FP, VKWH_FAT_P_BAN, VKWH_FAT_I_BAN, " +
            "VKWH_FAT_FP_BAN, VKWH_FAT_P_LIV, VKWH_FAT_FP_LIV, VKWH_DEV_P, VKWH_DEV_FP, VKWH_UTR_P, " +
            "VKWH_UTR_FP, VKW_FAT_P, VKW_FAT_FP, VKW_FATU_P, VKW_FATU_FP, VKW_DSC_PROV, VKW_DSC_REAL, " +
            "VKW_DEV_CCEE, VKW_COB_CCEE, VKWH_DSC_PROV, VKWH_DSC_REAL, VKWH_DEV_CCEE, VKWH_COB_CCEE, " +
            "QKWH_REVERSOP, QKWH_REVERSOI, QKWH_REVERSOFP, VKWH_REVERSOP, VKWH_REVERSOI, VKWH_REVERSOFP, " +
            "QKWH_REVERSOP_SEFAZ, QKWH_REVERSOI_SEFAZ, QKWH_REVERSOFP_SEFAZ, VKWH_REVERSOP_SEFAZ, " +
            "VKWH_REVERSOI_SEFAZ, VKWH_REVERSOFP_SEFAZ, VCONREAT_P, VCONREAT_FP, VDEMREAT_P, VDEMREAT_FP, " +
            "TIP, SLD_ARRED, ENC_FINAN, ICMS, PIS, COFINS, ICMS_ST, PIS_ST, COFINS_ST, BASEICMS, BASEPIS, " +
            "BASECOFINS, ICMSPISCOF, ISENTOICMS, DIFERIDO, DIF_ELTRBR, JUROS, MULTA, ENCARGO, MUST, TOTAL, " +
            "TAXADOS, DIVERSOS, CONVENIOS, DESCONTOS, RETENCAO, FLGMEDFAT, FATURA_FINAL, " +
            "IRRIGACAO_AQUICULTURA, MICRO_GERACAO, MICRO_GERACAO_DISTRIBUIDA, MICRO_GERACAO_CONVENIO_SEFAZ, " +
            "TARIFA_BRANCA, VKWH_REVERSO_IMPORTE, FLGST, FASE, GRUPO, ZONA, LIVRO, CONTA, NOME, GRUPOT, " +
            "SEQUENCIA, MESANO ";

        // Colunas de valores, somadas nos totais
        private static readonly string[] vVALORES =
        {
            "QKWH_CONS", "QKWH_FAT", "QKWH_FAT_BAN", "QKW_CONTR", "QKW_FAT", "VKWH_CONS", "VKWH_FAT",
            "VKWH_FAT_BAN", "VKW_FAT", "VCONREAT", "VDEMREAT", "QKWH_FAT_P", "QKWH_FAT_I", "QKWH_FAT_FP",
            "QKWH_FAT_P_BAN", "QKWH_FAT_I_BAN", "QKWH_FAT_FP_BAN", "QKWH_FAT_P_LIV", "QKWH_FAT_FP_LIV",
            "QKWH_DEV_P", "QKWH_DEV_FP", "QKWH_UTR_P", "QKWH_UTR_FP", "QKW_CONTR_P", "QKW_CONTR_FP",
            "QKW_FAT_P", "QKW_FAT_FP", "QKW_DIF_FAT_P", "QKW_DIF_FAT_FP", "QKW_FATU_P", "QKW_FATU_FP",
            "VKWH_FAT_P", "VKWH_FAT_I", "VKWH_FAT_FP", "VKWH_FAT_P_BAN", "VKWH_FAT_I_BAN",
            "VKWH_FAT_FP_BAN", "VKWH_FAT_P_LIV", "VKWH_FAT_FP_LIV", "VKWH_DEV_P", "VKWH_DEV_FP",
            "VKWH_UTR_P", "VKWH_UTR_FP", "VKW_FAT_P", "VKW_FAT_FP", "VKW_DIF_FAT_P", "VKW_DIF_FAT_FP",
            "VKW_FATU_P", "VKW_FATU_FP", "VKW_DSC_PROV", "VKW_DSC_REAL", "VKW_DEV_CCEE", "VKW_COB_CCEE",
            "VKWH_DSC_PROV", "VKWH_DSC_REAL", "VKWH_DEV_CCEE", "VKWH_COB_CCEE", "QKWH_REVERSOP",
            "QKWH_REVERSOI", "QKWH_REVERSOFP", "VKWH_REVERSOP", "VKWH_REVERSOI", "VKWH_REVERSOFP",
            "QKWH_REVERSOP_SEFAZ", "QKWH_REVERSOI_SEFAZ", "QKWH_REVERSOFP_SEFAZ", "VKWH_REVERSOP_SEFAZ",
            "VKWH_REVERSOI_SEFAZ", "VKWH_REVERSOFP_SEFAZ", "VCONREAT_P", "VCONREAT_FP", "VDEMREAT_P",
            "VDEMREAT_FP", "TIP", "SLD_ARRED", "ENC_FINAN", "ICMS", "PIS", "COFINS", "ICMS_ST", "PIS_ST",
            "COFINS_ST", "BASEICMS", "BASEPIS", "BASECOFINS", "ICMSPISCOF", "ISENTOICMS", "DIFERIDO",
            "DIF_ELTRBR", "JUROS", "MULTA", "ENCARGO", "MUST", "TOTAL", "TAXADOS", "DIVERSOS", "CONVENIOS",
            "DEVOLUCOES", "DESCONTOS", "DESCONTOS_1", "RETENCAO", "VKWH_REVERSO_IMPORTE"
        };

        // Query Select: vTABELA é a tabela de trabalho do usuário, informada em TABLE
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM " + vTABELA + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE " + vTABELA + " SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPESTATIS, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        public void Execute(entidadeTempEstatis objTempEstatis)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempEstatis.TABLE);
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPESTATIS; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QueryExecute);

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
        /// Preenche a tabela de trabalho TABLE com as faturas (FATURA) filtradas pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        public void Execute_1(entidadeTempEstatis objTempEstatis)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempEstatis.TABLE);
                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objTempEstatis);
                    vAND = "INSERT INTO " + vTABELA + " (" + vCAMPOS_FATURA + ") SELECT " + vCAMPOS_FATURA + " FROM FATURA WHERE 1 = 1 " + vAND;
                    vORDERBY = " ";

                    cmd.CommandText = QueryExecute;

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
        /// Calcula na tabela de trabalho TABLE a diferença de demanda: a demanda faturada além da contratada
        /// (QKW_DIF_FAT_P/FP) e o seu valor, a parte que ela é do valor da demanda faturada (VKW_DIF_FAT_P/FP)
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        public void Execute_Dif(entidadeTempEstatis objTempEstatis)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempEstatis.TABLE);
                    vFILTER += "QKW_DIF_FAT_P = GREATEST(QKW_FAT_P - QKW_CONTR_P, 0), ";
                    vFILTER += "QKW_DIF_FAT_FP = GREATEST(QKW_FAT_FP - QKW_CONTR_FP, 0), ";
                    vFILTER += "VKW_DIF_FAT_P = IF(QKW_FAT_P > QKW_CONTR_P, VKW_FAT_P * (QKW_FAT_P - QKW_CONTR_P) / QKW_FAT_P, 0), ";
                    vFILTER += "VKW_DIF_FAT_FP = IF(QKW_FAT_FP > QKW_CONTR_FP, VKW_FAT_FP * (QKW_FAT_FP - QKW_CONTR_FP) / QKW_FAT_FP, 0) ";

                    cmd = new MySqlCommand(QueryUpdate);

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
        /// Total geral da tabela de trabalho TABLE (quantidade de faturas e soma dos valores), pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempEstatis objTempEstatis)
        {
            vFILTER += "COUNT(*) AS QUANTIDADE, ";
            vFILTER += Somas();
            vORDERBY = " ";

            return Consultar(objTempEstatis);
        }

        /// <summary>
        /// Seleciona as faturas da tabela de trabalho TABLE pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeTempEstatis objTempEstatis)
        {
            vFILTER += vCAMPOS_FATURA + ", QKW_DIF_FAT_P, QKW_DIF_FAT_FP, VKW_DIF_FAT_P, VKW_DIF_FAT_FP, DEVOLUCOES, DESCONTOS_1 ";
            vORDERBY = "ORDER BY ZONA, LIVRO, CONTA ";

            return Consultar(objTempEstatis);
        }

        /// <summary>
        /// Estatística por classe: valores da tabela de trabalho TABLE somados por CLASSE
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Select_1(entidadeTempEstatis objTempEstatis)
        {
            return SomarPor("CLASSE", objTempEstatis);
        }

        /// <summary>
        /// Estatística por grupo tarifário: valores da tabela de trabalho TABLE somados por GRUPO
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Select_2(entidadeTempEstatis objTempEstatis)
        {
            return SomarPor("GRUPO", objTempEstatis);
        }

        /// <summary>
        /// Estatística por fase: valores da tabela de trabalho TABLE somados por FASE
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Select_3(entidadeTempEstatis objTempEstatis)
        {
            return SomarPor("FASE", objTempEstatis);
        }

        /// <summary>
        /// Estatística por zona: valores da tabela de trabalho TABLE somados por ZONA
        /// </summary>
        /// <param name="objTempEstatis">objeto de entidadeTempEstatis</param>
        /// <returns>DataTable</returns>
        public DataTable Select_4(entidadeTempEstatis objTempEstatis)
        {
            return SomarPor("ZONA", objTempEstatis);
        }

        private DataTable Consultar(entidadeTempEstatis objTempEstatis)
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
                    vTABELA = NomeTabela(objTempEstatis.TABLE);
                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objTempEstatis);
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
        /// Valores da tabela de trabalho TABLE somados por vCAMPO, pelos campos preenchidos na entidade
        /// </summary>
        private DataTable SomarPor(string vCAMPO, entidadeTempEstatis objTempEstatis)
        {
            vFILTER += vCAMPO + ", " + Somas();
            vORDERBY = "GROUP BY " + vCAMPO + " ORDER BY " + vCAMPO + " ";

            return Consultar(objTempEstatis);
        }

        // SUM de cada coluna de valor, com o nome da coluna
        private string Somas()
        {
            string vSOMAS = "";
            foreach (string vCAMPO in vVALORES)
            {
                vSOMAS += (vSOMAS.Length > 0 ? ", " : "") + "SUM(" + vCAMPO + ") AS " + vCAMPO;
            }
            return vSOMAS + " ";
        }

        /// <summary>
        /// Acrescenta a vAND uma condição para cada campo informado (MESANO, CLASSE, GRUPO, FASE, ZONA, LIVRO, CONTA) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeTempEstatis objTempEstatis)
        {
            if (!string.IsNullOrEmpty(objTempEstatis.MESANO)) { vAND += "AND MESANO = ?MESANO "; cmd.Parameters.AddWithValue("?MESANO", objTempEstatis.MESANO); }
            if (!string.IsNullOrEmpty(objTempEstatis.CLASSE)) { vAND += "AND CLASSE = ?CLASSE "; cmd.Parameters.AddWithValue("?CLASSE", objTempEstatis.CLASSE); }
            if (!string.IsNullOrEmpty(objTempEstatis.GRUPO)) { vAND += "AND GRUPO = ?GRUPO "; cmd.Parameters.AddWithValue("?GRUPO", objTempEstatis.GRUPO); }
            if (!string.IsNullOrEmpty(objTempEstatis.FASE)) { vAND += "AND FASE = ?FASE "; cmd.Parameters.AddWithValue("?FASE", objTempEstatis.FASE); }
            if (!string.IsNullOrEmpty(objTempEstatis.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objTempEstatis.ZONA); }
            if (!string.IsNullOrEmpty(objTempEstatis.LIVRO)) { vAND += "AND LIVRO = ?LIVRO "; cmd.Parameters.AddWithValue("?LIVRO", objTempEstatis.LIVRO); }
            if (!string.IsNullOrEmpty(objTempEstatis.CONTA)) { vAND += "AND CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objTempEstatis.CONTA); }
        }

        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
