/*
 * Copies invoice rows for one reference month from the NFTRANSICAO staging table into NF, and for
 * group B also copies NFTRANSICAOPIX rows into NFPIX. It also inserts a single NF row from an
 * entity and updates an NF row's status and cancellation fields, all against the fat_BD MySQL
 * connection. Each public method appends SQL fragments to the instance fields vFILTER and vAND,
 * reads a finished statement back through QueryInsert, QueryUpdate or QueryExecute, binds named
 * parameters from the entidadeNf, and hands the command to a manager from
 * FabricaGerenciadorTransacao. Route filters go through SepararRotas, which both
 * ListaParametrosRota and AdicionarParametrosRota call so placeholder names and bound values line
 * up. The fields are appended to and never cleared, so each call expects a dalNf whose fields are
 * still unset.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// Join clause text that QuerySelect places right after FROM NF; a null value concatenates
        /// as empty text.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds WHERE conditions, each starting with a space and AND, so they can follow WHERE 1 =
        /// 1 in QueryUpdate or a group filter; the insert-select methods finally overwrite it with
        /// the whole statement, because QueryExecute returns vAND itself.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Trailing text appended by QuerySelect and QueryExecute; the insert-select methods set it
        /// to a single space, so QueryExecute adds only whitespace after the statement.
        /// </summary>
        private string vORDERBY;
        private string vQUERY;
        private bool blnTabNf;
        private bool lstrFilPref;
        private string vTabela;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM NF " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO NF SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE NF SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /* Métodos */
        public void Insert(entidadeNf objNf)
        {
            // Builds one INSERT INTO NF (SELECT * FROM NFTRANSICAO ...) statement filtered by
            // reference month, optionally by a route list, by ZONA/LIVRO/CONTA together and by
            // micro-generation flags, then executes it with no explicit transaction call. Unlike
            // Insert_2, it appends to vFILTER instead of resetting it, so vFILTER must be unset on
            // entry.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // Selects the fat_BD connection target before the transaction manager is
                // requested.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the command has run or when an
                // exception leaves the block.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The month condition comes first, so vAND is already non-empty when the route
                    // and account checks below test it.
                    vAND += " AND  NFTRANSICAO.MESANO_REF = ?MESANO_REF ";

                    // ROTA may hold several comma-separated routes; e.g. "12, 'r7'" becomes AND
                    // NFTRANSICAO.ROTA IN (?ROTA0, ?ROTA1), which is later bound to 12 and R7.
                    if (!string.IsNullOrEmpty(objNf.ROTA))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                        else
                        {
                            vAND = " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    // The account filter applies only when ZONA, LIVRO and CONTA are all
                    // non-blank; each must be non-null because Trim is called on it, and the
                    // binding step repeats the same test so placeholders and parameters match.
                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        if (!string.IsNullOrEmpty(vAND))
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
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    // MICRO_GERACAO 2 adds no micro-generation filter; 1 together with
                    // MICRO_GERACAO_DISTRIBUIDA 1 keeps rows flagged in either column; any other
                    // combination, such as 1 and 0, keeps only rows with both columns at 0.
                    if (objNf.MICRO_GERACAO != 2)
                    {
                        if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1) 
                        {vAND += " AND (NFTRANSICAO.MICRO_GERACAO = 1 OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 1) ";}
                        else 
                        {
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO = 0 ";
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 0 ";
                        }
                    }

                    // The SELECT repeats the MESANO_REF test already in vAND; both use the same
                    // ?MESANO_REF parameter, so the result is unchanged. The vAND text starts with
                    // a space, so it joins directly after the placeholder.
                    vFILTER += "INSERT INTO NF (SELECT * FROM NFTRANSICAO WHERE NFTRANSICAO.MESANO_REF = ?MESANO_REF " + vAND + " ) " ;
                    vORDERBY = " ";
                    // QueryExecute returns vAND plus vORDERBY, so the finished statement is moved
                    // into vAND; building the command before this assignment would send only the
                    // filter fragments.
                    vAND = vFILTER;

                    cmd = new MySqlCommand(this.QueryExecute);
                    // ?MESANO_REF is bound once and serves both of its occurrences in the
                    // statement.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { AdicionarParametrosRota(cmd, objNf.ROTA); }
                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        // Account values are upper-cased before binding, matching the upper-casing
                        // used when NF rows are written in Insert_3.
                        cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }

                    // Runs the command through the manager with no IniciarTransacao or Commit call
                    // in this method.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; the finally block still disposes the
                // command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        /// <summary>
        /// Copies the month's NFTRANSICAO rows into NF like Insert, but also drops mobile rows
        /// whose return flag is not set, picks the statement by GRUPO, and runs inside an explicit
        /// transaction. For GRUPO "B" it sends two statements in one command, the second copying
        /// matching NFTRANSICAOPIX rows into NFPIX, so the single Commit covers both.
        /// </summary>
        public void Insert_2(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND += " AND  NFTRANSICAO.MESANO_REF = ?MESANO_REF ";

                    if (!string.IsNullOrEmpty(objNf.ROTA))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                        else
                        {
                            vAND = " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        if (!string.IsNullOrEmpty(vAND))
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
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    if (objNf.MICRO_GERACAO != 2)
                    {
                        if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1)
                        { vAND += " AND (NFTRANSICAO.MICRO_GERACAO = 1 OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 1) "; }
                        else
                        {
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO = 0 ";
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 0 ";
                        }
                    }

                    // Remove faturas preliminares de sucesso de mobile
                    vAND += " AND (MOBILE = FALSE OR (MOBILE = TRUE AND MOBILE_RETORNO = TRUE)) ";

                    // GRUPO is compared case-sensitively, so "b" falls to the final branch, which
                    // has no group filter.
                    if (objNf.GRUPO == "B")
                    {
                        // Rotinas separando LEFT JOIN
                        vFILTER = " ";
                        // The left join to LEITMENSAL matches on zone, book, account, CONS_ID and
                        // UNID_ID, so reading data is available to the filter below.
                        vFILTER += " INSERT INTO NF ( SELECT NFTRANSICAO.* ";
                        vFILTER += "                  FROM NFTRANSICAO ";
                        vFILTER += "                  LEFT JOIN LEITMENSAL L ON (L.ZONA = NFTRANSICAO.ZONA AND L.LIVRO = NFTRANSICAO.LIVRO AND L.CONTA = NFTRANSICAO.CONTA AND L.CONS_ID = NFTRANSICAO.CONS_ID AND L.UNID_ID = NFTRANSICAO.UNID_ID ) ";
                        vFILTER += "                  WHERE 1 = 1 ";
                        vFILTER += "                    AND NFTRANSICAO.grupo = 'B' ";
                        // With no matching LEITMENSAL row, L.OCORRENC is NULL and the comparison
                        // is not true, so such a row passes only when FLGMEDFAT is 'S',
                        // FATURA_FINAL is 1 or USINA is 1.
                        vFILTER += "                    AND (L.OCORRENC <> 97 OR NFTRANSICAO.FLGMEDFAT = 'S' OR NFTRANSICAO.FATURA_FINAL = 1 OR NFTRANSICAO.USINA = 1) ";
                        // vAND goes in last, and the statement ends with a semicolon so a second
                        // one can follow; its conditions name NFTRANSICAO columns, which the NFPIX
                        // statement below reaches through its own join to NFTRANSICAO.
                        vFILTER += "                    " + vAND + " );";

                        // Copies PIX rows whose NFTRANSICAO invoice, matched on NUMNF and MESANO,
                        // passes the same group, reading and vAND filters; those filters test
                        // NFTRANSICAO columns, so PIX rows with no matching invoice are left out.
                        vFILTER += " INSERT INTO NFPIX ( SELECT NFTRANSICAOPIX.* ";
                        vFILTER += "                     FROM NFTRANSICAOPIX ";
                        vFILTER += "                     LEFT JOIN NFTRANSICAO ON NFTRANSICAOPIX.NUMNF = NFTRANSICAO.NUMNF AND NFTRANSICAOPIX.MESANO = NFTRANSICAO.MESANO ";
                        vFILTER += "                     LEFT JOIN LEITMENSAL L ON (L.ZONA = NFTRANSICAO.ZONA AND L.LIVRO = NFTRANSICAO.LIVRO AND L.CONTA = NFTRANSICAO.CONTA AND L.CONS_ID = NFTRANSICAO.CONS_ID AND L.UNID_ID = NFTRANSICAO.UNID_ID ) ";
                        vFILTER += "                     WHERE 1 = 1 ";
                        vFILTER += "                       AND NFTRANSICAO.grupo = 'B' ";
                        vFILTER += "                       AND (L.OCORRENC <> 97 OR NFTRANSICAO.FLGMEDFAT = 'S' OR NFTRANSICAO.FATURA_FINAL = 1 OR NFTRANSICAO.USINA = 1) ";
                        vFILTER += "                       " + vAND + " );";
                    }
                    else if (objNf.GRUPO == "A")
                    {
                        vFILTER = " ";
                        // vAND begins with a space, so appending it right after grupo = 'A' still
                        // yields valid SQL.
                        vFILTER += "INSERT INTO NF (SELECT NFTRANSICAO.* FROM NFTRANSICAO NFTRANSICAO  WHERE 1 = 1 AND NFTRANSICAO.grupo = 'A'" + vAND + ")";
                    }
                    else
                    {
                        vFILTER = " ";
                        // Any GRUPO other than exactly "A" or "B", including null, copies every
                        // group that passes vAND.
                        vFILTER += "INSERT INTO NF (SELECT NFTRANSICAO.* FROM NFTRANSICAO NFTRANSICAO  WHERE 1 = 1 " + vAND + ")";
                    }

                    vORDERBY = " ";
                    // As in Insert, the finished statement must sit in vAND before QueryExecute is
                    // read.
                    vAND = vFILTER;

                    cmd = new MySqlCommand(this.QueryExecute);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { AdicionarParametrosRota(cmd, objNf.ROTA); }
                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }

                    // The transaction begins only after the command is fully built, so a failure
                    // while binding throws before any transaction exists.
                    gerenciador.IniciarTransacao();
                    gerenciador.Execute(cmd);
                    gerenciador.Commit();
                }
            }
            catch (Exception ex)
            {
                // The null-conditional skips Rollback when GetGerenciador itself threw and no
                // manager was assigned.
                gerenciador?.Rollback();
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        /// <summary>
        /// Inserts one NF row from the entity's fields using MySQL's INSERT ... SET form, with
        /// vFILTER holding the column = ?placeholder list. FLGMEDFAT picks between two column sets,
        /// and the same test drives the parameter binding so every placeholder gets a value. No
        /// transaction call is made here.
        /// </summary>
        public void Insert_3(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Every pair ends with a comma except IBGE, the last one, so the list has no
                    // trailing separator; a new column must go before IBGE or carry its own comma.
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
                    vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA , ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA , ";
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
                    // FLGMEDFAT "2" stores the literal 'S' and leaves FATURA_FINAL out of the
                    // statement; any other value stores 'N' and writes FATURA_FINAL from the
                    // entity. For example, FLGMEDFAT "1" yields FLGMEDFAT = 'N' with ?FATURA_FINAL
                    // bound.
                    if (objNf.FLGMEDFAT == "2")
                    {
                        vFILTER += "FLGMEDFAT = 'S', ";
                        vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    else
                    {
                        vFILTER += "FATURA_FINAL = ?FATURA_FINAL , ";
                        vFILTER += "FLGMEDFAT = 'N' , ";
                        vFILTER += "CANCELADA_NUMNF = ?CANCELADA_NUMNF , ";
                        vFILTER += "CANCELADA_MESANO = ?CANCELADA_MESANO , ";
                    }
                    vFILTER += "SGDENVIO    = ?SGDENVIO , ";
                    vFILTER += "UF    = ?UF , ";
                    vFILTER += "IBGE    = ?IBGE ";

                    // QueryInsert prefixes the list with INSERT INTO NF SET.
                    cmd = new MySqlCommand(this.QueryInsert);
                    // Parameters are matched by name, so their order need not follow the column
                    // list; each field that gets ToString().ToUpper() must be non-null.
                    cmd.Parameters.AddWithValue("?NUMNF"      , objNf.NUMNF);
                    cmd.Parameters.AddWithValue("?NSU"        , objNf.NSU);
                    cmd.Parameters.AddWithValue("?MESANO"     , objNf.MESANO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?MESANO_REF" , objNf.MESANO_REF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT" , objNf.ANOMES_FAT);
                    cmd.Parameters.AddWithValue("?CODCLAS"    , objNf.CODCLAS.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?DATAVENC"   , objNf.DATAVENC);
                    cmd.Parameters.AddWithValue("?DATALEIT"   , objNf.DATALEIT);
                    cmd.Parameters.AddWithValue("?DATALEITANT", objNf.DATALEITANT);
                    cmd.Parameters.AddWithValue("?DATAPROXLEIT", objNf.DATAPROXLEIT);
                    cmd.Parameters.AddWithValue("?DATAAPR"    , objNf.DATAAPR);
                    cmd.Parameters.AddWithValue("?DATAEM"     , objNf.DATAEM);
                    cmd.Parameters.AddWithValue("?ZONA"       , objNf.ZONA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?LIVRO"      , objNf.LIVRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA"      , objNf.CONTA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?ROTA"       , objNf.ROTA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONS_ID"    , objNf.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID"    , objNf.UNID_ID);
                    cmd.Parameters.AddWithValue("?MICRO_GERACAO", objNf.MICRO_GERACAO);
                    cmd.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNf.MICRO_GERACAO_DISTRIBUIDA);
                    cmd.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objNf.IRRIGACAO_AQUICULTURA);
                    cmd.Parameters.AddWithValue("?TARIFA_BRANCA"   , objNf.TARIFA_BRANCA);
                    cmd.Parameters.AddWithValue("?CFOP"   , objNf.CFOP);
                    cmd.Parameters.AddWithValue("?TA"         , objNf.TA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?GRUPO"      , objNf.GRUPO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?FASE"       , objNf.FASE.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?TENSAO"     , objNf.TENSAO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?BANARREC"   , objNf.BANARREC);
                    cmd.Parameters.AddWithValue("?BANCO_FATUR", objNf.BANCO_FATUR.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?BANIDENT"   , objNf.BANIDENT.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?NUM_MED"    , objNf.NUM_MED.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONST_MED"  , objNf.CONST_MED);
                    cmd.Parameters.AddWithValue("?AGRUPA", objNf.AGRUPA);
                    cmd.Parameters.AddWithValue("?AGRUPA_ROTA", objNf.AGRUPA_ROTA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?AGRUPA_CADERNO", objNf.AGRUPA_CADERNO);
                    cmd.Parameters.AddWithValue("?AGRUPA_SEQUENCIA", objNf.AGRUPA_SEQUENCIA);
                    cmd.Parameters.AddWithValue("?CADERNO", objNf.CADERNO);
                    cmd.Parameters.AddWithValue("?CADERNO_SEQUENCIA", objNf.CADERNO_SEQUENCIA);
                    cmd.Parameters.AddWithValue("?ROTA_QUATRO", objNf.ROTA_QUATRO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?PAG_GOV", objNf.PAG_GOV.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?AGENCIA", objNf.AGENCIA.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CONTA_CORRENTE", objNf.CONTA_CORRENTE.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?CPF_CNPJ", objNf.CPF_CNPJ.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?MENSAGEM_BANDEIRA", objNf.MENSAGEM_BANDEIRA.ToString().ToUpper());
                    // Repeats the FLGMEDFAT test above so ?FATURA_FINAL is bound only when its
                    // placeholder is present.
                    if (objNf.FLGMEDFAT == "2")
                    {
                        cmd.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);
                        cmd.Parameters.AddWithValue("?CANCELADA_MESANO", objNf.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("?FATURA_FINAL", objNf.FATURA_FINAL);
                        cmd.Parameters.AddWithValue("?CANCELADA_NUMNF", objNf.CANCELADA_NUMNF);
                        cmd.Parameters.AddWithValue("?CANCELADA_MESANO", objNf.CANCELADA_MESANO.ToString().ToUpper());
                    }
                    cmd.Parameters.AddWithValue("?SGDENVIO", objNf.SGDENVIO.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?UF", objNf.UF.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?IBGE", objNf.IBGE.ToString().ToUpper());

                    // Executes without IniciarTransacao or Commit, as Insert does.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception ex)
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
        /// Copies the month's NFTRANSICAO rows into NF using the same month, route, account and
        /// micro-generation filters as Insert, but only group B rows with flgmedfat 'S'. vFILTER is
        /// assigned only when GRUPO is "B", so only in that case is the executed text the group B
        /// insert.
        /// </summary>
        public void Insert_Refaturadas(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Starts the filter with the month, leaving vAND non-empty for the later
                    // checks; unlike Insert_2, no mobile filter is added.
                    vAND += " AND  NFTRANSICAO.MESANO_REF = ?MESANO_REF ";

                    if (!string.IsNullOrEmpty(objNf.ROTA))
                    {
                        if (!string.IsNullOrEmpty(vAND))
                        {
                            vAND += " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                        else
                        {
                            vAND = " AND NFTRANSICAO.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") ";
                        }
                    }
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        if (!string.IsNullOrEmpty(vAND))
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
                    else if (!string.IsNullOrEmpty(vAND)) { vAND += " "; }
                    else { vAND = " "; }

                    if (objNf.MICRO_GERACAO != 2)
                    {
                        if (objNf.MICRO_GERACAO == 1 && objNf.MICRO_GERACAO_DISTRIBUIDA == 1) { vAND += " AND (NFTRANSICAO.MICRO_GERACAO = 1 OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 1) "; }
                        else
                        {
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO = 0 ";
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = 0 ";
                        }
                    }

                    if (objNf.GRUPO == "B")
                    {
                        vFILTER = " ";
                        // Selects only group B rows whose flgmedfat is 'S'; vAND follows directly
                        // because it begins with a space.
                        vFILTER += "INSERT INTO NF (SELECT NFTRANSICAO.* FROM NFTRANSICAO NFTRANSICAO  WHERE 1 = 1 AND NFTRANSICAO.flgmedfat = 'S'  AND NFTRANSICAO.grupo = 'B'" + vAND + ")";
                    }
                    
                    vORDERBY = " ";
                    vAND = vFILTER;

                    cmd = new MySqlCommand(this.QueryExecute);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { AdicionarParametrosRota(cmd, objNf.ROTA); }
                    if (objNf.ZONA.Trim().Length > 0 && objNf.LIVRO.Trim().Length > 0 && objNf.CONTA.Trim().Length > 0)
                    {
                        cmd.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    }

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception ex)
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
        /// Writes FLGST, DATAST, MOTIVOCANC and ANOMES_CANCELAMENTO to the NF row identified by
        /// NUMNF and MESANO_REF through QueryUpdate, with no transaction call.
        /// </summary>
        public void Update(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // vFILTER becomes the SET list; the last pair has no trailing comma, so the
                    // WHERE from QueryUpdate follows cleanly.
                    vFILTER += "       FLGST               = ?FLGST , ";
                    vFILTER += "       DATAST              = ?DATAST , ";
                    vFILTER += "       MOTIVOCANC          = ?MOTIVOCANC, ";
                    vFILTER += "       ANOMES_CANCELAMENTO = ?ANOMES_CANCELAMENTO ";

                    // These conditions follow WHERE 1 = 1, giving e.g. UPDATE NF SET FLGST =
                    // ?FLGST, ... WHERE 1 = 1 AND NUMNF = ?NUMNF AND MESANO_REF = ?MESANO_REF;
                    // dropping either condition widens the update to every row that matches the
                    // other.
                    vAND += "   AND NUMNF  = ?NUMNF ";
                    vAND += "   AND MESANO_REF = ?MESANO_REF ";

                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?DATAST", objNf.DATAST);
                    cmd.Parameters.AddWithValue("?MOTIVOCANC", objNf.MOTIVOCANC.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("?ANOMES_CANCELAMENTO", objNf.ANOMES_CANCELAMENTO.ToString().ToUpper());
                    // Parameters bind by name, so binding MESANO_REF before NUMNF does not matter.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    cmd.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception ex)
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
        /// Splits a route string on commas into upper-cased codes, trimming each of spaces, then of
        /// surrounding single or double quotes, then of spaces again, and dropping empty entries.
        /// E.g. "12, 'r7', ,\"ab\"" gives 12, R7 and AB. Callers test ROTA with IsNullOrEmpty
        /// first, since ToUpper would throw on null.
        /// </summary>
        private static string[] SepararRotas(string rota)
        {
            return rota.ToUpper().Split(',')
                       .Select(r => r.Trim().Trim('\'', '"').Trim())
                       .Where(r => r.Length > 0)
                       .ToArray();
        }
        /// <summary>
        /// Produces one numbered placeholder per route, using the index from the positional Select
        /// overload; e.g. three routes give "?ROTA0, ?ROTA1, ?ROTA2".
        /// </summary>
        private static string ListaParametrosRota(string rota)
        {
            return string.Join(", ", SepararRotas(rota).Select((r, i) => "?ROTA" + i));
        }
        /// <summary>
        /// Binds ?ROTA0, ?ROTA1 and so on to the same split routes, so the names match
        /// ListaParametrosRota whenever both receive the same ROTA string.
        /// </summary>
        private static void AdicionarParametrosRota(MySqlCommand cmd, string rota)
        {
            string[] rotas = SepararRotas(rota);
            for (int i = 0; i < rotas.Length; i++)
                cmd.Parameters.AddWithValue("?ROTA" + i, rotas[i]);
        }
    }
}
