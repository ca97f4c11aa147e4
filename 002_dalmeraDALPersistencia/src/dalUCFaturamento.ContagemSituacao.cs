/*
 * Runs two MySQL queries on the fat_BD connection and returns each result as a DataTable.
 * Select_17 reads a long fixed column list for the rows matching one ID whose GRUPO starts with a
 * given character. Select_18 returns one row per SITUACAO with its row count, narrowed by optional
 * filters on ROTA, ZONA, LIVRO and CONTA. Both methods follow the same sequence: set the
 * connection, take a MySql manager from the factory, write the column, join, grouping and
 * condition fragments into the shared vFILTER, vINNERJOIN, vORDERBY and vAND members, build the
 * command from QuerySelect, bind parameters and fill the table. The command is disposed in
 * finally, the manager at the end of its using block, and any exception is rethrown unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        #region MySql

        #region Select_17
        
        /// <summary>
        /// Returns the rows whose ID equals objUCFaturamento.ID and whose GRUPO starts with the
        /// uppercased objUCFaturamento.GRUPO, with every column listed in the FILTRO region.
        /// </summary>
        public DataTable Select_17(entidadeUCFaturamento objUCFaturamento)
        {
            // Stays null unless GetDataTable completes, and is returned as is after the using
            // block.
            DataTable objDataTable = null;

            // Declarar o objeto comando MySql
            MySqlCommand objMySqlCommand = null;

            // The connection target is set to fat_BD before the manager is requested from the
            // factory.
            var objConexao = new ConexaoBD();
            objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            // Declarar o objeto GerenciadorTransacao
            IGerenciadorTransacao objGerenciador = null;

            // The try only rethrows on failure; its purpose is the finally block, which disposes
            // the command on every exit path.
            try
            {
                // The using block disposes the manager once the table is filled, even if
                // GetDataTable throws.
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Definicao_query
                    
													#region FILTRO
													//Constroi a coluna de retorno do select
													vFILTER += "GRUPO_TAR, ";
													// vFILTER is extended with +=, so these column names
													// are appended to whatever text the member already
													// holds rather than replacing it.
													vFILTER += "ID, ";
													vFILTER += "ZONA, ";
													vFILTER += "LIVRO, ";
													vFILTER += "CONTA, ";
													vFILTER += "ROTA, ";
													vFILTER += "INSTAL, ";
													vFILTER += "ENCARGO, ";
													vFILTER += "MEDKW, ";
													vFILTER += "CONST_CONSUMO, ";
													vFILTER += "CFOP, ";
													vFILTER += "LEIT, ";
													vFILTER += "KVAR, ";
													vFILTER += "TA, ";
													vFILTER += "CLAS, ";
													vFILTER += "TENSAO, ";
													vFILTER += "MEDKVARK, ";
													vFILTER += "ANTRESERV, ";
													vFILTER += "ARREDONDA_TEMP, ";
													vFILTER += "ATURESERV, ";
													vFILTER += "COD_TIPO_MEDIDOR, ";
													vFILTER += "DTAUTODEC, ";
													vFILTER += "FLG_ALIQUOTADIF, ";
													vFILTER += "ISENTOREATIVO, ";
													vFILTER += "MEDIMEC, ";
													vFILTER += "NOVAMECA, ";
													vFILTER += "NUM_UNIVERSALIZACAO, ";
													vFILTER += "OBSERVACAO, ";
													vFILTER += "PAGTO_GOVERNO, ";
													vFILTER += "RG_ORGAO, ";
													vFILTER += "RG_UF, ";
													vFILTER += "TIPO_MEDIDOR, ";
													vFILTER += "UNIVERSALIZACAO, ";
													vFILTER += "VECTOPROXMES, ";
													vFILTER += "VIP_COMERCIAL, ";
													vFILTER += "DEMANDA, ";
													vFILTER += "KVARKN, ";
													vFILTER += "LEITANT, ";
													vFILTER += "DEMANDAANT, ";
													vFILTER += "DEMALIDA, ";
													vFILTER += "KVARKNANT, ";
													vFILTER += "GRUPO, ";
													vFILTER += "FASE, ";
													vFILTER += "CONST_DEMANDA, ";
													vFILTER += "CONST_DEMANDA_FP, ";
													vFILTER += "MAXIMO, ";
													vFILTER += "PERC, ";
													vFILTER += "ISENTO, ";
													vFILTER += "MAIOR, ";
													vFILTER += "ELETR, ";
													vFILTER += "CONST_CONS_FP, ";
													vFILTER += "CONST_CONS_P, ";
													vFILTER += "CAP, ";
													vFILTER += "DAP, ";
													vFILTER += "DEM_CONTR_PONTA, ";
													vFILTER += "DEM_CONTR_FP, ";
													vFILTER += "ULTLEIT, ";
													vFILTER += "CONST_KVARH_P, ";
													vFILTER += "CONST_KVARH_FP, ";
													vFILTER += "KVARHFPN, ";
													vFILTER += "KVARHPN, ";
													vFILTER += "CONSTKVP, ";
													vFILTER += "CONSTKVFP, ";
													vFILTER += "CICE, ";
													vFILTER += "ILUM, ";
													vFILTER += "SITUACAO, ";
													vFILTER += "FONE, ";
													vFILTER += "DATA_LIGACAO, ";
													vFILTER += "DATA_RELIGACAO, ";
													vFILTER += "DATA_DESLIGAMENTO, ";
													vFILTER += "DATA_ENTRADA, ";
													vFILTER += "DATA_CORTE, ";
													vFILTER += "DP12, ";
													vFILTER += "QH, ";
													vFILTER += "CARGA, ";
													vFILTER += "FINAL, ";
													vFILTER += "DEMANDA_CONTR, ";
													vFILTER += "CONS_ID, ";
													vFILTER += "UNID_ID, ";
													vFILTER += "CONSLOC_ID, ";
													vFILTER += "CODEND, ";
													vFILTER += "END, ";
													vFILTER += "BAIRRO, ";
													vFILTER += "CIDADE, ";
													vFILTER += "UF, ";
													vFILTER += "QUADRA, ";
													vFILTER += "LOTE, ";
													vFILTER += "NUMERO, ";
													vFILTER += "ITENSESP, ";
													vFILTER += "NUM, ";
													vFILTER += "TIPOUC, ";
													vFILTER += "BANCO, ";
													vFILTER += "AGENC, ";
													vFILTER += "CC, ";
													vFILTER += "CEP, ";
													vFILTER += "NOME, ";
													vFILTER += "ARREDONDA, ";
													vFILTER += "ARREDONDA_ANT, ";
													vFILTER += "CONST_KVARH, ";
													vFILTER += "CONST_RESERVADO, ";
													vFILTER += "DATA_CONTRATO_DEMANDA, ";
													vFILTER += "HISTORICO, ";
													vFILTER += "DIAVENC, ";
													vFILTER += "FORMULA_CIP, ";
													vFILTER += "SOCIAL, ";
													vFILTER += "IDCNAE, ";
													vFILTER += "LOCALIDADE, ";
													vFILTER += "FLG_SAZONAL, ";
													vFILTER += "CODEND_ENTREGA, ";
													vFILTER += "END_ENTREGA, ";
													vFILTER += "NUM_ENTREGA, ";
													vFILTER += "BAI_ENTREGA, ";
													vFILTER += "COMPL_ENTREGA, ";
													vFILTER += "DIS_ENTREGA, ";
													vFILTER += "CID_ENTREGA, ";
													vFILTER += "UF_ENTREGA, ";
													vFILTER += "CEP_ENTREGA, ";
													vFILTER += "QUA_ENTREGA, ";
													vFILTER += "LOT_ENTREGA, ";
													vFILTER += "CPF_CNPJ, ";
													vFILTER += "RG, ";
													vFILTER += "INSC, ";
													vFILTER += "PESSOA, ";
													vFILTER += "COMPLEMENT, ";
													vFILTER += "ENTREGA, ";
													vFILTER += "DMCR, ";
													vFILTER += "DTAINSTMEDIDOR, ";
													vFILTER += "DTAFABMEDIDOR, ";
													vFILTER += "LACRE, ";
													vFILTER += "DISTRITO, ";
													vFILTER += "MARCA, ";
													vFILTER += "ICMS_ISENTO_DEMANDA, ";
													vFILTER += "ICMS_DIFERIDO, ";
													vFILTER += "LEITDEMA, ";
													vFILTER += "BANARREC, ";
													vFILTER += "PERC_RETENCAO, ";
													vFILTER += "LEITREATIVO, ";
													vFILTER += "ALTA_TENSAO, ";
													vFILTER += "CIRCUITO, ";
													vFILTER += "TP_LIGACAO, ";
													vFILTER += "SOLICITANTE, ";
													vFILTER += "ICMS_DEMANDA_LIDA, ";
													vFILTER += "REGIAO, ";
													vFILTER += "SGDENVIO, ";
													vFILTER += "ID_BCO_ANT, ";
													vFILTER += "ID_BCO_ATUAL, ";
													vFILTER += "LIVREESPECIAL, ";
													vFILTER += "COMPROVANTE_RURAL, ";
													vFILTER += "IDTIPO_MEDIDOR, ";
													vFILTER += "MODELO, ";
													vFILTER += "IDCONDUTOR, ";
													vFILTER += "COMPRIMENTO_FIO, ";
													vFILTER += "COD_TIPO_MEDICAO, ";
													vFILTER += "TIPO_MEDICAO, ";
													vFILTER += "IDTIPO_PADRAO_MEDICAO, ";
													vFILTER += "TC_RELACAO_PRIMARIA, ";
													vFILTER += "TC_RELACAO_SECUNDARIA, ";
													vFILTER += "TP_RELACAO_PRIMARIA, ";
													vFILTER += "TP_RELACAO_SECUNDARIA, ";
													vFILTER += "IDALIMENTADOR, ";
													vFILTER += "IDCORRENTE, ";
													vFILTER += "AP_SAUDE, ";
													vFILTER += "ESTUFA, ";
													vFILTER += "RAMAL, ";
													vFILTER += "DATA_RAMAL, ";
													vFILTER += "CLIENTEPENDENTE, ";
													vFILTER += "FLG_AVISO_DEBITO, ";
													vFILTER += "IDMEDIDOR, ";
													vFILTER += "AGRUPA, ";
													vFILTER += "AGRUPA_CONTA, ";
													vFILTER += "AGRUPA_LIVRO, ";
													vFILTER += "AGRUPA_ZONA, ";
													vFILTER += "AREA, ";
													vFILTER += "BX0402, ";
													vFILTER += "BXRENDA, ";
													vFILTER += "DECAP_DATA, ";
													vFILTER += "DECAP_NUM, ";
													vFILTER += "DISJUNTOR, ";
													vFILTER += "ELETROBRAS, ";
													vFILTER += "FASELIG, ";
													vFILTER += "FLGRES, ";
													vFILTER += "FPFIXO, ";
													vFILTER += "JUL2010, ";
													vFILTER += "LUZ_TODOS, ";
													vFILTER += "PAGTO_DUVIDOSO, ";
													vFILTER += "RES694, ";
													vFILTER += "RESIDUO_CONSUMO, ";
													vFILTER += "TRANSF, ";
													vFILTER += "ULTCONS, ";
													vFILTER += "ULTKVARH, ";
													vFILTER += "CONST, ";
													vFILTER += "CONSTFP, ";
													vFILTER += "KVARH, ";
													vFILTER += "CNAE, ";
													vFILTER += "IDCCEE, ";
													vFILTER += "ULTLEIT_REVERSO, ";
													vFILTER += "ULTLEIT_REVERSO_P, ";
													vFILTER += "ULTLEIT_REVERSO_I, ";
													vFILTER += "ULTLEIT_REVERSO_FP, ";
													vFILTER += "MICRO_GERACAO, ";
													vFILTER += "KWH_REVERSO_RES, ";
													vFILTER += "KWH_REVERSO_RES_P, ";
													vFILTER += "KWH_REVERSO_RES_I, ";
													vFILTER += "KWH_REVERSO_RES_FP, ";
													vFILTER += "PARCIALMENTE_CATIVO, ";
													vFILTER += "DEMANDA_CONTR_ANTERIOR, ";
													vFILTER += "DEM_CONTR_PONTA_ANTERIOR, ";
													vFILTER += "DEM_CONTR_FP_ANTERIOR, ";
													vFILTER += "PERIODO_TESTE, ";
													vFILTER += "VIP_TECNICO, ";
													vFILTER += "MEDKVARH, ";
													vFILTER += "IRRIGACAO_AQUICULTURA, ";
													vFILTER += "ULTLEIT_IRRIGANTE, ";
													vFILTER += "KWH_IRRIGANTE_RES, ";
													vFILTER += "LIVRE_VERDE, ";
													vFILTER += "ULTLEIT_DESLIGAMENTO, ";
													vFILTER += "LIVRE_LEITURA_CONSUMO, ";
													vFILTER += "INI_PERIODO_TESTE, ";
													vFILTER += "FIM_PERIODO_TESTE, ";
													vFILTER += "ULT_LEIT_CORTE, ";
													vFILTER += "LATITUDE, ";
													vFILTER += "LONGITUDE, ";
													vFILTER += "IRR_HR_INI, ";
													vFILTER += "IRR_HR_FIM, ";
													vFILTER += "TARIFA_BRANCA, ";
													vFILTER += "REATIVO, ";
													vFILTER += "ISENTO_ICMS_TUSD, ";
													vFILTER += "ENVIO_COB_JUDICIAL, ";
													vFILTER += "BLOQUEA_SEG_VIA_FAT, ";
													vFILTER += "BLOQUEA_RELIGACAO, ";
													vFILTER += "ULT_LEIT_KWH_P, ";
													vFILTER += "ULT_LEIT_KWH_I, ";
													vFILTER += "ULT_LEIT_KWH_FP, ";
													vFILTER += "ULT_LEIT_KW_P, ";
													vFILTER += "ULT_LEIT_KW_FP, ";
													vFILTER += "ULT_LEIT_KVARH_P, ";
													vFILTER += "ULT_LEIT_KVARH_I, ";
													vFILTER += "ULT_LEIT_KVARH_FP, ";
													vFILTER += "ULT_CONS_KWH_P, ";
													vFILTER += "ULT_CONS_KWH_I, ";
													vFILTER += "ULT_CONS_KWH_FP, ";
													vFILTER += "ULT_CONS_KW_P, ";
													vFILTER += "ULT_CONS_KW_FP, ";
													vFILTER += "ULT_CONS_KVARH_P, ";
													vFILTER += "ULT_CONS_KVARH_I, ";
													vFILTER += "ULT_CONS_KVARH_FP, ";
													vFILTER += "KWH_RES_P, ";
													vFILTER += "KWH_RES_I, ";
													vFILTER += "KWH_RES_FP, ";
													vFILTER += "ULT_LEIT_IRRIGANTE_P, ";
													vFILTER += "ULT_LEIT_IRRIGANTE_I, ";
													vFILTER += "ULT_LEIT_IRRIGANTE_FP, ";
													vFILTER += "KWH_IRRIGANTE_RES_P, ";
													vFILTER += "KWH_IRRIGANTE_RES_I, ";
													vFILTER += "KWH_IRRIGANTE_RES_FP, ";
													vFILTER += "ULT_LEIT_DESLIGAMENTO_P, ";
													vFILTER += "ULT_LEIT_DESLIGAMENTO_I, ";
													vFILTER += "ULT_LEIT_DESLIGAMENTO_FP, ";
													vFILTER += "ULT_LEIT_CORTE_P, ";
													vFILTER += "ULT_LEIT_CORTE_I, ";
													vFILTER += "ULT_LEIT_CORTE_FP, ";
													vFILTER += "CONST_KWH_P, ";
													vFILTER += "CONST_KWH_I, ";
													vFILTER += "CONST_KWH_FP, ";
													vFILTER += "CONST_KW_P, ";
													vFILTER += "CONST_KW_FP, ";
													vFILTER += "CONST_KVARH_I, ";
													vFILTER += "CONJUGE_FATURA, ";
													vFILTER += "CADERNO, ";
													vFILTER += "SEQUENCIA, ";
													vFILTER += "ENVIO_EMAIL_FATURA, ";
													// FAT_QUANT is the only entry without a trailing
													// comma, which ends the column list; any column
													// added after it must move the comma accordingly.
													vFILTER += "FAT_QUANT ";
													#endregion


													#region INNERJOIN
													// Assigned rather than appended: a single space
													// means no join is added to this query.
													vINNERJOIN = " ";
													#endregion

													#region ORDERBY
													// A blank fragment leaves the result without any
													// ordering, so rows come back in whatever order
													// MySQL returns them.
													vORDERBY = " ";																										
													#endregion

													#region FILTROS_ESPECIFICOS
													// Each condition starts with AND and is appended to
													// vAND, so both restrictions apply together and
													// their placeholders must be bound below.
													vAND += "AND ID = ?ID ";
                          // Only the first character of GRUPO is compared; for example a parameter
                          // of "A" matches rows whose GRUPO is "A1" or "A4".
                          vAND += "AND LEFT(GRUPO, 1) = ?GRUPO ";
													#endregion
					
                    #endregion
										
										#region Definicao_comando

										// QuerySelect is read here, after all four fragments are
										// assigned, so changing a fragment after this line would
										// not reach the command.
										objMySqlCommand = new MySqlCommand(QuerySelect);

													#region ParametrosQuery 
													// Binds ?ID for the ID condition.
													objMySqlCommand.Parameters.AddWithValue("?ID", objUCFaturamento.ID);
                          // The GRUPO value is uppercased before binding, so "b" becomes "B";
                          // since it is compared with a single character, only a one-character
                          // value can match.
                          objMySqlCommand.Parameters.AddWithValue("?GRUPO", objUCFaturamento.GRUPO.ToString().ToUpper());
                          #endregion

                        #endregion
           
                    // Runs the command through the manager and fills the table that is returned.
                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);                    
                }

                return objDataTable;

            }

            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the failure from GetDataTable or the factory.
                throw;
            }

            finally
            {
                // The command is still null if the factory or query building failed before it was
                // created, so it is disposed only when it exists.
                if (objMySqlCommand != null)
                {
                    objMySqlCommand.Dispose();
                }
            }
        }
        
        #endregion


        #region Select_18
        /// <summary>
        /// Counts rows per SITUACAO; the result has the columns SITUACAO and QTDE, and each
        /// optional filter is added only when its property is not an empty string.
        /// </summary>
        public DataTable Select_18(entidadeUCFaturamento objUCFaturamento)
        {
            // Holds the grouped counts; null unless GetDataTable completes.
            DataTable objDataTable = null;

            // Declarar o objeto comando MySql
            MySqlCommand objMySqlCommand = null;

            // Points the connection at fat_BD before the manager is requested.
            var objConexao = new ConexaoBD();
            objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

            // Declarar o objeto GerenciadorTransacao
            IGerenciadorTransacao objGerenciador = null;

            try
            {
                // The manager lives only for this block and is disposed after the query, even on
                // failure.
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region Definicao_query

                    #region FILTRO
                    //Constroi a coluna de retorno do select
                    vFILTER += "SITUACAO, ";
                    // Ends the column list with the aggregate, so each returned row pairs one
                    // SITUACAO with how many rows have it.
                    vFILTER += "COUNT(*) AS QTDE ";
                    #endregion


                    #region INNERJOIN
                    // A single space means no join; only one table's rows are counted.
                    vINNERJOIN = " ";
                    #endregion

                    #region ORDERBY
                    // The GROUP BY goes in the ordering fragment, which is what turns COUNT(*)
                    // into one count per SITUACAO instead of a single total.
                    vORDERBY = "GROUP BY SITUACAO ";
                    #endregion

                    #region FILTROS_ESPECIFICOS
                
                    //Caso o usuario tenha informado a rota inicial o filtro precisa da rota final também
                    if (objUCFaturamento.ROTA_INICIAL != string.Empty && objUCFaturamento.ROTA_FINAL != string.Empty)
                    {
                        // The range is applied only when both bounds are given; ROTA is cast to an
                        // unsigned number, so a ROTA of "0015" counts as 15 and falls within
                        // bounds 10 to 20.
                        vAND += "   AND(CAST(ROTA AS UNSIGNED) BETWEEN ?ROTA_INICIAL AND ?ROTA_FINAL) ";
                    }

                    //Caso o usuario tenha informado a Zona, filtra pela zona informada
                    if (objUCFaturamento.ZONA != string.Empty)
                    {
                        // Applied only when ZONA is filled in; it combines with every other filter
                        // through AND.
                        vAND += "   AND ZONA = ?ZONA ";
                    }

                    //Caso o usuario tenha informado o livro, filtra pelo livro informado
                    if (objUCFaturamento.LIVRO != string.Empty)
                    {
                        // Applied only when LIVRO is filled in; an empty value leaves all LIVRO
                        // values in the count.
                        vAND += "   AND LIVRO = ?LIVRO ";
                    }
                    
                    //Caso o usuario tenha informado a conta, filtra pela conta informada
                    if (objUCFaturamento.CONTA != string.Empty)
                    {
                        // Applied only when CONTA is filled in; it narrows the count alongside any
                        // ROTA, ZONA and LIVRO filters.
                        vAND += "   AND CONTA = ?CONTA ";
                    }

                    //Caso o usuario tenha informado as rotas inicial, filtra pelas rotas informadas
                    if (objUCFaturamento.ROTA != string.Empty)
                    {
                        // ?ROTA is a comma separated list with spaces removed; for example "0101,
                        // 0203" becomes "0101,0203", and a row with ROTA " 010155" is trimmed, cut
                        // to "0101" and found at position 1, so it is counted.
                        vAND += "    AND FIND_IN_SET(MID(TRIM(ROTA), 1, 4), REPLACE(?ROTA, ' ', '')) > 0 ";
                    }
                    #endregion

                    #endregion

                    #region Definicao_comando

                    // QuerySelect is read only after all fragments are set; each placeholder it
                    // contains must get a parameter below.
                    objMySqlCommand = new MySqlCommand(QuerySelect);

                    #region ParametrosQuery 
                    //Caso o usuario tenha informado a rota inicial o filtro precisa da rota final também
                    if (objUCFaturamento.ROTA_INICIAL != string.Empty && objUCFaturamento.ROTA_FINAL != string.Empty)
                    {
                        // The binding conditions repeat the ones that built vAND; if the two ever
                        // differ, a placeholder would be sent without a value or a value without a
                        // placeholder.
                        objMySqlCommand.Parameters.AddWithValue("?ROTA_INICIAL", objUCFaturamento.ROTA_INICIAL.ToString().ToUpper());
                        objMySqlCommand.Parameters.AddWithValue("?ROTA_FINAL", objUCFaturamento.ROTA_FINAL.ToString().ToUpper());
                    }

                    //Caso o usuario tenha informado a Zona, filtra pela zona informada
                    if (objUCFaturamento.ZONA != string.Empty)
                    {
                        // Binds ?ZONA under the same condition that added the ZONA clause; the
                        // value is uppercased first.
                        objMySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    }

                    //Caso o usuario tenha informado o livro, filtra pelo livro informado
                    if (objUCFaturamento.LIVRO != string.Empty)
                    {
                        // Binds ?LIVRO only when the LIVRO clause was added above.
                        objMySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    }

                    //Caso o usuario tenha informado a conta, filtra pela conta informada
                    if (objUCFaturamento.CONTA != string.Empty)
                    {
                        // Binds ?CONTA only when the CONTA clause was added above.
                        objMySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());
                    }

                    //Caso o usuario tenha informado as rotas inicial, filtra pelas rotas informadas
                    if (objUCFaturamento.ROTA != string.Empty)
                    {
                        // The list is uppercased but keeps its spaces here; they are stripped by
                        // REPLACE inside the query.
                        objMySqlCommand.Parameters.AddWithValue("?ROTA", objUCFaturamento.ROTA.ToString().ToUpper());
                    }
                    #endregion

                    #endregion

                    // Runs the grouped query and fills the table of SITUACAO counts.
                    objDataTable = objGerenciador.GetDataTable(objMySqlCommand);
                }

                // Returns the filled table after the manager has been disposed.
                return objDataTable;

            }

            catch (Exception)
            {
                // Rethrows the original exception unchanged; the finally block still runs first.
                throw;
            }

            finally
            {
                // Disposes the command only if it was created, since a failure before it was
                // created leaves it null.
                if (objMySqlCommand != null)
                {
                    objMySqlCommand.Dispose();
                }
            }
        }
        #endregion

        #endregion
    }
}
