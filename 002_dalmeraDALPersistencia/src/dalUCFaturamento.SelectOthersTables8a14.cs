/*
 * Runs a set of parameterised MySQL reads against the fat_BD target and returns each result as a
 * DataTable. Every method takes the same path: it selects fat_BD, gets a MySql transaction
 * manager, writes SQL fragments into the shared members vFILTER, vINNERJOIN, vORDERBY and vAND,
 * then builds the command from QuerySelect (QueryExecute in SelectCount) and adds parameters whose
 * names match the placeholders it just wrote. The fragments are instance state, so they must be
 * written before the Query property is read. vFILTER is always appended to with +=, so any text it
 * already holds is kept. Errors are rethrown unchanged, and the command is disposed whether the
 * query succeeds or fails.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {   
        /// <summary>
        /// Returns ID, CONS_ID, UNID_ID, NOME, TA and CLAS for rows matching all three of ZONA,
        /// LIVRO and CONTA. Each key is bound as upper-case text, so a ZONA of "ab" is compared as
        /// "AB".
        /// </summary>
        public DataTable SelectOthersTables_8(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                // The connection target is set to fat_BD before the manager is requested. The
                // ConexaoBD object is not kept after this call.
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, even if the query
                // throws. The DataTable is returned after that.
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "NOME, ";
                    vFILTER += "TA,  ";
                    vFILTER += "CLAS ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // All three conditions are added every time, so each of ?ZONA, ?LIVRO and
                    // ?CONTA needs a matching parameter below.
                    vAND += "AND  ZONA  = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    objMySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    objMySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    objMySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so callers see
                // the database error unchanged.
                throw;
            }
            finally
            {
                // The command is still null if an exception happened before it was created, which
                // is why it is checked here.
                if(objMySqlCommand != null)
                {
                    objMySqlCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists ID, ZONA, LIVRO, CONTA and NOME, limited to one UNID_ID when that value is
        /// non-zero. A UNID_ID of 0 adds no unit condition.
        /// </summary>
        public DataTable SelectOthersTables_9(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "ID, ";
                    vFILTER += "ZONA,  ";
                    vFILTER += "LIVRO,  ";
                    vFILTER += "CONTA,  ";
                    vFILTER += "NOME ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    
                    // Both inner branches give the same text. The clause is added when UNID_ID is
                    // non-zero; otherwise only a space is added, so no condition is introduced.
                    if(objUCFaturamento.UNID_ID != 0)
                    {
                        if(vAND != string.Empty)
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
                        if(vAND != string.Empty)
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    // This test must match the one above. The ?UNID_ID placeholder exists only
                    // when UNID_ID is non-zero, so a parameter added without it, or the reverse,
                    // would not match the SQL.
                    if(objUCFaturamento.UNID_ID != 0)
                    {
                        objMySqlCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                    }

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Reads the full billing record with the CLASSE description joined in, optionally limited
        /// to one IDMEDIDOR.
        /// </summary>
        public DataTable SelectOthersTables_10(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "GRUPO_TAR, ";
                    vFILTER += "ID, ";
                    vFILTER += "CONS_ID,  ";
                    vFILTER += "UNID_ID,  ";
                    vFILTER += "ZONA,  ";
                    vFILTER += "LIVRO,  ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "NOME,   ";
                    vFILTER += "CLAS,   ";
                    vFILTER += "CLASSE.DESCRICAO AS DESCRICAO_CLASSE,  ";
                    vFILTER += "INSTAL,  ";
                    // Every CASE here depends on the first character of GRUPO. For GRUPO 'A4',
                    // FASELIG becomes 'ABCN' and the constants come from the CONST_* columns. For
                    // 'B1', FASELIG is the stored value, CONSTKWH and CONSTKVARH come from CONST
                    // and CONSTFP, and the other constant columns are 0.
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN 'ABCN' ELSE FASELIG END AS  FASELIG,  ";
                    vFILTER += "END,    ";
                    vFILTER += "NUMERO,";
                    vFILTER += "COMPLEMENT,   ";
                    vFILTER += " LOTE,   ";
                    vFILTER += "QUADRA,    ";
                    vFILTER += "BAIRRO, ";
                    vFILTER += "CIDADE,   ";
                    vFILTER += "CEP,    ";
                    vFILTER += "DISTRITO,   ";
                    vFILTER += "UF,    ";
                    vFILTER += "GRUPO,   ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_CONSUMO ELSE CONST END AS CONSTKWH,     ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_DEMANDA ELSE 0 END AS   CONSKW,    ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_KVARH ELSE CONSTFP END AS CONSTKVARH,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_CONS_P ELSE 0 END AS  CONSTKWHP,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_DEMANDA ELSE 0 END AS  CONSKWP,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_KVARH_P ELSE 0 END AS  CONSTKVARHP,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_CONS_FP ELSE 0 END AS  CONSTKWHFP,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_DEMANDA_FP ELSE 0 END AS  CONSKWFP,  ";
                    vFILTER += "CASE WHEN SUBSTRING(GRUPO, 1, 1) = 'A' THEN CONST_KVARH_FP ELSE 0 END AS  CONSTKVARHFP  ";

                    // The LEFT JOIN keeps records whose CLAS has no CLASSE row; DESCRICAO_CLASSE
                    // is NULL for those. This method appends to vINNERJOIN with +=, while the
                    // other methods assign it.
                    vINNERJOIN += "LEFT JOIN CLASSE ON(CLASSE.CODIGO = UC_FATURAMENTO.CLAS)  ";

                    vORDERBY = " ";

                    if (objUCFaturamento.IDMEDIDOR != 0)
                    {
                        if (vAND != string.Empty)
                        {
                            vAND += "AND IDMEDIDOR = ?IDMEDIDOR ";
                        }
                        else
                        {
                            vAND = "AND IDMEDIDOR = ?IDMEDIDOR ";
                        }
                    }
                    else
                    {
                        if (vAND != string.Empty)
                        {
                            vAND += " ";
                        }
                        else
                        {
                            vAND = " ";
                        }
                    }

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    // This test must match the one that wrote the ?IDMEDIDOR clause, so the
                    // placeholder and the parameter always appear together.
                    if (objUCFaturamento.IDMEDIDOR != 0)
                    {
                        objMySqlCommand.Parameters.AddWithValue("?IDMEDIDOR", objUCFaturamento.IDMEDIDOR);
                    }

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Returns each distinct route prefix as a number. LEFT(ROTA, 4) of '0012X' is '0012',
        /// which is cast to 12. Prefixes that differ only in leading zeros therefore collapse into
        /// one row.
        /// </summary>
        public DataTable SelectOthersTables_11(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += " DISTINCT CAST(LEFT(ROTA ,4) AS DECIMAL) AS ROTA  ";

                    vINNERJOIN = " ";

                    vORDERBY = "ORDER BY ROTA ASC  ";

                    // Rows with a NULL ROTA are left out, so the list has no NULL entry. The
                    // condition is appended to any text vAND already holds.
                    vAND += " AND ROTA IS NOT NULL ";

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Returns the distinct four-character route prefixes for the given situations, leaving out
        /// the 9999 prefix and sorting by the zero-padded form.
        /// </summary>
        public DataTable SelectOthersTables_12(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "LEFT(ROTA, 4) AS ROTA ";

                    vINNERJOIN = " ";

                    // GROUP BY 1 groups on the first selected column, giving one row per prefix.
                    // Ordering by the padded prefix sorts digit-only prefixes by number: '7'
                    // becomes '0007' and sorts before '12' ('0012'), whereas plain text order
                    // would put '12' first.
                    vORDERBY = "GROUP BY 1 ASC ORDER BY LPAD(LEFT(ROTA, 4), 4,'0') ASC ";

                    // SITUACAO is read as a comma-separated list. For example, "a, 'b'" is
                    // upper-cased to "A, 'B'" and split into "A" and " 'B'". An empty value still
                    // gives one element, so one parameter is bound to an empty string.
                    string[] situacoes = objUCFaturamento.SITUACAO.ToString().ToUpper().Split(',');
                    string parametrosSituacao = string.Empty;
                    for (int i = 0; i < situacoes.Length; i++)
                    {
                        // Each element gets its own placeholder: two elements give "?SITUACAO0,
                        // ?SITUACAO1". This keeps every value a bound parameter rather than part
                        // of the SQL text.
                        parametrosSituacao += (i > 0 ? ", " : "") + "?SITUACAO" + i;
                    }

                    vAND = vAND + " AND SITUACAO IN (" + parametrosSituacao + ") ";

                    // The prefix is padded before the comparison. '9999' is excluded, while a
                    // shorter '999' pads to '0999' and stays.
                    vAND += " AND LPAD(LEFT(ROTA, 4), 4, '0') <> '9999' ";

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    for (int i = 0; i < situacoes.Length; i++)
                    {
                        // This loop must use the same indexes as the placeholder loop. Trim()
                        // removes the spaces first, then Trim('\'') strips the surrounding quotes,
                        // so " 'B'" is bound as B.
                        objMySqlCommand.Parameters.AddWithValue("?SITUACAO" + i, situacoes[i].Trim().Trim('\''));
                    }

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Returns the MICRO_GERACAO, TARIFA_BRANCA, IRRIGACAO_AQUICULTURA, LIVREESPECIAL and
        /// PARCIALMENTE_CATIVO columns, for one ID when ID is non-zero. With an ID of 0, no ID
        /// condition is added.
        /// </summary>
        public DataTable SelectOthersTables_13(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "MICRO_GERACAO,  ";
                    vFILTER += "TARIFA_BRANCA,   ";
                    vFILTER += "IRRIGACAO_AQUICULTURA,  ";
                    vFILTER += "LIVREESPECIAL,   ";
                    vFILTER += "PARCIALMENTE_CATIVO  ";

                    vINNERJOIN = " ";

                    vORDERBY = " ";

                    if(objUCFaturamento.ID != 0)
                    {
                        vAND += "   AND ID = ?ID  ";
                    }

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    // This test must match the one above, so ?ID is bound only when its
                    // placeholder was written.
                    if(objUCFaturamento.ID != 0)
                    {
                        objMySqlCommand.Parameters.AddWithValue("?ID", objUCFaturamento.ID);
                    }

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Returns the distinct CADERNO values in ascending order.
        /// </summary>
        public DataTable SelectOthersTables_14(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;
            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += " DISTINCT CADERNO AS CADERNO ";

                    vINNERJOIN = " ";

                    vORDERBY = "ORDER BY CADERNO ASC  ";

                    // vAND is assigned here instead of appended to. Any conditions it held before
                    // are dropped, so the list covers every row of the queried table.
                    vAND = " ";

                    objMySqlCommand = new MySqlCommand(this.QuerySelect);

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
        /// Counts records whose address codes start with the GRUPO text. It returns rows named 'B'
        /// and 'A' from UC_FATURAMENTO and 'C' from CONSUM.
        /// </summary>
        public DataTable SelectCount(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable objDataTable = null;
            MySqlCommand objMySqlCommand = null;
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD); 

                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The whole statement is written into vFILTER and then copied to vAND. The
                    // command is built from QueryExecute, not QuerySelect.
                    vFILTER += "SELECT 'B' AS NAME, COUNT(*) AS COUNT ";
                    vFILTER += "FROM UC_FATURAMENTO ";
                    vFILTER += "WHERE LEFT(UC_FATURAMENTO.CODEND, ?COD0 ) = ?COD1 ";
                    vFILTER += "OR LEFT(UC_FATURAMENTO.CODEND_ENTREGA, ?COD0 ) = ?COD1 ";
                    // The 'B' and 'A' branches use identical conditions, so their counts are
                    // always equal. UNION drops only rows that are entirely identical, and the
                    // different NAME values keep both rows.
                    vFILTER += "UNION ";
                    vFILTER += "SELECT 'A' AS NAME, COUNT(*) AS COUNT ";
                    vFILTER += "FROM UC_FATURAMENTO ";
                    vFILTER += "WHERE LEFT(UC_FATURAMENTO.CODEND, ?COD0 ) = ?COD1 ";
                    vFILTER += "OR LEFT(UC_FATURAMENTO.CODEND_ENTREGA, ?COD0 ) = ?COD1 ";
                    vFILTER += "UNION ";
                    vFILTER += "SELECT 'C' AS NAME, COUNT(*) AS COUNT ";
                    vFILTER += "FROM CONSUM ";
                    vFILTER += "WHERE LEFT(CONSUM.CODEND, ?COD0 ) = ?COD1 ";
                    // GROUP BY 1 applies only to the CONSUM branch. When no CONSUM row matches, it
                    // forms no group and the 'C' row is missing. The ungrouped COUNT(*) branches
                    // always return one row each, possibly with 0.
                    vFILTER += "GROUP BY 1 ";

                    vORDERBY = " ";

                    vAND = vFILTER;

                    objMySqlCommand = new MySqlCommand(this.QueryExecute);

                    // ?COD0 is the length of GRUPO as text and ?COD1 its upper-case form, which
                    // gives a prefix match: GRUPO '12' tests LEFT(CODEND, 2) = '12'. Each
                    // placeholder appears several times in the SQL but is bound once by name.
                    objMySqlCommand.Parameters.AddWithValue("?COD0", objUCFaturamento.GRUPO.ToString().Length);
                    objMySqlCommand.Parameters.AddWithValue("?COD1", objUCFaturamento.GRUPO.ToString().ToUpper());

                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                return objDataTable;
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
    }
}
