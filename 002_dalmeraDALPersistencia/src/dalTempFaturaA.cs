/*
 * Reads and writes rows of TEMP_FATURA_A through MySQL commands, which a transaction manager from
 * FabricaGerenciadorTransacao runs after ConexaoBD is set to fat_BD. The query properties join the
 * private fragments (column list, join, AND conditions, ORDER BY) at the moment they are read.
 * Because of that, each public method first assigns the fragments its query uses and only then
 * builds the command from that property. Insert and Update write every column through the shared
 * pair CamposGravados and AdicionarParametros, while Update_1 writes only the bar code columns.
 * Delete, Select and SelectOthersTables build their WHERE clause from the filled entity fields
 * through MontarFiltro. The fragments are instance fields that outlive each call, and each method
 * resets every fragment its own query reads, so no value left by an earlier call reaches the SQL
 * text.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Tabela temporária das faturas do grupo A (TEMP_FATURA_A), gravada por máquina (NOMEMAQUINA)
    /// </summary>
    public class dalTempFaturaA
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join clause that QuerySelect places between FROM TEMP_FATURA_A and WHERE. Only the two
        /// select methods assign it: Select sets a single space and SelectOthersTables sets the
        /// LEFT JOIN to the image table.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions appended after "WHERE 1 = 1". Each one starts with "AND " and ends with a
        /// space, so the next fragment can follow directly. The fixed 1 = 1 lets the string begin
        /// with AND whether it holds one condition or several, and a filter of just a space leaves
        /// WHERE 1 = 1, which matches every row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Ordering appended last by QuerySelect. Only Select and SelectOthersTables assign it,
        /// because no other query property reads it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA_A " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA_A SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA_A SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA_A WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura na tabela temporária
        /// </summary>
        public void Insert(entidadeTempFaturaA objTempFaturaA)
        {
            // Declared outside the try so the finally block can dispose the command even when
            // building or executing it throws.
            MySqlCommand cmd = null;
            // Assigned in the using header, so the manager is disposed when that block ends,
            // before the finally disposes the command.
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // Every method here points a new ConexaoBD at fat_BD before asking the factory for
                // a manager, always in this order.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Must run before QueryInsert is read, because the property joins vFILTER at
                    // that moment. An earlier call on this instance may have left the image-join
                    // column list or the three bar code columns in the field.
                    MontarCampos();

                    // Yields INSERT INTO TEMP_FATURA_A SET NUMNF = ?NUMNF, ..., DECURSOPRAZO =
                    // ?DECURSOPRAZO, the MySQL SET form of INSERT. Columns not listed in
                    // CamposGravados receive their table defaults.
                    cmd = new MySqlCommand(QueryInsert);
                    // Binds one value per placeholder of CamposGravados. A placeholder without a
                    // bound parameter makes the command fail when it runs, so the two lists must
                    // be changed together.
                    AdicionarParametros(cmd, objTempFaturaA);

                    // The value Execute produces is not read, so the caller learns nothing about
                    // affected rows and sees only exceptions.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace, and the finally below
                // still disposes the command.
                throw;
            }
            finally
            {
                // cmd is still null when the failure happens before the command is created, for
                // example while setting the connection, hence the check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Altera todos os campos da fatura (NUMNF, MESANO e NOMEMAQUINA)
        /// </summary>
        public void Update(entidadeTempFaturaA objTempFaturaA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Uses the same full column list as Insert, including NUMNF, MESANO and
                    // NOMEMAQUINA. The SET therefore writes these keys with the very values the
                    // WHERE matches on, so this method can never move a row to another key.
                    MontarCampos();
                    // Matches the row by invoice number, month-year and machine. For an entity
                    // whose NUMNF, MESANO and NOMEMAQUINA match no stored row, the UPDATE changes
                    // nothing and no error is raised here.
                    vAND = "AND NUMNF = ?NUMNF AND MESANO = ?MESANO AND NOMEMAQUINA = ?NOMEMAQUINA ";

                    // The text becomes UPDATE TEMP_FATURA_A SET <all columns> WHERE 1 = 1 AND
                    // NUMNF = ?NUMNF AND MESANO = ?MESANO AND NOMEMAQUINA = ?NOMEMAQUINA. The
                    // space added by MontarCampos keeps ?DECURSOPRAZO and WHERE apart.
                    cmd = new MySqlCommand(QueryUpdate);
                    // ?NUMNF, ?MESANO and ?NOMEMAQUINA each occur twice in the text but are bound
                    // once. A named parameter supplies every occurrence of its name, so the key
                    // values in SET and WHERE are always equal.
                    AdicionarParametros(cmd, objTempFaturaA);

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
        public void Update_1(entidadeTempFaturaA objTempFaturaA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Replaces the full column list with only the three bar code columns, so every
                    // other column keeps its stored value. The trailing space separates the list
                    // from WHERE.
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA, LINHADIGITAVEL = ?LINHADIGITAVEL ";
                    // Same three-key match as Update, so only the row for this invoice, month-year
                    // and machine receives the codes.
                    vAND = "AND NUMNF = ?NUMNF AND MESANO = ?MESANO AND NOMEMAQUINA = ?NOMEMAQUINA ";

                    cmd = new MySqlCommand(QueryUpdate);
                    // AdicionarParametros is not used here, so exactly the six placeholders of the
                    // two strings above are bound one by one. Adding a column to either string
                    // needs a matching AddWithValue in this block.
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaA.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaA.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?LINHADIGITAVEL", objTempFaturaA.LINHADIGITAVEL);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaA.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objTempFaturaA.MESANO);
                    cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaA.NOMEMAQUINA);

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
        /// Exclui as faturas pelos campos preenchidos; sem filtro limpa a tabela
        /// </summary>
        public void Delete(entidadeTempFaturaA objTempFaturaA)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Created without text because MontarFiltro must first add its parameters to
                    // this very command and fill vAND.
                    cmd = new MySqlCommand();
                    // Adds the machine condition only when NOMEMAQUINA is filled, so without a
                    // machine name the delete is not limited to one machine.
                    MontarFiltro(cmd, objTempFaturaA);
                    // Must come after MontarFiltro, because QueryDelete reads vAND when evaluated.
                    // Read earlier, it would use the vAND of the previous call on this instance.
                    // On a new instance that field is null, which C# concatenates as empty, giving
                    // DELETE FROM TEMP_FATURA_A WHERE 1 = 1, which matches every row.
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
        /// Faturas pelos campos preenchidos, na ordem de impressão
        /// </summary>
        public DataTable Select(entidadeTempFaturaA objTempFaturaA)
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
                    // The asterisk selects every column of the single table, and the trailing
                    // space keeps it apart from FROM.
                    vFILTER = "* ";
                    // A single space overwrites any LEFT JOIN left in the field by
                    // SelectOthersTables on the same instance.
                    vINNERJOIN = " ";
                    // Rows with equal SEQUENCIA come out by NUMNF. Unqualified names are enough
                    // here because no other table is joined.
                    vORDERBY = "ORDER BY SEQUENCIA, NUMNF ";

                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaA);
                    // Example text with a machine name given: SELECT * FROM TEMP_FATURA_A  WHERE 1
                    // = 1  AND TEMP_FATURA_A.NOMEMAQUINA = ?NOMEMAQUINA ... ORDER BY SEQUENCIA,
                    // NUMNF. The doubled spaces are harmless to MySQL.
                    cmd.CommandText = QuerySelect;

                    // The query runs while the manager is still open inside the using block. The
                    // filled table is kept in a local so it can be returned after the manager is
                    // disposed.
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
        /// Faturas com as imagens do código de barras e do PIX (TEMP_FATURA_A_IMAGEPIXBARRAS)
        /// </summary>
        public DataTable SelectOthersTables(entidadeTempFaturaA objTempFaturaA)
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
                    // Takes all columns of TEMP_FATURA_A plus four image columns. IMAGEM is the
                    // alias declared by the join below, so these names and the join must keep the
                    // same alias.
                    vFILTER = "TEMP_FATURA_A.*, ";
                    vFILTER += "IMAGEM.IMAGEBARRAS, ";
                    vFILTER += "IMAGEM.BARRAS, ";
                    vFILTER += "IMAGEM.IMAGEPIX, ";
                    // The last item has no comma and ends with a space, so FROM follows cleanly.
                    vFILTER += "IMAGEM.PIX ";

                    // LEFT JOIN keeps invoices that have no image row, and their four IMAGEM
                    // columns come back null. The match compares only NUMNF and NOMEMAQUINA, so
                    // each image row sharing that pair adds one result row for the invoice.
                    vINNERJOIN = "LEFT JOIN TEMP_FATURA_A_IMAGEPIXBARRAS IMAGEM ON (IMAGEM.NUMNF = TEMP_FATURA_A.NUMNF AND IMAGEM.NOMEMAQUINA = TEMP_FATURA_A.NOMEMAQUINA) ";

                    // Qualified with the table name because IMAGEM also has a NUMNF column, which
                    // would make an unqualified NUMNF ambiguous in this join.
                    vORDERBY = "ORDER BY TEMP_FATURA_A.SEQUENCIA, TEMP_FATURA_A.NUMNF ";

                    cmd = new MySqlCommand();
                    // MontarFiltro writes its machine condition as TEMP_FATURA_A.NOMEMAQUINA. This
                    // join needs that qualification, since IMAGEM has a NOMEMAQUINA column as
                    // well.
                    MontarFiltro(cmd, objTempFaturaA);
                    cmd.CommandText = QuerySelect;

                    // The result holds one row per invoice and matching image row, ordered as set
                    // above.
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
            // CamposGravados ends on DECURSOPRAZO = ?DECURSOPRAZO with nothing after it, and
            // QueryUpdate puts WHERE right after vFILTER. Without this space the text would read
            // ?DECURSOPRAZOWHERE.
            vFILTER = CamposGravados() + " ";
        }

        /// <summary>
        /// Colunas de entidadeTempFaturaA que Insert e Update gravam, "CAMPO = ?CAMPO" separados por vírgula;
        /// dalTempFaturaNF3EA grava as mesmas
        /// </summary>
        internal static string CamposGravados()
        {
            // Each entry has the form COLUMN = ?COLUMN followed by a comma and a space. Every
            // parameter name equals its column name, which is the name AdicionarParametros binds.
            string vCAMPOS = "NUMNF = ?NUMNF, ";
            vCAMPOS += "CFOP = ?CFOP, ";
            vCAMPOS += "ZONA = ?ZONA, ";
            vCAMPOS += "LIVRO = ?LIVRO, ";
            vCAMPOS += "CONTA = ?CONTA, ";
            vCAMPOS += "ROTA = ?ROTA, ";
            vCAMPOS += "AGENC = ?AGENC, ";
            vCAMPOS += "CC = ?CC, ";
            vCAMPOS += "VALORTOT = ?VALORTOT, ";
            vCAMPOS += "CODCLAS = ?CODCLAS, ";
            vCAMPOS += "DESCLASSE = ?DESCLASSE, ";
            vCAMPOS += "DATAVENC = ?DATAVENC, ";
            vCAMPOS += "BANCO_FATUR = ?BANCO_FATUR, ";
            // MESANO, together with NUMNF and NOMEMAQUINA, is also one of the keys Update matches
            // on in its WHERE clause.
            vCAMPOS += "MESANO = ?MESANO, ";
            vCAMPOS += "NOMECONS = ?NOMECONS, ";
            vCAMPOS += "REFCONS = ?REFCONS, ";
            vCAMPOS += "CGC = ?CGC, ";
            vCAMPOS += "INSC = ?INSC, ";
            vCAMPOS += "RG = ?RG, ";
            vCAMPOS += "CIDADE = ?CIDADE, ";
            vCAMPOS += "DISTRITO = ?DISTRITO, ";
            vCAMPOS += "BAIRRO = ?BAIRRO, ";
            vCAMPOS += "END = ?END, ";
            vCAMPOS += "NUMERO = ?NUMERO, ";
            vCAMPOS += "COMPLEMENT = ?COMPLEMENT, ";
            vCAMPOS += "QUADRA = ?QUADRA, ";
            vCAMPOS += "LOTE = ?LOTE, ";
            vCAMPOS += "CEP = ?CEP, ";
            vCAMPOS += "UF = ?UF, ";
            vCAMPOS += "CID_ENTREGA = ?CID_ENTREGA, ";
            vCAMPOS += "DIS_ENTREGA = ?DIS_ENTREGA, ";
            vCAMPOS += "BAI_ENTREGA = ?BAI_ENTREGA, ";
            vCAMPOS += "END_ENTREGA = ?END_ENTREGA, ";
            vCAMPOS += "NUM_ENTREGA = ?NUM_ENTREGA, ";
            vCAMPOS += "COMPL_ENTREGA = ?COMPL_ENTREGA, ";
            vCAMPOS += "QUA_ENTREGA = ?QUA_ENTREGA, ";
            vCAMPOS += "LOT_ENTREGA = ?LOT_ENTREGA, ";
            vCAMPOS += "CEP_ENTREGA = ?CEP_ENTREGA, ";
            vCAMPOS += "UF_ENTREGA = ?UF_ENTREGA, ";
            vCAMPOS += "DATAAPR = ?DATAAPR, ";
            vCAMPOS += "DATAEMISSAO = ?DATAEMISSAO, ";
            vCAMPOS += "DATAPROXLEIT = ?DATAPROXLEIT, ";
            vCAMPOS += "DATALEIT = ?DATALEIT, ";
            vCAMPOS += "DATALEITANT = ?DATALEITANT, ";
            vCAMPOS += "TA_CONSP = ?TA_CONSP, ";
            vCAMPOS += "TA_CONSFP = ?TA_CONSFP, ";
            vCAMPOS += "TA_DEMP = ?TA_DEMP, ";
            vCAMPOS += "TA_DEMFP = ?TA_DEMFP, ";
            vCAMPOS += "TA_ULTRAP = ?TA_ULTRAP, ";
            vCAMPOS += "TA_ULTRAFP = ?TA_ULTRAFP, ";
            vCAMPOS += "FASE = ?FASE, ";
            vCAMPOS += "TA = ?TA, ";
            vCAMPOS += "TENSAO = ?TENSAO, ";
            vCAMPOS += "GRUPO = ?GRUPO, ";
            vCAMPOS += "CODHASH = ?CODHASH, ";
            vCAMPOS += "CONST_DEMANDA = ?CONST_DEMANDA, ";
            vCAMPOS += "CONST_DEMANDA_FP = ?CONST_DEMANDA_FP, ";
            vCAMPOS += "CONST_CONS_FP = ?CONST_CONS_FP, ";
            vCAMPOS += "CONST_CONS_P = ?CONST_CONS_P, ";
            vCAMPOS += "CONST_KVARH_P = ?CONST_KVARH_P, ";
            vCAMPOS += "CONST_KVARH_FP = ?CONST_KVARH_FP, ";
            vCAMPOS += "MEDKW = ?MEDKW, ";
            vCAMPOS += "MEDKVARK = ?MEDKVARK, ";
            vCAMPOS += "ELETR = ?ELETR, ";
            vCAMPOS += "PERDA = ?PERDA, ";
            vCAMPOS += "FER_P = ?FER_P, ";
            vCAMPOS += "FER_FP = ?FER_FP, ";
            vCAMPOS += "CONSMEDIDOP = ?CONSMEDIDOP, ";
            vCAMPOS += "CONSMEDIDOFP = ?CONSMEDIDOFP, ";
            vCAMPOS += "CONSFATURADOP = ?CONSFATURADOP, ";
            vCAMPOS += "CONSFATURADOFP = ?CONSFATURADOFP, ";
            vCAMPOS += "CONSCONTRP = ?CONSCONTRP, ";
            vCAMPOS += "CONSCONTRFP = ?CONSCONTRFP, ";
            vCAMPOS += "DEMMEDIDAP = ?DEMMEDIDAP, ";
            vCAMPOS += "DEMMEDIDAFP = ?DEMMEDIDAFP, ";
            vCAMPOS += "DEMCONTRP = ?DEMCONTRP, ";
            vCAMPOS += "DEMCONTRFP = ?DEMCONTRFP, ";
            vCAMPOS += "DEMCONTRPANTERIOR = ?DEMCONTRPANTERIOR, ";
            vCAMPOS += "DEMCONTRFPANTERIOR = ?DEMCONTRFPANTERIOR, ";
            vCAMPOS += "PERIODO_TESTE = ?PERIODO_TESTE, ";
            vCAMPOS += "DEMFATURP = ?DEMFATURP, ";
            vCAMPOS += "DEMFATURFP = ?DEMFATURFP, ";
            vCAMPOS += "BASE_ICMS = ?BASE_ICMS, ";
            vCAMPOS += "ALIQ_ICMS = ?ALIQ_ICMS, ";
            vCAMPOS += "VLR_ICMS = ?VLR_ICMS, ";
            // CODBARRA and DVCODBARRA, like LINHADIGITAVEL further down, are also written on their
            // own by Update_1 through its own short list.
            vCAMPOS += "CODBARRA = ?CODBARRA, ";
            vCAMPOS += "DVCODBARRA = ?DVCODBARRA, ";
            vCAMPOS += "DEC_META = ?DEC_META, ";
            vCAMPOS += "FEC_META = ?FEC_META, ";
            vCAMPOS += "DIC_META = ?DIC_META, ";
            vCAMPOS += "FIC_META = ?FIC_META, ";
            vCAMPOS += "DEC_REA = ?DEC_REA, ";
            vCAMPOS += "FEC_REA = ?FEC_REA, ";
            vCAMPOS += "DIC_REA = ?DIC_REA, ";
            vCAMPOS += "FIC_REA = ?FIC_REA, ";
            vCAMPOS += "DMIC = ?DMIC, ";
            vCAMPOS += "DMIC_REA = ?DMIC_REA, ";
            vCAMPOS += "DMICM = ?DMICM, ";
            vCAMPOS += "REFINDICADOR = ?REFINDICADOR, ";
            vCAMPOS += "CONST_KVARH = ?CONST_KVARH, ";
            vCAMPOS += "LEIT_KVARH_ATUAL = ?LEIT_KVARH_ATUAL, ";
            vCAMPOS += "LEIT_KVARH_ANT = ?LEIT_KVARH_ANT, ";
            vCAMPOS += "CONST_KW = ?CONST_KW, ";
            vCAMPOS += "LEIT_KW_ATUAL = ?LEIT_KW_ATUAL, ";
            vCAMPOS += "LEIT_KW_ANT = ?LEIT_KW_ANT, ";
            vCAMPOS += "CONST_KWH = ?CONST_KWH, ";
            vCAMPOS += "LEIT_KWH_ATUAL = ?LEIT_KWH_ATUAL, ";
            vCAMPOS += "LEIT_KWH_ANT = ?LEIT_KWH_ANT, ";
            vCAMPOS += "KWH_MED = ?KWH_MED, ";
            vCAMPOS += "KWH_FAT = ?KWH_FAT, ";
            vCAMPOS += "KW_MED = ?KW_MED, ";
            vCAMPOS += "KW_FAT = ?KW_FAT, ";
            vCAMPOS += "KW_ULTRA = ?KW_ULTRA, ";
            vCAMPOS += "KW_CONT = ?KW_CONT, ";
            vCAMPOS += "KVARH_MED = ?KVARH_MED, ";
            vCAMPOS += "KVARH_FAT = ?KVARH_FAT, ";
            vCAMPOS += "KVARH_FPOT = ?KVARH_FPOT, ";
            vCAMPOS += "CARGA = ?CARGA, ";
            vCAMPOS += "MENSAGEM = ?MENSAGEM, ";
            vCAMPOS += "ALIQPIS = ?ALIQPIS, ";
            vCAMPOS += "BASEPIS = ?BASEPIS, ";
            vCAMPOS += "VLRPIS = ?VLRPIS, ";
            vCAMPOS += "ALIQCOFINS = ?ALIQCOFINS, ";
            vCAMPOS += "BASECOFINS = ?BASECOFINS, ";
            vCAMPOS += "VLRCOFINS = ?VLRCOFINS, ";
            vCAMPOS += "FAT_PENDENTES = ?FAT_PENDENTES, ";
            vCAMPOS += "CONJUNTO = ?CONJUNTO, ";
            vCAMPOS += "MESREF = ?MESREF, ";
            vCAMPOS += "LEIT_KWH_P = ?LEIT_KWH_P, ";
            vCAMPOS += "LEIT_KWH_FP = ?LEIT_KWH_FP, ";
            vCAMPOS += "LEIT_KW_P = ?LEIT_KW_P, ";
            vCAMPOS += "LEIT_KW_FP = ?LEIT_KW_FP, ";
            vCAMPOS += "LEIT_KVARH_P = ?LEIT_KVARH_P, ";
            vCAMPOS += "LEIT_KVARH_FP = ?LEIT_KVARH_FP, ";
            vCAMPOS += "LEIT_KVAR_P = ?LEIT_KVAR_P, ";
            vCAMPOS += "LEIT_KVAR_FP = ?LEIT_KVAR_FP, ";
            vCAMPOS += "LEITANT_KWH_P = ?LEITANT_KWH_P, ";
            vCAMPOS += "LEITANT_KWH_FP = ?LEITANT_KWH_FP, ";
            vCAMPOS += "LEITANT_KW_P = ?LEITANT_KW_P, ";
            vCAMPOS += "LEITANT_KW_FP = ?LEITANT_KW_FP, ";
            vCAMPOS += "LEITANT_KVARH_P = ?LEITANT_KVARH_P, ";
            vCAMPOS += "LEITANT_KVARH_FP = ?LEITANT_KVARH_FP, ";
            vCAMPOS += "LEITANT_KWH_RES = ?LEITANT_KWH_RES, ";
            vCAMPOS += "LEIT_KWH_RES = ?LEIT_KWH_RES, ";
            vCAMPOS += "CONSRESERVADO = ?CONSRESERVADO, ";
            vCAMPOS += "ULTRAP = ?ULTRAP, ";
            vCAMPOS += "ULTRAFP = ?ULTRAFP, ";
            vCAMPOS += "RET_PIS = ?RET_PIS, ";
            vCAMPOS += "RET_CSLL = ?RET_CSLL, ";
            vCAMPOS += "RET_COFINS = ?RET_COFINS, ";
            vCAMPOS += "RET_IRPJC = ?RET_IRPJC, ";
            vCAMPOS += "RET_IRPJD = ?RET_IRPJD, ";
            vCAMPOS += "RET_CSLLD = ?RET_CSLLD, ";
            vCAMPOS += "RET_COFINSD = ?RET_COFINSD, ";
            vCAMPOS += "RET_PISD = ?RET_PISD, ";
            vCAMPOS += "VALORLIQ = ?VALORLIQ, ";
            vCAMPOS += "SEGVIA = ?SEGVIA, ";
            // Machine name that MontarFiltro filters on, that Update matches on and that the image
            // join compares.
            vCAMPOS += "NOMEMAQUINA = ?NOMEMAQUINA, ";
            vCAMPOS += "COMP_ENERGIA = ?COMP_ENERGIA, ";
            vCAMPOS += "COMP_TRANSMISSAO = ?COMP_TRANSMISSAO, ";
            vCAMPOS += "COMP_DISTRIBUICAO = ?COMP_DISTRIBUICAO, ";
            vCAMPOS += "COMP_ENCARGOS_SETORIAIS = ?COMP_ENCARGOS_SETORIAIS, ";
            vCAMPOS += "COMP_PERDAS = ?COMP_PERDAS, ";
            vCAMPOS += "COMP_TRIBUTOS = ?COMP_TRIBUTOS, ";
            vCAMPOS += "COMP_OUTROS = ?COMP_OUTROS, ";
            vCAMPOS += "BASE_ICMS2 = ?BASE_ICMS2, ";
            vCAMPOS += "ALIQ_ICMS2 = ?ALIQ_ICMS2, ";
            vCAMPOS += "VLR_ICMS2 = ?VLR_ICMS2, ";
            vCAMPOS += "BANDEIRA = ?BANDEIRA, ";
            vCAMPOS += "BASE_ICMS_ST = ?BASE_ICMS_ST, ";
            vCAMPOS += "ALIQ_ICMS_ST = ?ALIQ_ICMS_ST, ";
            vCAMPOS += "VLR_ICMS_ST = ?VLR_ICMS_ST, ";
            vCAMPOS += "ALIQPIS_ST = ?ALIQPIS_ST, ";
            vCAMPOS += "BASEPIS_ST = ?BASEPIS_ST, ";
            vCAMPOS += "VLRPIS_ST = ?VLRPIS_ST, ";
            vCAMPOS += "ALIQCOFINS_ST = ?ALIQCOFINS_ST, ";
            vCAMPOS += "BASECOFINS_ST = ?BASECOFINS_ST, ";
            vCAMPOS += "VLRCOFINS_ST = ?VLRCOFINS_ST, ";
            vCAMPOS += "VLRENERGIA_ST = ?VLRENERGIA_ST, ";
            vCAMPOS += "VLRPCMEDIO_ST = ?VLRPCMEDIO_ST, ";
            vCAMPOS += "VLRCONSUMO_ST = ?VLRCONSUMO_ST, ";
            vCAMPOS += "REFERENCIA_ST = ?REFERENCIA_ST, ";
            vCAMPOS += "MENSAGEM_BANDEIRA = ?MENSAGEM_BANDEIRA, ";
            vCAMPOS += "FRENTEVERSO = ?FRENTEVERSO, ";
            vCAMPOS += "LIVRE_VERDE = ?LIVRE_VERDE, ";
            vCAMPOS += "MESANOREF = ?MESANOREF, ";
            vCAMPOS += "ANOMES_FAT = ?ANOMES_FAT, ";
            vCAMPOS += "PARC_CATIVO = ?PARC_CATIVO, ";
            vCAMPOS += "LEIT_REVERSO_P = ?LEIT_REVERSO_P, ";
            vCAMPOS += "LEIT_REVERSO_FP = ?LEIT_REVERSO_FP, ";
            vCAMPOS += "LEITANT_REVERSO_P = ?LEITANT_REVERSO_P, ";
            vCAMPOS += "LEITANT_REVERSO_FP = ?LEITANT_REVERSO_FP, ";
            vCAMPOS += "KWH_REVERSO_P = ?KWH_REVERSO_P, ";
            vCAMPOS += "KWH_REVERSO_FP = ?KWH_REVERSO_FP, ";
            vCAMPOS += "KWH_REVERSO_REC_P = ?KWH_REVERSO_REC_P, ";
            vCAMPOS += "KWH_REVERSO_REC_FP = ?KWH_REVERSO_REC_FP, ";
            vCAMPOS += "KWH_ENVIADO = ?KWH_ENVIADO, ";
            vCAMPOS += "KWH_SALDO = ?KWH_SALDO, ";
            vCAMPOS += "MICRO_GERACAO = ?MICRO_GERACAO, ";
            vCAMPOS += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA, ";
            vCAMPOS += "KWH_REVERSO_RES_P = ?KWH_REVERSO_RES_P, ";
            vCAMPOS += "KWH_REVERSO_RES_FP = ?KWH_REVERSO_RES_FP, ";
            vCAMPOS += "ITENSIMP = ?ITENSIMP, ";
            // Written here and used first in the ORDER BY of both select methods.
            vCAMPOS += "SEQUENCIA = ?SEQUENCIA, ";
            vCAMPOS += "CONS_ID = ?CONS_ID, ";
            vCAMPOS += "UNID_ID = ?UNID_ID, ";
            vCAMPOS += "LINHADIGITAVEL = ?LINHADIGITAVEL, ";
            vCAMPOS += "FLGST = ?FLGST, ";
            vCAMPOS += "CANCELADA_MESANO = ?CANCELADA_MESANO, ";
            vCAMPOS += "CANCELADA_NUMNF = ?CANCELADA_NUMNF, ";
            vCAMPOS += "MATRICULA = ?MATRICULA, ";
            vCAMPOS += "ENVIADONF3E = ?ENVIADONF3E, ";
            // The last entry has no trailing comma, so a column added after it must also add a
            // comma here. The 213 entries pair one to one with the 213 AddWithValue calls in
            // AdicionarParametros.
            vCAMPOS += "DECURSOPRAZO = ?DECURSOPRAZO";

            return vCAMPOS;
        }

        /// <summary>
        /// Parâmetros dos campos de CamposGravados, com os valores da fatura
        /// </summary>
        internal static void AdicionarParametros(MySqlCommand cmd, entidadeTempFaturaA objTempFaturaA)
        {
            // Names must equal the CamposGravados placeholders, ? prefix included. AddWithValue
            // infers the MySQL type from each value's runtime type. The method touches only cmd
            // and the entity, never the instance fields, which is why it can be static. A null
            // entity throws on this first property read.
            cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaA.NUMNF);
            cmd.Parameters.AddWithValue("?CFOP", objTempFaturaA.CFOP);
            cmd.Parameters.AddWithValue("?ZONA", objTempFaturaA.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objTempFaturaA.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objTempFaturaA.CONTA);
            cmd.Parameters.AddWithValue("?ROTA", objTempFaturaA.ROTA);
            cmd.Parameters.AddWithValue("?AGENC", objTempFaturaA.AGENC);
            cmd.Parameters.AddWithValue("?CC", objTempFaturaA.CC);
            cmd.Parameters.AddWithValue("?VALORTOT", objTempFaturaA.VALORTOT);
            cmd.Parameters.AddWithValue("?CODCLAS", objTempFaturaA.CODCLAS);
            cmd.Parameters.AddWithValue("?DESCLASSE", objTempFaturaA.DESCLASSE);
            cmd.Parameters.AddWithValue("?DATAVENC", objTempFaturaA.DATAVENC);
            cmd.Parameters.AddWithValue("?BANCO_FATUR", objTempFaturaA.BANCO_FATUR);
            // This binding also serves ?MESANO in the WHERE clause of Update.
            cmd.Parameters.AddWithValue("?MESANO", objTempFaturaA.MESANO);
            cmd.Parameters.AddWithValue("?NOMECONS", objTempFaturaA.NOMECONS);
            cmd.Parameters.AddWithValue("?REFCONS", objTempFaturaA.REFCONS);
            cmd.Parameters.AddWithValue("?CGC", objTempFaturaA.CGC);
            cmd.Parameters.AddWithValue("?INSC", objTempFaturaA.INSC);
            cmd.Parameters.AddWithValue("?RG", objTempFaturaA.RG);
            cmd.Parameters.AddWithValue("?CIDADE", objTempFaturaA.CIDADE);
            cmd.Parameters.AddWithValue("?DISTRITO", objTempFaturaA.DISTRITO);
            cmd.Parameters.AddWithValue("?BAIRRO", objTempFaturaA.BAIRRO);
            cmd.Parameters.AddWithValue("?END", objTempFaturaA.END);
            cmd.Parameters.AddWithValue("?NUMERO", objTempFaturaA.NUMERO);
            cmd.Parameters.AddWithValue("?COMPLEMENT", objTempFaturaA.COMPLEMENT);
            cmd.Parameters.AddWithValue("?QUADRA", objTempFaturaA.QUADRA);
            cmd.Parameters.AddWithValue("?LOTE", objTempFaturaA.LOTE);
            cmd.Parameters.AddWithValue("?CEP", objTempFaturaA.CEP);
            cmd.Parameters.AddWithValue("?UF", objTempFaturaA.UF);
            cmd.Parameters.AddWithValue("?CID_ENTREGA", objTempFaturaA.CID_ENTREGA);
            cmd.Parameters.AddWithValue("?DIS_ENTREGA", objTempFaturaA.DIS_ENTREGA);
            cmd.Parameters.AddWithValue("?BAI_ENTREGA", objTempFaturaA.BAI_ENTREGA);
            cmd.Parameters.AddWithValue("?END_ENTREGA", objTempFaturaA.END_ENTREGA);
            cmd.Parameters.AddWithValue("?NUM_ENTREGA", objTempFaturaA.NUM_ENTREGA);
            cmd.Parameters.AddWithValue("?COMPL_ENTREGA", objTempFaturaA.COMPL_ENTREGA);
            cmd.Parameters.AddWithValue("?QUA_ENTREGA", objTempFaturaA.QUA_ENTREGA);
            cmd.Parameters.AddWithValue("?LOT_ENTREGA", objTempFaturaA.LOT_ENTREGA);
            cmd.Parameters.AddWithValue("?CEP_ENTREGA", objTempFaturaA.CEP_ENTREGA);
            cmd.Parameters.AddWithValue("?UF_ENTREGA", objTempFaturaA.UF_ENTREGA);
            cmd.Parameters.AddWithValue("?DATAAPR", objTempFaturaA.DATAAPR);
            cmd.Parameters.AddWithValue("?DATAEMISSAO", objTempFaturaA.DATAEMISSAO);
            cmd.Parameters.AddWithValue("?DATAPROXLEIT", objTempFaturaA.DATAPROXLEIT);
            cmd.Parameters.AddWithValue("?DATALEIT", objTempFaturaA.DATALEIT);
            cmd.Parameters.AddWithValue("?DATALEITANT", objTempFaturaA.DATALEITANT);
            cmd.Parameters.AddWithValue("?TA_CONSP", objTempFaturaA.TA_CONSP);
            cmd.Parameters.AddWithValue("?TA_CONSFP", objTempFaturaA.TA_CONSFP);
            cmd.Parameters.AddWithValue("?TA_DEMP", objTempFaturaA.TA_DEMP);
            cmd.Parameters.AddWithValue("?TA_DEMFP", objTempFaturaA.TA_DEMFP);
            cmd.Parameters.AddWithValue("?TA_ULTRAP", objTempFaturaA.TA_ULTRAP);
            cmd.Parameters.AddWithValue("?TA_ULTRAFP", objTempFaturaA.TA_ULTRAFP);
            cmd.Parameters.AddWithValue("?FASE", objTempFaturaA.FASE);
            cmd.Parameters.AddWithValue("?TA", objTempFaturaA.TA);
            cmd.Parameters.AddWithValue("?TENSAO", objTempFaturaA.TENSAO);
            cmd.Parameters.AddWithValue("?GRUPO", objTempFaturaA.GRUPO);
            cmd.Parameters.AddWithValue("?CODHASH", objTempFaturaA.CODHASH);
            cmd.Parameters.AddWithValue("?CONST_DEMANDA", objTempFaturaA.CONST_DEMANDA);
            cmd.Parameters.AddWithValue("?CONST_DEMANDA_FP", objTempFaturaA.CONST_DEMANDA_FP);
            cmd.Parameters.AddWithValue("?CONST_CONS_FP", objTempFaturaA.CONST_CONS_FP);
            cmd.Parameters.AddWithValue("?CONST_CONS_P", objTempFaturaA.CONST_CONS_P);
            cmd.Parameters.AddWithValue("?CONST_KVARH_P", objTempFaturaA.CONST_KVARH_P);
            cmd.Parameters.AddWithValue("?CONST_KVARH_FP", objTempFaturaA.CONST_KVARH_FP);
            cmd.Parameters.AddWithValue("?MEDKW", objTempFaturaA.MEDKW);
            cmd.Parameters.AddWithValue("?MEDKVARK", objTempFaturaA.MEDKVARK);
            cmd.Parameters.AddWithValue("?ELETR", objTempFaturaA.ELETR);
            cmd.Parameters.AddWithValue("?PERDA", objTempFaturaA.PERDA);
            cmd.Parameters.AddWithValue("?FER_P", objTempFaturaA.FER_P);
            cmd.Parameters.AddWithValue("?FER_FP", objTempFaturaA.FER_FP);
            cmd.Parameters.AddWithValue("?CONSMEDIDOP", objTempFaturaA.CONSMEDIDOP);
            cmd.Parameters.AddWithValue("?CONSMEDIDOFP", objTempFaturaA.CONSMEDIDOFP);
            cmd.Parameters.AddWithValue("?CONSFATURADOP", objTempFaturaA.CONSFATURADOP);
            cmd.Parameters.AddWithValue("?CONSFATURADOFP", objTempFaturaA.CONSFATURADOFP);
            cmd.Parameters.AddWithValue("?CONSCONTRP", objTempFaturaA.CONSCONTRP);
            cmd.Parameters.AddWithValue("?CONSCONTRFP", objTempFaturaA.CONSCONTRFP);
            cmd.Parameters.AddWithValue("?DEMMEDIDAP", objTempFaturaA.DEMMEDIDAP);
            cmd.Parameters.AddWithValue("?DEMMEDIDAFP", objTempFaturaA.DEMMEDIDAFP);
            cmd.Parameters.AddWithValue("?DEMCONTRP", objTempFaturaA.DEMCONTRP);
            cmd.Parameters.AddWithValue("?DEMCONTRFP", objTempFaturaA.DEMCONTRFP);
            cmd.Parameters.AddWithValue("?DEMCONTRPANTERIOR", objTempFaturaA.DEMCONTRPANTERIOR);
            cmd.Parameters.AddWithValue("?DEMCONTRFPANTERIOR", objTempFaturaA.DEMCONTRFPANTERIOR);
            cmd.Parameters.AddWithValue("?PERIODO_TESTE", objTempFaturaA.PERIODO_TESTE);
            cmd.Parameters.AddWithValue("?DEMFATURP", objTempFaturaA.DEMFATURP);
            cmd.Parameters.AddWithValue("?DEMFATURFP", objTempFaturaA.DEMFATURFP);
            cmd.Parameters.AddWithValue("?BASE_ICMS", objTempFaturaA.BASE_ICMS);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS", objTempFaturaA.ALIQ_ICMS);
            cmd.Parameters.AddWithValue("?VLR_ICMS", objTempFaturaA.VLR_ICMS);
            // Update_1 binds these bar code values separately under the same names, without
            // calling this method.
            cmd.Parameters.AddWithValue("?CODBARRA", objTempFaturaA.CODBARRA);
            cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFaturaA.DVCODBARRA);
            cmd.Parameters.AddWithValue("?DEC_META", objTempFaturaA.DEC_META);
            cmd.Parameters.AddWithValue("?FEC_META", objTempFaturaA.FEC_META);
            cmd.Parameters.AddWithValue("?DIC_META", objTempFaturaA.DIC_META);
            cmd.Parameters.AddWithValue("?FIC_META", objTempFaturaA.FIC_META);
            cmd.Parameters.AddWithValue("?DEC_REA", objTempFaturaA.DEC_REA);
            cmd.Parameters.AddWithValue("?FEC_REA", objTempFaturaA.FEC_REA);
            cmd.Parameters.AddWithValue("?DIC_REA", objTempFaturaA.DIC_REA);
            cmd.Parameters.AddWithValue("?FIC_REA", objTempFaturaA.FIC_REA);
            cmd.Parameters.AddWithValue("?DMIC", objTempFaturaA.DMIC);
            cmd.Parameters.AddWithValue("?DMIC_REA", objTempFaturaA.DMIC_REA);
            cmd.Parameters.AddWithValue("?DMICM", objTempFaturaA.DMICM);
            cmd.Parameters.AddWithValue("?REFINDICADOR", objTempFaturaA.REFINDICADOR);
            cmd.Parameters.AddWithValue("?CONST_KVARH", objTempFaturaA.CONST_KVARH);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_ATUAL", objTempFaturaA.LEIT_KVARH_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_ANT", objTempFaturaA.LEIT_KVARH_ANT);
            cmd.Parameters.AddWithValue("?CONST_KW", objTempFaturaA.CONST_KW);
            cmd.Parameters.AddWithValue("?LEIT_KW_ATUAL", objTempFaturaA.LEIT_KW_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KW_ANT", objTempFaturaA.LEIT_KW_ANT);
            cmd.Parameters.AddWithValue("?CONST_KWH", objTempFaturaA.CONST_KWH);
            cmd.Parameters.AddWithValue("?LEIT_KWH_ATUAL", objTempFaturaA.LEIT_KWH_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_KWH_ANT", objTempFaturaA.LEIT_KWH_ANT);
            cmd.Parameters.AddWithValue("?KWH_MED", objTempFaturaA.KWH_MED);
            cmd.Parameters.AddWithValue("?KWH_FAT", objTempFaturaA.KWH_FAT);
            cmd.Parameters.AddWithValue("?KW_MED", objTempFaturaA.KW_MED);
            cmd.Parameters.AddWithValue("?KW_FAT", objTempFaturaA.KW_FAT);
            cmd.Parameters.AddWithValue("?KW_ULTRA", objTempFaturaA.KW_ULTRA);
            cmd.Parameters.AddWithValue("?KW_CONT", objTempFaturaA.KW_CONT);
            cmd.Parameters.AddWithValue("?KVARH_MED", objTempFaturaA.KVARH_MED);
            cmd.Parameters.AddWithValue("?KVARH_FAT", objTempFaturaA.KVARH_FAT);
            cmd.Parameters.AddWithValue("?KVARH_FPOT", objTempFaturaA.KVARH_FPOT);
            cmd.Parameters.AddWithValue("?CARGA", objTempFaturaA.CARGA);
            cmd.Parameters.AddWithValue("?MENSAGEM", objTempFaturaA.MENSAGEM);
            cmd.Parameters.AddWithValue("?ALIQPIS", objTempFaturaA.ALIQPIS);
            cmd.Parameters.AddWithValue("?BASEPIS", objTempFaturaA.BASEPIS);
            cmd.Parameters.AddWithValue("?VLRPIS", objTempFaturaA.VLRPIS);
            cmd.Parameters.AddWithValue("?ALIQCOFINS", objTempFaturaA.ALIQCOFINS);
            cmd.Parameters.AddWithValue("?BASECOFINS", objTempFaturaA.BASECOFINS);
            cmd.Parameters.AddWithValue("?VLRCOFINS", objTempFaturaA.VLRCOFINS);
            cmd.Parameters.AddWithValue("?FAT_PENDENTES", objTempFaturaA.FAT_PENDENTES);
            cmd.Parameters.AddWithValue("?CONJUNTO", objTempFaturaA.CONJUNTO);
            cmd.Parameters.AddWithValue("?MESREF", objTempFaturaA.MESREF);
            cmd.Parameters.AddWithValue("?LEIT_KWH_P", objTempFaturaA.LEIT_KWH_P);
            cmd.Parameters.AddWithValue("?LEIT_KWH_FP", objTempFaturaA.LEIT_KWH_FP);
            cmd.Parameters.AddWithValue("?LEIT_KW_P", objTempFaturaA.LEIT_KW_P);
            cmd.Parameters.AddWithValue("?LEIT_KW_FP", objTempFaturaA.LEIT_KW_FP);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_P", objTempFaturaA.LEIT_KVARH_P);
            cmd.Parameters.AddWithValue("?LEIT_KVARH_FP", objTempFaturaA.LEIT_KVARH_FP);
            cmd.Parameters.AddWithValue("?LEIT_KVAR_P", objTempFaturaA.LEIT_KVAR_P);
            cmd.Parameters.AddWithValue("?LEIT_KVAR_FP", objTempFaturaA.LEIT_KVAR_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_P", objTempFaturaA.LEITANT_KWH_P);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_FP", objTempFaturaA.LEITANT_KWH_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KW_P", objTempFaturaA.LEITANT_KW_P);
            cmd.Parameters.AddWithValue("?LEITANT_KW_FP", objTempFaturaA.LEITANT_KW_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KVARH_P", objTempFaturaA.LEITANT_KVARH_P);
            cmd.Parameters.AddWithValue("?LEITANT_KVARH_FP", objTempFaturaA.LEITANT_KVARH_FP);
            cmd.Parameters.AddWithValue("?LEITANT_KWH_RES", objTempFaturaA.LEITANT_KWH_RES);
            cmd.Parameters.AddWithValue("?LEIT_KWH_RES", objTempFaturaA.LEIT_KWH_RES);
            cmd.Parameters.AddWithValue("?CONSRESERVADO", objTempFaturaA.CONSRESERVADO);
            cmd.Parameters.AddWithValue("?ULTRAP", objTempFaturaA.ULTRAP);
            cmd.Parameters.AddWithValue("?ULTRAFP", objTempFaturaA.ULTRAFP);
            cmd.Parameters.AddWithValue("?RET_PIS", objTempFaturaA.RET_PIS);
            cmd.Parameters.AddWithValue("?RET_CSLL", objTempFaturaA.RET_CSLL);
            cmd.Parameters.AddWithValue("?RET_COFINS", objTempFaturaA.RET_COFINS);
            cmd.Parameters.AddWithValue("?RET_IRPJC", objTempFaturaA.RET_IRPJC);
            cmd.Parameters.AddWithValue("?RET_IRPJD", objTempFaturaA.RET_IRPJD);
            cmd.Parameters.AddWithValue("?RET_CSLLD", objTempFaturaA.RET_CSLLD);
            cmd.Parameters.AddWithValue("?RET_COFINSD", objTempFaturaA.RET_COFINSD);
            cmd.Parameters.AddWithValue("?RET_PISD", objTempFaturaA.RET_PISD);
            cmd.Parameters.AddWithValue("?VALORLIQ", objTempFaturaA.VALORLIQ);
            cmd.Parameters.AddWithValue("?SEGVIA", objTempFaturaA.SEGVIA);
            // Also supplies the NOMEMAQUINA placeholder in the WHERE clause of Update, just as
            // ?NUMNF and ?MESANO above supply the other two keys.
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaA.NOMEMAQUINA);
            cmd.Parameters.AddWithValue("?COMP_ENERGIA", objTempFaturaA.COMP_ENERGIA);
            cmd.Parameters.AddWithValue("?COMP_TRANSMISSAO", objTempFaturaA.COMP_TRANSMISSAO);
            cmd.Parameters.AddWithValue("?COMP_DISTRIBUICAO", objTempFaturaA.COMP_DISTRIBUICAO);
            cmd.Parameters.AddWithValue("?COMP_ENCARGOS_SETORIAIS", objTempFaturaA.COMP_ENCARGOS_SETORIAIS);
            cmd.Parameters.AddWithValue("?COMP_PERDAS", objTempFaturaA.COMP_PERDAS);
            cmd.Parameters.AddWithValue("?COMP_TRIBUTOS", objTempFaturaA.COMP_TRIBUTOS);
            cmd.Parameters.AddWithValue("?COMP_OUTROS", objTempFaturaA.COMP_OUTROS);
            cmd.Parameters.AddWithValue("?BASE_ICMS2", objTempFaturaA.BASE_ICMS2);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS2", objTempFaturaA.ALIQ_ICMS2);
            cmd.Parameters.AddWithValue("?VLR_ICMS2", objTempFaturaA.VLR_ICMS2);
            cmd.Parameters.AddWithValue("?BANDEIRA", objTempFaturaA.BANDEIRA);
            cmd.Parameters.AddWithValue("?BASE_ICMS_ST", objTempFaturaA.BASE_ICMS_ST);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS_ST", objTempFaturaA.ALIQ_ICMS_ST);
            cmd.Parameters.AddWithValue("?VLR_ICMS_ST", objTempFaturaA.VLR_ICMS_ST);
            cmd.Parameters.AddWithValue("?ALIQPIS_ST", objTempFaturaA.ALIQPIS_ST);
            cmd.Parameters.AddWithValue("?BASEPIS_ST", objTempFaturaA.BASEPIS_ST);
            cmd.Parameters.AddWithValue("?VLRPIS_ST", objTempFaturaA.VLRPIS_ST);
            cmd.Parameters.AddWithValue("?ALIQCOFINS_ST", objTempFaturaA.ALIQCOFINS_ST);
            cmd.Parameters.AddWithValue("?BASECOFINS_ST", objTempFaturaA.BASECOFINS_ST);
            cmd.Parameters.AddWithValue("?VLRCOFINS_ST", objTempFaturaA.VLRCOFINS_ST);
            cmd.Parameters.AddWithValue("?VLRENERGIA_ST", objTempFaturaA.VLRENERGIA_ST);
            cmd.Parameters.AddWithValue("?VLRPCMEDIO_ST", objTempFaturaA.VLRPCMEDIO_ST);
            cmd.Parameters.AddWithValue("?VLRCONSUMO_ST", objTempFaturaA.VLRCONSUMO_ST);
            cmd.Parameters.AddWithValue("?REFERENCIA_ST", objTempFaturaA.REFERENCIA_ST);
            cmd.Parameters.AddWithValue("?MENSAGEM_BANDEIRA", objTempFaturaA.MENSAGEM_BANDEIRA);
            cmd.Parameters.AddWithValue("?FRENTEVERSO", objTempFaturaA.FRENTEVERSO);
            cmd.Parameters.AddWithValue("?LIVRE_VERDE", objTempFaturaA.LIVRE_VERDE);
            cmd.Parameters.AddWithValue("?MESANOREF", objTempFaturaA.MESANOREF);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objTempFaturaA.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?PARC_CATIVO", objTempFaturaA.PARC_CATIVO);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_P", objTempFaturaA.LEIT_REVERSO_P);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_FP", objTempFaturaA.LEIT_REVERSO_FP);
            cmd.Parameters.AddWithValue("?LEITANT_REVERSO_P", objTempFaturaA.LEITANT_REVERSO_P);
            cmd.Parameters.AddWithValue("?LEITANT_REVERSO_FP", objTempFaturaA.LEITANT_REVERSO_FP);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_P", objTempFaturaA.KWH_REVERSO_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_FP", objTempFaturaA.KWH_REVERSO_FP);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_REC_P", objTempFaturaA.KWH_REVERSO_REC_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_REC_FP", objTempFaturaA.KWH_REVERSO_REC_FP);
            cmd.Parameters.AddWithValue("?KWH_ENVIADO", objTempFaturaA.KWH_ENVIADO);
            cmd.Parameters.AddWithValue("?KWH_SALDO", objTempFaturaA.KWH_SALDO);
            cmd.Parameters.AddWithValue("?MICRO_GERACAO", objTempFaturaA.MICRO_GERACAO);
            cmd.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objTempFaturaA.IRRIGACAO_AQUICULTURA);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objTempFaturaA.KWH_REVERSO_RES_P);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objTempFaturaA.KWH_REVERSO_RES_FP);
            cmd.Parameters.AddWithValue("?ITENSIMP", objTempFaturaA.ITENSIMP);
            // SEQUENCIA is bound like every other column, and the selects later sort on it.
            cmd.Parameters.AddWithValue("?SEQUENCIA", objTempFaturaA.SEQUENCIA);
            cmd.Parameters.AddWithValue("?CONS_ID", objTempFaturaA.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objTempFaturaA.UNID_ID);
            cmd.Parameters.AddWithValue("?LINHADIGITAVEL", objTempFaturaA.LINHADIGITAVEL);
            cmd.Parameters.AddWithValue("?FLGST", objTempFaturaA.FLGST);
            cmd.Parameters.AddWithValue("?CANCELADA_MESANO", objTempFaturaA.CANCELADA_MESANO);
            cmd.Parameters.AddWithValue("?CANCELADA_NUMNF", objTempFaturaA.CANCELADA_NUMNF);
            cmd.Parameters.AddWithValue("?MATRICULA", objTempFaturaA.MATRICULA);
            cmd.Parameters.AddWithValue("?ENVIADONF3E", objTempFaturaA.ENVIADONF3E);
            // The last binding pairs with the last CamposGravados entry. Placeholders are matched
            // by name, so the order of these calls does not affect the SQL.
            cmd.Parameters.AddWithValue("?DECURSOPRAZO", objTempFaturaA.DECURSOPRAZO);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade: a máquina e as mesmas de dalTempFatura
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaA objTempFaturaA)
        {
            // Reset to a single space on every call, so conditions from an earlier filter on this
            // instance never carry over. Each condition added below starts with AND.
            vAND = " ";

            // IsNullOrEmpty treats null and "" alike. Either value leaves out both the machine
            // condition and its parameter, so the query then spans the rows of every machine.
            if (!string.IsNullOrEmpty(objTempFaturaA.NOMEMAQUINA))
            {
                // Qualified with the table name so the same string also works in
                // SelectOthersTables, where the joined IMAGEM table has its own NOMEMAQUINA.
                vAND += "AND TEMP_FATURA_A.NOMEMAQUINA = ?NOMEMAQUINA ";
                // Bound only when the condition above is added, which keeps placeholders and
                // parameters in step.
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaA.NOMEMAQUINA);
            }
            // The remaining conditions come from dalTempFatura.CondicoesInformadas, which receives
            // this command, the table name and six entity values. Its returned string is appended
            // after the machine condition, so the machine filter always comes first in vAND.
            vAND += dalTempFatura.CondicoesInformadas(cmd, "TEMP_FATURA_A", objTempFaturaA.NUMNF, objTempFaturaA.MESANO, objTempFaturaA.ROTA, objTempFaturaA.ZONA, objTempFaturaA.LIVRO, objTempFaturaA.CONTA);
        }
    }
}
