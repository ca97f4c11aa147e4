/*
 * Builds and runs MySQL queries over the table reached through QuerySelect, and each method
 * returns its rows as a DataTable. Each method follows the same path. It points a ConexaoBD at
 * fat_BD and opens a MySql transaction manager. It then fills the shared text fields vFILTER
 * (selected columns), vINNERJOIN (joins), vORDERBY (ordering and limits) and vAND (extra
 * conditions). Finally it builds a MySqlCommand from QuerySelect, binds the ?-parameters from the
 * entidadeNf argument and passes it to GetDataTable. QuerySelect is read only after the four
 * fields are written, and several of them are extended with += rather than replaced.
 */
using System;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using System.Data;

namespace dalmera.DAL.Persistencia
{
   public partial class dalNf
   {

      #region Métodos

      /// <summary>
      /// Select_1
      /// </summary>
      /// <param name="objNf.CONS_ID"></param>
      /// <param name="objNf.UNID_ID"></param>
      /// <param name="objNf.ZONA"></param><param name="objNf.LIVRO"></param><param name="objNf.CONTA"></param><param name="objNf.FLGST"></param>
      /// <returns></returns>
      public DataTable Select_1(entidadeNf objNf)
      {
         // Stays null until GetDataTable assigns it; every failure path rethrows, so a null is
         // returned only if GetDataTable itself yields null.
         DataTable dtDados = null;
         // Declared outside the try so the finally block can dispose it; it stays null if a step
         // before its creation throws.
         MySqlCommand objMySqlCommand = null;
         // Assigned by the using statement below, which disposes the manager when the query block
         // ends, whether normally or by exception.
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            /**** Gerenciador de transacao relacionado com o banco correto ****/
            ConexaoBD conSetarConexao = new ConexaoBD();
            // The database choice is made on this local ConexaoBD before the factory call; the
            // local is not used again in the method.
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            // Only the MySql manager kind is requested, matching the MySqlCommand and the ?NAME
            // placeholders used below.
            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // Columns are appended one per statement onto whatever vFILTER already holds; each
               // entry ends in a comma except the last.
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
               // The last column carries no trailing comma, which closes the list; a column added
               // after it needs a comma put back here.
               vFILTER += "FATURA_COMPLEMENTAR  "; 

               // Plain assignment replaces any earlier joins and ordering, so this query reads the
               // table alone with no ORDER BY or LIMIT.
               vINNERJOIN = " ";
               vORDERBY = " ";
               // The FLGST condition is added on every call; vAND is extended if it already has
               // text, otherwise it is started with this fragment.
               if (!string.IsNullOrEmpty(vAND))
               {
                  // ?FLGST is bound once below as a single uppercased value, so this IN list holds
                  // that one value.
                  vAND += "AND FLGST in (?FLGST) ";
               }
               else
               {
                  vAND = "AND FLGST in (?FLGST) ";
               }

               // A CONS_ID of zero means no CONS_ID condition; a non-zero value adds an equality
               // whose parameter is bound under the same test further down.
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
               else if (!string.IsNullOrEmpty(vAND))
               {
                  // When a filter is absent only a space is appended, which leaves the condition
                  // text unchanged in effect.
                  vAND += " ";
               }
               else
               {
                  vAND = " ";
               }

               // UNID_ID follows the same rule as CONS_ID: zero skips the condition, any other
               // value narrows the rows to that UNID_ID.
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
               else if (!string.IsNullOrEmpty(vAND))
               {
                  vAND += " ";
               }
               else
               {
                  vAND = " ";
               }

               // Text filters are skipped when null or empty, so ZONA, LIVRO and CONTA narrow the
               // result only when supplied; a value of only spaces still counts as supplied.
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
               else if (!string.IsNullOrEmpty(vAND))
               {
                  vAND += " ";
               }
               else
               {
                  vAND = " ";
               }

               // LIVRO uses the same null-or-empty test as ZONA, and its parameter below is added
               // under that identical test.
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
               else if (!string.IsNullOrEmpty(vAND))
               {
                  vAND += " ";
               }
               else
               {
                  vAND = " ";
               }

               // CONTA is the last optional condition; with all three text filters empty, only the
               // FLGST condition and any non-zero id conditions remain.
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
               else if (!string.IsNullOrEmpty(vAND))
               {
                  vAND += " ";
               }
               else
               {
                  vAND = " ";
               }

               // Trace, starting from an empty vAND: CONS_ID 0, UNID_ID 5, ZONA "a" and empty
               // LIVRO and CONTA yield conditions on FLGST, UNID_ID and ZONA. They bind ?FLGST,
               // ?UNID_ID as 5 and ?ZONA as "A".
               objMySqlCommand = new MySqlCommand(QuerySelect);

               // FLGST is bound unconditionally, matching its always-present condition; each later
               // parameter is added under exactly the test that added its placeholder, so the two
               // sets of tests have to be changed together or a placeholder is left unbound.
               objMySqlCommand.Parameters.AddWithValue("?FLGST", objNf.FLGST.ToString().ToUpper());
               if (objNf.CONS_ID != 0)
               {
                  objMySqlCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
               }
               if (objNf.UNID_ID != 0)
               {
                  objMySqlCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
               }
               if (!string.IsNullOrEmpty(objNf.ZONA))
               {
                  // Text values are uppercased before binding, so an input of "a" is sent as "A";
                  // the stored column values are not changed.
                  objMySqlCommand.Parameters.AddWithValue("?ZONA", objNf.ZONA.ToString().ToUpper());
               }
               if (!string.IsNullOrEmpty(objNf.LIVRO))
               {
                  objMySqlCommand.Parameters.AddWithValue("?LIVRO", objNf.LIVRO.ToString().ToUpper());
               }
               if (!string.IsNullOrEmpty(objNf.CONTA))
               {
                  objMySqlCommand.Parameters.AddWithValue("?CONTA", objNf.CONTA.ToString().ToUpper());
               }

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            // Returned after the using block has disposed the manager; the DataTable was filled
            // inside that block.
            return dtDados;
         }
         catch (Exception)
         {
            // Rethrows the caught exception with its original stack trace; the finally block still
            // runs and disposes the command.
            throw;
         }
         finally
         {
            // Disposal happens on success and on failure alike; the null check covers a failure
            // before the command was created.
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }
      } // Select_1


      /// <summary>
      /// Select_2
      /// </summary>
      /// <param name="objNf.MESANO_REF"></param>
      /// <returns></returns>
      public DataTable Select_2(entidadeNf objNf)
      {
         DataTable dtDados = null;
         MySqlCommand objMySqlCommand = null;
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            /**** Gerenciador de transacao relacionado com o banco correto ****/
            ConexaoBD conSetarConexao = new ConexaoBD();
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // The same full column list as Select_1, appended onto vFILTER in the same order,
               // with the last entry again lacking a comma.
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

               // Joins and ordering are replaced; vAND is extended without a null check because in
               // C# a null string plus text yields just that text.
               vINNERJOIN = " ";
               vORDERBY = " ";
               // Fixed conditions select rows for the given MESANO_REF in GRUPO 'A' with
               // FATURA_COMPLEMENTAR equal to 0; only MESANO_REF is a parameter, the other two are
               // literals in the SQL text.
               vAND += "  AND MESANO_REF = ?MESANO_REF ";
               vAND += "  AND GRUPO     = 'A' ";
               vAND += "  AND FATURA_COMPLEMENTAR = 0 ";

               objMySqlCommand = new MySqlCommand(QuerySelect);

               // MESANO_REF is bound as given, with no uppercasing or conversion, and is the only
               // parameter this query needs.
               objMySqlCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            return dtDados;
         }
         catch (Exception)
         {
            throw;
         }
         finally
         {
            // The command is disposed here whether the query succeeded or threw; the manager was
            // already disposed by its using block.
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }
      } // Select_2

      /// <summary>
      /// Select_3
      /// </summary>
      /// <param name="objNf.MESANO_REF"></param>
      /// <returns></returns>
      public DataTable Select_3(entidadeNf objNf)
      {
         DataTable dtDados = null;
         MySqlCommand objMySqlCommand = null;
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            /**** Gerenciador de transacao relacionado com o banco correto ****/
            ConexaoBD conSetarConexao = new ConexaoBD();
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // Same column list as Select_1 and Select_2, so all three queries return rows of
               // identical shape.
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
               // Same MESANO_REF condition as Select_2, but this query takes the 'B' group instead
               // of 'A'.
               vAND += "  AND MESANO_REF = ?MESANO_REF ";
               vAND += "  AND GRUPO     = 'B' ";
               // The IS NULL test is needed because a NULL FLGMEDFAT makes FLGMEDFAT <> 'S'
               // unknown rather than true. Without it, rows with no FLGMEDFAT would be dropped.
               // For example, FLGMEDFAT values 'N', NULL and 'S' keep the first two rows.
               vAND += "  AND (FLGMEDFAT <> 'S' OR FLGMEDFAT IS NULL)  AND FATURA_COMPLEMENTAR = 0 ";

               objMySqlCommand = new MySqlCommand(QuerySelect);

               // Only MESANO_REF is bound; the GRUPO, FLGMEDFAT and FATURA_COMPLEMENTAR values are
               // literals in the text.
               objMySqlCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            return dtDados;
         }
         catch (Exception)
         {
            throw;
         }
         finally
         {
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }
      } // Select_3

      /// <summary>
      /// Select_4
      /// </summary>
      /// <param name="objNf"></param>
      /// <returns></returns>
      public DataTable Select_4(entidadeNf objNf)
      {
         DataTable dtDados = null;
         MySqlCommand objMySqlCommand = null;
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            ConexaoBD conSetarConexao = new ConexaoBD();
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            /**** Gerenciador de transacao relacionado com o banco correto ****/
            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // Columns are qualified with NF, so the table in QuerySelect has to be reachable
               // under the alias NF for these names and the join conditions below to resolve.
               vFILTER += "       NF.MESANO_REF, ";
               vFILTER += "       NF.MESANO, ";
               vFILTER += "       NF.NUMNF, ";
               vFILTER += "       NF.ZONA, ";
               vFILTER += "       NF.LIVRO, ";
               vFILTER += "       NF.CONTA, ";
               vFILTER += "       NF.UNID_ID, ";
               vFILTER += "       NF.CONS_ID, ";
               vFILTER += "       NF.GRUPO, ";
               vFILTER += "       NF.TA, ";
               vFILTER += "       NF.DATAPAG, ";
               vFILTER += "       NF.DATAEM, ";
               vFILTER += "       NF.DATAVENC, ";
               vFILTER += "       NF.FLGST, ";
               vFILTER += "       NF.VALORLIQ, ";
               vFILTER += "       NF.UF, ";
               vFILTER += "       NF.GRUPO, ";
               // NOME takes the first non-null of UC_1.NOME, UC_2.NOME and CONSUM.NOME. UC_1 can
               // match only when NF.GRUPO is 'A', and UC_2 only when it is 'B'. For a 'B' row,
               // UC_1 is all NULL and the name comes from UC_2, or from CONSUM when UC_2 has no
               // match.
               vFILTER += "       IFNULL(IFNULL(UC_1.NOME,UC_2.NOME), CONSUM.NOME) AS NOME ";

               // The GRUPO test sits in the ON clause of a LEFT JOIN, so a row of another group is
               // kept with NULL UC_1 columns rather than dropped.
               vINNERJOIN += " LEFT JOIN UC_FATURAMENTO UC_1 ON(UC_1.CONS_ID = NF.CONS_ID AND UC_1.UNID_ID = NF.UNID_ID AND NF.GRUPO = 'A')";
               vINNERJOIN += " LEFT JOIN UC_FATURAMENTO UC_2 ON(UC_2.CONS_ID = NF.CONS_ID AND UC_2.UNID_ID = NF.UNID_ID AND NF.GRUPO = 'B')";
               // CONSUM is matched on CONSREG against NF.CONS_ID and supplies the fallback name
               // when neither UC_FATURAMENTO join finds one.
               vINNERJOIN += " LEFT JOIN CONSUM ON(CONSUM.CONSREG = NF.CONS_ID)";

               // LIMIT 0, 1 returns at most one row, even when the joins produce several matches
               // for the same NF row.
               vORDERBY += " LIMIT 0, 1";

               // MESANO_REF and NUMNF together pick the row; both are bound below without
               // conversion.
               vAND += "   AND NF.MESANO_REF = ?MESANO_REF ";
               vAND += "   AND NF.NUMNF      = ?NUMNF ";

               objMySqlCommand = new MySqlCommand(QuerySelect);

               objMySqlCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
               objMySqlCommand.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            return dtDados;
         }
         catch (Exception)
         {
            throw;
         }
         finally
         {
            // The command is released here on every exit path, including when GetDataTable throws.
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }

      }

      /// <summary>
      /// Select_5
      /// </summary>
      /// <param name="objNf"></param>
      /// <returns></returns>
      public DataTable Select_5(entidadeNf objNf)
      {
         DataTable dtDados = null;
         MySqlCommand objMySqlCommand = null;
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            ConexaoBD conSetarConexao = new ConexaoBD();
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            /**** Gerenciador de transacao relacionado com o banco correto ****/
            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // Columns come from NF and from RESSARCIMENTO_NIVEL_TENSAO; the last entry has no
               // trailing comma.
               vFILTER += "       NF.NUMNF, ";
               vFILTER += "       NF.MESANO, ";
               vFILTER += "       NF.MESANO_REF, ";
               vFILTER += "       NF.CODCLAS, ";
               vFILTER += "       NF.ITENSSERV, ";
               vFILTER += "       NF.DATALEIT, ";
               vFILTER += "       NF.DATALEITANT, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.KEI, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.LA_INICIAL, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.LA_FINAL, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.LA_PROCEDENTE, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_EUSD, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_DRP, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_DRPM, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_K1, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_DRC, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_DRCM, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_K2, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_PARCIAL, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.RE_CREDITO, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.GERADO, ";
               vFILTER += "       RESSARCIMENTO_NIVEL_TENSAO.PROCESSADO ";

               // The LEFT JOIN keeps every NF row that passes the conditions. Where no
               // RESSARCIMENTO_NIVEL_TENSAO row has the same NUMNF and MESANO, its columns come
               // back NULL.
               vINNERJOIN += "  LEFT JOIN RESSARCIMENTO_NIVEL_TENSAO ON(RESSARCIMENTO_NIVEL_TENSAO.NF_NUMNF = NF.NUMNF AND RESSARCIMENTO_NIVEL_TENSAO.NF_MESANO = NF.MESANO) ";

               vORDERBY = " ";

               // MESANO_REF is a lower bound (>=), not an equality, while CONS_ID, UNID_ID and
               // GRUPO must match exactly.
               vAND += " AND NF.MESANO_REF >= ?MESANO_REF ";
               vAND += "   AND NF.CONS_ID = ?CONS_ID ";
               vAND += "   AND NF.UNID_ID =  ?UNID_ID ";
               vAND += "   AND NF.GRUPO = ?GRUPO ";

               // A non-zero AGRUPA adds an inclusive upper bound on MESANO_REF. For example,
               // MESANO_REF 100 and AGRUPA 105 select rows from 100 through 105, while AGRUPA 0
               // leaves the range open above.
               if (objNf.AGRUPA != 0)
               {
                  vAND += "  AND NF.MESANO_REF <= ?AGRUPA ";
               }

               objMySqlCommand = new MySqlCommand(QuerySelect);

               objMySqlCommand.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
               objMySqlCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
               objMySqlCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);
               // GRUPO is uppercased before binding, so an input of "b" is sent as "B".
               objMySqlCommand.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper());

               // Bound under the same test that added ?AGRUPA to vAND, which keeps placeholder and
               // parameter in step.
               if (objNf.AGRUPA != 0)
               {
                  objMySqlCommand.Parameters.AddWithValue("?AGRUPA", objNf.AGRUPA);
               }

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            return dtDados;
         }
         catch (Exception)
         {
            throw;
         }
         finally
         {
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }

      }

      /// <summary>
      /// Select_6
      /// </summary>
      /// <param name="objNf"></param>
      /// <returns></returns>
      public DataTable Select_6(entidadeNf objNf)
      {
         DataTable dtDados = null;
         MySqlCommand objMySqlCommand = null;
         IGerenciadorTransacao Gerenciador = null;
         try
         {
            ConexaoBD conSetarConexao = new ConexaoBD();
            conSetarConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            /**** Gerenciador de transacao relacionado com o banco correto ****/
            using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            {
               // Only six columns are selected here, far fewer than in Select_1 to Select_3.
               vFILTER += "       ITENSSERV,  ";
               vFILTER += "       MESANO, ";
               vFILTER += "       MESANO_REF, ";
               vFILTER += "       TA, ";
               vFILTER += "       UNID_ID, ";
               vFILTER += "       CONS_ID ";

               // Joins are replaced with a single space, so no table other than the one in
               // QuerySelect is read.
               vINNERJOIN = " ";

               // Rows are sorted newest MESANO_REF first and capped at 12, so the result holds the
               // latest twelve qualifying rows.
               vORDERBY += " ORDER BY MESANO_REF DESC ";
               vORDERBY += " LIMIT 0, 12 ";

               vAND += " \tAND UNID_ID =  ?UNID_ID ";
               vAND += "   AND CONS_ID = ?CONS_ID ";
               // MID is 1-based in MySQL, so this tests the third character of TA. A TA of "XYB"
               // passes, but "XB" does not, since it has no third character.
               vAND += "   AND MID(TA,3,1) = 'B' ";
               // Rows with a NULL FLGST are excluded as well, because NULL <> 'C' is not true in
               // SQL.
               vAND += "   AND FLGST <> 'C' ";

               objMySqlCommand = new MySqlCommand(QuerySelect);

               // Parameters are added in a different order from the conditions; MySqlClient
               // matches them by name, so the order does not matter.
               objMySqlCommand.Parameters.AddWithValue("?CONS_ID", objNf.CONS_ID);
               objMySqlCommand.Parameters.AddWithValue("?UNID_ID", objNf.UNID_ID);

               /**** Executa Pesquisa no banco ****/
               dtDados = Gerenciador.GetDataTable(objMySqlCommand);
            }
            // Holds at most 12 rows, because of the LIMIT set in vORDERBY above.
            return dtDados;
         }
         catch (Exception)
         {
            throw;
         }
         finally
         {
            if (objMySqlCommand != null)
            {
               objMySqlCommand.Dispose();
            }
         }

      }

      #endregion
   }
}
