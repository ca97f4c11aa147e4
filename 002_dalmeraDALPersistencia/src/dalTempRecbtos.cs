/*
 * Keeps a per-user MySQL work table of receipts, named by the entity's TABLE field. Execute
 * creates it with the structure of TEMPRECBTOS if it is missing, and then empties it. Execute_1
 * inserts one row of amounts, and Execute_2 returns those amounts summed per type, payment date,
 * bank, class and tariff. Execute_1 and Execute_2 expect the table to exist, which Execute
 * ensures, so it is called first. Every method quotes the table name through NomeTabela and
 * appends SQL text to shared fields that the Query properties join into the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempRecbtos
    {
        /// <summary>
        /// vTABELA holds the quoted table name, set again by each method. vFILTER, vAND and
        /// vORDERBY are only appended to with += and are never reset, so a second call on the same
        /// instance would carry the first call's text. Use a new instance per call.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;
        string vTABELA;

        // Query Select: vTABELA é a tabela de trabalho do usuário, informada em TABLE
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM " + vTABELA + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Prepara a tabela de trabalho TABLE do usuário: cria-a como TEMPRECBTOS, se ainda não existe, e a esvazia
        /// </summary>
        /// <param name="objTempRecbtos">objeto de entidadeTempRecbtos</param>
        public void Execute(entidadeTempRecbtos objTempRecbtos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vTABELA = NomeTabela(objTempRecbtos.TABLE);
                    // CREATE TABLE ... LIKE copies columns and indexes from TEMPRECBTOS. IF NOT
                    // EXISTS keeps an existing table, and the following DELETE empties it, so the
                    // table is present and empty in both cases. Both statements go in one command,
                    // separated by "; ".
                    vAND += "CREATE TABLE IF NOT EXISTS " + vTABELA + " LIKE TEMPRECBTOS; ";
                    vAND += "DELETE FROM " + vTABELA + "; ";
                    // A single space in vORDERBY keeps QueryExecute to the two statements.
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
        /// Inclui uma linha na tabela de trabalho TABLE
        /// </summary>
        /// <param name="objTempRecbtos">objeto de entidadeTempRecbtos</param>
        public void Execute_1(entidadeTempRecbtos objTempRecbtos)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The name and the SET list are built before the command is created, because
                    // QueryInsert is read by the constructor. All 33 columns are assigned on every
                    // insert.
                    vTABELA = NomeTabela(objTempRecbtos.TABLE);
                    vFILTER += "TIPO = ?TIPO, ";
                    vFILTER += "DATAPAG = ?DATAPAG, ";
                    vFILTER += "CLASSE = ?CLASSE, ";
                    vFILTER += "TA = ?TA, ";
                    vFILTER += "BANCO = ?BANCO, ";
                    vFILTER += "NMBANCO = ?NMBANCO, ";
                    vFILTER += "KWH_FAT = ?KWH_FAT, ";
                    vFILTER += "CONSUMO = ?CONSUMO, ";
                    vFILTER += "BANDEIRA = ?BANDEIRA, ";
                    vFILTER += "ICMS = ?ICMS, ";
                    vFILTER += "REATIVO = ?REATIVO, ";
                    vFILTER += "TIP = ?TIP, ";
                    vFILTER += "DIF_ELTRBR = ?DIF_ELTRBR, ";
                    vFILTER += "ECE = ?ECE, ";
                    vFILTER += "ICMS_ECE = ?ICMS_ECE, ";
                    vFILTER += "MULTA_ECE = ?MULTA_ECE, ";
                    vFILTER += "PIS = ?PIS, ";
                    vFILTER += "COFINS = ?COFINS, ";
                    vFILTER += "ICMSPISCOF = ?ICMSPISCOF, ";
                    vFILTER += "TAXADOS = ?TAXADOS, ";
                    vFILTER += "DIVERSOS = ?DIVERSOS, ";
                    vFILTER += "CONVENIOS = ?CONVENIOS, ";
                    vFILTER += "RETENCAO = ?RETENCAO, ";
                    vFILTER += "VKWH_DEV_P = ?VKWH_DEV_P, ";
                    vFILTER += "VKWH_DEV_FP = ?VKWH_DEV_FP, ";
                    vFILTER += "VKWH_UTR_P = ?VKWH_UTR_P, ";
                    vFILTER += "VKWH_UTR_FP = ?VKWH_UTR_FP, ";
                    vFILTER += "ICMS_ST = ?ICMS_ST, ";
                    vFILTER += "PIS_ST = ?PIS_ST, ";
                    vFILTER += "COFINS_ST = ?COFINS_ST, ";
                    vFILTER += "REVERSO = ?REVERSO, ";
                    vFILTER += "REVERSOIMPORTE = ?REVERSOIMPORTE, ";
                    vFILTER += "TOTAL = ?TOTAL ";

                    // Each ?NAME in the SET list above has a parameter of the same name here. A
                    // column added to the table must be added to both lists.
                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?TIPO", objTempRecbtos.TIPO);
                    cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtos.DATAPAG);
                    cmd.Parameters.AddWithValue("?CLASSE", objTempRecbtos.CLASSE);
                    cmd.Parameters.AddWithValue("?TA", objTempRecbtos.TA);
                    cmd.Parameters.AddWithValue("?BANCO", objTempRecbtos.BANCO);
                    cmd.Parameters.AddWithValue("?NMBANCO", objTempRecbtos.NMBANCO);
                    cmd.Parameters.AddWithValue("?KWH_FAT", objTempRecbtos.KWH_FAT);
                    cmd.Parameters.AddWithValue("?CONSUMO", objTempRecbtos.CONSUMO);
                    cmd.Parameters.AddWithValue("?BANDEIRA", objTempRecbtos.BANDEIRA);
                    cmd.Parameters.AddWithValue("?ICMS", objTempRecbtos.ICMS);
                    cmd.Parameters.AddWithValue("?REATIVO", objTempRecbtos.REATIVO);
                    cmd.Parameters.AddWithValue("?TIP", objTempRecbtos.TIP);
                    cmd.Parameters.AddWithValue("?DIF_ELTRBR", objTempRecbtos.DIF_ELTRBR);
                    cmd.Parameters.AddWithValue("?ECE", objTempRecbtos.ECE);
                    cmd.Parameters.AddWithValue("?ICMS_ECE", objTempRecbtos.ICMS_ECE);
                    cmd.Parameters.AddWithValue("?MULTA_ECE", objTempRecbtos.MULTA_ECE);
                    cmd.Parameters.AddWithValue("?PIS", objTempRecbtos.PIS);
                    cmd.Parameters.AddWithValue("?COFINS", objTempRecbtos.COFINS);
                    cmd.Parameters.AddWithValue("?ICMSPISCOF", objTempRecbtos.ICMSPISCOF);
                    cmd.Parameters.AddWithValue("?TAXADOS", objTempRecbtos.TAXADOS);
                    cmd.Parameters.AddWithValue("?DIVERSOS", objTempRecbtos.DIVERSOS);
                    cmd.Parameters.AddWithValue("?CONVENIOS", objTempRecbtos.CONVENIOS);
                    cmd.Parameters.AddWithValue("?RETENCAO", objTempRecbtos.RETENCAO);
                    cmd.Parameters.AddWithValue("?VKWH_DEV_P", objTempRecbtos.VKWH_DEV_P);
                    cmd.Parameters.AddWithValue("?VKWH_DEV_FP", objTempRecbtos.VKWH_DEV_FP);
                    cmd.Parameters.AddWithValue("?VKWH_UTR_P", objTempRecbtos.VKWH_UTR_P);
                    cmd.Parameters.AddWithValue("?VKWH_UTR_FP", objTempRecbtos.VKWH_UTR_FP);
                    cmd.Parameters.AddWithValue("?ICMS_ST", objTempRecbtos.ICMS_ST);
                    cmd.Parameters.AddWithValue("?PIS_ST", objTempRecbtos.PIS_ST);
                    cmd.Parameters.AddWithValue("?COFINS_ST", objTempRecbtos.COFINS_ST);
                    cmd.Parameters.AddWithValue("?REVERSO", objTempRecbtos.REVERSO);
                    cmd.Parameters.AddWithValue("?REVERSOIMPORTE", objTempRecbtos.REVERSOIMPORTE);
                    cmd.Parameters.AddWithValue("?TOTAL", objTempRecbtos.TOTAL);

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
        /// Recebimentos da tabela de trabalho TABLE somados por tipo, dia de pagamento, banco, classe e tarifa, filtrados pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempRecbtos">objeto de entidadeTempRecbtos</param>
        /// <returns>DataTable</returns>
        public DataTable Execute_2(entidadeTempRecbtos objTempRecbtos)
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

                    vTABELA = NomeTabela(objTempRecbtos.TABLE);
                    // The six key columns are listed plain and the 27 amounts are summed. NMBANCO
                    // is a key too, so one BANCO stored under two names comes back as two rows.
                    vFILTER += "TIPO, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "BANCO, ";
                    vFILTER += "NMBANCO, ";
                    vFILTER += "CLASSE, ";
                    vFILTER += "TA, ";
                    vFILTER += "SUM(KWH_FAT) AS KWH_FAT, ";
                    vFILTER += "SUM(CONSUMO) AS CONSUMO, ";
                    vFILTER += "SUM(BANDEIRA) AS BANDEIRA, ";
                    vFILTER += "SUM(ICMS) AS ICMS, ";
                    vFILTER += "SUM(REATIVO) AS REATIVO, ";
                    vFILTER += "SUM(TIP) AS TIP, ";
                    vFILTER += "SUM(DIF_ELTRBR) AS DIF_ELTRBR, ";
                    vFILTER += "SUM(ECE) AS ECE, ";
                    vFILTER += "SUM(ICMS_ECE) AS ICMS_ECE, ";
                    vFILTER += "SUM(MULTA_ECE) AS MULTA_ECE, ";
                    vFILTER += "SUM(PIS) AS PIS, ";
                    vFILTER += "SUM(COFINS) AS COFINS, ";
                    vFILTER += "SUM(ICMSPISCOF) AS ICMSPISCOF, ";
                    vFILTER += "SUM(TAXADOS) AS TAXADOS, ";
                    vFILTER += "SUM(DIVERSOS) AS DIVERSOS, ";
                    vFILTER += "SUM(CONVENIOS) AS CONVENIOS, ";
                    vFILTER += "SUM(RETENCAO) AS RETENCAO, ";
                    vFILTER += "SUM(VKWH_DEV_P) AS VKWH_DEV_P, ";
                    vFILTER += "SUM(VKWH_DEV_FP) AS VKWH_DEV_FP, ";
                    vFILTER += "SUM(VKWH_UTR_P) AS VKWH_UTR_P, ";
                    vFILTER += "SUM(VKWH_UTR_FP) AS VKWH_UTR_FP, ";
                    vFILTER += "SUM(ICMS_ST) AS ICMS_ST, ";
                    vFILTER += "SUM(PIS_ST) AS PIS_ST, ";
                    vFILTER += "SUM(COFINS_ST) AS COFINS_ST, ";
                    vFILTER += "SUM(REVERSO) AS REVERSO, ";
                    vFILTER += "SUM(REVERSOIMPORTE) AS REVERSOIMPORTE, ";
                    vFILTER += "SUM(TOTAL) AS TOTAL ";

                    // TIPO and BANCO use 0, and DATAPAG uses DateTime.MinValue, to mean not given;
                    // CLASSE and TA use null or empty. As a result, a filter on TIPO 0 or BANCO 0
                    // itself cannot be requested through this method.
                    if (objTempRecbtos.TIPO != 0) { vAND += "AND TIPO = ?TIPO "; cmd.Parameters.AddWithValue("?TIPO", objTempRecbtos.TIPO); }
                    if (objTempRecbtos.DATAPAG != DateTime.MinValue) { vAND += "AND DATAPAG = ?DATAPAG "; cmd.Parameters.AddWithValue("?DATAPAG", objTempRecbtos.DATAPAG); }
                    if (objTempRecbtos.BANCO != 0) { vAND += "AND BANCO = ?BANCO "; cmd.Parameters.AddWithValue("?BANCO", objTempRecbtos.BANCO); }
                    if (!string.IsNullOrEmpty(objTempRecbtos.CLASSE)) { vAND += "AND CLASSE = ?CLASSE "; cmd.Parameters.AddWithValue("?CLASSE", objTempRecbtos.CLASSE); }
                    if (!string.IsNullOrEmpty(objTempRecbtos.TA)) { vAND += "AND TA = ?TA "; cmd.Parameters.AddWithValue("?TA", objTempRecbtos.TA); }

                    // The GROUP BY lives in vORDERBY so that QuerySelect places it after the WHERE
                    // conditions. Example: three rows with the same six keys and TOTAL 100, 50 and
                    // 25 come back as one row with TOTAL 175.
                    vORDERBY = "GROUP BY TIPO, DATAPAG, BANCO, NMBANCO, CLASSE, TA ORDER BY TIPO, DATAPAG, BANCO, NMBANCO, CLASSE, TA ";

                    // QuerySelect is read only now, after vTABELA, vFILTER, the filters and
                    // vORDERBY are all set.
                    cmd.CommandText = QuerySelect;

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack, and the finally block still
                // disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Wraps the name in backticks and doubles any backtick inside, so a`b becomes `a``b` and
        /// MySQL reads it as one identifier. A dot stays part of the name rather than separating a
        /// schema. A null name makes Replace throw NullReferenceException.
        /// </summary>
        private string NomeTabela(string vNome)
        {
            return "`" + vNome.Replace("`", "``") + "`";
        }
    }
}
