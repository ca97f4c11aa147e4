/*
 * Builds and runs parameterized MySQL INSERT and UPDATE statements on the NFTRANSICAO table from
 * an entidadeNfTransicao object. Each public method first appends its column assignments to
 * vFILTER and any WHERE conditions to vAND. It then reads the finished text from QueryInsert or
 * QueryUpdate, binds the entity's values by parameter name and passes the command to a transaction
 * manager from FabricaGerenciadorTransacao. Every method sets the connection to fat_BD first,
 * disposes the manager through a using block and disposes the command in finally. The SQL
 * fragments sit in shared instance fields that no method here clears, so several calls on one
 * instance build on each other's text.
 */
using System;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNfTransicao
    {
        /// <summary>
        /// Holds the SELECT column list or, for writes, the comma-separated "COLUMN = ?PARAM"
        /// assignments. Methods append to it with +=. The last fragment must not end in a comma,
        /// because QueryInsert puts it at the very end and QueryUpdate puts it directly before
        /// WHERE.
        /// </summary>
        private string vFILTER = string.Empty;
        /// <summary>
        /// Join text placed between the table name and WHERE, read only by QuerySelect; while it is
        /// empty the SELECT has no join.
        /// </summary>
        private string vINNERJOIN = string.Empty;
        /// <summary>
        /// Extra WHERE conditions, each starting with AND so it chains after the fixed 1 = 1.
        /// Example: with vAND "AND NUMNF = ?NUMNF ", QueryUpdate ends in "WHERE 1 = 1 AND NUMNF =
        /// ?NUMNF". QueryExecute instead uses this field as a whole statement.
        /// </summary>
        private string vAND = string.Empty;
        /// <summary>
        /// Trailing ORDER BY text, read by QuerySelect and QueryExecute; while it is empty, rows
        /// come back in no set order.
        /// </summary>
        private string vORDERBY = string.Empty;
        private bool blnTabNf = false;
        private bool lstrFilPref = false;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM NFTRANSICAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO NFTRANSICAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE NFTRANSICAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Inserts one row using MySQL's INSERT ... SET form and writes thirty columns, including
        /// FLGMEDFAT taken upper-cased from the entity. Insert_1 differs here: it writes a fixed
        /// 'S' or 'N' for FLGMEDFAT instead.
        /// </summary>
        public void Insert(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            // Declared outside the try block so that finally can dispose it. It stays null if an
            // exception is raised before it is created, and the null check in finally covers that
            // case.
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                // The connection target is set to fat_BD before the transaction manager is
                // requested; every method in this class keeps that order.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when Execute returns or throws; the command
                // is disposed separately in finally.
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each line appends one assignment. Commas separate them, and the last one,
                    // CONST_MED, has none, so adding a column after it means adding a comma to
                    // that line too. With vFILTER empty at entry, QueryInsert yields "INSERT INTO
                    // NFTRANSICAO SET NUMNF = ?NUMNF , ... CONST_MED = ?CONST_MED".
                    this.vFILTER += "NUMNF        = ?NUMNF        , ";
                    this.vFILTER += "CODCLAS      = ?CODCLAS      , ";
                    this.vFILTER += "MESANO       = ?MESANO       , ";
                    this.vFILTER += "DATAVENC     = ?DATAVENC     , ";
                    this.vFILTER += "DATALEIT     = ?DATALEIT     , ";
                    this.vFILTER += "DATAAPR      = ?DATAAPR      , ";
                    this.vFILTER += "DATAEM       = ?DATAEM       , ";
                    this.vFILTER += "DATALEITANT  = ?DATALEITANT  , ";
                    this.vFILTER += "NSU          = ?NSU          , ";
                    this.vFILTER += "ZONA         = ?ZONA         , ";
                    this.vFILTER += "LIVRO        = ?LIVRO        , ";
                    this.vFILTER += "CONTA        = ?CONTA        , ";
                    this.vFILTER += "ROTA         = ?ROTA         , ";
                    this.vFILTER += "CONS_ID      = ?CONS_ID      , ";
                    this.vFILTER += "UNID_ID      = ?UNID_ID      , ";
                    this.vFILTER += "DATAPROXLEIT = ?DATAPROXLEIT , ";
                    this.vFILTER += "CFOP         = ?CFOP         , ";
                    this.vFILTER += "TA           = ?TA           , ";
                    this.vFILTER += "GRUPO        = ?GRUPO        , ";
                    this.vFILTER += "FASE         = ?FASE         , ";
                    this.vFILTER += "TENSAO       = ?TENSAO       , ";
                    this.vFILTER += "BANARREC     = ?BANARREC     , ";
                    this.vFILTER += "BANCO_FATUR  = ?BANCO_FATUR  , ";
                    this.vFILTER += "BANIDENT     = ?BANIDENT     , ";
                    this.vFILTER += "NUM_MED      = ?NUM_MED      , ";
                    this.vFILTER += "AGRUPA       = ?AGRUPA       , ";
                    this.vFILTER += "CPF_CNPJ     = ?CPF_CNPJ     , ";
                    this.vFILTER += "PAG_GOV      = ?PAG_GOV      , ";
                    this.vFILTER += "FLGMEDFAT    = ?FLGMEDFAT    , ";
                    this.vFILTER += "CONST_MED    = ?CONST_MED      ";



                    objCommand = new MySqlCommand();
                    // QueryInsert is read only after vFILTER is complete, because the property
                    // joins the field's current text at the moment it is read.
                    objCommand.CommandText = this.QueryInsert;

                    // MySqlCommand binds ?NAME parameters by name, so this order need not match
                    // the column order above. Every placeholder used in the SQL still needs its
                    // own AddWithValue.
                    objCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    // Text fields pass through ToString().ToUpper(), so they are stored in upper
                    // case. A null property throws NullReferenceException here, before anything
                    // runs. Dates and numeric ids are passed unchanged, and AddWithValue infers
                    // their database type.
                    objCommand.Parameters.AddWithValue("?CODCLAS", objNfTransicao.CODCLAS.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DATAVENC", objNfTransicao.DATAVENC);
                    objCommand.Parameters.AddWithValue("?DATALEIT", objNfTransicao.DATALEIT);
                    objCommand.Parameters.AddWithValue("?DATAAPR", objNfTransicao.DATAAPR);
                    objCommand.Parameters.AddWithValue("?DATAEM", objNfTransicao.DATAEM);
                    objCommand.Parameters.AddWithValue("?DATALEITANT", objNfTransicao.DATALEITANT);
                    objCommand.Parameters.AddWithValue("?NSU", objNfTransicao.NSU);
                    objCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ROTA", objNfTransicao.ROTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                    objCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);
                    objCommand.Parameters.AddWithValue("?DATAPROXLEIT", objNfTransicao.DATAPROXLEIT);
                    objCommand.Parameters.AddWithValue("?CFOP", objNfTransicao.CFOP);
                    objCommand.Parameters.AddWithValue("?TA", objNfTransicao.TA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FASE", objNfTransicao.FASE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TENSAO", objNfTransicao.TENSAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BANARREC", objNfTransicao.BANARREC);
                    objCommand.Parameters.AddWithValue("?BANCO_FATUR", objNfTransicao.BANCO_FATUR.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BANIDENT", objNfTransicao.BANIDENT.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?NUM_MED", objNfTransicao.NUM_MED.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGRUPA", objNfTransicao.AGRUPA);
                    objCommand.Parameters.AddWithValue("?CPF_CNPJ", objNfTransicao.CPF_CNPJ.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?PAG_GOV", objNfTransicao.PAG_GOV.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FLGMEDFAT", objNfTransicao.FLGMEDFAT.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONST_MED", objNfTransicao.CONST_MED);     


                    // Running the command and any transaction handling are left to the manager.
                    // This method returns nothing and does not report how many rows were affected.
                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, so callers
                // see the database error itself. The finally block still runs as the exception
                // leaves the method.
                throw;
            }
            finally
            {
                // Disposes the command on both the success and the failure path. The null check
                // covers failures raised before the command exists, such as in SetarConexaoBanco
                // or GetGerenciador.
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }

        }

        /// <summary>
        /// An extended insert that also writes MESANO_REF, ANOMES_FAT, the grouping and CADERNO
        /// columns, bank-account and location fields and the cancellation columns. It derives
        /// FLGMEDFAT from the entity's code instead of storing that code directly.
        /// </summary>
        public void Insert_1(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    this.vFILTER += "NUMNF                 = ?NUMNF                 , ";
                    this.vFILTER += "NSU                   = ?NSU                   , ";
                    this.vFILTER += "MESANO                = ?MESANO                , ";
                    this.vFILTER += "MESANO_REF            = ?MESANO_REF            , ";
                    this.vFILTER += "ANOMES_FAT            = ?ANOMES_FAT            , ";
                    this.vFILTER += "CODCLAS               = ?CODCLAS               , ";
                    this.vFILTER += "DATAVENC              = ?DATAVENC              , ";
                    this.vFILTER += "DATALEIT              = ?DATALEIT              , ";
                    this.vFILTER += "DATALEITANT           = ?DATALEITANT           , ";
                    this.vFILTER += "DATAPROXLEIT          = ?DATAPROXLEIT          , ";
                    this.vFILTER += "DATAAPR               = ?DATAAPR               , ";
                    this.vFILTER += "DATAEM                = ?DATAEM                , ";
                    this.vFILTER += "ZONA                  = ?ZONA                  , ";
                    this.vFILTER += "LIVRO                 = ?LIVRO                 , ";
                    this.vFILTER += "CONTA                 = ?CONTA                 , ";
                    this.vFILTER += "ROTA                  = ?ROTA                  , ";
                    this.vFILTER += "CONS_ID               = ?CONS_ID               , ";
                    this.vFILTER += "UNID_ID               = ?UNID_ID               , ";
                    this.vFILTER += "MICRO_GERACAO         = ?MICRO_GERACAO         , ";
                    this.vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA , ";
                    this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA , ";
                    this.vFILTER += "TARIFA_BRANCA         = ?TARIFA_BRANCA         , ";
                    this.vFILTER += "CFOP                  = ?CFOP                  , ";
                    this.vFILTER += "TA                    = ?TA                    , ";
                    this.vFILTER += "GRUPO                 = ?GRUPO                 , ";
                    this.vFILTER += "FASE                  = ?FASE                  , ";
                    this.vFILTER += "TENSAO                = ?TENSAO                , ";
                    this.vFILTER += "BANARREC              = ?BANARREC              , ";
                    this.vFILTER += "BANCO_FATUR           = ?BANCO_FATUR           , ";
                    this.vFILTER += "BANIDENT              = ?BANIDENT              , ";
                    this.vFILTER += "NUM_MED               = ?NUM_MED               , ";
                    this.vFILTER += "CONST_MED             = ?CONST_MED             , ";
                    this.vFILTER += "AGRUPA                = ?AGRUPA                , ";
                    this.vFILTER += "AGRUPA_ROTA           = ?AGRUPA_ROTA           , ";
                    this.vFILTER += "AGRUPA_CADERNO        = ?AGRUPA_CADERNO        , ";
                    this.vFILTER += "AGRUPA_SEQUENCIA      = ?AGRUPA_SEQUENCIA      , ";
                    this.vFILTER += "CADERNO               = ?CADERNO               , ";
                    this.vFILTER += "CADERNO_SEQUENCIA     = ?CADERNO_SEQUENCIA     , ";
                    this.vFILTER += "ROTA_QUATRO           = ?ROTA_QUATRO           , ";
                    this.vFILTER += "PAG_GOV               = ?PAG_GOV               , ";
                    this.vFILTER += "AGENCIA               = ?AGENCIA               , ";
                    this.vFILTER += "CONTA_CORRENTE        = ?CONTA_CORRENTE        , ";
                    this.vFILTER += "CPF_CNPJ              = ?CPF_CNPJ              , ";
                    this.vFILTER += "MENSAGEM_BANDEIRA     = ?MENSAGEM_BANDEIRA     , ";

                    // FLGMEDFAT is compared with "2". When it matches, the column gets the literal
                    // 'S' and FATURA_FINAL is left out of the insert. Any other value, null
                    // included, writes 'N' and sets FATURA_FINAL. Example: "2" gives "...
                    // FLGMEDFAT = 'S', CANCELADA_NUMNF = ?CANCELADA_NUMNF , ...", while "1" gives
                    // "... FATURA_FINAL = ?FATURA_FINAL , FLGMEDFAT = 'N' , ...".
                    if (objNfTransicao.FLGMEDFAT == "2")
                    {
                        // The flag is written into the SQL text as a literal, so this method has
                        // no ?FLGMEDFAT parameter.
                        this.vFILTER += "FLGMEDFAT = 'S', ";
                        this.vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        this.vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    else
                    {
                        this.vFILTER += "FATURA_FINAL = ?FATURA_FINAL , ";
                        this.vFILTER += "FLGMEDFAT = 'N' , ";
                        this.vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        this.vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    // These four assignments follow either branch. MATRICULA has no trailing comma
                    // and closes the SET list.
                    this.vFILTER += "SGDENVIO    = ?SGDENVIO , ";
                    this.vFILTER += "UF    = ?UF , ";
                    this.vFILTER += "IBGE    = ?IBGE, ";
                    this.vFILTER += "MATRICULA    = ?MATRICULA ";

                    objCommand = new MySqlCommand();
                    objCommand.CommandText = this.QueryInsert;

                    objCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    objCommand.Parameters.AddWithValue("?NSU", objNfTransicao.NSU);
                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                    // MESANO_REF and ANOMES_FAT are bound as the entity holds them, unlike MESANO
                    // just above, which is turned into upper-case text.
                    objCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);
                    objCommand.Parameters.AddWithValue("?ANOMES_FAT", objNfTransicao.ANOMES_FAT);

                    objCommand.Parameters.AddWithValue("?CODCLAS", objNfTransicao.CODCLAS.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DATAVENC", objNfTransicao.DATAVENC);
                    objCommand.Parameters.AddWithValue("?DATALEIT", objNfTransicao.DATALEIT);
                    objCommand.Parameters.AddWithValue("?DATALEITANT", objNfTransicao.DATALEITANT);
                    objCommand.Parameters.AddWithValue("?DATAPROXLEIT", objNfTransicao.DATAPROXLEIT);
                    objCommand.Parameters.AddWithValue("?DATAAPR", objNfTransicao.DATAAPR);
                    objCommand.Parameters.AddWithValue("?DATAEM", objNfTransicao.DATAEM);
                    objCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ROTA", objNfTransicao.ROTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                    objCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);

                    // These four values are bound unchanged. Their order here differs from the SET
                    // list, which is harmless because parameters bind by name.
                    objCommand.Parameters.AddWithValue("?MICRO_GERACAO", objNfTransicao.MICRO_GERACAO);
                    objCommand.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNfTransicao.MICRO_GERACAO_DISTRIBUIDA);
                    objCommand.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objNfTransicao.IRRIGACAO_AQUICULTURA);
                    objCommand.Parameters.AddWithValue("?TARIFA_BRANCA", objNfTransicao.TARIFA_BRANCA);

                    objCommand.Parameters.AddWithValue("?CFOP", objNfTransicao.CFOP);
                    objCommand.Parameters.AddWithValue("?TA", objNfTransicao.TA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FASE", objNfTransicao.FASE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TENSAO", objNfTransicao.TENSAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BANARREC", objNfTransicao.BANARREC);
                    objCommand.Parameters.AddWithValue("?BANCO_FATUR", objNfTransicao.BANCO_FATUR.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BANIDENT", objNfTransicao.BANIDENT.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?NUM_MED", objNfTransicao.NUM_MED.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONST_MED", objNfTransicao.CONST_MED);
                    objCommand.Parameters.AddWithValue("?AGRUPA", objNfTransicao.AGRUPA);
                    objCommand.Parameters.AddWithValue("?AGRUPA_ROTA", objNfTransicao.AGRUPA_ROTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGRUPA_CADERNO", objNfTransicao.AGRUPA_CADERNO);
                    objCommand.Parameters.AddWithValue("?AGRUPA_SEQUENCIA", objNfTransicao.AGRUPA_SEQUENCIA);
                    objCommand.Parameters.AddWithValue("?CADERNO", objNfTransicao.CADERNO);
                    objCommand.Parameters.AddWithValue("?CADERNO_SEQUENCIA", objNfTransicao.CADERNO_SEQUENCIA);
                    objCommand.Parameters.AddWithValue("?ROTA_QUATRO", objNfTransicao.ROTA_QUATRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?PAG_GOV", objNfTransicao.PAG_GOV.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGENCIA", objNfTransicao.AGENCIA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONTA_CORRENTE", objNfTransicao.CONTA_CORRENTE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CPF_CNPJ", objNfTransicao.CPF_CNPJ.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?MENSAGEM_BANDEIRA", objNfTransicao.MENSAGEM_BANDEIRA.ToString().ToUpper());
                    // Repeats the test made while building the SQL, and both places must stay in
                    // step. A placeholder added to one branch of the text without a matching
                    // parameter here makes execution fail for that branch.
                    if (objNfTransicao.FLGMEDFAT == "2")
                    {                        
                        objCommand.Parameters.AddWithValue("?CANCELADA_NUMNF", objNfTransicao.CANCELADA_NUMNF);
                        objCommand.Parameters.AddWithValue("?CANCELADA_MESANO", objNfTransicao.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    else
                    {
                        objCommand.Parameters.AddWithValue("?FATURA_FINAL", objNfTransicao.FATURA_FINAL);
                        objCommand.Parameters.AddWithValue("?CANCELADA_NUMNF", objNfTransicao.CANCELADA_NUMNF);
                        objCommand.Parameters.AddWithValue("?CANCELADA_MESANO", objNfTransicao.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    objCommand.Parameters.AddWithValue("?SGDENVIO", objNfTransicao.SGDENVIO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?UF", objNfTransicao.UF.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?IBGE", objNfTransicao.IBGE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?MATRICULA", objNfTransicao.MATRICULA.ToString().ToUpper());


                    // Only the upper-case conversions above can fail before this point; any
                    // constraint or type error from the database surfaces from this call.
                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }

        }

        /// <summary>
        /// Writes only the three barcode columns, for rows matching both NUMNF and MESANO_REF;
        /// every other column is left as it is.
        /// </summary>
        public void Update_CodBarras(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    this.vFILTER += "       CODBARRA         = ?CODBARRA , ";
                    this.vFILTER += "       DVCODBARRA       = ?DVCODBARRA , ";
                    this.vFILTER += "       CODBARRA_IMAGEM  = ?CODBARRA_IMAGEM ";

                    // With these conditions, QueryUpdate becomes "UPDATE NFTRANSICAO SET CODBARRA
                    // = ?CODBARRA , ... WHERE 1 = 1 AND NUMNF = ?NUMNF AND MESANO_REF =
                    // ?MESANO_REF". If no row matches, the statement affects zero rows and the
                    // database raises no error.
                    this.vAND += @"   AND NUMNF      = ?NUMNF ";
                    this.vAND += @"   AND MESANO_REF = ?MESANO_REF ";

                    objCommand = new MySqlCommand();
                    objCommand.CommandText = this.QueryUpdate;

                    // CODBARRA_IMAGEM is upper-cased along with the other two fields, so any
                    // lower-case letters in it are changed before they are stored.
                    objCommand.Parameters.AddWithValue("?CODBARRA", objNfTransicao.CODBARRA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DVCODBARRA", objNfTransicao.DVCODBARRA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CODBARRA_IMAGEM", objNfTransicao.CODBARRA_IMAGEM.ToString().ToUpper());

                    objCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);
                    objCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);

                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }

        }

        /// <summary>
        /// Sets FLGST, DATAPAG, BANARREC and BANIDENT on a row matched by NUMNF, MESANO_REF and the
        /// exact VALORLIQ amount. If the amount sent differs from the stored net value, nothing is
        /// updated.
        /// </summary>
        public void Update(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    this.vFILTER += @"    FLGST    = ?FLGST, ";
                    this.vFILTER += @"    DATAPAG  = ?DATAPAG, ";
                    this.vFILTER += @"    BANARREC = ?BANARREC, ";
                    this.vFILTER += @"    BANIDENT = ?BANIDENT ";

                    this.vAND += "AND NUMNF = ?NUMNF ";
                    this.vAND += "AND MESANO_REF = ?MESANO_REF ";
                    this.vAND += "AND VALORLIQ = ?VALORLIQ ";
                    // Limits the update to rows where MOBILE is false, or where MOBILE is true and
                    // MOBILE_RETORNO is also true. A row with MOBILE true and MOBILE_RETORNO false
                    // is left unchanged, and so is a row with MOBILE NULL, because the condition
                    // does not evaluate to true for it.
                    this.vAND += "AND (MOBILE = FALSE OR (MOBILE = TRUE AND MOBILE_RETORNO = TRUE)) ";

                    objCommand = new MySqlCommand();
                    objCommand.CommandText = this.QueryUpdate;

                    objCommand.Parameters.AddWithValue("?FLGST", objNfTransicao.FLGST.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DATAPAG", objNfTransicao.DATAPAG);
                    objCommand.Parameters.AddWithValue("?BANARREC", objNfTransicao.BANARREC);
                    objCommand.Parameters.AddWithValue("?BANIDENT", objNfTransicao.BANIDENT.ToString().ToUpper());

                    objCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    objCommand.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);
                    // VALORLIQ is tested for equality. A value of 120.50 matches a stored 120.50,
                    // but 120.49 leaves the row untouched.
                    objCommand.Parameters.AddWithValue("?VALORLIQ", objNfTransicao.VALORLIQ);

                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }

        }

        /// <summary>
        /// Appends text to ITENSSERV rather than replacing it, on every row that shares the given
        /// CONS_ID, UNID_ID and MESANO.
        /// </summary>
        public void Update_1(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CONCAT adds the new text after the current value: a stored 'A;' plus a
                    // parameter of 'B;' gives 'A;B;'. MySQL's CONCAT returns NULL when any
                    // argument is NULL, so a row whose ITENSSERV is NULL stays NULL. Calling this
                    // twice with the same text appends it twice.
                    this.vFILTER += @"    ITENSSERV = CONCAT(ITENSSERV, ?ITENSSERV ) ";

                    this.vAND += "AND CONS_ID = ?CONS_ID ";
                    this.vAND += "AND UNID_ID = ?UNID_ID ";
                    this.vAND += "AND MESANO = ?MESANO ";

                    objCommand = new MySqlCommand();
                    objCommand.CommandText = this.QueryUpdate;

                    // Only the appended text is upper-cased; the text already in the column is
                    // left as it is.
                    objCommand.Parameters.AddWithValue("?ITENSSERV", objNfTransicao.ITENSSERV.ToString().ToUpper());

                    // MESANO is matched as upper-case text, the same form Insert and Insert_1
                    // store, so rows written by those methods are found.
                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                    objCommand.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);

                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Overwrites the service items, totals, DIAS and barcode fields of the row found by NUMNF
        /// and MESANO, and resets FLGST and DATAPAG. It keys on MESANO, whereas Update and
        /// Update_CodBarras key on MESANO_REF.
        /// </summary>
        public void Update_2(ENTIDADE.entidadeNfTransicao objNfTransicao)
        {
            MySqlCommand objCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ITENSSERV is replaced here, unlike in Update_1, which appends to it.
                    this.vFILTER += @"ITENSSERV = ?ITENSSERV, ";
                    this.vFILTER += @"VALORTOT = ?VALORTOT , ";
                    this.vFILTER += @"VALORLIQ = ?VALORLIQ , ";
                    // FLGST and DATAPAG are set from literals, not parameters. FLGST becomes an
                    // empty string and DATAPAG the zero date '0000-00-00'. Whether MySQL stores
                    // that date or rejects it depends on the server's sql_mode.
                    this.vFILTER += @"FLGST = '', ";
                    this.vFILTER += @"DIAS = ?DIAS , ";
                    this.vFILTER += @"DATAPAG ='0000-00-00',";
                    this.vFILTER += @"CODBARRA = ?CODBARRA , ";
                    this.vFILTER += @"DVCODBARRA = ?DVCODBARRA , ";
                    // CODHASH closes the SET list, so it carries no trailing comma.
                    this.vFILTER += @"CODHASH = ?CODHASH ";

                    this.vAND += "AND NUMNF = ?NUMNF ";
                    this.vAND += "AND MESANO = ?MESANO ";

                    objCommand = new MySqlCommand();
                    objCommand.CommandText = this.QueryUpdate;

                    objCommand.Parameters.AddWithValue("?ITENSSERV", objNfTransicao.ITENSSERV.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?VALORTOT", objNfTransicao.VALORTOT);
                    objCommand.Parameters.AddWithValue("?VALORLIQ", objNfTransicao.VALORLIQ);
                    // DIAS is sent as upper-cased text through ToString, so a numeric value
                    // reaches MySQL as a string such as "30".
                    objCommand.Parameters.AddWithValue("?DIAS", objNfTransicao.DIAS.ToString().ToUpper());

                    objCommand.Parameters.AddWithValue("?CODBARRA", objNfTransicao.CODBARRA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DVCODBARRA", objNfTransicao.DVCODBARRA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CODHASH", objNfTransicao.CODHASH.ToString().ToUpper());

                    objCommand.Parameters.AddWithValue("?NUMNF", objNfTransicao.NUMNF);
                    objCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());

                    // Nothing here checks how many rows changed. When no row matches NUMNF and
                    // MESANO, the call completes without updating anything.
                    objGerenciadorTransacao.Execute(objCommand);
                }



            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (objCommand != null)
                {
                    objCommand.Dispose();
                }
            }

        }

    }
}
