/*
 * Reads billing rows from the MySQL database selected through TipoBDConexao.fat_BD, with five
 * public query methods that each return a DataTable built from fields of an entidadeNf. Every
 * method follows the same path: it points a new ConexaoBD at fat_BD, gets a transaction manager
 * from the factory inside a using block, fills the shared instance fields vFILTER, vAND,
 * vINNERJOIN and vORDERBY, builds a MySqlCommand from QuerySelect, binds named parameters and
 * returns the table from GetDataTable. Those fields must be set before QuerySelect is read,
 * because the placeholders bound afterwards appear only in their text. Select_7, Select_9 and
 * Select_11 filter one account by ZONA, LIVRO, CONTA, UNID_ID and CONS_ID and differ in sorting,
 * limits and status filter. Select_8 and Select_10 filter by GRUPO instead.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.ENTIDADE;
using dalmera.DAL.Conexao;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        #region metodosPublicos
            #region metodosSaidas

         /// <summary>
         /// Returns at most twelve rows for one account whose ANOMES_FAT is strictly below the
         /// value in objNf, highest first, leaving out rows flagged C. If twenty matching rows lie
         /// below the given value, the twelve highest are returned. If none do, the table has no
         /// rows.
         /// </summary>
         public System.Data.DataTable Select_7(entidadeNf objNf)
            {        
         System.Data.DataTable result = null;
                // comm is declared before the try so the finally block can reach it. It stays null
                // if the connection setup or the factory throws before the command is built, which
                // is why the finally checks for null.
                MySqlCommand comm = null;
                IGerenciadorTransacao gerenciador = null;
                // The try only exists so the finally can dispose the command on every exit. Its
                // catch rethrows with throw;, which keeps the original stack trace, so callers see
                // the exception exactly as the provider or the manager raised it.
                try
                {
                    ConexaoBD conexaoBanco = new ConexaoBD();
             
                        // The connection target is set to fat_BD before the manager is requested
                        // from the factory. Every method in this file keeps this order.
                        conexaoBanco.SetarConexaoBanco(TipoBDConexao.fat_BD);
                        // The using block disposes the manager when it exits, including when
                        // GetDataTable throws. The table is held in result so it can still be
                        // returned after the manager is gone.
                        using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                         {               
                                        // += appends to whatever vFILTER already holds on this
                                        // instance instead of replacing it. Each line adds one
                                        // column name followed by a comma and a space.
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
                                        // The last column carries no trailing comma, so the list
                                        // does not end with a separator before the text that
                                        // follows it in the query.
                                        vFILTER += "FATURA_COMPLEMENTAR  "; 
                                        
                        // vINNERJOIN and vORDERBY are assigned with =, so any earlier content is
                        // replaced rather than extended. A single space adds no join.
                        vINNERJOIN = " ";
                         // LIMIT 0, 12 skips no rows and keeps at most twelve. It applies after
                         // the descending sort on ANOMES_FAT, so the values closest below the
                         // given one are kept.
                         vORDERBY  = "ORDER BY ANOMES_FAT DESC LIMIT 0, 12 ";
                        
                        // Each condition begins with AND, so it only works after an existing
                        // condition in the WHERE clause. The strict < leaves out the row whose
                        // ANOMES_FAT equals the value passed in.
                        vAND += "     AND ANOMES_FAT  < ?ANOMES_FAT ";
                        vAND += "     AND ZONA  = ?ZONA ";
                        vAND += "     AND LIVRO = ?LIVRO ";
                        vAND += "     AND CONTA = ?CONTA ";
                        vAND += "     AND CONS_ID = ?CONS_ID ";
                        vAND += "     AND UNID_ID = ?UNID_ID ";
                        // FLGST <> 'C' drops rows flagged C. In MySQL a comparison with NULL is
                        // never true, so rows whose FLGST is NULL are dropped as well.
                        vAND += "     AND FLGST <> 'C' ";
                        
                        // The command text is read from QuerySelect only after all four fragments
                        // are set, because the placeholders bound below exist only in the vAND
                        // text.
                        comm = new MySqlCommand(QuerySelect);

                
                        // MySqlClient binds parameters by name, so the order of these AddWithValue
                        // calls does not have to follow the order of the placeholders in the SQL.
                        // A null objNf throws NullReferenceException here, and the catch passes it
                        // on.
                        comm.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                        comm.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                        // ZONA, LIVRO and CONTA are turned into text and upper-cased before
                        // binding, so an input of "ab" is sent as "AB". A null property throws
                        // NullReferenceException before the query runs.
                        comm.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                        comm.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                        comm.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                        // ANOMES_FAT is bound as its upper-cased string form rather than in its
                        // original type, so the < comparison receives text.
                        comm.Parameters.AddWithValue("?ANOMES_FAT", objNf.ANOMES_FAT.ToString().ToUpper());
                
                        // GetDataTable runs the command through the manager, and its table becomes
                        // the method's result.
                        result = gerenciador.GetDataTable(comm);                        
                    }
                    return result;
                }
                catch (Exception)
                { throw; }
                finally 
                { 
                    // comm is disposed after the using block has already disposed the manager,
                    // because the finally runs last.
                    if(comm != null)
                        comm.Dispose(); 
                    }
            }

        /// <summary>
        /// Returns rows of one GRUPO and one MESANO whose FATURA_COMPLEMENTAR compares to the given
        /// value with an operator read from objNf.AGENCIA. GROUP BY 1 collapses rows that share the
        /// same first selected column.
        /// </summary>
        public System.Data.DataTable Select_8(entidadeNf objNf)
        {
            System.Data.DataTable result = null;
            MySqlCommand comm = null;
            IGerenciadorTransacao gerenciador = null;
            try
            {
                ConexaoBD conexaoBanco = new ConexaoBD();

                // This method uses the same connection setup and disposal order as Select_7. Only
                // the column list, the grouping and the conditions differ.
                conexaoBanco.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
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
                    // vORDERBY carries GROUP BY 1 here instead of an ORDER BY. The number refers
                    // to the first column of the select list, so rows with equal values there come
                    // back as one row, and no sort or limit is added.
                    vORDERBY = "GROUP BY 1 ";

                    // The comparison operator comes from objNf.AGENCIA and is trimmed, so " <> "
                    // becomes "<>". A null AGENCIA throws NullReferenceException.
                    string operador = objNf.AGENCIA.ToString().Trim();
                    // The operator is spliced into the SQL text rather than bound as a parameter,
                    // so only these seven exact strings pass. Array.IndexOf uses string equality,
                    // so "LIKE", "=>" or "< >" with an inner space all fall back to "=".
                    if (Array.IndexOf(new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }, operador) < 0)
                        operador = "=";

                    vAND += "   AND  MESANO = ?MESANO ";
                    vAND += "   AND GRUPO = ?GRUPO ";
                    // Example: AGENCIA "<=" and FATURA_COMPLEMENTAR 5 produce the condition AND
                    // FATURA_COMPLEMENTAR <= ?FATURA_COMPLEMENTAR, with the parameter bound to 5.
                    vAND += "   AND FATURA_COMPLEMENTAR " + operador + " ?FATURA_COMPLEMENTAR ";

                    comm = new MySqlCommand(QuerySelect);
                    // MESANO and FATURA_COMPLEMENTAR are bound as they are, without ToString or
                    // upper-casing, while GRUPO is sent as upper-cased text.
                    comm.Parameters.AddWithValue("?MESANO", objNf.MESANO);
                    comm.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNf.FATURA_COMPLEMENTAR);
                    result = gerenciador.GetDataTable(comm);
                }
                return result;
            }
            catch (Exception)
            { throw; }
            finally
            {
                if (comm != null)
                    comm.Dispose();
            }
        }

        /// <summary>
        /// Returns the most recent rows for one account, ordered by MESANO_REF descending and
        /// leaving out rows flagged C. The number of rows comes from objNf.MESANO_REF, which here
        /// carries a count rather than a filter value.
        /// </summary>
        public System.Data.DataTable Select_9(entidadeNf objNf)
            {        
                System.Data.DataTable result = null;
                MySqlCommand comm = null;
                IGerenciadorTransacao gerenciador = null;            
                try
                {
                    ConexaoBD conexaoBanco = new ConexaoBD();

                      conexaoBanco.SetarConexaoBanco(TipoBDConexao.fat_BD);
                      using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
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
                                    
                    int limite;
                    // The row count is parsed from the text of MESANO_REF. When parsing fails,
                    // limite is left at 0. For example, "6" gives LIMIT 0, 6, while "abc" gives
                    // LIMIT 0, 0 and an empty table.
                    int.TryParse(objNf.MESANO_REF.ToString(), out limite);

                    vINNERJOIN = " ";
                     // limite is an int, so only its digits and a possible minus sign reach the
                     // SQL text through this concatenation. The filter values are bound as
                     // parameters instead.
                     vORDERBY  = "ORDER BY MESANO_REF DESC LIMIT 0, " + limite.ToString();
                    
                    vAND += "   AND ZONA    = ?ZONA ";
                    vAND += "   AND LIVRO   = ?LIVRO ";
                    vAND += "   AND CONTA   = ?CONTA ";
                    vAND += "   AND UNID_ID = ?UNID_ID ";
                    vAND += "   AND CONS_ID = ?CONS_ID ";
                    // This method uses the same FLGST <> 'C' rule as Select_7, so NULL statuses
                    // are excluded too. There is no lower or upper bound on MESANO_REF, only the
                    // count.
                    vAND += "   AND FLGST <> 'C' ";
                    
                    comm = new MySqlCommand(QuerySelect);
                    
                    // ZONA, LIVRO and CONTA are sent as upper-cased text, while UNID_ID and
                    // CONS_ID are bound in their own types.
                    comm.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                    comm.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                    
                    // The returned table holds at most limite rows. It can hold fewer if the
                    // account has fewer rows that are not flagged C.
                    result = gerenciador.GetDataTable(comm);                        
                 }    
                return result;
                }
                catch (Exception)
                { throw; }
                finally 
                { 
                    if(comm != null)
                        comm.Dispose(); 
            }
        }

        /// <summary>
        /// Returns one row per MESANO_REF for one GRUPO and UNID_ID, holding MESANO_REF and the sum
        /// of BUSCAVALORITEM(ITENSSERV, ?ITENSSERV) over the rows that share it. Results are sorted
        /// highest first and capped by the count parsed from objNf.MESANO_REF.
        /// </summary>
        public System.Data.DataTable Select_10(entidadeNf objNf)
        {
            System.Data.DataTable result = null;
            MySqlCommand comm = null;
            IGerenciadorTransacao gerenciador = null;
            try
            {
                ConexaoBD conexaoBanco = new ConexaoBD();

                conexaoBanco.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only two items are selected here, so each result row has just MESANO_REF and
                    // the summed value.
                    vFILTER += "MESANO_REF, ";
                    // The sum is aliased ITENSSERV, so the result column reuses the source
                    // column's name. The ?ITENSSERV placeholder sits in the select list, so this
                    // vFILTER text must reach QuerySelect for the binding below to be used.
                    vFILTER += " SUM(BUSCAVALORITEM(ITENSSERV, ?ITENSSERV)) AS ITENSSERV ";
                    
                    int limite;
                    // As in Select_9, a MESANO_REF that does not parse leaves limite at 0, and the
                    // query then returns no rows.
                    int.TryParse(objNf.MESANO_REF.ToString(), out limite);

                    vINNERJOIN = " ";
                    // GROUP BY precedes ORDER BY in this one string, so rows are grouped by
                    // MESANO_REF before they are sorted and limited. Example: rows spread over
                    // three MESANO_REF values with limite 2 give two grouped rows, for the two
                    // highest MESANO_REF.
                    vORDERBY = "GROUP BY MESANO_REF  ORDER BY MESANO_REF DESC LIMIT 0, " + limite.ToString();

                    vAND += "   AND GRUPO = ?GRUPO ";
                    vAND += "   AND UNID_ID = ?UNID_ID ";
                    // Unlike Select_7 and Select_9, the excluded status is taken from objNf.FLGST
                    // as a bound parameter. Rows with a NULL FLGST still drop out, because <>
                    // against NULL is not true.
                    vAND += "   AND FLGST <> ?FLGST ";

                    comm = new MySqlCommand(QuerySelect);

                    // The upper-cased ITENSSERV value is passed to BUSCAVALORITEM as its second
                    // argument for every row summed.
                    comm.Parameters.AddWithValue("?ITENSSERV", objNf.ITENSSERV.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
                    comm.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);

                    // A GRUPO and UNID_ID pair with no qualifying rows produces a table with no
                    // rows rather than a row with a zero sum, since GROUP BY yields no groups.
                    result = gerenciador.GetDataTable(comm);
                }
                return result;
            }
            catch (Exception)
            { throw; }
            finally
            {
                if (comm != null)
                    comm.Dispose();
            }
        }

         /// <summary>
         /// Returns at most three rows for one account whose FLGST is blank, ordered by the parts
         /// of the MESANO text rather than by MESANO_REF.
         /// </summary>
         public System.Data.DataTable Select_11(entidadeNf objNf)
         {        
         System.Data.DataTable result = null;
                MySqlCommand comm = null;
                IGerenciadorTransacao gerenciador = null;
                try
                {
                    ConexaoBD conexaoBanco = new ConexaoBD();
             
                        conexaoBanco.SetarConexaoBanco(TipoBDConexao.fat_BD);
                        using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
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
                         // MID is 1-based: MID(MESANO,4,4) takes characters 4 to 7 and
                         // MID(MESANO,1,2) takes characters 1 and 2. For a value such as 03/2021,
                         // that gives 2021 and then 03, so later years sort first and later months
                         // sort first within a year. These are string sorts and only match numeric
                         // order when the parts have fixed width.
                         vORDERBY  = "ORDER BY MID(MESANO,4,4) DESC, MID(MESANO,1,2) DESC LIMIT 0,3 ";
                        
                        vAND += "   AND ZONA    = ?ZONA ";
                        vAND += "   AND LIVRO   = ?LIVRO ";
                        vAND += "   AND CONTA   = ?CONTA ";
                        vAND += "   AND UNID_ID = ?UNID_ID ";
                        vAND += "   AND CONS_ID = ?CONS_ID ";
                        // TRIM(FLGST) = '' keeps only rows whose FLGST is empty or made of spaces.
                        // A NULL FLGST makes TRIM return NULL, so those rows are dropped.
                        vAND += "   AND TRIM(FLGST) = ''  ";
                        
                        comm = new MySqlCommand(QuerySelect);
                        
                        // These are the same five account keys as Select_9, bound the same way.
                        // ZONA, LIVRO and CONTA are upper-cased text, and the two IDs keep their
                        // own types.
                        comm.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
                        comm.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
                        comm.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
                        comm.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
                        comm.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
                        
                        // The table can hold fewer than three rows when the account has fewer rows
                        // with a blank status.
                        result = gerenciador.GetDataTable(comm);                        
                    }        
                        
                    return result;
                }
                catch (Exception)
                { throw; }
                finally 
                { 
                    // As in the other methods, disposal here runs after the using block has closed
                    // the manager, and a null comm means the failure happened before the command
                    // was built.
                    if(comm != null)
                        comm.Dispose(); 
                    }
            }

            #endregion
    #endregion
    }
}
