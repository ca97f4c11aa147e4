#region ENCODING: UTF-8
// Codificacion: UTF - 8 Á É Í Ó Ú Ü Ñ á é í ó ú ü ñ €  “ ”  ‘  ’  “ ”  ‘  ’  –  —  −  ‹  ›  «  »
#endregion
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        #region SelectOthersTables
        /// <summary>
        /// Pesquisa UC Faturamento
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SelectOthersTables_3(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable oDataTable = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {
                ConexaoBD cb = new ConexaoBD(); cb.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The GRUPO choice shapes the selected columns: for "A" or "B" the GRUPO
                    // column is replaced by that fixed letter, and for any other value (including
                    // empty) only the first character of the stored GRUPO is returned.
                    if (objUCFaturamento.GRUPO == "A") { vFILTER += "'A'  AS GRUPO, "; }
                    else if (objUCFaturamento.GRUPO == "B") { vFILTER += "'B'  AS GRUPO, "; }
                    else { vFILTER += "LEFT(GRUPO, 1) AS GRUPO, "; }
                    vFILTER += "GRUPO_TAR, ";
                    vFILTER += "ID, ";//id da uc
                    vFILTER += "UNID_ID, ";//id da unidade do cliente do cliente
                    vFILTER += "CONS_ID, ";//cons_id 
                    vFILTER += "UC.ZONA, ";
                    vFILTER += "UC.LIVRO, ";
                    vFILTER += "UC.CONTA, ";
                    vFILTER += "ROTA, ";
                    // MEDIDOR is a single output column whose source depends on GRUPO. "A" reads
                    // ELETR and "B" reads NUM. Otherwise the CASE returns NUM when it is non-empty
                    // and falls back to ELETR when NUM is empty and ELETR is not.
                    if (objUCFaturamento.GRUPO == "A") { vFILTER += "ELETR AS MEDIDOR, "; }
                    else if (objUCFaturamento.GRUPO == "B") { vFILTER += "NUM AS MEDIDOR, "; }
                    else { vFILTER += "CASE WHEN NUM <> '' THEN NUM WHEN ELETR <> '' THEN ELETR WHEN NUM <> 0 THEN ELETR END  AS MEDIDOR , "; }
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "RG, ";
                    vFILTER += "INSC, ";
                    vFILTER += "NOME, ";
                    vFILTER += "UF, ";
                    vFILTER += "CIDADE, ";
                    vFILTER += "DISTRITO, ";
                    vFILTER += "CEP, ";
                    vFILTER += "END, ";
                    vFILTER += "NUMERO, ";
                    vFILTER += "COMPLEMENT, ";
                    vFILTER += "QUADRA, ";
                    vFILTER += "LOTE, ";
                    vFILTER += "BAIRRO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "BANCO, ";
                    vFILTER += "AGENC, ";
                    vFILTER += "CC, \n";
                    vFILTER += "TARIFA_BRANCA, \n";
                    vFILTER += "MICRO_GERACAO, IRRIGACAO_AQUICULTURA, \n";
                    // DIST holds at most one row per ZONA/LIVRO/CONTA, so the flag is 1 when the
                    // unit has one or more rows in microgeracao_distribuida. When the LEFT JOIN
                    // finds no match the count is NULL, the comparison is NULL, and MySQL's IF
                    // returns 0.
                    vFILTER += "IF(DIST.MICROGERADOR_DISTRIBUIDO > 0, 1, 0) AS MICROGERADOR_DISTRIBUIDO, \n";
                    // Same 0/1 rule as the line above, but REC is keyed on the
                    // ZONA_D/LIVRO_D/CONTA_D columns. The flag therefore marks units that appear
                    // on that side of a microgeracao_distribuida row.
                    vFILTER += "IF(REC.MICROGERADOR_DISTRIBUIDO > 0, 1, 0) AS RECEBE_MICROGERACAO \n";

                    // The join text begins with the UC table name and its alias. The other columns
                    // are left unqualified, so they resolve against UC unless a joined table
                    // exposes the same name.
                    vINNERJOIN = " ";
                    vINNERJOIN += " UC \n";
                    vINNERJOIN += " LEFT JOIN CLASSE CLS ON CLS.CODIGO = UC.CLAS \n";
                    // The rows are counted inside a subquery before joining, so each UC row still
                    // produces exactly one result row. Joining microgeracao_distribuida directly
                    // would repeat the unit once per matching row.
                    vINNERJOIN += " LEFT JOIN(SELECT ZONA, LIVRO, CONTA, COUNT(*) AS MICROGERADOR_DISTRIBUIDO FROM microgeracao_distribuida GROUP BY ZONA, LIVRO, CONTA) AS DIST ON DIST.ZONA = UC.ZONA AND DIST.LIVRO = UC.LIVRO AND DIST.CONTA = UC.CONTA \n";
                    // This second aggregate joins the same table by the _D key columns. It is
                    // aliased REC so that its count can be told apart from DIST's.
                    vINNERJOIN += " LEFT JOIN(SELECT ZONA_D, LIVRO_D, CONTA_D, COUNT(*) AS MICROGERADOR_DISTRIBUIDO FROM microgeracao_distribuida GROUP BY ZONA_D, LIVRO_D, CONTA_D) AS REC ON REC.ZONA_D = UC.ZONA AND REC.LIVRO_D = UC.LIVRO AND REC.CONTA_D = UC.CONTA \n";


                    vORDERBY = " ";
                    if (objUCFaturamento.ZONA != string.Empty && objUCFaturamento.ZONA != "000") { if (vAND != string.Empty) vAND += "AND UC.ZONA = ?ZONA "; else vAND = "AND UC.ZONA = ?ZONA "; }
                    if (objUCFaturamento.LIVRO != string.Empty && objUCFaturamento.LIVRO != "00") { if (vAND != string.Empty) vAND += "AND UC.LIVRO = ?LIVRO "; else vAND = "AND UC.LIVRO = ?LIVRO "; }
                    if (objUCFaturamento.CONTA != string.Empty && objUCFaturamento.CONTA != "000000") { if (vAND != string.Empty) vAND += "AND UC.CONTA = ?CONTA "; else vAND = "AND UC.CONTA = ?CONTA "; }
                    // This check tests for non-empty values only, not for the placeholders. With
                    // ZONA "000", LIVRO "01" and CONTA "000123", the key sort is still added even
                    // though only the LIVRO filter applies.
                    if (objUCFaturamento.ZONA != string.Empty && objUCFaturamento.LIVRO != string.Empty && objUCFaturamento.CONTA != string.Empty)
                    {
                        vORDERBY += " ORDER BY UC.ZONA ASC, UC.LIVRO ASC, UC.CONTA ASC  ";
                    }

                    // An ID of 0 means "not searched". Otherwise the match is an exact equality
                    // with the ID parameter.
                    if (objUCFaturamento.ID != 0L) { if (vAND != string.Empty) vAND += "AND ID = ?ID "; else vAND = "AND ID = ?ID "; vORDERBY += " ORDER BY ID ASC "; }
                    if (objUCFaturamento.NOME != string.Empty) { if (vAND != string.Empty) vAND += "AND NOME LIKE ?NOME "; else vAND = "AND NOME LIKE ?NOME "; vORDERBY += " ORDER BY NOME ASC "; }
                    // Meter searches follow the same GRUPO split as MEDIDOR. "A" filters on ELETR
                    // only, "B" on NUM only, and any other group applies both filters when both
                    // are filled, which requires a row to match both.
                    if (objUCFaturamento.GRUPO == "A")
                    {
                        if (objUCFaturamento.ELETR != string.Empty) { if (vAND != string.Empty) vAND += "AND ELETR LIKE ?ELETR "; else vAND = "AND ELETR LIKE ?ELETR "; vORDERBY += " ORDER BY MEDIDOR ASC "; }
                    }
                    else if (objUCFaturamento.GRUPO == "B")
                    {
                        if (objUCFaturamento.NUM != string.Empty) { if (vAND != string.Empty) vAND += "AND NUM LIKE ?NUM "; else vAND = "AND NUM LIKE ?NUM "; vORDERBY += " ORDER BY MEDIDOR ASC "; }
                    }
                    else
                    {
                        if (objUCFaturamento.ELETR != string.Empty) { if (vAND != string.Empty) vAND += "AND ELETR LIKE ?ELETR "; else vAND = "AND ELETR LIKE ?ELETR "; vORDERBY += " ORDER BY MEDIDOR ASC "; }
                        if (objUCFaturamento.NUM != string.Empty) { if (vAND != string.Empty) vAND += "AND NUM LIKE ?NUM "; else vAND = "AND NUM LIKE ?NUM "; vORDERBY += " ORDER BY MEDIDOR ASC "; }
                    }
                    if (objUCFaturamento.CPF_CNPJ != string.Empty) { if (vAND != string.Empty) vAND += "AND CPF_CNPJ LIKE ?CPF_CNPJ "; else vAND = "AND CPF_CNPJ LIKE ?CPF_CNPJ "; vORDERBY += " ORDER BY CPF_CNPJ ASC "; }
                    if (objUCFaturamento.RG != string.Empty) { if (vAND != string.Empty) vAND += "AND RG LIKE ?RG "; else vAND = "AND RG LIKE ?RG "; vORDERBY += " ORDER BY RG ASC "; }
                    if (objUCFaturamento.INSC != string.Empty) { if (vAND != string.Empty) vAND += "AND INSC LIKE ?INSC "; else vAND = "AND INSC LIKE ?INSC "; vORDERBY += " ORDER BY INSC ASC "; }
                    // The address parts are joined with no separator, so a search term can span
                    // two parts. For example, CIDADE "XA" and DISTRITO "VB" give "XAVB", which
                    // matches "%AV%".
                    if (objUCFaturamento.DIS_ENTREGA != string.Empty) { if (vAND != string.Empty) vAND += "AND CONCAT(CIDADE, DISTRITO, BAIRRO, END, NUMERO, QUADRA, LOTE) LIKE ?DIS_ENTREGA "; else vAND = "AND CONCAT(CIDADE, DISTRITO, BAIRRO, END, NUMERO, QUADRA, LOTE) LIKE ?DIS_ENTREGA "; vORDERBY += " ORDER BY CIDADE ASC, DISTRITO ASC, BAIRRO ASC, END ASC, NUMERO ASC, QUADRA ASC, LOTE ASC "; }
                    if (objUCFaturamento.END != string.Empty) { if (vAND != string.Empty) vAND += "AND END LIKE ?END "; else vAND = "AND END LIKE ?END "; vORDERBY += " ORDER BY END ASC "; }
                    if (objUCFaturamento.BAIRRO != string.Empty) { if (vAND != string.Empty) vAND += "AND BAIRRO LIKE ?BAIRRO "; else vAND = "AND BAIRRO LIKE ?BAIRRO "; vORDERBY += " ORDER BY BAIRRO ASC "; }
                    if (objUCFaturamento.NUMERO != string.Empty) { if (vAND != string.Empty) vAND += "AND NUMERO LIKE ?NUMERO "; else vAND = "AND NUMERO LIKE ?NUMERO "; vORDERBY += " ORDER BY NUMERO ASC "; }
                    if (objUCFaturamento.COMPLEMENT != string.Empty) { if (vAND != string.Empty) vAND += "AND COMPLEMENT LIKE ?COMPLEMENT "; else vAND = "AND COMPLEMENT LIKE ?COMPLEMENT "; vORDERBY += " ORDER BY COMPLEMENT ASC "; }
                    if (objUCFaturamento.CIDADE != string.Empty) { if (vAND != string.Empty) vAND += "AND CIDADE LIKE ?CIDADE "; else vAND = "AND CIDADE LIKE ?CIDADE "; vORDERBY += " ORDER BY CIDADE ASC "; }
                    if (objUCFaturamento.DISTRITO != string.Empty) { if (vAND != string.Empty) vAND += "AND DISTRITO LIKE ?DISTRITO "; else vAND = "AND DISTRITO LIKE ?DISTRITO "; vORDERBY += " ORDER BY DISTRITO ASC "; }
                    if (objUCFaturamento.UF != string.Empty) { if (vAND != string.Empty) vAND += "AND UF LIKE ?UF "; else vAND = "AND UF LIKE ?UF "; vORDERBY += " ORDER BY UF ASC "; }
                    if (objUCFaturamento.CEP != string.Empty) { if (vAND != string.Empty) vAND += "AND CEP LIKE ?CEP "; else vAND = "AND CEP LIKE ?CEP "; vORDERBY += " ORDER BY CEP ASC "; }
                    // QUADRA and LOTE are concatenated before matching. QUADRA "12" with LOTE "3"
                    // yields "123", so a QUADRA search of "23" (sent as "%23%") finds it.
                    if (objUCFaturamento.QUADRA != string.Empty) { if (vAND != string.Empty) vAND += "AND CONCAT(QUADRA, LOTE) LIKE ?QUADRA "; else vAND = "AND CONCAT(QUADRA, LOTE) LIKE ?QUADRA "; vORDERBY += " ORDER BY QUADRA ASC, LOTE ASC "; }
                    if (objUCFaturamento.BANCO != string.Empty) { if (vAND != string.Empty) vAND += "AND BANCO = ?BANCO "; else vAND = "AND BANCO = ?BANCO "; vORDERBY += " ORDER BY BANCO ASC "; }
                    // AGRUPA_ZONA is an exclusion rather than a match: rows whose UC.ZONA equals
                    // it are removed. No ORDER BY is added for it.
                    if (objUCFaturamento.AGRUPA_ZONA != string.Empty) { if (vAND != string.Empty) vAND += "AND UC.ZONA <> ?AGRUPA_ZONA "; else vAND = "AND UC.ZONA <> ?AGRUPA_ZONA "; }
                    // CONS_ID equal to 0 means no filter. This filter adds no sort clause.
                    if (objUCFaturamento.CONS_ID != 0) { if (vAND != string.Empty) vAND += "AND CONS_ID = ?CONS_ID "; else vAND = "AND CONS_ID = ?CONS_ID "; }
                    #region FILTROS OPCIONAIS
                    //CLASSE
                    if(objUCFaturamento.IRRIGACAO_AQUICULTURA == 1) { vAND += " AND CLS.DESCRICAO LIKE ?CLAS "; }
                    if (objUCFaturamento.CLAS != null) { vAND += " AND CLS.DESCRICAO LIKE ?CLAS "; }

                    // MICRO_GERACAO 1 filters on the unit's own column. The value 2 filters on
                    // having one or more microgeracao_distribuida rows through the DIST join, and
                    // any other value adds nothing.
                    if (objUCFaturamento.MICRO_GERACAO == 1) { vAND += " AND MICRO_GERACAO = 1"; }
                    if (objUCFaturamento.MICRO_GERACAO == 2) { vAND += " AND DIST.MICROGERADOR_DISTRIBUIDO > 0"; }

                    // IRRIGACAO_AQUICULTURA 1 adds this column test on top of the class
                    // description test from the optional filters above.
                    if (objUCFaturamento.IRRIGACAO_AQUICULTURA == 1) { vAND += " AND UC.IRRIGACAO_AQUICULTURA = 1 "; }
                    #endregion
                    // só a primeira ordenação montada acima vale
                    int vSegundoOrderBy = vORDERBY.IndexOf("ORDER BY", vORDERBY.IndexOf("ORDER BY") + 1);
                    // Example with ID 5 and NOME "SILVA": vORDERBY is "  ORDER BY ID ASC  ORDER BY
                    // NOME ASC ", the second "ORDER BY" is found past the first, and the cut
                    // leaves "  ORDER BY ID ASC ". With one clause or none, IndexOf returns -1 and
                    // the string is kept as is.
                    if (vSegundoOrderBy > 0) { vORDERBY = vORDERBY.Substring(0, vSegundoOrderBy); }

                    // The command text is taken from QuerySelect only after vFILTER, vINNERJOIN,
                    // vORDERBY and vAND have been set for this search.
                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    // Every parameter below is added under exactly the same condition as its
                    // placeholder above. Changing one side without the other leaves a ?name with
                    // no value or a value with no ?name.
                    if (objUCFaturamento.ZONA != string.Empty && objUCFaturamento.ZONA != "000") { oMySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper()); }
                    if (objUCFaturamento.LIVRO != string.Empty && objUCFaturamento.LIVRO != "00") { oMySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper()); }
                    if (objUCFaturamento.CONTA != string.Empty && objUCFaturamento.CONTA != "000000") { oMySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper()); }
                    if (objUCFaturamento.ID != 0L) { oMySqlCommand.Parameters.AddWithValue("?ID", objUCFaturamento.ID); }
                    // Text values are upper-cased before being wrapped in %. The LIKE match
                    // therefore assumes the stored values, or the column collation, accept
                    // upper-case search text.
                    if (objUCFaturamento.NOME != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?NOME", "%" + objUCFaturamento.NOME.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.GRUPO == "A")
                    { if (objUCFaturamento.ELETR != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?ELETR", "%" + objUCFaturamento.ELETR.ToString().ToUpper() + "%"); } }
                    else if (objUCFaturamento.GRUPO == "B")
                    { if (objUCFaturamento.NUM != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?NUM", "%" + objUCFaturamento.NUM.ToString().ToUpper() + "%"); } }
                    else
                    {
                        if (objUCFaturamento.NUM != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?NUM", "%" + objUCFaturamento.NUM.ToString().ToUpper() + "%"); }
                        if (objUCFaturamento.ELETR != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?ELETR", "%" + objUCFaturamento.ELETR.ToString().ToUpper() + "%"); }
                    }
                    if (objUCFaturamento.CPF_CNPJ != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?CPF_CNPJ", "%" + objUCFaturamento.CPF_CNPJ.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.RG != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?RG", "%" + objUCFaturamento.RG.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.INSC != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?INSC", "%" + objUCFaturamento.INSC.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.DIS_ENTREGA != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?DIS_ENTREGA", "%" + objUCFaturamento.DIS_ENTREGA.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.END != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?END", "%" + objUCFaturamento.END.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.BAIRRO != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?BAIRRO", "%" + objUCFaturamento.BAIRRO.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.NUMERO != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?NUMERO", "%" + objUCFaturamento.NUMERO.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.COMPLEMENT != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?COMPLEMENT", "%" + objUCFaturamento.COMPLEMENT.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.CIDADE != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?CIDADE", "%" + objUCFaturamento.CIDADE.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.DISTRITO != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?DISTRITO", "%" + objUCFaturamento.DISTRITO.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.UF != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?UF", "%" + objUCFaturamento.UF.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.CEP != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?CEP", "%" + objUCFaturamento.CEP.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.QUADRA != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?QUADRA", "%" + objUCFaturamento.QUADRA.ToString().ToUpper() + "%"); }
                    if (objUCFaturamento.BANCO != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?BANCO", objUCFaturamento.BANCO.ToString().ToUpper()); }
                    if (objUCFaturamento.AGRUPA_ZONA != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?AGRUPA_ZONA", objUCFaturamento.AGRUPA_ZONA.ToString().ToUpper()); }
                    if (objUCFaturamento.CONS_ID != 0) { oMySqlCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID); }
                    if (objUCFaturamento.IRRIGACAO_AQUICULTURA == 1 || objUCFaturamento.CLAS != null) { oMySqlCommand.Parameters.AddWithValue("?CLAS", "%" + objUCFaturamento.CLAS + "%"); }
                    // The query runs through the transaction manager while it is still inside the
                    // using block. The resulting table is kept in oDataTable so it can be returned
                    // after the manager is disposed.
                    oDataTable = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                return oDataTable;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, and the
                // finally block still runs.
                throw;
            }
            finally
            {
                if (oMySqlCommand != null)
                    oMySqlCommand.Dispose();
            }
        }
        /// <summary>
        /// Pesquisa UC Faturamento
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SelectOthersTables_4(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable oDataTable = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {
                // Like every method here, this sets the fat_BD connection on a new ConexaoBD
                // before obtaining the MySql transaction manager.
                ConexaoBD cb = new ConexaoBD(); cb.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Returns tariff and grouping columns for a single unit. The selected GRUPO is
                    // the raw stored value, not the one-letter form used in SelectOthersTables_3.
                    vFILTER += "GRUPO_TAR, ";
                    vFILTER += "ID, ";         
                    vFILTER += "ZONA, ";                                               
                    vFILTER += "LIVRO, ";                                              
                    vFILTER += "CONTA, ";
                    vFILTER += "CONS_ID, ";//cons_id 
                    vFILTER += "UNID_ID, ";//id da unidade do cliente do cliente
                    vFILTER += "GRUPO,";
                    vFILTER += "TA, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "TENSAO ";

                    // No joins and no sort are needed, because the three key fields identify the
                    // unit.
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // All three key conditions are always added, with no check for empty or
                    // placeholder values. An empty ZONA is therefore compared as '' and will not
                    // match a filled zone.
                    vAND += "AND ZONA  = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";

                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    // All three parameters are added unconditionally to match the three
                    // placeholders written into vAND above.
                    oMySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    oMySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    oMySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());
                    oDataTable = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                return oDataTable;
            }
            catch (Exception) { throw; }
            finally { if (oMySqlCommand != null) oMySqlCommand.Dispose(); }
        }
        /// <summary>
        /// Pesquisa UC Faturamento
        /// </summary> 5
        /// <returns>DataTable</returns>
        public DataTable SelectOthersTables_5(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable oDataTable = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {
                ConexaoBD cb = new ConexaoBD(); cb.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Returns the ID, key and name of units other than the given one that share
                    // the supplied meter identifiers. This can be used to detect a meter already
                    // assigned elsewhere.
                    vFILTER += "ID, ";          
                    vFILTER += "ZONA,  ";                                                
                    vFILTER += "LIVRO,  ";                                               
                    vFILTER += "CONTA,  ";                                               
                    vFILTER += "NOME ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // vAND is assigned rather than appended here, so this method starts its
                    // conditions from the exclusion of the current ID. The ID parameter is always
                    // added; with ID 0, every stored row with a non-zero ID is eligible.
                    vAND = "AND ID <> ?ID ";
                    // Group "B" checks NUM, MEDKW and MEDKVARH. Any other group checks ELETR,
                    // MEDKW and the MEDKVARH column through the MEDKVARK property. Every check is
                    // an exact equality, and all filled ones must match together.
                    if (objUCFaturamento.GRUPO == "B")
                    {
                        // An empty identifier appends only a space, so it adds no condition. For
                        // example, NUM "123" with MEDKW and MEDKVARH empty gives "AND ID <> ?ID
                        // AND NUM = ?NUM" followed by spaces.
                        if (objUCFaturamento.NUM != string.Empty) { if (vAND != string.Empty) vAND += "AND NUM = ?NUM "; else vAND = "AND NUM = ?NUM "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                        if (objUCFaturamento.MEDKW != string.Empty) { if (vAND != string.Empty) vAND += "AND MEDKW = ?MEDKW "; else vAND = "AND MEDKW = ?MEDKW "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                        if (objUCFaturamento.MEDKVARH != string.Empty) { if (vAND != string.Empty) vAND += "AND MEDKVARH = ?MEDKVARH "; else vAND = "AND MEDKVARH = ?MEDKVARH "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    }
                    else
                    {
                        if (objUCFaturamento.ELETR != string.Empty) { if (vAND != string.Empty) vAND += "AND ELETR = ?ELETR "; else vAND = "AND ELETR = ?ELETR "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                        if (objUCFaturamento.MEDKW != string.Empty) { if (vAND != string.Empty) vAND += "AND MEDKW = ?MEDKW "; else vAND = "AND MEDKW = ?MEDKW "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                        // The column compared is MEDKVARH, while the placeholder and its value
                        // come from the MEDKVARK property.
                        if (objUCFaturamento.MEDKVARK != string.Empty) { if (vAND != string.Empty) vAND += "AND MEDKVARH = ?MEDKVARK "; else vAND = "AND MEDKVARH = ?MEDKVARK "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    }

                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    oMySqlCommand.Parameters.AddWithValue("?ID", objUCFaturamento.ID);
                    if (objUCFaturamento.GRUPO == "B")
                    {
                        if (objUCFaturamento.NUM != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?NUM", objUCFaturamento.NUM.ToString().ToUpper()); }
                        if (objUCFaturamento.MEDKW != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?MEDKW", objUCFaturamento.MEDKW); }
                        if (objUCFaturamento.MEDKVARH != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?MEDKVARH", objUCFaturamento.MEDKVARH.ToString().ToUpper()); }
                    }
                    else
                    {
                        if (objUCFaturamento.ELETR != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?ELETR", objUCFaturamento.ELETR.ToString().ToUpper()); }
                        // MEDKW is passed without upper-casing in both branches, while the other
                        // identifiers are upper-cased.
                        if (objUCFaturamento.MEDKW != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?MEDKW", objUCFaturamento.MEDKW); }
                        if (objUCFaturamento.MEDKVARK != string.Empty) { oMySqlCommand.Parameters.AddWithValue("?MEDKVARK", objUCFaturamento.MEDKVARK.ToString().ToUpper()); }
                    }
                    oDataTable = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                return oDataTable;
            }
            catch (Exception) { throw; }
            finally { if (oMySqlCommand != null) oMySqlCommand.Dispose(); }
        }
        /// <summary>
        /// Pesquisa UC Faturamento
        /// </summary> 6
        /// <returns>DataTable</returns>
        public DataTable SelectOthersTables_6(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable oDataTable = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {
                ConexaoBD cb = new ConexaoBD(); cb.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Returns the tariff and contracting flag columns. Only the column list is
                    // built, with no join or sort.
                    vFILTER += "MICRO_GERACAO,  ";
                    vFILTER += "TARIFA_BRANCA,   ";          
                    vFILTER += "IRRIGACAO_AQUICULTURA,  ";                                               
                    vFILTER += "LIVREESPECIAL,   ";                                              
                    vFILTER += "PARCIALMENTE_CATIVO  ";                                               
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // UNID_ID 0 means no filter: only a space is appended, so every row passing
                    // the rest of the query is returned.
                    if (objUCFaturamento.UNID_ID != 0) { if (vAND != string.Empty) vAND += "AND UNID_ID = ?UNID_ID "; else vAND = "AND UNID_ID = ?UNID_ID "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    // The parameter is added only when the placeholder was written, under the same
                    // non-zero test.
                    if (objUCFaturamento.UNID_ID != 0) { oMySqlCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID); }
                    oDataTable = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                return oDataTable;
            }
            catch (Exception) { throw; }
            finally { if (oMySqlCommand != null) oMySqlCommand.Dispose(); }
        }
        /// <summary>
        /// Pesquisa UC Faturamento
        /// </summary> 7
        /// <returns>DataTable</returns>
        public DataTable SelectOthersTables_7(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable oDataTable = null;
            MySqlCommand oMySqlCommand = null;
            IGerenciadorTransacao oGerenciadorTransacao = null;
            try
            {
                ConexaoBD cb = new ConexaoBD(); cb.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (oGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Returns the identification, tariff, name, document and class columns,
                    // filtered by unit and/or consumer.
                    vFILTER += "ID, ";          
                    vFILTER += "ZONA,   ";                                                
                    vFILTER += "LIVRO,   ";                                               
                    vFILTER += "CONTA,    ";                                              
                    vFILTER += "TA,    ";                                              
                    vFILTER += "NOME,    ";                                              
                    vFILTER += "CPF_CNPJ,    ";                                              
                    vFILTER += "CLAS   ";                                              
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // UNID_ID is compared against the ID column here, not a UNID_ID column. When
                    // vAND is empty the condition is written without a leading AND.
                    if (objUCFaturamento.UNID_ID != 0) { if (vAND != string.Empty) vAND += "AND ID = ?UNID_ID "; else vAND = "ID = ?UNID_ID "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }
                    // Filters are combined only when both are set. When both UNID_ID and CONS_ID
                    // are 0, only spaces are appended and no filter applies.
                    if (objUCFaturamento.CONS_ID != 0) { if (vAND != string.Empty) vAND += " AND CONS_ID = ?CONS_ID "; else vAND = "CONS_ID = ?CONS_ID "; } else { if (vAND != string.Empty) vAND += " "; else vAND = " "; }

                    oMySqlCommand = new MySqlCommand(QuerySelect);
                    // The parameters mirror the two tests above, so each ?name written into vAND
                    // receives a value.
                    if (objUCFaturamento.UNID_ID != 0) { oMySqlCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID); }
                    if (objUCFaturamento.CONS_ID != 0) {oMySqlCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);}
                    oDataTable = oGerenciadorTransacao.GetDataTable(oMySqlCommand);
                }

                return oDataTable;
            }
            catch (Exception) { throw; }
            finally { if (oMySqlCommand != null) oMySqlCommand.Dispose(); }
        }
        #endregion
    }
}
