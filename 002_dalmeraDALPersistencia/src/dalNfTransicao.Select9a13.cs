/*
 * Reads rows of the NfTransicao table into DataTables, with one public method per query shape and
 * each query keyed by values from the entidadeNfTransicao passed in. Each method runs the same
 * sequence: select the fat_BD connection, get a MySQL transaction manager from the factory, append
 * select-list text to vFILTER and AND-prefixed conditions to vAND, set vINNERJOIN and vORDERBY,
 * read QuerySelect into a MySqlCommand, bind the ?-named parameters and pass the command to the
 * manager's GetDataTable. vFILTER and vAND are instance state extended with +=, so whatever text
 * they hold on entry stays in the query and their contents at call time matter. Select_9,
 * Select_9_1 and Select_11 return one shared column list under different keys, Select_10 returns a
 * day count, Select_12 returns distinct numeric route prefixes, and Select_13 chooses its
 * conditions from which entity fields are filled in.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNfTransicao
    {
        #region Métodos para Acesso ao Banco de Dados
        /// <summary>
        /// Returns invoice rows for one billing month, consumer id, unit id, group and
        /// final-invoice flag; the five conditions are joined with AND, so a row must match all of
        /// them.
        /// </summary>
        public DataTable Select_9(entidadeNfTransicao objNfTransicao)
        {
            // These are declared before try so the finally block can dispose the command no matter
            // which step fails; dt stays null until GetDataTable assigns it.
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                // This object is only used to select fat_BD, and it does so before the factory
                // call, so the selection is in place before the manager is created.
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager when the query ends or throws. The command
                // is created inside this block but declared outside it, so it is disposed
                // separately in finally.
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each append adds one column name and a trailing comma to whatever vFILTER
                    // already holds. Select_9, Select_9_1 and Select_11 use the same list, so a
                    // column change here must be made in all three.
                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    // The last column has no comma, so the select list does not end in a stray
                    // separator; a column added after it needs a comma added here.
                    vFILTER += "FATURA_COMPLEMENTAR  ";
                    // These are assigned, not appended, so any earlier join or ordering text is
                    // replaced by a blank and this method adds neither a join nor an ORDER BY.
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // Each condition starts with AND and ends with a space, so successive appends
                    // join into valid SQL after whatever condition vAND already holds.
                    vAND += "AND MESANO = ?MESANO ";
                    vAND += "AND CONS_ID = ?CONS_ID ";
                    vAND += "AND UNID_ID = ?UNID_ID ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";

                    // QuerySelect is read only after vFILTER, vINNERJOIN, vORDERBY and vAND are
                    // set, so the command text reflects this method's columns and conditions.
                    objSQLCommand = new MySqlCommand(QuerySelect);
                    // MESANO and GRUPO are turned into upper-case text before binding, so a match
                    // depends on stored values being upper case or on the column's collation
                    // ignoring case.
                    objSQLCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                    objSQLCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);
                    objSQLCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    // CONS_ID, UNID_ID and FATURA_FINAL are bound with their own .NET types, and
                    // AddWithValue picks the MySQL parameter type from them.
                    objSQLCommand.Parameters.AddWithValue("?FATURA_FINAL", objNfTransicao.FATURA_FINAL); 
                    // The manager runs the command, and its table is returned as it is; the number
                    // of rows is not checked here.
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the database error unchanged after finally has run.
                throw;
            }
            finally
            {
                // The command is still null when the failure happens before it is created, for
                // example in SetarConexaoBanco or GetGerenciador, which is why it is checked
                // first.
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns the same columns as Select_9, but finds the installation by zone, book and
        /// account text instead of consumer and unit ids; month, group and final-invoice flag still
        /// apply.
        /// </summary>
        public DataTable Select_9_1(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    vAND += "AND MESANO = ?MESANO ";
                    // The three location keys replace CONS_ID and UNID_ID, so all of ZONA, LIVRO
                    // and CONTA must match along with the month, group and flag.
                    vAND += "AND ZONA = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";
                    vAND += "AND GRUPO = ?GRUPO ";
                    vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";

                    objSQLCommand = new MySqlCommand(QuerySelect);
                    // Every text key is upper-cased before binding. Calling ToString on a null
                    // MESANO, ZONA, LIVRO, CONTA or GRUPO throws NullReferenceException before any
                    // query runs.
                    objSQLCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    objSQLCommand.Parameters.AddWithValue("?FATURA_FINAL", objNfTransicao.FATURA_FINAL);
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns one computed column, difdias, for the invoice with the given number and
        /// reference month, instead of the invoice columns.
        /// </summary>
        public DataTable Select_10(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try 
            {
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                // MySQL DATEDIFF counts whole days from the second date to the first and ignores
                // time of day. A reading taken 30 days after the previous one gives difdias 30,
                // and the value is negative if dataleitant is later than dataleit.
                vFILTER += "DATEDIFF(dataleit, dataleitant) as difdias  ";
                vINNERJOIN = " ";
                vORDERBY = " ";
                // Both conditions must hold, so the row is found by the pair of invoice number and
                // reference month.
                vAND += "AND NUMNF = ?NUMNF ";
                vAND += "AND MESANO_REF = ?MESANO_REF ";

                    objSQLCommand = new MySqlCommand(QuerySelect);
                    objSQLCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    // NUMNF is bound with its own type, while MESANO_REF is turned into upper-case
                    // text as in the other selects.
                    objSQLCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF.ToString().ToUpper());
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns the full column list filtered only by invoice number, so every row with that
        /// number comes back whatever its month, group or flags, unlike Select_10, which also
        /// requires MESANO_REF.
        /// </summary>
        public DataTable Select_11(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // Invoice number is the only condition this method adds, placed after whatever
                    // vAND already holds.
                    vAND += "AND NUMNF = ?NUMNF ";

                    objSQLCommand = new MySqlCommand(QuerySelect);
                    objSQLCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns the distinct numeric route prefixes of invoices in one month and group, with a
        /// comparison on FATURA_COMPLEMENTAR whose operator comes from the entity's AGENCIA field.
        /// </summary>
        public DataTable Select_12(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try 
            {
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                // LEFT takes the first four characters of ROTA and CAST makes them a number, so a
                // route starting 0123 gives 123. DISTINCT then merges routes that share a prefix,
                // and the alias keeps the name ROTA.
                vFILTER += " DISTINCT CAST(LEFT(ROTA ,4) AS DECIMAL) AS ROTA  ";
                vINNERJOIN = " ";
                // MySQL resolves ORDER BY names against select-list aliases first, so this sorts
                // the numeric prefixes and 9 comes before 10, which a text sort would reverse.
                vORDERBY = "ORDER BY ROTA ASC  ";
                // Unlike the other selects, these conditions begin with extra spaces; they still
                // start with AND, so they join the same way.
                vAND += "   AND  MESANO = ?MESANO ";
                vAND += "   AND GRUPO = ?GRUPO ";
                // Here AGENCIA carries the comparison operator. Spaces around it are trimmed, so '
                // <> ' becomes '<>', and a null AGENCIA throws on ToString.
                string sOperador = objNfTransicao.AGENCIA.ToString().Trim();
                // The operator is put into the SQL text rather than bound as a parameter, so only
                // the seven listed comparison operators are kept; anything else, including an
                // empty string or LIKE, falls back to equality.
                if (!new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }.Contains(sOperador))
                    sOperador = "=";
                // Example: AGENCIA '>' with FATURA_COMPLEMENTAR 0 gives the condition
                // FATURA_COMPLEMENTAR > ?FATURA_COMPLEMENTAR, with 0 bound to the parameter.
                vAND += "   AND FATURA_COMPLEMENTAR " + sOperador + " ?FATURA_COMPLEMENTAR "; 

                    objSQLCommand = new MySqlCommand(QuerySelect);
                    // MESANO is bound with its own type and not upper-cased as in the other
                    // selects; GRUPO is still upper-cased.
                    objSQLCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO);
                    objSQLCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    // FATURA_COMPLEMENTAR keeps its own type, from which AddWithValue picks the
                    // MySQL type on the right-hand side of the chosen operator.
                    objSQLCommand.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNfTransicao.FATURA_COMPLEMENTAR);
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns location and identity columns for invoices of one reference month, adding
        /// optional filters for micro-generation, route prefixes, zone-book-account and group
        /// depending on which entity fields are set.
        /// </summary>
        public DataTable Select_13(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;
            MySqlCommand objSQLCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try 
            {
                ConexaoBD o_conexao = new ConexaoBD();
                o_conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each column is qualified with NFTRANSICAO and aliased back to its own name,
                    // so the DataTable columns carry the bare names; ANOMES_FAT is requested only
                    // by this method.
                    vFILTER += "       NFTRANSICAO.ZONA    AS ZONA    , ";
                    vFILTER += "       NFTRANSICAO.LIVRO   AS LIVRO   , ";
                    vFILTER += "       NFTRANSICAO.CONTA   AS CONTA   , ";
                    vFILTER += "       NFTRANSICAO.CONS_ID AS CONS_ID , ";
                    vFILTER += "       NFTRANSICAO.UNID_ID AS UNID_ID , ";
                    vFILTER += "       NFTRANSICAO.ROTA_QUATRO AS ROTA_QUATRO , ";
                    vFILTER += "       NFTRANSICAO.NUMNF AS NUMNF , ";
                    vFILTER += "       NFTRANSICAO.ANOMES_FAT AS ANOMES_FAT ";
                    
                    vINNERJOIN = " ";
                    // vORDERBY is appended to here, unlike the assignments in the other selects,
                    // so any ordering text it already holds is kept.
                    vORDERBY += " ";
                    // The reference-month filter is always applied; the blocks below only add more
                    // AND conditions after it.
                    vAND += " AND  NFTRANSICAO.MESANO_REF = ?MESANO_REF ";

                    // A MICRO_GERACAO of 2 skips this filter entirely. Otherwise only the pair 1
                    // and 1 selects rows flagged in either column, and any other pair, such as 1
                    // and 0 or 0 and 1, requires both columns to be 0.
                    if (objNfTransicao.MICRO_GERACAO != 2)
                    {
                        if (objNfTransicao.MICRO_GERACAO == 1 && objNfTransicao.MICRO_GERACAO_DISTRIBUIDA == 1)
                        {
                            vAND += " AND (NFTRANSICAO.MICRO_GERACAO = 1 OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 1) ";
                        }
                        else
                        {
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO = 0 ";
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 0 ";
                        }                        
                    }

                    // ROTA holds a list of route prefixes. An empty ROTA adds no route condition,
                    // and the branches below then only append a blank or set one.
                    if (objNfTransicao.ROTA != string.Empty)
                    {
                        // Route text goes straight into the IN list, so it is reduced to digits,
                        // commas, spaces and single quotes: '0012, 0034' passes unchanged, while
                        // letters and semicolons are dropped, so '12;X' becomes '12'.
                        string sRotas = new string(objNfTransicao.ROTA.ToString().ToUpper().Where(ch => (ch >= '0' && ch <= '9') || ch == ',' || ch == ' ' || ch == '\'').ToArray());
                        if (vAND != string.Empty)
                        {
                            // MID(ROTA,1,4) takes the first four characters of the stored route,
                            // the same four that Select_12 turns into a number, and a row passes
                            // when they equal any entry in the list.
                            vAND += "AND MID(NFTRANSICAO.ROTA,1,4) IN ( " + sRotas + " ) ";
                        }
                        else
                        {
                            vAND = "AND MID(NFTRANSICAO.ROTA,1,4) IN ( " + sRotas + " ) ";
                        }
                    }
                    else if (vAND != string.Empty)
                    {
                        vAND += " "; 
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // The location filter is used only when zone, book and account are all
                    // non-blank after trimming. If any one is blank, none of the three is applied,
                    // and a null field throws on Trim.
                    if (objNfTransicao.ZONA.Trim().Length > 0 && objNfTransicao.LIVRO.Trim().Length > 0 && objNfTransicao.CONTA.Trim().Length > 0)
                    {
                        if (vAND != string.Empty)
                        {
                            vAND += " AND NFTRANSICAO.ZONA = ?ZONA ";
                            vAND += " AND NFTRANSICAO.LIVRO = ?LIVRO ";
                            vAND += " AND NFTRANSICAO.CONTA = ?CONTA ";
                        }
                        else
                        {
                            vAND += " AND NFTRANSICAO.ZONA = ?ZONA ";
                            vAND += " AND NFTRANSICAO.LIVRO = ?LIVRO ";
                            vAND += " AND NFTRANSICAO.CONTA = ?CONTA ";
                        }
                    }
                    else if (vAND != string.Empty)
                    {
                        vAND += " "; 
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // An empty GRUPO leaves the group unfiltered, so rows of every group in the
                    // reference month are returned.
                    if (objNfTransicao.GRUPO != "")
                    {
                        vAND += " AND  NFTRANSICAO.GRUPO = ?GRUPO ";
                    }
                    else if (vAND != string.Empty)
                    {
                        vAND += " ";
                    }
                    else
                    {
                        vAND = " ";
                    }

                    // Parameters below are added under the same tests that added their
                    // placeholders above, so each ? name in the text gets a value; a change to one
                    // test needs the same change to its twin.
                    objSQLCommand = new MySqlCommand(QuerySelect);
                    // MESANO_REF is bound as given, without the upper-casing applied to month keys
                    // in the other selects.
                    objSQLCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);
                    
                    if (objNfTransicao.ROTA != string.Empty)
                    {
                        objSQLCommand.Parameters.AddWithValue("?ROTA", objNfTransicao.ROTA.ToString().ToUpper());
                    }

                    // The test repeats the one used to build the location conditions, so the three
                    // placeholders and their values always appear together.
                    if (objNfTransicao.ZONA.Trim().Length > 0 && objNfTransicao.LIVRO.Trim().Length > 0 && objNfTransicao.CONTA.Trim().Length > 0)
                    {
                        objSQLCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                        objSQLCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                        objSQLCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    }

                    // GRUPO is bound as given, without the upper-casing that Select_9, Select_9_1
                    // and Select_12 apply.
                    if (objNfTransicao.GRUPO != "")
                    {
                        objSQLCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO);
                    }
                    
                    // The manager runs the assembled command and its table goes back to the caller
                    // unchanged.
                    dt = objGerenciador.GetDataTable(objSQLCommand);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposal runs whether the query succeeded or threw, after the using block has
                // already disposed the manager.
                if (objSQLCommand != null)
                    objSQLCommand.Dispose();
            }
        }
        #endregion
    }
}
