/*
 * Writes invoice rows to FATURA and reads them back either as detail rows or as totals per CLASSE.
 * Insert builds one long INSERT ... SET list and adds a named parameter for each column. Select
 * and Select_1 differ only in the column list and trailing clause they place in vFILTER and
 * vORDERBY. Both then call Consultar, which lets FiltrarCamposInformados append the conditions and
 * their parameters and only then reads QuerySelect. That order matters because the getter joins
 * the fragments at the moment it is read.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalFatura
    {
        /// <summary>
        /// Holds the SET list for Insert or the selected columns for the queries. It is appended to
        /// and not cleared anywhere in this class.
        /// </summary>
        string vFILTER;
        /// <summary>
        /// Conditions appended by FiltrarCamposInformados; each begins with AND so it can follow
        /// WHERE 1 = 1.
        /// </summary>
        string vAND;
        /// <summary>
        /// Trailing clause of QuerySelect. Select puts an ORDER BY here, and Select_1 puts its
        /// GROUP BY followed by an ORDER BY.
        /// </summary>
        string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM FATURA WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO FATURA SET " + vFILTER; } }

        /// <summary>
        /// Inclui os valores faturados de uma fatura
        /// </summary>
        /// <param name="objFatura">objeto de entidadeFatura</param>
        public void Insert(entidadeFatura objFatura)
        {
            // Declared before the try so the finally block can dispose the command whatever
            // happens inside.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Picks the fat_BD connection before the manager is obtained on the next step.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each item is "COLUMN = ?PARAM" followed by a comma, except the last one. A
                    // new column needs an item here and an AddWithValue below with the same
                    // placeholder name.
                    vFILTER += "CLASSE = ?CLASSE, ";
                    vFILTER += "QKWH_CONS = ?QKWH_CONS, ";
                    vFILTER += "QKWH_FAT = ?QKWH_FAT, ";
                    vFILTER += "QKWH_FAT_BAN = ?QKWH_FAT_BAN, ";
                    vFILTER += "VKWH_FAT_BAN = ?VKWH_FAT_BAN, ";
                    vFILTER += "QKW_CONTR = ?QKW_CONTR, ";
                    vFILTER += "QKW_FAT = ?QKW_FAT, ";
                    vFILTER += "VKWH_CONS = ?VKWH_CONS, ";
                    vFILTER += "VKWH_FAT = ?VKWH_FAT, ";
                    vFILTER += "VKW_FAT = ?VKW_FAT, ";
                    vFILTER += "VCONREAT = ?VCONREAT, ";
                    vFILTER += "VDEMREAT = ?VDEMREAT, ";
                    // Column name, placeholder and entity property share one spelling on each
                    // line, which makes any mismatch between the SET list and the parameters
                    // visible by comparing the two blocks.
                    vFILTER += "QKWH_FAT_P = ?QKWH_FAT_P, ";
                    vFILTER += "QKWH_FAT_FP = ?QKWH_FAT_FP, ";
                    vFILTER += "QKWH_DEV_P = ?QKWH_DEV_P, ";
                    vFILTER += "QKWH_DEV_FP = ?QKWH_DEV_FP, ";
                    vFILTER += "QKWH_UTR_P = ?QKWH_UTR_P, ";
                    vFILTER += "QKWH_UTR_FP = ?QKWH_UTR_FP, ";
                    vFILTER += "QKW_CONTR_P = ?QKW_CONTR_P, ";
                    vFILTER += "QKW_CONTR_FP = ?QKW_CONTR_FP, ";
                    vFILTER += "QKW_FAT_P = ?QKW_FAT_P, ";
                    vFILTER += "QKW_FAT_FP = ?QKW_FAT_FP, ";
                    vFILTER += "QKW_FATU_P = ?QKW_FATU_P, ";
                    vFILTER += "QKW_FATU_FP = ?QKW_FATU_FP, ";
                    vFILTER += "VKWH_FAT_P = ?VKWH_FAT_P, ";
                    vFILTER += "QKWH_FAT_I = ?QKWH_FAT_I, ";
                    vFILTER += "VKWH_FAT_I = ?VKWH_FAT_I, ";
                    vFILTER += "VKWH_FAT_FP = ?VKWH_FAT_FP, ";
                    // The _BAN and _LIV columns from here on are written by Insert but are not
                    // among the columns Select returns.
                    vFILTER += "QKWH_FAT_P_BAN = ?QKWH_FAT_P_BAN, ";
                    vFILTER += "VKWH_FAT_P_BAN = ?VKWH_FAT_P_BAN, ";
                    vFILTER += "QKWH_FAT_I_BAN = ?QKWH_FAT_I_BAN, ";
                    vFILTER += "VKWH_FAT_I_BAN = ?VKWH_FAT_I_BAN, ";
                    vFILTER += "QKWH_FAT_FP_BAN = ?QKWH_FAT_FP_BAN, ";
                    vFILTER += "VKWH_FAT_FP_BAN = ?VKWH_FAT_FP_BAN, ";
                    vFILTER += "QKWH_FAT_P_LIV = ?QKWH_FAT_P_LIV, ";
                    vFILTER += "VKWH_FAT_P_LIV = ?VKWH_FAT_P_LIV, ";
                    vFILTER += "QKWH_FAT_FP_LIV = ?QKWH_FAT_FP_LIV, ";
                    vFILTER += "VKWH_FAT_FP_LIV = ?VKWH_FAT_FP_LIV, ";
                    vFILTER += "VKWH_DEV_P = ?VKWH_DEV_P, ";
                    vFILTER += "VKWH_DEV_FP = ?VKWH_DEV_FP, ";
                    vFILTER += "VKWH_UTR_P = ?VKWH_UTR_P, ";
                    vFILTER += "VKWH_UTR_FP = ?VKWH_UTR_FP, ";
                    vFILTER += "VKW_FAT_P = ?VKW_FAT_P, ";
                    vFILTER += "VKW_FAT_FP = ?VKW_FAT_FP, ";
                    vFILTER += "VKW_FATU_P = ?VKW_FATU_P, ";
                    vFILTER += "VKW_FATU_FP = ?VKW_FATU_FP, ";
                    vFILTER += "VKW_DSC_PROV = ?VKW_DSC_PROV, ";
                    vFILTER += "VKW_DSC_REAL = ?VKW_DSC_REAL, ";
                    vFILTER += "VKW_DEV_CCEE = ?VKW_DEV_CCEE, ";
                    vFILTER += "VKW_COB_CCEE = ?VKW_COB_CCEE, ";
                    vFILTER += "VKWH_DSC_PROV = ?VKWH_DSC_PROV, ";
                    vFILTER += "VKWH_DSC_REAL = ?VKWH_DSC_REAL, ";
                    vFILTER += "VKWH_DEV_CCEE = ?VKWH_DEV_CCEE, ";
                    vFILTER += "VKWH_COB_CCEE = ?VKWH_COB_CCEE, ";
                    vFILTER += "VCONREAT_P = ?VCONREAT_P, ";
                    vFILTER += "VCONREAT_FP = ?VCONREAT_FP, ";
                    vFILTER += "VDEMREAT_P = ?VDEMREAT_P, ";
                    vFILTER += "VDEMREAT_FP = ?VDEMREAT_FP, ";
                    vFILTER += "TIP = ?TIP, ";
                    vFILTER += "SLD_ARRED = ?SLD_ARRED, ";
                    vFILTER += "ENC_FINAN = ?ENC_FINAN, ";
                    // The REVERSO and SEFAZ columns written from here on are not returned by
                    // Select either; reading them back needs a new column list.
                    vFILTER += "QKWH_REVERSO = ?QKWH_REVERSO, ";
                    vFILTER += "VKWH_REVERSO = ?VKWH_REVERSO, ";
                    vFILTER += "QKWH_REVERSOP = ?QKWH_REVERSOP, ";
                    vFILTER += "QKWH_REVERSOI = ?QKWH_REVERSOI, ";
                    vFILTER += "QKWH_REVERSOFP = ?QKWH_REVERSOFP, ";
                    vFILTER += "VKWH_REVERSOP = ?VKWH_REVERSOP, ";
                    vFILTER += "VKWH_REVERSOI = ?VKWH_REVERSOI, ";
                    vFILTER += "VKWH_REVERSOFP = ?VKWH_REVERSOFP, ";
                    vFILTER += "VKWH_REVERSO_IMPORTE = ?VKWH_REVERSO_IMPORTE, ";
                    vFILTER += "QKWH_REVERSOP_SEFAZ = ?QKWH_REVERSOP_SEFAZ, ";
                    vFILTER += "QKWH_REVERSOI_SEFAZ = ?QKWH_REVERSOI_SEFAZ, ";
                    vFILTER += "QKWH_REVERSOFP_SEFAZ = ?QKWH_REVERSOFP_SEFAZ, ";
                    vFILTER += "VKWH_REVERSOP_SEFAZ = ?VKWH_REVERSOP_SEFAZ, ";
                    vFILTER += "VKWH_REVERSOI_SEFAZ = ?VKWH_REVERSOI_SEFAZ, ";
                    vFILTER += "VKWH_REVERSOFP_SEFAZ = ?VKWH_REVERSOFP_SEFAZ, ";
                    // Of these tax columns, ICMS, PIS, COFINS and their BASE columns are returned
                    // by Select, and ICMS, PIS and COFINS are also summed by Select_1. The _ST
                    // columns are only written.
                    vFILTER += "ICMS = ?ICMS, ";
                    vFILTER += "PIS = ?PIS, ";
                    vFILTER += "COFINS = ?COFINS, ";
                    vFILTER += "BASEICMS = ?BASEICMS, ";
                    vFILTER += "BASEPIS = ?BASEPIS, ";
                    vFILTER += "BASECOFINS = ?BASECOFINS, ";
                    vFILTER += "ICMSPISCOF = ?ICMSPISCOF, ";
                    vFILTER += "ISENTOICMS = ?ISENTOICMS, ";
                    vFILTER += "DIFERIDO = ?DIFERIDO, ";
                    vFILTER += "ICMS_ST = ?ICMS_ST, ";
                    vFILTER += "PIS_ST = ?PIS_ST, ";
                    vFILTER += "COFINS_ST = ?COFINS_ST, ";
                    vFILTER += "DIF_ELTRBR = ?DIF_ELTRBR, ";
                    vFILTER += "JUROS = ?JUROS, ";
                    vFILTER += "MULTA = ?MULTA, ";
                    vFILTER += "ENCARGO = ?ENCARGO, ";
                    vFILTER += "MUST = ?MUST, ";
                    vFILTER += "TOTAL = ?TOTAL, ";
                    vFILTER += "TAXADOS = ?TAXADOS, ";
                    vFILTER += "DIVERSOS = ?DIVERSOS, ";
                    vFILTER += "CONVENIOS = ?CONVENIOS, ";
                    vFILTER += "DESCONTOS = ?DESCONTOS, ";
                    vFILTER += "RETENCAO = ?RETENCAO, ";
                    // The flag and indicator columns from FLGMEDFAT to FLGST are written here but
                    // not returned by either query.
                    vFILTER += "FLGMEDFAT = ?FLGMEDFAT, ";
                    vFILTER += "FATURA_FINAL = ?FATURA_FINAL, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "MICRO_GERACAO = ?MICRO_GERACAO, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ = ?MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "TARIFA_BRANCA = ?TARIFA_BRANCA, ";
                    vFILTER += "FLGST = ?FLGST, ";
                    // Among the columns written here, GRUPO, ZONA, LIVRO, CONTA and MESANO are
                    // later filterable through FiltrarCamposInformados, which also filters on
                    // CLASSE and IDUSUARIO.
                    vFILTER += "FASE = ?FASE, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "NOME = ?NOME, ";
                    vFILTER += "GRUPOT = ?GRUPOT, ";
                    vFILTER += "SEQUENCIA = ?SEQUENCIA, ";
                    vFILTER += "MESANO = ?MESANO, ";
                    vFILTER += "IDUSUARIO = ?IDUSUARIO, ";
                    // The last item has no trailing comma, because FROM-less INSERT ... SET text
                    // ends right after it.
                    vFILTER += "DATAINCLUSAO = ?DATAINCLUSAO ";

                    // QueryInsert is read only after the full list is appended. The statement has
                    // no WHERE and inserts one row per call; MySQL gives any FATURA column missing
                    // from the list its default value.
                    cmd = new MySqlCommand(QueryInsert);
                    // Parameters are matched to placeholders by name, so the order of these calls
                    // does not affect the result. MySql.Data rejects a command whose text names a
                    // parameter that was never added.
                    cmd.Parameters.AddWithValue("?CLASSE", objFatura.CLASSE);
                    cmd.Parameters.AddWithValue("?QKWH_CONS", objFatura.QKWH_CONS);
                    cmd.Parameters.AddWithValue("?QKWH_FAT", objFatura.QKWH_FAT);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_BAN", objFatura.QKWH_FAT_BAN);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_BAN", objFatura.VKWH_FAT_BAN);
                    cmd.Parameters.AddWithValue("?QKW_CONTR", objFatura.QKW_CONTR);
                    cmd.Parameters.AddWithValue("?QKW_FAT", objFatura.QKW_FAT);
                    cmd.Parameters.AddWithValue("?VKWH_CONS", objFatura.VKWH_CONS);
                    cmd.Parameters.AddWithValue("?VKWH_FAT", objFatura.VKWH_FAT);
                    cmd.Parameters.AddWithValue("?VKW_FAT", objFatura.VKW_FAT);
                    cmd.Parameters.AddWithValue("?VCONREAT", objFatura.VCONREAT);
                    cmd.Parameters.AddWithValue("?VDEMREAT", objFatura.VDEMREAT);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_P", objFatura.QKWH_FAT_P);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_FP", objFatura.QKWH_FAT_FP);
                    cmd.Parameters.AddWithValue("?QKWH_DEV_P", objFatura.QKWH_DEV_P);
                    cmd.Parameters.AddWithValue("?QKWH_DEV_FP", objFatura.QKWH_DEV_FP);
                    cmd.Parameters.AddWithValue("?QKWH_UTR_P", objFatura.QKWH_UTR_P);
                    cmd.Parameters.AddWithValue("?QKWH_UTR_FP", objFatura.QKWH_UTR_FP);
                    cmd.Parameters.AddWithValue("?QKW_CONTR_P", objFatura.QKW_CONTR_P);
                    cmd.Parameters.AddWithValue("?QKW_CONTR_FP", objFatura.QKW_CONTR_FP);
                    cmd.Parameters.AddWithValue("?QKW_FAT_P", objFatura.QKW_FAT_P);
                    cmd.Parameters.AddWithValue("?QKW_FAT_FP", objFatura.QKW_FAT_FP);
                    cmd.Parameters.AddWithValue("?QKW_FATU_P", objFatura.QKW_FATU_P);
                    cmd.Parameters.AddWithValue("?QKW_FATU_FP", objFatura.QKW_FATU_FP);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_P", objFatura.VKWH_FAT_P);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_I", objFatura.QKWH_FAT_I);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_I", objFatura.VKWH_FAT_I);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_FP", objFatura.VKWH_FAT_FP);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_P_BAN", objFatura.QKWH_FAT_P_BAN);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_P_BAN", objFatura.VKWH_FAT_P_BAN);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_I_BAN", objFatura.QKWH_FAT_I_BAN);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_I_BAN", objFatura.VKWH_FAT_I_BAN);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_FP_BAN", objFatura.QKWH_FAT_FP_BAN);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_FP_BAN", objFatura.VKWH_FAT_FP_BAN);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_P_LIV", objFatura.QKWH_FAT_P_LIV);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_P_LIV", objFatura.VKWH_FAT_P_LIV);
                    cmd.Parameters.AddWithValue("?QKWH_FAT_FP_LIV", objFatura.QKWH_FAT_FP_LIV);
                    cmd.Parameters.AddWithValue("?VKWH_FAT_FP_LIV", objFatura.VKWH_FAT_FP_LIV);
                    cmd.Parameters.AddWithValue("?VKWH_DEV_P", objFatura.VKWH_DEV_P);
                    cmd.Parameters.AddWithValue("?VKWH_DEV_FP", objFatura.VKWH_DEV_FP);
                    cmd.Parameters.AddWithValue("?VKWH_UTR_P", objFatura.VKWH_UTR_P);
                    cmd.Parameters.AddWithValue("?VKWH_UTR_FP", objFatura.VKWH_UTR_FP);
                    cmd.Parameters.AddWithValue("?VKW_FAT_P", objFatura.VKW_FAT_P);
                    cmd.Parameters.AddWithValue("?VKW_FAT_FP", objFatura.VKW_FAT_FP);
                    cmd.Parameters.AddWithValue("?VKW_FATU_P", objFatura.VKW_FATU_P);
                    cmd.Parameters.AddWithValue("?VKW_FATU_FP", objFatura.VKW_FATU_FP);
                    cmd.Parameters.AddWithValue("?VKW_DSC_PROV", objFatura.VKW_DSC_PROV);
                    cmd.Parameters.AddWithValue("?VKW_DSC_REAL", objFatura.VKW_DSC_REAL);
                    cmd.Parameters.AddWithValue("?VKW_DEV_CCEE", objFatura.VKW_DEV_CCEE);
                    cmd.Parameters.AddWithValue("?VKW_COB_CCEE", objFatura.VKW_COB_CCEE);
                    cmd.Parameters.AddWithValue("?VKWH_DSC_PROV", objFatura.VKWH_DSC_PROV);
                    cmd.Parameters.AddWithValue("?VKWH_DSC_REAL", objFatura.VKWH_DSC_REAL);
                    cmd.Parameters.AddWithValue("?VKWH_DEV_CCEE", objFatura.VKWH_DEV_CCEE);
                    cmd.Parameters.AddWithValue("?VKWH_COB_CCEE", objFatura.VKWH_COB_CCEE);
                    cmd.Parameters.AddWithValue("?VCONREAT_P", objFatura.VCONREAT_P);
                    cmd.Parameters.AddWithValue("?VCONREAT_FP", objFatura.VCONREAT_FP);
                    cmd.Parameters.AddWithValue("?VDEMREAT_P", objFatura.VDEMREAT_P);
                    cmd.Parameters.AddWithValue("?VDEMREAT_FP", objFatura.VDEMREAT_FP);
                    cmd.Parameters.AddWithValue("?TIP", objFatura.TIP);
                    cmd.Parameters.AddWithValue("?SLD_ARRED", objFatura.SLD_ARRED);
                    cmd.Parameters.AddWithValue("?ENC_FINAN", objFatura.ENC_FINAN);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSO", objFatura.QKWH_REVERSO);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSO", objFatura.VKWH_REVERSO);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOP", objFatura.QKWH_REVERSOP);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOI", objFatura.QKWH_REVERSOI);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOFP", objFatura.QKWH_REVERSOFP);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOP", objFatura.VKWH_REVERSOP);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOI", objFatura.VKWH_REVERSOI);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOFP", objFatura.VKWH_REVERSOFP);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSO_IMPORTE", objFatura.VKWH_REVERSO_IMPORTE);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOP_SEFAZ", objFatura.QKWH_REVERSOP_SEFAZ);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOI_SEFAZ", objFatura.QKWH_REVERSOI_SEFAZ);
                    cmd.Parameters.AddWithValue("?QKWH_REVERSOFP_SEFAZ", objFatura.QKWH_REVERSOFP_SEFAZ);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOP_SEFAZ", objFatura.VKWH_REVERSOP_SEFAZ);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOI_SEFAZ", objFatura.VKWH_REVERSOI_SEFAZ);
                    cmd.Parameters.AddWithValue("?VKWH_REVERSOFP_SEFAZ", objFatura.VKWH_REVERSOFP_SEFAZ);
                    // These lines supply the tax columns in the same sequence as the SET list
                    // above.
                    cmd.Parameters.AddWithValue("?ICMS", objFatura.ICMS);
                    cmd.Parameters.AddWithValue("?PIS", objFatura.PIS);
                    cmd.Parameters.AddWithValue("?COFINS", objFatura.COFINS);
                    cmd.Parameters.AddWithValue("?BASEICMS", objFatura.BASEICMS);
                    cmd.Parameters.AddWithValue("?BASEPIS", objFatura.BASEPIS);
                    cmd.Parameters.AddWithValue("?BASECOFINS", objFatura.BASECOFINS);
                    cmd.Parameters.AddWithValue("?ICMSPISCOF", objFatura.ICMSPISCOF);
                    cmd.Parameters.AddWithValue("?ISENTOICMS", objFatura.ISENTOICMS);
                    cmd.Parameters.AddWithValue("?DIFERIDO", objFatura.DIFERIDO);
                    cmd.Parameters.AddWithValue("?ICMS_ST", objFatura.ICMS_ST);
                    cmd.Parameters.AddWithValue("?PIS_ST", objFatura.PIS_ST);
                    cmd.Parameters.AddWithValue("?COFINS_ST", objFatura.COFINS_ST);
                    cmd.Parameters.AddWithValue("?DIF_ELTRBR", objFatura.DIF_ELTRBR);
                    cmd.Parameters.AddWithValue("?JUROS", objFatura.JUROS);
                    cmd.Parameters.AddWithValue("?MULTA", objFatura.MULTA);
                    cmd.Parameters.AddWithValue("?ENCARGO", objFatura.ENCARGO);
                    cmd.Parameters.AddWithValue("?MUST", objFatura.MUST);
                    cmd.Parameters.AddWithValue("?TOTAL", objFatura.TOTAL);
                    cmd.Parameters.AddWithValue("?TAXADOS", objFatura.TAXADOS);
                    cmd.Parameters.AddWithValue("?DIVERSOS", objFatura.DIVERSOS);
                    cmd.Parameters.AddWithValue("?CONVENIOS", objFatura.CONVENIOS);
                    cmd.Parameters.AddWithValue("?DESCONTOS", objFatura.DESCONTOS);
                    cmd.Parameters.AddWithValue("?RETENCAO", objFatura.RETENCAO);
                    cmd.Parameters.AddWithValue("?FLGMEDFAT", objFatura.FLGMEDFAT);
                    cmd.Parameters.AddWithValue("?FATURA_FINAL", objFatura.FATURA_FINAL);
                    cmd.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objFatura.IRRIGACAO_AQUICULTURA);
                    cmd.Parameters.AddWithValue("?MICRO_GERACAO", objFatura.MICRO_GERACAO);
                    cmd.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objFatura.MICRO_GERACAO_DISTRIBUIDA);
                    cmd.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objFatura.MICRO_GERACAO_CONVENIO_SEFAZ);
                    cmd.Parameters.AddWithValue("?TARIFA_BRANCA", objFatura.TARIFA_BRANCA);
                    cmd.Parameters.AddWithValue("?FLGST", objFatura.FLGST);
                    cmd.Parameters.AddWithValue("?FASE", objFatura.FASE);
                    cmd.Parameters.AddWithValue("?GRUPO", objFatura.GRUPO);
                    // ZONA, LIVRO and CONTA are the three columns Select sorts by.
                    cmd.Parameters.AddWithValue("?ZONA", objFatura.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objFatura.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objFatura.CONTA);
                    cmd.Parameters.AddWithValue("?NOME", objFatura.NOME);
                    cmd.Parameters.AddWithValue("?GRUPOT", objFatura.GRUPOT);
                    cmd.Parameters.AddWithValue("?SEQUENCIA", objFatura.SEQUENCIA);
                    cmd.Parameters.AddWithValue("?MESANO", objFatura.MESANO);
                    cmd.Parameters.AddWithValue("?IDUSUARIO", objFatura.IDUSUARIO);
                    // DATAINCLUSAO comes from the entity; this statement does not set it from the
                    // database clock.
                    cmd.Parameters.AddWithValue("?DATAINCLUSAO", objFatura.DATAINCLUSAO);

                    // One execution inserts the single row described by the entity.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; the finally block still
                // disposes the command.
                throw;
            }
            finally
            {
                // cmd stays null if the failure came before it was created, hence the check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona as faturas pelos campos preenchidos na entidade
        /// (VALORINI e VALORFIM limitam o TOTAL da fatura)
        /// </summary>
        /// <param name="objFatura">objeto de entidadeFatura</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeFatura objFatura)
        {
            // Builds the detail column list. No connection is opened here; Consultar does that.
            // MESANO, SEQUENCIA and the columns noted in Insert as write-only are absent, so
            // MESANO can be filtered on but is not returned.
            vFILTER += "CLASSE, QKWH_CONS, QKWH_FAT, QKW_CONTR, QKW_FAT, VKWH_CONS, VKWH_FAT, VKW_FAT, VCONREAT, VDEMREAT, ";
            vFILTER += "QKWH_FAT_P, QKWH_FAT_FP, QKWH_DEV_P, QKWH_DEV_FP, QKWH_UTR_P, QKWH_UTR_FP, QKW_CONTR_P, QKW_CONTR_FP, ";
            vFILTER += "QKW_FAT_P, QKW_FAT_FP, QKW_FATU_P, QKW_FATU_FP, VKWH_FAT_P, VKWH_FAT_FP, VKWH_DEV_P, VKWH_DEV_FP, ";
            vFILTER += "VKWH_UTR_P, VKWH_UTR_FP, VKW_FAT_P, VKW_FAT_FP, VKW_FATU_P, VKW_FATU_FP, VKW_DSC_PROV, VKW_DSC_REAL, ";
            vFILTER += "VKW_DEV_CCEE, VKW_COB_CCEE, VCONREAT_P, VCONREAT_FP, VDEMREAT_P, VDEMREAT_FP, TIP, SLD_ARRED, ";
            vFILTER += "ENC_FINAN, ICMS, PIS, COFINS, BASEICMS, BASEPIS, BASECOFINS, ICMSPISCOF, DIF_ELTRBR, JUROS, MULTA, ";
            vFILTER += "ENCARGO, MUST, TOTAL, TAXADOS, DIVERSOS, CONVENIOS, DESCONTOS, RETENCAO, FASE, GRUPO, ZONA, LIVRO, ";
            // The last column has no trailing comma, because QuerySelect places FROM right after
            // this text.
            vFILTER += "CONTA, NOME, GRUPOT, IDUSUARIO, DATAINCLUSAO ";

            // Detail rows come out ordered by ZONA, then LIVRO, then CONTA.
            vORDERBY = "ORDER BY ZONA, LIVRO, CONTA ";

            // Consultar adds the conditions from the entity and runs the query with the columns
            // and order set above.
            return Consultar(objFatura);
        }

        /// <summary>
        /// Totais das faturas por classe, pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objFatura">objeto de entidadeFatura</param>
        /// <returns>DataTable</returns>
        public DataTable Select_1(entidadeFatura objFatura)
        {
            // Aggregate query: one row per CLASSE with a count and sums. The aliases reuse the
            // column names, so callers read QKWH_CONS, TOTAL and the others under the same names
            // as in Select.
            vFILTER += "CLASSE, ";
            // COUNT(*) counts the invoices in each class. For example, three rows of one CLASSE
            // with TOTAL 10, 20 and 30 yield one row with QUANTIDADE 3 and TOTAL 60.
            vFILTER += "COUNT(*) AS QUANTIDADE, ";
            vFILTER += "SUM(QKWH_CONS) AS QKWH_CONS, ";
            vFILTER += "SUM(QKWH_FAT) AS QKWH_FAT, ";
            vFILTER += "SUM(VKWH_FAT) AS VKWH_FAT, ";
            vFILTER += "SUM(ICMS) AS ICMS, ";
            vFILTER += "SUM(PIS) AS PIS, ";
            vFILTER += "SUM(COFINS) AS COFINS, ";
            vFILTER += "SUM(TOTAL) AS TOTAL ";

            // GROUP BY is stored in vORDERBY because QuerySelect appends vORDERBY after vAND,
            // which is where SQL requires GROUP BY to follow WHERE. Filtering on CLASSE therefore
            // yields at most one row.
            vORDERBY = "GROUP BY CLASSE ORDER BY CLASSE ";

            // Same query path as Select; only the column list and trailing clause differ.
            return Consultar(objFatura);
        }

        /// <summary>
        /// Consulta as faturas com as colunas e a ordem montadas em vFILTER e vORDERBY, pelos campos preenchidos na entidade
        /// </summary>
        private DataTable Consultar(entidadeFatura objFatura)
        {
            // Stays null if the query throws; the exception propagates, so null is never returned
            // from a failed query.
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Chooses the fat_BD connection before the manager is obtained on the next step.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, also when GetDataTable
                // throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command is created empty so FiltrarCamposInformados can attach
                    // parameters before the text exists.
                    cmd = new MySqlCommand();
                    // This must run before the next line: QuerySelect copies vAND when read, so
                    // conditions appended later would be missing from the SQL while their
                    // parameters stayed on the command.
                    FiltrarCamposInformados(cmd, objFatura);
                    // Combines vFILTER and vORDERBY from the caller with vAND from the line above
                    // into "SELECT ... FROM FATURA WHERE 1 = 1 ... ORDER BY ...".
                    cmd.CommandText = QuerySelect;

                    // The result is whatever rows the assembled query returns; with no informed
                    // field, that is every FATURA row, or every CLASSE group for Select_1.
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                // The table is returned only when the using block finished without an exception.
                return dtRetorno;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // Disposes the command whether the query succeeded or failed.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Acrescenta a vAND uma condição para cada campo informado (IDUSUARIO, MESANO, CLASSE, GRUPO, ZONA, LIVRO, CONTA
        /// e a faixa VALORINI a VALORFIM do TOTAL) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeFatura objFatura)
        {
            // An IDUSUARIO of 0 counts as not informed. Each informed field adds one AND condition
            // and its parameter, so the conditions combine; for example, ZONA plus LIVRO keeps
            // only rows matching both.
            if (objFatura.IDUSUARIO != 0) { vAND += "AND IDUSUARIO = ?IDUSUARIO "; cmd.Parameters.AddWithValue("?IDUSUARIO", objFatura.IDUSUARIO); }
            // Null or empty strings add no condition. Informed strings are compared by exact
            // equality, so a MESANO that differs in format from the stored text matches nothing.
            if (!string.IsNullOrEmpty(objFatura.MESANO)) { vAND += "AND MESANO = ?MESANO "; cmd.Parameters.AddWithValue("?MESANO", objFatura.MESANO); }
            if (!string.IsNullOrEmpty(objFatura.CLASSE)) { vAND += "AND CLASSE = ?CLASSE "; cmd.Parameters.AddWithValue("?CLASSE", objFatura.CLASSE); }
            if (!string.IsNullOrEmpty(objFatura.GRUPO)) { vAND += "AND GRUPO = ?GRUPO "; cmd.Parameters.AddWithValue("?GRUPO", objFatura.GRUPO); }
            if (!string.IsNullOrEmpty(objFatura.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objFatura.ZONA); }
            if (!string.IsNullOrEmpty(objFatura.LIVRO)) { vAND += "AND LIVRO = ?LIVRO "; cmd.Parameters.AddWithValue("?LIVRO", objFatura.LIVRO); }
            if (!string.IsNullOrEmpty(objFatura.CONTA)) { vAND += "AND CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objFatura.CONTA); }
            // The TOTAL range is applied only when VALORFIM is non-zero. A VALORINI given alone
            // adds nothing.
            if (objFatura.VALORFIM != 0)
            {
                // BETWEEN includes both ends: VALORINI 100 and VALORFIM 200 match a TOTAL of 100,
                // 150 or 200 but not 200.01. If VALORINI is greater than VALORFIM, no row matches.
                vAND += "AND TOTAL BETWEEN ?VALORINI AND ?VALORFIM ";
                // VALORINI is sent even when it is zero, so VALORINI 0 with VALORFIM 50 selects
                // totals from 0 to 50.
                cmd.Parameters.AddWithValue("?VALORINI", objFatura.VALORINI);
                cmd.Parameters.AddWithValue("?VALORFIM", objFatura.VALORFIM);
            }
        }
    }
}
