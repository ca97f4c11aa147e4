/*
 * Reads and writes the fixed TEMP_FATURA table of invoices. Insert and Update write 74 columns,
 * Update_1 and Update_2 rewrite only the bar code or the hash of one invoice keyed by NUMNF and
 * MESANO, Delete removes rows matching the filled filters, and the two select methods return
 * invoices joined with their images or with their items. Each query getter concatenates vFILTER,
 * vINNERJOIN, vAND and vORDERBY when it is read, so every method sets the fields it needs first
 * and assigns the command text after that. The column list, the parameter binding and the filter
 * building sit in the static methods CamposGravados, AdicionarParametros and CondicoesInformadas,
 * which take the command as an argument instead of using the fields. Each public method selects
 * fat_BD, takes a MySQL transaction manager from the factory, runs one command, rethrows any
 * failure and disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Tabela temporária das faturas do grupo B (TEMP_FATURA) usada pelas funções externas
    /// </summary>
    public class dalTempFatura
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// vFILTER above holds the SELECT column list or the SET list and must end in a space,
        /// because the getters append FROM or WHERE right after it; vINNERJOIN is read only by
        /// QuerySelect and sits between FROM TEMP_FATURA and WHERE.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds conditions that each start with AND, placed after WHERE 1 = 1 by the select,
        /// update and delete getters.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Read only by QuerySelect, after the conditions.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM TEMP_FATURA " + vINNERJOIN + "WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMP_FATURA SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TEMP_FATURA SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMP_FATURA WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui a fatura na tabela temporária
        /// </summary>
        public void Insert(entidadeTempFatura objTempFatura)
        {
            // cmd starts null so that the finally block can tell whether a command was created
            // before a failure.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // objConexao is not used after SetarConexaoBanco; the fat_BD call is made before
                // the transaction manager is requested.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // MontarCampos fills vFILTER before QueryInsert is read, giving INSERT INTO
                    // TEMP_FATURA SET NUMNF = ?NUMNF, ..., MEDIA_CONSUMO = ?MEDIA_CONSUMO.
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    // Binds one parameter for each placeholder in the SET list, taking the values
                    // from the entity.
                    AdicionarParametros(cmd, objTempFatura);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw passes the same exception to the caller with its original stack
                // trace.
                throw;
            }
            finally
            {
                // Runs whether or not the statement failed; the null check covers a failure before
                // the command was created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Altera todos os campos da fatura (NUMNF e MESANO)
        /// </summary>
        public void Update(entidadeTempFatura objTempFatura)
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
                    // ?NUMNF and ?MESANO serve both the SET list and the key, so Update matches
                    // the row by the entity's NUMNF and MESANO and writes those two columns back
                    // unchanged while the other 72 take the entity values; when no row matches,
                    // nothing is changed.
                    vAND = "AND NUMNF = ?NUMNF AND MESANO = ?MESANO ";

                    cmd = new MySqlCommand(QueryUpdate);
                    AdicionarParametros(cmd, objTempFatura);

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
        public void Update_1(entidadeTempFatura objTempFatura)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the two bar code columns are set; the NUMNF and MESANO key comes from
                    // the same entity.
                    vFILTER = "CODBARRA = ?CODBARRA, DVCODBARRA = ?DVCODBARRA ";
                    vAND = "AND NUMNF = ?NUMNF AND MESANO = ?MESANO ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODBARRA", objTempFatura.CODBARRA);
                    cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFatura.DVCODBARRA);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFatura.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objTempFatura.MESANO);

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
        public void Update_2(entidadeTempFatura objTempFatura)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Uses the same key as Update_1 and sets CODHASH alone.
                    vFILTER = "CODHASH = ?CODHASH ";
                    vAND = "AND NUMNF = ?NUMNF AND MESANO = ?MESANO ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CODHASH", objTempFatura.CODHASH);
                    cmd.Parameters.AddWithValue("?NUMNF", objTempFatura.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objTempFatura.MESANO);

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
        public void Delete(entidadeTempFatura objTempFatura)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command exists before MontarFiltro because the filter adds its
                    // parameters to it, and CommandText is assigned afterwards because QueryDelete
                    // reads vAND at that moment.
                    cmd = new MySqlCommand();
                    // With every filter empty, vAND is a single space and the statement becomes
                    // DELETE FROM TEMP_FATURA WHERE 1 = 1, which matches every row; NUMNF 1234
                    // alone gives WHERE 1 = 1 AND TEMP_FATURA.NUMNF = ?NUMNF.
                    MontarFiltro(cmd, objTempFatura);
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
        /// Faturas com as imagens do código de barras e do PIX (TEMP_FATURA_B_IMAGEPIXBARRAS)
        /// </summary>
        public DataTable SelectOthersTables(entidadeTempFatura objTempFatura)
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
                    // TEMP_FATURA.* brings every invoice column; the four image columns come from
                    // the joined table under the alias IMAGEM.
                    vFILTER = "TEMP_FATURA.*, ";
                    vFILTER += "IMAGEM.IMAGEBARRAS, ";
                    vFILTER += "IMAGEM.BARRAS, ";
                    vFILTER += "IMAGEM.IMAGEPIX, ";
                    vFILTER += "IMAGEM.PIX ";

                    // LEFT JOIN keeps invoices that have no image row, with the IMAGEM columns
                    // null. The match is on NUMNF alone, so each image row carrying that NUMNF
                    // pairs with the invoice and yields a row of its own.
                    vINNERJOIN = "LEFT JOIN TEMP_FATURA_B_IMAGEPIXBARRAS IMAGEM ON (IMAGEM.NUMNF = TEMP_FATURA.NUMNF) ";

                    // Rows come ordered by route and then by invoice number.
                    vORDERBY = "ORDER BY TEMP_FATURA.ROTA, TEMP_FATURA.NUMNF ";

                    cmd = new MySqlCommand();
                    // MontarFiltro qualifies its columns with TEMP_FATURA., which keeps NUMNF from
                    // being ambiguous next to IMAGEM.NUMNF.
                    MontarFiltro(cmd, objTempFatura);
                    cmd.CommandText = QuerySelect;

                    // GetDataTable runs the query; its table is returned after the using block has
                    // disposed the manager.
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
        /// Itens das faturas (TEMP_ITEM_FATURA_B)
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeTempFatura objTempFatura)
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
                    vFILTER = "TEMP_FATURA.NUMNF, ";
                    vFILTER += "TEMP_FATURA.MESANO, ";
                    vFILTER += "ITEM.COD, ";
                    vFILTER += "ITEM.CODITEM, ";
                    vFILTER += "ITEM.DESCR, ";
                    vFILTER += "ITEM.UN, ";
                    vFILTER += "ITEM.REF, ";
                    vFILTER += "ITEM.VALOR_ITEM ";

                    // INNER JOIN on NUMNF and MESANO returns one row per item and leaves out
                    // invoices that have no items.
                    vINNERJOIN = "INNER JOIN TEMP_ITEM_FATURA_B ITEM ON (ITEM.NUMNF = TEMP_FATURA.NUMNF AND ITEM.MESANO = TEMP_FATURA.MESANO) ";

                    // Items are grouped under their invoice number and ordered by COD within it.
                    vORDERBY = "ORDER BY TEMP_FATURA.NUMNF, ITEM.COD ";

                    cmd = new MySqlCommand();
                    // Both tables have NUMNF and MESANO, so the TEMP_FATURA. prefix that
                    // MontarFiltro adds is what lets MySQL resolve the filter columns.
                    MontarFiltro(cmd, objTempFatura);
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
        /// Campos gravados por Insert e Update
        /// </summary>
        private void MontarCampos()
        {
            // The trailing space separates the last placeholder from what follows; without it
            // QueryUpdate would join ?MEDIA_CONSUMO and WHERE into one token.
            vFILTER = CamposGravados() + " ";
        }

        /// <summary>
        /// Colunas de entidadeTempFatura que Insert e Update gravam, "CAMPO = ?CAMPO" separados por vírgula;
        /// dalTempFaturaNF3EB grava as mesmas e mais ANOMES_FAT
        /// </summary>
        internal static string CamposGravados()
        {
            // Every entry but the last ends with a comma, and each placeholder must have a
            // parameter of the same name in AdicionarParametros, which binds these 74 names in the
            // same order.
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
            vCAMPOS += "FASE = ?FASE, ";
            vCAMPOS += "TA = ?TA, ";
            vCAMPOS += "TENSAO = ?TENSAO, ";
            vCAMPOS += "GRUPO = ?GRUPO, ";
            vCAMPOS += "CODHASH = ?CODHASH, ";
            vCAMPOS += "CODBARRA = ?CODBARRA, ";
            vCAMPOS += "DVCODBARRA = ?DVCODBARRA, ";
            vCAMPOS += "MENSAGEM = ?MENSAGEM, ";
            vCAMPOS += "BASE_ICMS = ?BASE_ICMS, ";
            vCAMPOS += "ALIQ_ICMS = ?ALIQ_ICMS, ";
            vCAMPOS += "VLR_ICMS = ?VLR_ICMS, ";
            vCAMPOS += "ALIQPIS = ?ALIQPIS, ";
            vCAMPOS += "BASEPIS = ?BASEPIS, ";
            vCAMPOS += "VLRPIS = ?VLRPIS, ";
            vCAMPOS += "ALIQCOFINS = ?ALIQCOFINS, ";
            vCAMPOS += "BASECOFINS = ?BASECOFINS, ";
            vCAMPOS += "VLRCOFINS = ?VLRCOFINS, ";
            vCAMPOS += "FAT_PENDENTES = ?FAT_PENDENTES, ";
            vCAMPOS += "CONJUNTO = ?CONJUNTO, ";
            vCAMPOS += "MESREF = ?MESREF, ";
            vCAMPOS += "CONS_ID = ?CONS_ID, ";
            vCAMPOS += "UNID_ID = ?UNID_ID, ";
            vCAMPOS += "MATRICULA = ?MATRICULA, ";
            vCAMPOS += "NUM_MED = ?NUM_MED, ";
            vCAMPOS += "CONST_MED = ?CONST_MED, ";
            vCAMPOS += "LEIT_ATUAL = ?LEIT_ATUAL, ";
            vCAMPOS += "LEIT_ANT = ?LEIT_ANT, ";
            vCAMPOS += "CONSUMO_MEDIDO = ?CONSUMO_MEDIDO, ";
            vCAMPOS += "CONSUMO_FATURADO = ?CONSUMO_FATURADO, ";
            vCAMPOS += "MEDIA_CONSUMO = ?MEDIA_CONSUMO";

            return vCAMPOS;
        }

        /// <summary>
        /// Parâmetros dos campos de CamposGravados, com os valores da fatura
        /// </summary>
        internal static void AdicionarParametros(MySqlCommand cmd, entidadeTempFatura objTempFatura)
        {
            // Adds a parameter for every placeholder of CamposGravados, whatever its value; the
            // names must match the placeholders exactly, because parameters are bound by name.
            cmd.Parameters.AddWithValue("?NUMNF", objTempFatura.NUMNF);
            cmd.Parameters.AddWithValue("?CFOP", objTempFatura.CFOP);
            cmd.Parameters.AddWithValue("?ZONA", objTempFatura.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objTempFatura.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objTempFatura.CONTA);
            cmd.Parameters.AddWithValue("?ROTA", objTempFatura.ROTA);
            cmd.Parameters.AddWithValue("?AGENC", objTempFatura.AGENC);
            cmd.Parameters.AddWithValue("?CC", objTempFatura.CC);
            cmd.Parameters.AddWithValue("?VALORTOT", objTempFatura.VALORTOT);
            cmd.Parameters.AddWithValue("?CODCLAS", objTempFatura.CODCLAS);
            cmd.Parameters.AddWithValue("?DESCLASSE", objTempFatura.DESCLASSE);
            cmd.Parameters.AddWithValue("?DATAVENC", objTempFatura.DATAVENC);
            cmd.Parameters.AddWithValue("?BANCO_FATUR", objTempFatura.BANCO_FATUR);
            cmd.Parameters.AddWithValue("?MESANO", objTempFatura.MESANO);
            cmd.Parameters.AddWithValue("?NOMECONS", objTempFatura.NOMECONS);
            cmd.Parameters.AddWithValue("?REFCONS", objTempFatura.REFCONS);
            cmd.Parameters.AddWithValue("?CGC", objTempFatura.CGC);
            cmd.Parameters.AddWithValue("?INSC", objTempFatura.INSC);
            cmd.Parameters.AddWithValue("?RG", objTempFatura.RG);
            cmd.Parameters.AddWithValue("?CIDADE", objTempFatura.CIDADE);
            cmd.Parameters.AddWithValue("?DISTRITO", objTempFatura.DISTRITO);
            cmd.Parameters.AddWithValue("?BAIRRO", objTempFatura.BAIRRO);
            cmd.Parameters.AddWithValue("?END", objTempFatura.END);
            cmd.Parameters.AddWithValue("?NUMERO", objTempFatura.NUMERO);
            cmd.Parameters.AddWithValue("?COMPLEMENT", objTempFatura.COMPLEMENT);
            cmd.Parameters.AddWithValue("?QUADRA", objTempFatura.QUADRA);
            cmd.Parameters.AddWithValue("?LOTE", objTempFatura.LOTE);
            cmd.Parameters.AddWithValue("?CEP", objTempFatura.CEP);
            cmd.Parameters.AddWithValue("?UF", objTempFatura.UF);
            cmd.Parameters.AddWithValue("?CID_ENTREGA", objTempFatura.CID_ENTREGA);
            cmd.Parameters.AddWithValue("?DIS_ENTREGA", objTempFatura.DIS_ENTREGA);
            cmd.Parameters.AddWithValue("?BAI_ENTREGA", objTempFatura.BAI_ENTREGA);
            cmd.Parameters.AddWithValue("?END_ENTREGA", objTempFatura.END_ENTREGA);
            cmd.Parameters.AddWithValue("?NUM_ENTREGA", objTempFatura.NUM_ENTREGA);
            cmd.Parameters.AddWithValue("?COMPL_ENTREGA", objTempFatura.COMPL_ENTREGA);
            cmd.Parameters.AddWithValue("?QUA_ENTREGA", objTempFatura.QUA_ENTREGA);
            cmd.Parameters.AddWithValue("?LOT_ENTREGA", objTempFatura.LOT_ENTREGA);
            cmd.Parameters.AddWithValue("?CEP_ENTREGA", objTempFatura.CEP_ENTREGA);
            cmd.Parameters.AddWithValue("?UF_ENTREGA", objTempFatura.UF_ENTREGA);
            cmd.Parameters.AddWithValue("?DATAAPR", objTempFatura.DATAAPR);
            cmd.Parameters.AddWithValue("?DATAEMISSAO", objTempFatura.DATAEMISSAO);
            cmd.Parameters.AddWithValue("?DATAPROXLEIT", objTempFatura.DATAPROXLEIT);
            cmd.Parameters.AddWithValue("?DATALEIT", objTempFatura.DATALEIT);
            cmd.Parameters.AddWithValue("?DATALEITANT", objTempFatura.DATALEITANT);
            cmd.Parameters.AddWithValue("?FASE", objTempFatura.FASE);
            cmd.Parameters.AddWithValue("?TA", objTempFatura.TA);
            cmd.Parameters.AddWithValue("?TENSAO", objTempFatura.TENSAO);
            cmd.Parameters.AddWithValue("?GRUPO", objTempFatura.GRUPO);
            cmd.Parameters.AddWithValue("?CODHASH", objTempFatura.CODHASH);
            cmd.Parameters.AddWithValue("?CODBARRA", objTempFatura.CODBARRA);
            cmd.Parameters.AddWithValue("?DVCODBARRA", objTempFatura.DVCODBARRA);
            cmd.Parameters.AddWithValue("?MENSAGEM", objTempFatura.MENSAGEM);
            cmd.Parameters.AddWithValue("?BASE_ICMS", objTempFatura.BASE_ICMS);
            cmd.Parameters.AddWithValue("?ALIQ_ICMS", objTempFatura.ALIQ_ICMS);
            cmd.Parameters.AddWithValue("?VLR_ICMS", objTempFatura.VLR_ICMS);
            cmd.Parameters.AddWithValue("?ALIQPIS", objTempFatura.ALIQPIS);
            cmd.Parameters.AddWithValue("?BASEPIS", objTempFatura.BASEPIS);
            cmd.Parameters.AddWithValue("?VLRPIS", objTempFatura.VLRPIS);
            cmd.Parameters.AddWithValue("?ALIQCOFINS", objTempFatura.ALIQCOFINS);
            cmd.Parameters.AddWithValue("?BASECOFINS", objTempFatura.BASECOFINS);
            cmd.Parameters.AddWithValue("?VLRCOFINS", objTempFatura.VLRCOFINS);
            cmd.Parameters.AddWithValue("?FAT_PENDENTES", objTempFatura.FAT_PENDENTES);
            cmd.Parameters.AddWithValue("?CONJUNTO", objTempFatura.CONJUNTO);
            cmd.Parameters.AddWithValue("?MESREF", objTempFatura.MESREF);
            cmd.Parameters.AddWithValue("?CONS_ID", objTempFatura.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objTempFatura.UNID_ID);
            cmd.Parameters.AddWithValue("?MATRICULA", objTempFatura.MATRICULA);
            cmd.Parameters.AddWithValue("?NUM_MED", objTempFatura.NUM_MED);
            cmd.Parameters.AddWithValue("?CONST_MED", objTempFatura.CONST_MED);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objTempFatura.LEIT_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_ANT", objTempFatura.LEIT_ANT);
            cmd.Parameters.AddWithValue("?CONSUMO_MEDIDO", objTempFatura.CONSUMO_MEDIDO);
            cmd.Parameters.AddWithValue("?CONSUMO_FATURADO", objTempFatura.CONSUMO_FATURADO);
            cmd.Parameters.AddWithValue("?MEDIA_CONSUMO", objTempFatura.MEDIA_CONSUMO);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFatura objTempFatura)
        {
            // Assigns vAND afresh on each call instead of appending to it; with no filter filled
            // it is just a space.
            vAND = " " + CondicoesInformadas(cmd, "TEMP_FATURA", objTempFatura.NUMNF, objTempFatura.MESANO, objTempFatura.ROTA, objTempFatura.ZONA, objTempFatura.LIVRO, objTempFatura.CONTA);
        }

        /// <summary>
        /// Condições pela fatura, mês, rota e unidade (ZONA, LIVRO e CONTA) quando informados, nas colunas da tabela,
        /// com os seus parâmetros (dalTempFaturaA filtra TEMP_FATURA_A pelas mesmas)
        /// </summary>
        internal static string CondicoesInformadas(MySqlCommand cmd, string tabela, double NUMNF, string MESANO, string ROTA, string ZONA, string LIVRO, string CONTA)
        {
            // Builds the conditions as text and binds each parameter on cmd in the same step, so a
            // condition is never present without its parameter.
            string vCONDICOES = "";

            // A NUMNF of 0 counts as not informed, and no condition is added for it.
            if (NUMNF != 0)
            {
                // tabela is placed into the text as given, so it has to be a table name or alias
                // that appears in the query.
                vCONDICOES += "AND " + tabela + ".NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", NUMNF);
            }
            if (!string.IsNullOrEmpty(MESANO))
            {
                vCONDICOES += "AND " + tabela + ".MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", MESANO);
            }
            if (!string.IsNullOrEmpty(ROTA))
            {
                vCONDICOES += "AND " + tabela + ".ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", ROTA);
            }
            // The unit filter applies only when ZONA, LIVRO and CONTA are all filled; if any one
            // is empty, none of the three is used. Example: ZONA "1", LIVRO "" and CONTA "9" add
            // no unit condition.
            if (!string.IsNullOrEmpty(ZONA) && !string.IsNullOrEmpty(LIVRO) && !string.IsNullOrEmpty(CONTA))
            {
                vCONDICOES += "AND " + tabela + ".ZONA = ?ZONA AND " + tabela + ".LIVRO = ?LIVRO AND " + tabela + ".CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?ZONA", ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", CONTA);
            }

            // NUMNF 1234 and ROTA "5" with the rest empty return AND TEMP_FATURA.NUMNF = ?NUMNF
            // AND TEMP_FATURA.ROTA = ?ROTA and bind two parameters; all empty returns "" and binds
            // none.
            return vCONDICOES;
        }
    }
}
