/*
 * Writes changes to rows of one table through parameterized MySQL UPDATE statements, one method
 * per set of columns, each keyed on NUMNF plus a month field. Every method follows the same order:
 * call SetarConexaoBanco with fat_BD, get a transaction manager from the factory, append SET items
 * to vFILTER and WHERE conditions to vAND, build the command from QueryUpdate, bind each named
 * placeholder from the entity, then hand the command to the manager's Execute. vFILTER and vAND
 * are instance fields shared with the rest of the partial class, and these methods only ever
 * append to them. The placeholders in the appended text and the parameter names added afterwards
 * must match exactly, and both must stay in step when a column is added or removed.
 */
using System;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNfTransicao
    {

        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void Update_3(entidadeNfTransicao objNfTransicao)
        {
            // Declared outside the try so the finally block can reach it; it stays null until the
            // command is built, so a failure before that point skips the Dispose call.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                // Called before the transaction manager is taken from the factory; the ConexaoBD
                // object is not used again in this method.
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, whether Execute
                // succeeds or throws.
                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each item is appended to what vFILTER already holds, and every item but the
                    // last ends in a comma so the pieces join into one comma-separated SET list.
                    vFILTER = vFILTER + "NUMNF        = ?NUMNF        , ";
                    vFILTER = vFILTER + "CODCLAS      = ?CODCLAS      , ";
                    vFILTER = vFILTER + "MESANO       = ?MESANO       , ";
                    vFILTER = vFILTER + "DATAVENC     = ?DATAVENC     , ";
                    vFILTER = vFILTER + "DATALEIT     = ?DATALEIT     , ";
                    vFILTER = vFILTER + "DATAAPR      = ?DATAAPR      , ";
                    vFILTER = vFILTER + "DATAEM       = ?DATAEM       , ";
                    vFILTER = vFILTER + "DATALEITANT  = ?DATALEITANT  , ";
                    vFILTER = vFILTER + "NSU          = ?NSU          , ";
                    vFILTER = vFILTER + "ZONA         = ?ZONA         , ";
                    vFILTER = vFILTER + "LIVRO        = ?LIVRO        , ";
                    vFILTER = vFILTER + "CONTA        = ?CONTA        , ";
                    vFILTER = vFILTER + "ROTA         = ?ROTA         , ";
                    vFILTER = vFILTER + "CONS_ID      = ?CONS_ID      , ";
                    vFILTER = vFILTER + "UNID_ID      = ?UNID_ID      , ";
                    vFILTER = vFILTER + "DATAPROXLEIT = ?DATAPROXLEIT , ";
                    vFILTER = vFILTER + "CFOP         = ?CFOP         , ";
                    vFILTER = vFILTER + "TA           = ?TA           , ";
                    vFILTER = vFILTER + "GRUPO        = ?GRUPO        , ";
                    vFILTER = vFILTER + "FASE         = ?FASE         , ";
                    vFILTER = vFILTER + "TENSAO       = ?TENSAO       , ";
                    vFILTER = vFILTER + "BANARREC     = ?BANARREC     , ";
                    vFILTER = vFILTER + "BANCO_FATUR  = ?BANCO_FATUR  , ";
                    vFILTER = vFILTER + "BANIDENT     = ?BANIDENT     , ";
                    vFILTER = vFILTER + "NUM_MED      = ?NUM_MED      , ";
                    vFILTER = vFILTER + "AGRUPA       = ?AGRUPA       , ";
                    vFILTER = vFILTER + "CPF_CNPJ     = ?CPF_CNPJ     , ";
                    vFILTER = vFILTER + "PAG_GOV      = ?PAG_GOV      , ";
                    vFILTER = vFILTER + "FLGMEDFAT    = ?FLGMEDFAT    , ";
                    // As the last SET item, this one has no trailing comma; a column added after
                    // it needs a comma added here.
                    vFILTER = vFILTER + "CONST_MED    = ?CONST_MED      ";
                                       
                    // Each condition starts with AND so it chains after the condition before it.
                    // NUMNF and MESANO also appear in the SET list with the same placeholders, so
                    // the matched row gets back the key values it already had.
                    vAND = vAND + "AND NUMNF = ?NUMNF ";
                    vAND = vAND + "AND MESANO = ?MESANO ";
                                       
                    // QueryUpdate is read only after vFILTER and vAND have been appended to.
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    // Parameters are matched to placeholders by name, so the order of these calls
                    // does not have to follow the order of the SET list.
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",         objNfTransicao.NUMNF);
                    // Text values are sent through ToString().ToUpper(), which uses the current
                    // culture. A null property throws NullReferenceException here, before the
                    // command runs. For example, a CODCLAS of "b1" is stored as "B1".
                    mySqlCommand.Parameters.AddWithValue("?CODCLAS",       objNfTransicao.CODCLAS.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?MESANO",       objNfTransicao.MESANO.ToString().ToUpper());
                    // Date, numeric and other values without ToString are passed as they are, and
                    // the connector infers the MySQL type from the .NET value.
                    mySqlCommand.Parameters.AddWithValue("?DATAVENC",      objNfTransicao.DATAVENC);
                    mySqlCommand.Parameters.AddWithValue("?DATALEIT",      objNfTransicao.DATALEIT);
                    mySqlCommand.Parameters.AddWithValue("?DATAAPR",       objNfTransicao.DATAAPR);
                    mySqlCommand.Parameters.AddWithValue("?DATAEM",       objNfTransicao.DATAEM);
                    mySqlCommand.Parameters.AddWithValue("?DATALEITANT",  objNfTransicao.DATALEITANT);
                    mySqlCommand.Parameters.AddWithValue("?NSU",           objNfTransicao.NSU);
                    mySqlCommand.Parameters.AddWithValue("?ZONA",          objNfTransicao.ZONA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?LIVRO",         objNfTransicao.LIVRO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONTA",         objNfTransicao.CONTA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?ROTA",          objNfTransicao.ROTA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONS_ID",       objNfTransicao.CONS_ID);
                    mySqlCommand.Parameters.AddWithValue("?UNID_ID",       objNfTransicao.UNID_ID);
                    mySqlCommand.Parameters.AddWithValue("?DATAPROXLEIT",  objNfTransicao.DATAPROXLEIT);
                    mySqlCommand.Parameters.AddWithValue("?CFOP",          objNfTransicao.CFOP);
                    mySqlCommand.Parameters.AddWithValue("?TA",            objNfTransicao.TA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?GRUPO",         objNfTransicao.GRUPO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?FASE",          objNfTransicao.FASE.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?TENSAO",        objNfTransicao.TENSAO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?BANARREC",      objNfTransicao.BANARREC);
                    mySqlCommand.Parameters.AddWithValue("?BANCO_FATUR",   objNfTransicao.BANCO_FATUR.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?BANIDENT",      objNfTransicao.BANIDENT.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?NUM_MED",       objNfTransicao.NUM_MED.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?AGRUPA",        objNfTransicao.AGRUPA);
                    mySqlCommand.Parameters.AddWithValue("?CPF_CNPJ",      objNfTransicao.CPF_CNPJ.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?PAG_GOV",       objNfTransicao.PAG_GOV.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?FLGMEDFAT",     objNfTransicao.FLGMEDFAT.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONST_MED",     objNfTransicao.CONST_MED);

                    // The command is given no connection here and is passed to the manager to run.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack trace, so
                // callers see the failure unchanged.
                throw;
            }
            finally
            {
                // Runs on success and on failure; the null check covers a failure that happened
                // before the command was created.
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }



        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void Update_4(entidadeNfTransicao objNfTransicao)
        {
            // Same flow as Update_3, but it writes only CODCLAS.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // As the only SET item it has no trailing comma.
                    vFILTER = vFILTER + "CODCLAS      = ?CODCLAS       ";

                    // The row is chosen by NUMNF and MESANO; neither is in the SET list, so only
                    // CODCLAS changes.
                    vAND = vAND + "AND NUMNF = ?NUMNF ";
                    vAND = vAND + "AND MESANO = ?MESANO ";
                                       
                    // The command holds three placeholders, one for the SET item and two for the
                    // WHERE conditions, and each gets exactly one parameter below.
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",   objNfTransicao.NUMNF);
                    mySqlCommand.Parameters.AddWithValue("?CODCLAS", objNfTransicao.CODCLAS.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());

                    // Runs the single-column update through the manager.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }



        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void Update_5(entidadeNfTransicao objNfTransicao)
        {
            // Broad update that also sets the reference and billing months, the generation and
            // tariff flags, the grouping and notebook fields, bank details and location. It picks
            // between a cancelled-invoice set of columns and a normal one based on FLGMEDFAT.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Unlike Update_3, this list also sets MESANO_REF and ANOMES_FAT, so the month
                    // fields used as keys by Update_6, Update_7 and UpdateMobile can change here.
                    vFILTER = vFILTER + "NUMNF                 = ?NUMNF                 , ";
                    vFILTER = vFILTER + "NSU                   = ?NSU                   , ";
                    vFILTER = vFILTER + "MESANO                = ?MESANO                , ";
                    vFILTER = vFILTER + "MESANO_REF            = ?MESANO_REF            , ";
                    vFILTER = vFILTER + "ANOMES_FAT            = ?ANOMES_FAT            , ";
                    vFILTER = vFILTER + "CODCLAS               = ?CODCLAS               , ";
                    vFILTER = vFILTER + "DATAVENC              = ?DATAVENC              , ";
                    vFILTER = vFILTER + "DATALEIT              = ?DATALEIT              , ";
                    vFILTER = vFILTER + "DATALEITANT           = ?DATALEITANT           , ";
                    vFILTER = vFILTER + "DATAPROXLEIT          = ?DATAPROXLEIT          , ";
                    vFILTER = vFILTER + "DATAAPR               = ?DATAAPR               , ";
                    vFILTER = vFILTER + "DATAEM                = ?DATAEM                , ";
                    vFILTER = vFILTER + "ZONA                  = ?ZONA                  , ";
                    vFILTER = vFILTER + "LIVRO                 = ?LIVRO                 , ";
                    vFILTER = vFILTER + "CONTA                 = ?CONTA                 , ";
                    vFILTER = vFILTER + "ROTA                  = ?ROTA                  , ";
                    vFILTER = vFILTER + "CONS_ID               = ?CONS_ID               , ";
                    vFILTER = vFILTER + "UNID_ID               = ?UNID_ID               , ";
                    vFILTER = vFILTER + "MICRO_GERACAO         = ?MICRO_GERACAO         , ";
                    // The two longer column names break the column alignment, but each item still
                    // keeps its trailing comma.
                    vFILTER = vFILTER + "MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA , ";
                    vFILTER = vFILTER + "MICRO_GERACAO_CONVENIO_SEFAZ = ?MICRO_GERACAO_CONVENIO_SEFAZ , ";
                    vFILTER = vFILTER + "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA , ";
                    vFILTER = vFILTER + "TARIFA_BRANCA         = ?TARIFA_BRANCA         , ";
                    vFILTER = vFILTER + "CFOP                  = ?CFOP                  , ";
                    vFILTER = vFILTER + "TA                    = ?TA                    , ";
                    vFILTER = vFILTER + "GRUPO                 = ?GRUPO                 , ";
                    vFILTER = vFILTER + "FASE                  = ?FASE                  , ";
                    vFILTER = vFILTER + "TENSAO                = ?TENSAO                , ";
                    vFILTER = vFILTER + "BANARREC              = ?BANARREC              , ";
                    vFILTER = vFILTER + "BANCO_FATUR           = ?BANCO_FATUR           , ";
                    vFILTER = vFILTER + "BANIDENT              = ?BANIDENT              , ";
                    vFILTER = vFILTER + "NUM_MED               = ?NUM_MED               , ";
                    vFILTER = vFILTER + "CONST_MED             = ?CONST_MED             , ";
                    vFILTER = vFILTER + "AGRUPA                = ?AGRUPA                , ";
                    vFILTER = vFILTER + "AGRUPA_ROTA           = ?AGRUPA_ROTA           , ";
                    vFILTER = vFILTER + "AGRUPA_CADERNO        = ?AGRUPA_CADERNO        , ";
                    vFILTER = vFILTER + "AGRUPA_SEQUENCIA      = ?AGRUPA_SEQUENCIA      , ";
                    vFILTER = vFILTER + "CADERNO               = ?CADERNO               , ";
                    vFILTER = vFILTER + "CADERNO_SEQUENCIA     = ?CADERNO_SEQUENCIA     , ";
                    vFILTER = vFILTER + "ROTA_QUATRO           = ?ROTA_QUATRO           , ";
                    vFILTER = vFILTER + "PAG_GOV               = ?PAG_GOV               , ";
                    vFILTER = vFILTER + "AGENCIA               = ?AGENCIA               , ";
                    vFILTER = vFILTER + "CONTA_CORRENTE        = ?CONTA_CORRENTE        , ";
                    vFILTER = vFILTER + "CPF_CNPJ              = ?CPF_CNPJ              , ";
                    vFILTER = vFILTER + "MENSAGEM_BANDEIRA     = ?MENSAGEM_BANDEIRA     , ";
                    
                    // FLGMEDFAT is compared with the string "2", and any other value, null
                    // included, takes the else branch. The incoming value is never written; the
                    // column gets the literal 'S' or 'N' instead.
                    if (objNfTransicao.FLGMEDFAT == "2")
                    {
                        // With FLGMEDFAT "2", the SET list gets FLGMEDFAT = 'S' and the two
                        // cancellation fields, and FATURA_FINAL is left as it is in the row.
                        vFILTER = vFILTER + "FLGMEDFAT = 'S', ";
                        vFILTER = vFILTER + "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER = vFILTER + "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    else
                    {
                        // For any other flag, FATURA_FINAL is written as well and FLGMEDFAT
                        // becomes 'N'. The cancellation fields are set in both branches.
                        vFILTER = vFILTER + "FATURA_FINAL = ?FATURA_FINAL , ";
                        vFILTER = vFILTER + "FLGMEDFAT = 'N' , ";
                        vFILTER = vFILTER + "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER = vFILTER + "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    // These items come after the branch and are written in both cases. Each branch
                    // ends with a comma, so the list stays well formed.
                    vFILTER = vFILTER + "SGDENVIO    = ?SGDENVIO , ";
                    vFILTER = vFILTER + "UF    = ?UF , ";
                    vFILTER = vFILTER + "IBGE    = ?IBGE, ";
                    // MATRICULA is the last SET item and has no trailing comma.
                    vFILTER = vFILTER + "MATRICULA    = ?MATRICULA ";

                    // Same key as Update_3. NUMNF and MESANO are also in the SET list with the
                    // same placeholders, so the key values of the matched row stay the same.
                    vAND = vAND + "AND NUMNF = ?NUMNF ";
                    vAND = vAND + "AND MESANO = ?MESANO ";
                                       
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    // The parameters below follow the SET list's order, but only their names
                    // matter for binding.
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",                         objNfTransicao.NUMNF);
                    mySqlCommand.Parameters.AddWithValue("?NSU",                           objNfTransicao.NSU);
                    mySqlCommand.Parameters.AddWithValue("?MESANO",                        objNfTransicao.MESANO.ToString().ToUpper());
                    // MESANO_REF and ANOMES_FAT are passed as they are, not upper-cased, while
                    // MESANO goes through ToUpper.
                    mySqlCommand.Parameters.AddWithValue("?MESANO_REF",                    objNfTransicao.MESANO_REF);
                    mySqlCommand.Parameters.AddWithValue("?ANOMES_FAT",                    objNfTransicao.ANOMES_FAT);
                    mySqlCommand.Parameters.AddWithValue("?CODCLAS",                       objNfTransicao.CODCLAS.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?DATAVENC",                      objNfTransicao.DATAVENC);
                    mySqlCommand.Parameters.AddWithValue("?DATALEIT",                      objNfTransicao.DATALEIT);
                    mySqlCommand.Parameters.AddWithValue("?DATALEITANT",                   objNfTransicao.DATALEITANT);
                    mySqlCommand.Parameters.AddWithValue("?DATAPROXLEIT",                  objNfTransicao.DATAPROXLEIT);
                    mySqlCommand.Parameters.AddWithValue("?DATAAPR",                       objNfTransicao.DATAAPR);
                    mySqlCommand.Parameters.AddWithValue("?DATAEM",                        objNfTransicao.DATAEM);
                    mySqlCommand.Parameters.AddWithValue("?ZONA",                          objNfTransicao.ZONA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?LIVRO",                         objNfTransicao.LIVRO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONTA",                         objNfTransicao.CONTA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?ROTA",                          objNfTransicao.ROTA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONS_ID",                       objNfTransicao.CONS_ID);
                    mySqlCommand.Parameters.AddWithValue("?UNID_ID",                       objNfTransicao.UNID_ID);
                    // The micro-generation, irrigation and tariff flags are bound without
                    // conversion.
                    mySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO",                 objNfTransicao.MICRO_GERACAO);
                    mySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA",     objNfTransicao.MICRO_GERACAO_DISTRIBUIDA);
                    mySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ",  objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ);
                    mySqlCommand.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA",         objNfTransicao.IRRIGACAO_AQUICULTURA);
                    mySqlCommand.Parameters.AddWithValue("?TARIFA_BRANCA",                 objNfTransicao.TARIFA_BRANCA);
                    mySqlCommand.Parameters.AddWithValue("?CFOP",                          objNfTransicao.CFOP);
                    mySqlCommand.Parameters.AddWithValue("?TA",                            objNfTransicao.TA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?GRUPO",                         objNfTransicao.GRUPO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?FASE",                          objNfTransicao.FASE.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?TENSAO",                        objNfTransicao.TENSAO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?BANARREC",                      objNfTransicao.BANARREC);
                    mySqlCommand.Parameters.AddWithValue("?BANCO_FATUR",                   objNfTransicao.BANCO_FATUR.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?BANIDENT",                      objNfTransicao.BANIDENT.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?NUM_MED",                       objNfTransicao.NUM_MED.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONST_MED",                     objNfTransicao.CONST_MED);
                    mySqlCommand.Parameters.AddWithValue("?AGRUPA",                        objNfTransicao.AGRUPA);
                    mySqlCommand.Parameters.AddWithValue("?AGRUPA_ROTA",                   objNfTransicao.AGRUPA_ROTA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?AGRUPA_CADERNO",                objNfTransicao.AGRUPA_CADERNO);
                    mySqlCommand.Parameters.AddWithValue("?AGRUPA_SEQUENCIA",              objNfTransicao.AGRUPA_SEQUENCIA);
                    mySqlCommand.Parameters.AddWithValue("?CADERNO",                       objNfTransicao.CADERNO);
                    mySqlCommand.Parameters.AddWithValue("?CADERNO_SEQUENCIA",             objNfTransicao.CADERNO_SEQUENCIA);
                    mySqlCommand.Parameters.AddWithValue("?ROTA_QUATRO",                   objNfTransicao.ROTA_QUATRO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?PAG_GOV",                       objNfTransicao.PAG_GOV.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?AGENCIA",                       objNfTransicao.AGENCIA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONTA_CORRENTE",                objNfTransicao.CONTA_CORRENTE.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CPF_CNPJ",                      objNfTransicao.CPF_CNPJ.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?MENSAGEM_BANDEIRA",             objNfTransicao.MENSAGEM_BANDEIRA.ToString().ToUpper());

                    // Must test the same condition as the SET-list branch above. FATURA_FINAL
                    // exists as a placeholder only in the else branch, so it is bound only there.
                    if (objNfTransicao.FLGMEDFAT == "2")
                    {
                        mySqlCommand.Parameters.AddWithValue("?CANCELADA_NUMNF",           objNfTransicao.CANCELADA_NUMNF);
                        mySqlCommand.Parameters.AddWithValue("?CANCELADA_MESANO",          objNfTransicao.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    else
                    {
                        // Bound only for the non-"2" case, matching the FATURA_FINAL item appended
                        // in the else branch above.
                        mySqlCommand.Parameters.AddWithValue("?FATURA_FINAL",              objNfTransicao.FATURA_FINAL);
                        mySqlCommand.Parameters.AddWithValue("?CANCELADA_NUMNF",           objNfTransicao.CANCELADA_NUMNF);
                        mySqlCommand.Parameters.AddWithValue("?CANCELADA_MESANO",          objNfTransicao.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    // Bound in both cases, matching the four items appended after the branch.
                    mySqlCommand.Parameters.AddWithValue("?SGDENVIO", objNfTransicao.SGDENVIO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?UF",       objNfTransicao.UF.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?IBGE",     objNfTransicao.IBGE.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?MATRICULA", objNfTransicao.MATRICULA.ToString().ToUpper());
                    

                    // Runs the whole update as one statement through the manager.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                // The same exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The command is disposed whether or not the update ran.
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }


        

        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void Update_6(entidadeNfTransicao objNfTransicao)
        {
            // Writes the invoice item text, totals, flags, barcode data and hash for one invoice.
            // It finds the row by NUMNF and MESANO_REF, not by MESANO.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // None of these columns appear in the WHERE conditions, so the key of the row
                    // is not changed.
                    vFILTER = vFILTER + "ITENSSERV = ?ITENSSERV , ";
                    vFILTER = vFILTER + "ITENSIMP = ?ITENSIMP , ";
                    vFILTER = vFILTER + "VALORTOT = ?VALORTOT , ";
                    vFILTER = vFILTER + "VALORLIQ = ?VALORLIQ , ";
                    vFILTER = vFILTER + "FLGST = ?FLGST , ";
                    vFILTER = vFILTER + "DIAS = ?DIAS , ";
                    // DATAPAG gets a fixed literal instead of a parameter, so it is reset on every
                    // call whatever the entity holds. With no space after the comma the text joins
                    // directly onto CODBARRA, which MySQL still accepts.
                    vFILTER = vFILTER + "DATAPAG ='0000-00-00',";
                    vFILTER = vFILTER + "CODBARRA = ?CODBARRA , ";
                    vFILTER = vFILTER + "DVCODBARRA = ?DVCODBARRA , ";
                    // CODHASH is the last SET item and has no trailing comma.
                    vFILTER = vFILTER + "CODHASH = ?CODHASH ";

                    // The key is NUMNF plus MESANO_REF, so the entity's MESANO_REF must hold the
                    // row's stored value for any row to match.
                    vAND = vAND + "AND NUMNF = ?NUMNF ";
                    vAND = vAND + "AND MESANO_REF = ?MESANO_REF ";
                                       
                    // The parameters below are in a different order from the SET list, which does
                    // not matter because binding is by name.
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    mySqlCommand.Parameters.AddWithValue("?ITENSSERV",    objNfTransicao.ITENSSERV.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?ITENSIMP",     objNfTransicao.ITENSIMP.ToString().ToUpper());
                    // The totals are bound without conversion, so their .NET type decides how the
                    // connector sends them.
                    mySqlCommand.Parameters.AddWithValue("?VALORTOT",     objNfTransicao.VALORTOT);
                    mySqlCommand.Parameters.AddWithValue("?VALORLIQ",     objNfTransicao.VALORLIQ);
                    mySqlCommand.Parameters.AddWithValue("?FLGST",        objNfTransicao.FLGST.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?DIAS",         objNfTransicao.DIAS.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CODBARRA",     objNfTransicao.CODBARRA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?DVCODBARRA",   objNfTransicao.DVCODBARRA.ToString().ToUpper());
                    // NUMNF is bound as it is, while MESANO_REF goes through ToUpper. The stored
                    // MESANO_REF must therefore match the upper-cased text.
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",        objNfTransicao.NUMNF);
                    mySqlCommand.Parameters.AddWithValue("?MESANO_REF",   objNfTransicao.MESANO_REF.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CODHASH",      objNfTransicao.CODHASH.ToString().ToUpper());

                    // Runs the update through the manager.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                // The same exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The command is disposed whether or not the update ran.
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }



        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void Update_7(entidadeNfTransicao objNfTransicao)
        {
            // Same update as Update_6 with one more column, CODBARRA_IMAGEM. The SET list, key and
            // DATAPAG literal are otherwise identical.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // These items must stay in step with Update_6 if the shared columns change.
                    vFILTER = vFILTER + "ITENSSERV = ?ITENSSERV , ";
                    vFILTER = vFILTER + "ITENSIMP = ?ITENSIMP , ";
                    vFILTER = vFILTER + "VALORTOT = ?VALORTOT , ";
                    vFILTER = vFILTER + "VALORLIQ = ?VALORLIQ , ";
                    vFILTER = vFILTER + "FLGST = ?FLGST , ";
                    vFILTER = vFILTER + "DIAS = ?DIAS , ";
                    vFILTER = vFILTER + "DATAPAG ='0000-00-00',";
                    vFILTER = vFILTER + "CODBARRA = ?CODBARRA , ";
                    vFILTER = vFILTER + "DVCODBARRA = ?DVCODBARRA ,  ";
                    // CODHASH now has a trailing comma because CODBARRA_IMAGEM follows it.
                    vFILTER = vFILTER + "CODHASH = ?CODHASH, ";
                    // CODBARRA_IMAGEM is the last SET item, so it has no comma.
                    vFILTER = vFILTER + "CODBARRA_IMAGEM = ?CODBARRA_IMAGEM ";

                    // The row is matched on NUMNF and MESANO_REF, as in Update_6.
                    vAND = vAND + "AND NUMNF = ?NUMNF ";
                    vAND = vAND + "AND MESANO_REF = ?MESANO_REF ";
                       
                    // The command text comes from QueryUpdate, read after vFILTER and vAND have
                    // been extended.
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    mySqlCommand.Parameters.AddWithValue("?ITENSSERV",       objNfTransicao.ITENSSERV.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?ITENSIMP",        objNfTransicao.ITENSIMP.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?VALORTOT",        objNfTransicao.VALORTOT);
                    mySqlCommand.Parameters.AddWithValue("?VALORLIQ",        objNfTransicao.VALORLIQ);
                    mySqlCommand.Parameters.AddWithValue("?FLGST",           objNfTransicao.FLGST.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?DIAS",            objNfTransicao.DIAS.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CODBARRA",        objNfTransicao.CODBARRA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?DVCODBARRA",      objNfTransicao.DVCODBARRA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",           objNfTransicao.NUMNF);
                    mySqlCommand.Parameters.AddWithValue("?MESANO_REF",      objNfTransicao.MESANO_REF.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CODHASH",         objNfTransicao.CODHASH.ToString().ToUpper());
                    // The image value goes through ToString().ToUpper() like the other text
                    // fields, so a null property throws here.
                    mySqlCommand.Parameters.AddWithValue("?CODBARRA_IMAGEM", objNfTransicao.CODBARRA_IMAGEM.ToString().ToUpper());

                    // Runs the update through the manager.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                // The same exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The command is disposed whether or not the update ran.
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }



        //*******************************************************************************************
        // Update
        //*******************************************************************************************
        public void UpdateMobile(entidadeNfTransicao objNfTransicao)
        {
            // Marks one invoice's row by setting MOBILE, matched on NUMNF and ANOMES_FAT.
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao tn = null;

            try
            {
                var conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (tn = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // MOBILE is set with the literal True, which MySQL evaluates as 1, so no
                    // parameter is needed for it. The leading space keeps the item apart from
                    // whatever vFILTER already holds.
                    vFILTER = vFILTER + " MOBILE = True ";
                                      
                    // These conditions start with a space before AND, so they stay separated from
                    // the preceding text in vAND.
                    vAND = vAND + " AND NUMNF     = ?NUMNF ";
                    vAND = vAND + " AND ANOMES_FAT = ?ANOMES_FAT ";
                        
                    // There are only two placeholders, both in the WHERE conditions.
                    mySqlCommand = new MySqlCommand(this.QueryUpdate);
                    mySqlCommand.Parameters.AddWithValue("?NUMNF",     objNfTransicao.NUMNF);
                    // ANOMES_FAT is upper-cased here but passed as it is in Update_5, so for text
                    // values the two methods can match different forms.
                    mySqlCommand.Parameters.AddWithValue("?ANOMES_FAT", objNfTransicao.ANOMES_FAT.ToString().ToUpper());

                    // Runs the update through the manager.
                    tn.Execute(mySqlCommand);
                }
            }
            catch (Exception ex)
            {
                // The same exception is rethrown unchanged.
                throw;
            }
            finally
            {
                // The command is disposed whether or not the update ran.
                if (mySqlCommand != null)
                    mySqlCommand.Dispose();
            }
        }


    }
}
