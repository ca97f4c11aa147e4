/*
 * Writes and reads rows through the MySQL transaction manager, with each method building its SQL
 * by appending text to the shared fields vFILTER and vAND before reading QueryUpdate or
 * QuerySelect. Every method follows the same sequence: it calls SetarConexaoBanco with fat_BD,
 * gets a manager from FabricaGerenciadorTransacao inside a using block, appends the fragments,
 * creates a MySqlCommand from the built query, binds one parameter per placeholder, and runs it.
 * The update methods differ only in the columns they assign and in the key columns that pick the
 * row. Select adds a filter only for the criteria that have a value and returns the resulting
 * DataTable.
 */
using System;
using dalmera.ENTIDADE;
using dalmera.DAL.Conexao;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        /// <summary>
        /// Rewrites the full set of classification, date, route, meter, bank and grouping columns
        /// from objNf for the row matched by NUMNF and MESANO. Which cancellation and final-invoice
        /// columns are written depends on objNf.FLGMEDFAT.
        /// </summary>
        public void Update_1(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                // SetarConexaoBanco is called with TipoBDConexao.fat_BD before the manager is
                // taken from the factory, and every method in this class keeps that order.
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, whether the command
                // succeeds or throws.
                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each fragment has the form COLUMN = ?COLUMN followed by a comma. Because +=
                    // is used, the text is added after whatever vFILTER already holds on this
                    // instance. Every ?NAME written here needs a matching parameter below, or the
                    // command will have an unbound placeholder.
                    vFILTER += "NUMNF                 = ?NUMNF                 , ";
                    vFILTER += "NSU                   = ?NSU                   , ";
                    vFILTER += "MESANO                = ?MESANO                , ";
                    vFILTER += "MESANO_REF            = ?MESANO_REF            , ";
                    vFILTER += "ANOMES_FAT            = ?ANOMES_FAT            , ";
                    vFILTER += "CODCLAS               = ?CODCLAS               , ";
                    vFILTER += "DATAVENC              = ?DATAVENC              , ";
                    vFILTER += "DATALEIT              = ?DATALEIT              , ";
                    vFILTER += "DATALEITANT           = ?DATALEITANT           , ";
                    vFILTER += "DATAPROXLEIT          = ?DATAPROXLEIT          , ";
                    vFILTER += "DATAAPR               = ?DATAAPR               , ";
                    vFILTER += "DATAEM                = ?DATAEM                , ";
                    vFILTER += "ZONA                  = ?ZONA                  , ";
                    vFILTER += "LIVRO                 = ?LIVRO                 , ";
                    vFILTER += "CONTA                 = ?CONTA                 , ";
                    vFILTER += "ROTA                  = ?ROTA                  , ";
                    vFILTER += "CONS_ID               = ?CONS_ID               , ";
                    vFILTER += "UNID_ID               = ?UNID_ID               , ";
                    vFILTER += "MICRO_GERACAO         = ?MICRO_GERACAO         , ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA , ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ = ?MICRO_GERACAO_CONVENIO_SEFAZ , "; 
                    vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA , ";
                    vFILTER += "TARIFA_BRANCA         = ?TARIFA_BRANCA         , ";
                    vFILTER += "CFOP                  = ?CFOP                  , ";
                    vFILTER += "TA                    = ?TA                    , ";
                    vFILTER += "GRUPO                 = ?GRUPO                 , ";
                    vFILTER += "FASE                  = ?FASE                  , ";
                    vFILTER += "TENSAO                = ?TENSAO                , ";
                    vFILTER += "BANARREC              = ?BANARREC              , ";
                    vFILTER += "BANCO_FATUR           = ?BANCO_FATUR           , ";
                    vFILTER += "BANIDENT              = ?BANIDENT              , ";
                    vFILTER += "NUM_MED               = ?NUM_MED               , ";
                    vFILTER += "CONST_MED             = ?CONST_MED             , ";
                    vFILTER += "AGRUPA                = ?AGRUPA                , ";
                    vFILTER += "AGRUPA_ROTA           = ?AGRUPA_ROTA           , ";
                    vFILTER += "AGRUPA_CADERNO        = ?AGRUPA_CADERNO        , ";
                    vFILTER += "AGRUPA_SEQUENCIA      = ?AGRUPA_SEQUENCIA      , ";
                    vFILTER += "CADERNO               = ?CADERNO               , ";
                    vFILTER += "CADERNO_SEQUENCIA     = ?CADERNO_SEQUENCIA     , ";
                    vFILTER += "ROTA_QUATRO           = ?ROTA_QUATRO           , ";
                    vFILTER += "PAG_GOV               = ?PAG_GOV               , ";
                    vFILTER += "AGENCIA               = ?AGENCIA               , ";
                    vFILTER += "CONTA_CORRENTE        = ?CONTA_CORRENTE        , ";
                    vFILTER += "CPF_CNPJ              = ?CPF_CNPJ              , ";
                    vFILTER += "MENSAGEM_BANDEIRA     = ?MENSAGEM_BANDEIRA     , ";
                    // Only the exact string "2" takes this branch. Any other value, including null
                    // or empty, falls to the else branch, because string == compares by value and
                    // returns false for null. For example, FLGMEDFAT "2" writes the literal 'S'
                    // and leaves FATURA_FINAL unchanged in the row.
                    if (objNf.FLGMEDFAT == "2")
                    {
                        // FLGMEDFAT is written as a literal 'S' or 'N', not as a parameter. The
                        // value stored is therefore decided by the branch, not copied from
                        // objNf.FLGMEDFAT.
                        vFILTER += "FLGMEDFAT = 'S', ";
                        vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    else
                    {
                        // FATURA_FINAL is assigned only in this branch. For any FLGMEDFAT other
                        // than "2", it is overwritten from objNf.FATURA_FINAL.
                        vFILTER += "FATURA_FINAL = ?FATURA_FINAL , ";
                        vFILTER += "FLGMEDFAT = 'N' , ";
                        vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    // These three assignments are shared by both branches and close the list.
                    vFILTER += "SGDENVIO    = ?SGDENVIO , ";
                    vFILTER += "UF    = ?UF , ";
                    // IBGE is the last assignment and has no trailing comma, so the list ends
                    // cleanly. Any column added after it must put a comma in front of its own
                    // text.
                    vFILTER += "IBGE    = ?IBGE ";

                    // The row is matched on NUMNF and MESANO. These are the same placeholders that
                    // appear among the assignments, so one parameter value serves both uses and
                    // the matched row keeps its NUMNF and MESANO.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO = ?MESANO ";


                    // The command is created with only its text. It is handed to
                    // vGTransacao.Execute below, not opened here.
                    vComando = new MySqlCommand(QueryUpdate);
                    // Parameters are bound by name, so the order of these calls does not have to
                    // follow the order of the placeholders.
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    vComando.Parameters.AddWithValue("?NSU", objNf.NSU);
                    // MESANO is sent as the upper-cased result of ToString(), while MESANO_REF on
                    // the next line is passed as the raw value.
                    vComando.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    vComando.Parameters.AddWithValue("?ANOMES_FAT", objNf.ANOMES_FAT);
                    // The ToString().ToUpper() chain throws NullReferenceException when the
                    // property is null, so a null CODCLAS, ZONA, LIVRO or other converted property
                    // stops the update before anything is sent.
                    vComando.Parameters.AddWithValue("?CODCLAS", objNf.CODCLAS.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?DATAVENC", objNf.DATAVENC);
                    vComando.Parameters.AddWithValue("?DATALEIT", objNf.DATALEIT);
                    vComando.Parameters.AddWithValue("?DATALEITANT", objNf.DATALEITANT); 
                    vComando.Parameters.AddWithValue("?DATAPROXLEIT", objNf.DATAPROXLEIT);
                    vComando.Parameters.AddWithValue("?DATAAPR", objNf.DATAAPR);
                    vComando.Parameters.AddWithValue("?DATAEM", objNf.DATAEM); 
                    vComando.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?ROTA", objNf.ROTA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    vComando.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    vComando.Parameters.AddWithValue("?MICRO_GERACAO", objNf.MICRO_GERACAO);
                    vComando.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNf.MICRO_GERACAO_DISTRIBUIDA);
                    vComando.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNf.MICRO_GERACAO_CONVENIO_SEFAZ);
                    vComando.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objNf.IRRIGACAO_AQUICULTURA);
                    vComando.Parameters.AddWithValue("?TARIFA_BRANCA", objNf.TARIFA_BRANCA);
                    vComando.Parameters.AddWithValue("?CFOP", objNf.CFOP);
                    vComando.Parameters.AddWithValue("?TA", objNf.TA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?FASE", objNf.FASE.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?TENSAO", objNf.TENSAO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?BANARREC", objNf.BANARREC);
                    vComando.Parameters.AddWithValue("?BANCO_FATUR", objNf.BANCO_FATUR.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?BANIDENT", objNf.BANIDENT.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?NUM_MED", objNf.NUM_MED.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CONST_MED", objNf.CONST_MED);

                    vComando.Parameters.AddWithValue("?AGRUPA", objNf.AGRUPA);
                    vComando.Parameters.AddWithValue("?AGRUPA_ROTA", objNf.AGRUPA_ROTA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?AGRUPA_CADERNO", objNf.AGRUPA_CADERNO);
                    vComando.Parameters.AddWithValue("?AGRUPA_SEQUENCIA", objNf.AGRUPA_SEQUENCIA);
                    vComando.Parameters.AddWithValue("?CADERNO", objNf.CADERNO);
                    vComando.Parameters.AddWithValue("?CADERNO_SEQUENCIA", objNf.CADERNO_SEQUENCIA);
                    vComando.Parameters.AddWithValue("?ROTA_QUATRO", objNf.ROTA_QUATRO.ToString().ToUpper());

                    vComando.Parameters.AddWithValue("?PAG_GOV", objNf.PAG_GOV.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?AGENCIA", objNf.AGENCIA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CONTA_CORRENTE", objNf.CONTA_CORRENTE.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CPF_CNPJ", objNf.CPF_CNPJ.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?MENSAGEM_BANDEIRA", objNf.MENSAGEM_BANDEIRA.ToString().ToUpper());
                    // This branch repeats the FLGMEDFAT test above, so ?FATURA_FINAL is bound only
                    // when its placeholder was written. The two tests must stay identical.
                    if (objNf.FLGMEDFAT == "2")
                    {
                        vComando.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);
                        vComando.Parameters.AddWithValue("?CANCELADA_MESANO", objNf.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    else
                    {
                        vComando.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);
                        vComando.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);
                        vComando.Parameters.AddWithValue("?CANCELADA_MESANO", objNf.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    vComando.Parameters.AddWithValue("?SGDENVIO", objNf.SGDENVIO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?UF", objNf.UF.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?IBGE", objNf.IBGE.ToString().ToUpper());

                    // Only this call reaches the database. Everything before it just assembles
                    // text and parameters.
                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                // throw with no operand rethrows the same exception and keeps its original stack
                // trace. The finally block still runs first.
                throw;
            }
            finally
            {
                // vComando stays null if the failure happens before it is created, for example in
                // SetarConexaoBanco or GetGerenciador, so the null check prevents a second
                // exception here.
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the item lists, totals, status, days, barcode and hash columns for the row
        /// matched by NUMNF and MESANO_REF. It also resets DATAPAG to a fixed value.
        /// </summary>
        public void Update_2(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "ITENSSERV = ?ITENSSERV , ";
                    vFILTER += "ITENSIMP = ?ITENSIMP , ";
                    vFILTER += "VALORTOT = ?VALORTOT , ";
                    vFILTER += "VALORLIQ = ?VALORLIQ , ";
                    vFILTER += "FLGST = ?FLGST , ";
                    vFILTER += "DIAS = ?DIAS , ";
                    // DATAPAG is set to the MySQL zero-date literal, not to a parameter, so
                    // objNf.DATAPAG is ignored here. Update_3 is the method that writes DATAPAG
                    // from the entity.
                    vFILTER += "DATAPAG ='0000-00-00',";
                    vFILTER += "CODBARRA = ?CODBARRA , ";
                    vFILTER += "DVCODBARRA = ?DVCODBARRA ,  ";
                    vFILTER += "CODHASH = ?CODHASH, ";
                    // CODBARRA_IMAGEM is the last assignment and carries no trailing comma.
                    vFILTER += "CODBARRA_IMAGEM = ?CODBARRA_IMAGEM ";

                    // Unlike Update_1, this method matches on MESANO_REF instead of MESANO.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO_REF = ?MESANO_REF ";
                    

                    vComando = new MySqlCommand(QueryUpdate);
                    // The parameters are added in a different order from the placeholders (NUMNF
                    // and MESANO_REF come after DVCODBARRA). This works because binding is by
                    // name.
                    vComando.Parameters.AddWithValue("?ITENSSERV", objNf.ITENSSERV.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?ITENSIMP", objNf.ITENSIMP.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?VALORTOT", objNf.VALORTOT);
                    vComando.Parameters.AddWithValue("?VALORLIQ", objNf.VALORLIQ);
                    vComando.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?DIAS", objNf.DIAS.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CODBARRA", objNf.CODBARRA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?DVCODBARRA", objNf.DVCODBARRA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    // MESANO_REF is compared with 0 in Select, so it is numeric. Here it is sent
                    // as its string form; ToUpper does not change digits.
                    vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CODHASH", objNf.CODHASH.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CODBARRA_IMAGEM", objNf.CODBARRA_IMAGEM.ToString().ToUpper());


                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Records payment data for the row matched by NUMNF and MESANO_REF: DATAPAG, FLGST,
        /// BANARREC and BANIDENT.
        /// </summary>
        public void Update_3(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only these four columns are assigned, so every other column of the matched
                    // row keeps its current value.
                    vFILTER += "DATAPAG = ?DATAPAG , ";
                    vFILTER += "FLGST = ?FLGST , ";
                    vFILTER += "BANARREC = ?BANARREC , ";
                    vFILTER += "BANIDENT = ?BANIDENT  ";

                    // These are the same key columns used by Update_2, so both methods address the
                    // same row for a given entity.
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO_REF = ?MESANO_REF ";


                    vComando = new MySqlCommand(QueryUpdate);
                    vComando.Parameters.AddWithValue("?DATAPAG", objNf.DATAPAG);
                    vComando.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?BANARREC", objNf.BANARREC);
                    vComando.Parameters.AddWithValue("?BANIDENT", objNf.BANIDENT.ToString().ToUpper());
                    // NUMNF is passed as its own value. MESANO_REF, on the next line, is converted
                    // to an upper-cased string like in Update_2.
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF.ToString().ToUpper());


                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites only CODBARRA, DVCODBARRA and CODBARRA_IMAGEM for the row matched by NUMNF and
        /// MESANO_REF.
        /// </summary>
        public void Update_CodBarras(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The leading spaces inside these fragments are only whitespace in the SQL
                    // text and do not change the result.
                    vFILTER += "       CODBARRA         = ?CODBARRA , ";
                    vFILTER += "       DVCODBARRA       = ?DVCODBARRA , ";
                    vFILTER += "       CODBARRA_IMAGEM  = ?CODBARRA_IMAGEM ";
                    vAND += "   AND NUMNF      = ?NUMNF ";
                    vAND += "   AND MESANO_REF = ?MESANO_REF ";

                    vComando = new MySqlCommand(QueryUpdate);
                    vComando.Parameters.AddWithValue("?CODBARRA", objNf.CODBARRA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?DVCODBARRA", objNf.DVCODBARRA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CODBARRA_IMAGEM", objNf.CODBARRA_IMAGEM.ToString().ToUpper());
                    // Here MESANO_REF is bound as the raw value, while Update_2 and Update_3 bind
                    // its string form.
                    vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);

                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites CODBARRA and CODBARRA_IMAGEM but leaves DVCODBARRA alone. It picks the row by
        /// NUMNF, MESANO and GRUPO instead of MESANO_REF.
        /// </summary>
        public void Update_CodBarrasPix(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "       CODBARRA         = ?CODBARRA , ";
                    vFILTER += "       CODBARRA_IMAGEM  = ?CODBARRA_IMAGEM ";
                    vAND += "   AND NUMNF      = ?NUMNF ";
                    // Because GRUPO is part of the match, no row changes when objNf.GRUPO differs
                    // from the stored group, even if NUMNF and MESANO match.
                    vAND += "   AND MESANO     = ?MESANO ";
                    vAND += "   AND GRUPO      = ?GRUPO ";

                    vComando = new MySqlCommand(QueryUpdate);
                    vComando.Parameters.AddWithValue("?CODBARRA", objNf.CODBARRA.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?CODBARRA_IMAGEM", objNf.CODBARRA_IMAGEM.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    // A null GRUPO throws at ToString() before the command is run, as do a null
                    // CODBARRA, CODBARRA_IMAGEM or MESANO above.
                    vComando.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());

                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites only CODHASH for the row matched by NUMNF and MESANO_REF.
        /// </summary>
        public void Update_CodHash(entidadeNf objNf)
        {
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;

            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "       CODHASH     = ?CODHASH ";
                    // The \t in this fragment is a tab character, which the SQL text treats as
                    // whitespace.
                    vAND += " \tAND NUMNF  = ?NUMNF ";
                    vAND += "   AND MESANO_REF = ?MESANO_REF ";

                    vComando = new MySqlCommand(QueryUpdate);
                    vComando.Parameters.AddWithValue("?CODHASH", objNf.CODHASH.ToString().ToUpper());
                    vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    vComando.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);

                    // The command has three placeholders, and exactly three parameters are bound
                    // above.
                    vGTransacao.Execute(vComando);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the listed columns of the rows that match whichever of MESANO_REF, CONS_ID,
        /// UNID_ID, ZONA, LIVRO, CONTA and GRUPO objNf has set. Zero numbers and null or empty
        /// strings count as unset.
        /// </summary>
        public DataTable Select(entidadeNf objNf)
        {
            DataTable vTable = null;
            MySqlCommand vComando = null;
            IGerenciadorTransacao vGTransacao = null;
            try
            {
                ConexaoBD vbanco = new ConexaoBD();
                vbanco.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (vGTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Here vFILTER collects a comma-separated column list rather than assignments.
                    // As in the updates, it is appended to the field's current text.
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
                    // FATURA_COMPLEMENTAR is the last column and ends with spaces instead of a
                    // comma, so the list closes without a trailing separator.
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // vINNERJOIN and vORDERBY are replaced with a single space, not appended to.
                    // Any earlier contents are discarded, so this query has no join text and no
                    // ordering of its own.
                    vINNERJOIN = " ";

                    vORDERBY = " ";



                    // Each criterion follows the same pattern: when it has a value, "AND COL =
                    // ?COL " is added to vAND; when it does not, only a space is added. For
                    // example, CONS_ID 15 and ZONA "a" with the rest unset add the CONS_ID and
                    // ZONA conditions, and the matching parameters become 15 and "A".
                    if (objNf.MESANO_REF != 0)
                    {

                        // Both inner branches give the same text that += alone would give, because
                        // C# treats a null string as empty when concatenating.
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND MESANO_REF = ?MESANO_REF ";
                        }
                        else
                        {
                            vAND = "AND MESANO_REF = ?MESANO_REF ";
                        }
                    }
                    else
                    {
                        // An unset criterion still adds a space, so vAND is never left null or
                        // empty after this point. With every criterion unset, no conditions are
                        // added and the query is limited only by what vAND already held.
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }



                    // A CONS_ID of 0 means no filter on CONS_ID. A stored CONS_ID of 0 therefore
                    // cannot be selected through this parameter.
                    if (objNf.CONS_ID != 0)
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND CONS_ID = ?CONS_ID ";
                        }
                        else
                        {
                            vAND = "AND CONS_ID = ?CONS_ID ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }



                    // UNID_ID follows the same rule: 0 means the criterion is left out.
                    if (objNf.UNID_ID != 0)
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND UNID_ID = ?UNID_ID ";
                        }
                        else
                        {
                            vAND = "AND UNID_ID = ?UNID_ID ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    // For string criteria, both null and "" count as unset. A value made only of
                    // spaces passes this test and becomes a filter.
                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            vAND = "AND ZONA = ?ZONA ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            vAND = "AND LIVRO = ?LIVRO ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            vAND = "AND CONTA = ?CONTA ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    // GRUPO is the last optional criterion. A new criterion needs its own block
                    // here and a matching parameter block below.
                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {

                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += "AND GRUPO = ?GRUPO ";
                        }
                        else
                        {
                            vAND = "AND GRUPO = ?GRUPO ";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }


                    // The command text is read from QuerySelect only after all fragments are in
                    // place, so changing the fields after this line would not affect this command.
                    vComando = new MySqlCommand(QuerySelect);

                    // Parameters are added under exactly the same tests as the conditions above.
                    // This keeps every ?NAME bound, and no parameter is added without its
                    // condition.
                    if (objNf.MESANO_REF != 0)
                    {
                        vComando.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    }

                    if (objNf.CONS_ID != 0)
                    {
                        vComando.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    }

                    if (objNf.UNID_ID != 0)
                    {
                        vComando.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    }

                    if (!string.IsNullOrEmpty(objNf.ZONA))
                    {
                        // The string criteria are upper-cased before binding, so a ZONA of "a" is
                        // sent as "A".
                        vComando.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.LIVRO))
                    {
                        vComando.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.CONTA))
                    {
                        vComando.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }

                    if (!string.IsNullOrEmpty(objNf.GRUPO))
                    {
                        vComando.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    }

                    // GetDataTable runs the query and returns the rows. An exception from it
                    // propagates through the rethrow below, after the command is disposed.
                    vTable = vGTransacao.GetDataTable(vComando);
                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
            finally
            {
                if (vComando != null)
                {
                    vComando.Dispose();
                }
            }

            // The return is reached only on success, so vTable holds whatever GetDataTable
            // returned. A failure leaves the method by throwing instead.
            return vTable;
        }

    }
}
