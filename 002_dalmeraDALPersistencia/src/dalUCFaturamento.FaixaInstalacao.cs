/*
 * Builds and runs a MySQL SELECT on UC_FATURAMENTO that returns rows whose INSTAL value, read as a
 * signed integer, lies between two bounds carried on the entity's INSTAL and INSC properties. Four
 * instance string fields hold the pieces of a statement, and the query properties join those
 * pieces into SELECT, INSERT, UPDATE or raw-command text each time they are read. Select_3 fills
 * the fields first, then reads QuerySelect, binds both bounds as parameters and passes the command
 * to a transaction manager from the factory, which returns the DataTable. The query properties
 * only ever see what was last written into these shared fields.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using System.Data.Odbc;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        /// <summary>
        /// Column list for SELECT, reused as the SET list by QueryInsert and QueryUpdate; it must
        /// end with a space or the following FROM or WHERE text would run into the last column
        /// name.
        /// </summary>
        string vFILTER;
        /// <summary>
        /// Join text placed between the table name and WHERE; Select_3 sets it to a single space,
        /// so its SELECT reads only UC_FATURAMENTO.
        /// </summary>
        string vINNERJOIN;
        /// <summary>
        /// Extra conditions appended after WHERE 1 = 1, so every piece must start with AND;
        /// QueryExecute also returns this field as a whole command on its own.
        /// </summary>
        string vAND;
        /// <summary>
        /// Ordering text placed at the very end of the SELECT and of QueryExecute; a single space
        /// means no ORDER BY.
        /// </summary>
        string vORDERBY;

        // Query Select
        protected string QuerySelect {
            get
            {
                // Read after the fields are set, so it reflects their state at call time; with
                // Select_3's values this yields "SELECT GRUPO_TAR, ID, ... SEQUENCIA  FROM
                // UC_FATURAMENTO  WHERE 1 = 1  AND (...)   ", where WHERE 1 = 1 is always true and
                // lets each condition be appended with a leading AND.
                return "SELECT " + vFILTER + "FROM UC_FATURAMENTO " + vINNERJOIN + "WHERE 1 = 1  " + vAND + " " + vORDERBY;
            }
        }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO UC_FATURAMENTO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE UC_FATURAMENTO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }
        /// <summary>
        /// selecionar UC-FATURAMENTO por faixa de instalação
        /// </summary>
        /// <param name="objUCFaturamento">objeto de entidadeUCFaturamento </param>
        /// <returns>DataTable</returns>
        public DataTable Select_3(entidadeUCFaturamento objUCFaturamento)
        {
            // Stays null until the manager returns a table; the same reference is returned, so the
            // caller gets whatever GetDataTable produced.
            DataTable _Retorno = null;
            // Declared outside the try so the finally block can dispose it whether the query
            // succeeded or threw.
            MySqlCommand commandSQL = null;
            // Assigned by the using statement below, which disposes the manager when the block
            // ends, before the result is returned.
            IGerenciadorTransacao _IGerenciadorTransacao = null;
            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                // Picks the fat_BD database on a new ConexaoBD before the manager is obtained,
                // keeping that order for the query that follows.
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD); //setando Banco
                using (_IGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    #region "Campos para Consulta"
                    //definir campos que serão obtidos na consulta
                    vFILTER += "GRUPO_TAR, ";
                    // The column list is built by appending; on a fresh instance the field starts
                    // as null and C# concatenation treats null as empty, so the text begins with
                    // GRUPO_TAR. Each entry carries its own comma separator.
                    vFILTER += "ID, ";
                    vFILTER += "ZONA ,";
                    vFILTER += "LIVRO ,";
                    vFILTER += "CONTA ,";
                    vFILTER += "ROTA ,";
                    vFILTER += "INSTAL ,";
                    vFILTER += "ENTREGA ,";
                    vFILTER += "BANCO ,";
                    vFILTER += "AGENC ,";
                    vFILTER += "CC ,";
                    vFILTER += "GRUPO ,";
                    vFILTER += "CLAS ,";
                    vFILTER += "FASE ,";
                    vFILTER += "NUM ,";
                    vFILTER += "MARCA ,";
                    vFILTER += "DTAFABMEDIDOR ,";
                    vFILTER += "DTAINSTMEDIDOR ,";
                    vFILTER += "CONST ,";
                    vFILTER += "SITUACAO ,";
                    vFILTER += "ULTLEIT ,";
                    vFILTER += "ULTCONS ,";
                    vFILTER += "ILUM ,";
                    vFILTER += "LEIT ,";
                    vFILTER += "FINAL ,";
                    vFILTER += "MEDKVARH ,";
                    vFILTER += "ULTKVARH ,";
                    vFILTER += "CONSTFP ,";
                    vFILTER += "KVARH ,";
                    vFILTER += "CICE ,";
                    vFILTER += "DATA_LIGACAO ,";
                    vFILTER += "DATA_RELIGACAO ,";
                    vFILTER += "DATA_DESLIGAMENTO ,";
                    vFILTER += "DATA_ENTRADA ,";
                    vFILTER += "DATA_CORTE ,";
                    vFILTER += "TENSAO ,";
                    vFILTER += "CARGA ,";
                    vFILTER += "TRANSF ,";
                    vFILTER += "FASELIG ,";
                    vFILTER += "ELETROBRAS ,";
                    vFILTER += "FPFIXO ,";
                    vFILTER += "CODEND ,";
                    vFILTER += "END ,";
                    vFILTER += "COMPLEMENT ,";
                    vFILTER += "BAIRRO ,";
                    vFILTER += "CIDADE ,";
                    vFILTER += "UF ,";
                    vFILTER += "QUADRA ,";
                    vFILTER += "LOTE ,";
                    vFILTER += "NUMERO ,";
                    vFILTER += "CONS_ID ,";
                    vFILTER += "CONSLOC_ID ,";
                    vFILTER += "FLGRES ,";
                    vFILTER += "UNID_ID ,";
                    vFILTER += "ITENSESP ,";
                    vFILTER += "TIPOUC ,";
                    vFILTER += "CEP ,";
                    vFILTER += "TA ,";
                    vFILTER += "ARREDONDA ,";
                    vFILTER += "ARREDONDA_ANT ,";
                    vFILTER += "HISTORICO ,";
                    vFILTER += "DIAVENC ,";
                    vFILTER += "FORMULA_CIP ,";
                    vFILTER += "SOCIAL ,";
                    vFILTER += "IDCNAE ,";
                    vFILTER += "LOCALIDADE ,";
                    vFILTER += "CODEND_ENTREGA ,";
                    vFILTER += "END_ENTREGA ,";
                    vFILTER += "NUM_ENTREGA ,";
                    vFILTER += "BAI_ENTREGA ,";
                    vFILTER += "COMPL_ENTREGA ,";
                    vFILTER += "DIS_ENTREGA ,";
                    vFILTER += "CID_ENTREGA ,";
                    vFILTER += "UF_ENTREGA ,";
                    vFILTER += "QUA_ENTREGA ,";
                    vFILTER += "LOT_ENTREGA ,";
                    vFILTER += "CEP_ENTREGA ,";
                    vFILTER += "CPF_CNPJ ,";
                    vFILTER += "RG ,";
                    vFILTER += "INSC ,";
                    vFILTER += "PESSOA ,";
                    vFILTER += "NOME ,";
                    vFILTER += "CIRCUITO ,";
                    vFILTER += "DISJUNTOR ,";
                    vFILTER += "DISTRITO ,";
                    vFILTER += "AREA ,";
                    vFILTER += "LACRE ,";
                    vFILTER += "RESIDUO_CONSUMO ,";
                    vFILTER += "DECAP_NUM ,";
                    vFILTER += "DECAP_DATA ,";
                    vFILTER += "BANARREC ,";
                    vFILTER += "AP_SAUDE ,";
                    vFILTER += "LUZ_TODOS ,";
                    vFILTER += "RES694 ,";
                    vFILTER += "ISENTO ,";
                    vFILTER += "ALTA_TENSAO ,";
                    vFILTER += "TP_LIGACAO ,";
                    vFILTER += "SOLICITANTE ,";
                    vFILTER += "AGRUPA ,";
                    vFILTER += "AGRUPA_ZONA ,";
                    vFILTER += "AGRUPA_LIVRO ,";
                    vFILTER += "AGRUPA_CONTA ,";
                    vFILTER += "BXRENDA ,";
                    vFILTER += "REGIAO ,";
                    vFILTER += "SGDENVIO ,";
                    vFILTER += "BX0402 ,";
                    vFILTER += "PAGTO_DUVIDOSO ,";
                    vFILTER += "ID_BCO_ANT ,";
                    vFILTER += "ID_BCO_ATUAL ,";
                    vFILTER += "COMPROVANTE_RURAL ,";
                    vFILTER += "JUL2010 ,";
                    vFILTER += "IDTIPO_MEDIDOR ,";
                    vFILTER += "MODELO ,";
                    vFILTER += "IDCONDUTOR ,";
                    vFILTER += "COMPRIMENTO_FIO ,";
                    vFILTER += "COD_TIPO_MEDICAO ,";
                    vFILTER += "TIPO_MEDICAO ,";
                    vFILTER += "IDTIPO_PADRAO_MEDICAO ,";
                    vFILTER += "TC_RELACAO_PRIMARIA ,";
                    vFILTER += "TC_RELACAO_SECUNDARIA ,";
                    vFILTER += "TP_RELACAO_PRIMARIA ,";
                    vFILTER += "TP_RELACAO_SECUNDARIA ,";
                    vFILTER += "IDALIMENTADOR ,";
                    vFILTER += "IDCORRENTE ,";
                    vFILTER += "ESTUFA ,";
                    vFILTER += "RAMAL ,";
                    vFILTER += "DATA_RAMAL ,";
                    vFILTER += "CLIENTEPENDENTE ,";
                    vFILTER += "FLG_AVISO_DEBITO ,";
                    vFILTER += "IDMEDIDOR ,";
                    vFILTER += "CAP ,";
                    vFILTER += "CFOP ,";
                    vFILTER += "DAP ,";
                    vFILTER += "ENCARGO ,";
                    vFILTER += "FLG_SAZONAL ,";
                    vFILTER += "FONE ,";
                    vFILTER += "MAIOR ,";
                    vFILTER += "MAXIMO ,";
                    vFILTER += "PERC ,";
                    vFILTER += "PERC_RETENCAO ,";
                    vFILTER += "QH ,";
                    vFILTER += "CONST_CONS_FP ,";
                    vFILTER += "CONST_CONS_P ,";
                    vFILTER += "CONST_CONSUMO ,";
                    vFILTER += "CONST_DEMANDA ,";
                    vFILTER += "CONST_DEMANDA_FP ,";
                    vFILTER += "CONST_KVARH ,";
                    vFILTER += "CONST_KVARH_FP ,";
                    vFILTER += "CONST_KVARH_P ,";
                    vFILTER += "CONST_RESERVADO ,";
                    vFILTER += "CONSTKVFP ,";
                    vFILTER += "CONSTKVP ,";
                    vFILTER += "DATA_CONTRATO_DEMANDA ,";
                    vFILTER += "DEM_CONTR_FP ,";
                    vFILTER += "DEM_CONTR_PONTA ,";
                    vFILTER += "DEMALIDA ,";
                    vFILTER += "DEMANDA ,";
                    vFILTER += "DEMANDA_CONTR ,";
                    vFILTER += "DEMANDAANT ,";
                    vFILTER += "DMCR ,";
                    vFILTER += "DP12 ,";
                    vFILTER += "ELETR ,";
                    vFILTER += "ICMS_DEMANDA_LIDA ,";
                    vFILTER += "ICMS_DIFERIDO ,";
                    vFILTER += "ICMS_ISENTO_DEMANDA ,";
                    vFILTER += "KVAR ,";
                    vFILTER += "KVARHFPN ,";
                    vFILTER += "KVARHPN ,";
                    vFILTER += "KVARKN ,";
                    vFILTER += "KVARKNANT ,";
                    vFILTER += "LEITANT ,";
                    vFILTER += "LEITDEMA ,";
                    vFILTER += "LEITREATIVO ,";
                    vFILTER += "LIVREESPECIAL ,";
                    vFILTER += "MEDKW ,";
                    vFILTER += "CNAE ,";
                    vFILTER += "IDCCEE ,";
                    vFILTER += "ULTLEIT_REVERSO ,";
                    vFILTER += "ULTLEIT_REVERSO_P ,";
                    vFILTER += "ULTLEIT_REVERSO_I ,";
                    vFILTER += "ULTLEIT_REVERSO_FP ,";
                    vFILTER += "MICRO_GERACAO ,";
                    vFILTER += "KWH_REVERSO_RES ,";
                    vFILTER += "KWH_REVERSO_RES_P ,";
                    vFILTER += "KWH_REVERSO_RES_I ,";
                    vFILTER += "KWH_REVERSO_RES_FP ,";
                    vFILTER += "PARCIALMENTE_CATIVO ,";
                    vFILTER += "DEMANDA_CONTR_ANTERIOR ,";
                    vFILTER += "DEM_CONTR_PONTA_ANTERIOR ,";
                    vFILTER += "DEM_CONTR_FP_ANTERIOR ,";
                    vFILTER += "PERIODO_TESTE ,";
                    vFILTER += "MEDKVARK ,";
                    vFILTER += "ANTRESERV ,";
                    vFILTER += "ARREDONDA_TEMP ,";
                    vFILTER += "ATURESERV ,";
                    vFILTER += "COD_TIPO_MEDIDOR ,";
                    vFILTER += "DTAUTODEC ,";
                    vFILTER += "FLG_ALIQUOTADIF ,";
                    vFILTER += "ISENTOREATIVO ,";
                    vFILTER += "MEDIMEC ,";
                    vFILTER += "NOVAMECA ,";
                    vFILTER += "NUM_UNIVERSALIZACAO ,";
                    vFILTER += "OBSERVACAO ,";
                    vFILTER += "PAGTO_GOVERNO ,";
                    vFILTER += "RG_ORGAO ,";
                    vFILTER += "RG_UF ,";
                    vFILTER += "TIPO_MEDIDOR ,";
                    vFILTER += "UNIVERSALIZACAO ,";
                    vFILTER += "VECTOPROXMES ,";
                    vFILTER += "VIP_COMERCIAL ,";
                    vFILTER += "VIP_TECNICO ,";
                    vFILTER += "IRRIGACAO_AQUICULTURA ,";
                    vFILTER += "ULTLEIT_IRRIGANTE ,";
                    vFILTER += "KWH_IRRIGANTE_RES ,";
                    vFILTER += "LIVRE_VERDE ,";
                    vFILTER += "ULTLEIT_DESLIGAMENTO ,";
                    vFILTER += "LIVRE_LEITURA_CONSUMO ,";
                    vFILTER += "INI_PERIODO_TESTE ,";
                    vFILTER += "FIM_PERIODO_TESTE ,";
                    vFILTER += "ULT_LEIT_CORTE ,";
                    vFILTER += "LATITUDE ,";
                    vFILTER += "LONGITUDE ,";
                    vFILTER += "IRR_HR_INI ,";
                    vFILTER += "IRR_HR_FIM ,";
                    vFILTER += "TARIFA_BRANCA ,";
                    vFILTER += "REATIVO ,";
                    vFILTER += "ISENTO_ICMS_TUSD ,";
                    vFILTER += "ENVIO_COB_JUDICIAL ,";
                    vFILTER += "BLOQUEA_SEG_VIA_FAT ,";
                    vFILTER += "BLOQUEA_RELIGACAO ,";
                    vFILTER += "ULT_LEIT_KWH_P ,";
                    vFILTER += "ULT_LEIT_KWH_I ,";
                    vFILTER += "ULT_LEIT_KWH_FP ,";
                    vFILTER += "ULT_LEIT_KW_P ,";
                    vFILTER += "ULT_LEIT_KW_FP ,";
                    vFILTER += "ULT_LEIT_KVARH_P ,";
                    vFILTER += "ULT_LEIT_KVARH_I ,";
                    vFILTER += "ULT_LEIT_KVARH_FP ,";
                    vFILTER += "ULT_CONS_KWH_P ,";
                    vFILTER += "ULT_CONS_KWH_I ,";
                    vFILTER += "ULT_CONS_KWH_FP ,";
                    vFILTER += "ULT_CONS_KW_P ,";
                    vFILTER += "ULT_CONS_KW_FP ,";
                    vFILTER += "ULT_CONS_KVARH_P ,";
                    vFILTER += "ULT_CONS_KVARH_I ,";
                    vFILTER += "ULT_CONS_KVARH_FP ,";
                    vFILTER += "KWH_RES_P ,";
                    vFILTER += "KWH_RES_I ,";
                    vFILTER += "KWH_RES_FP ,";
                    vFILTER += "ULT_LEIT_IRRIGANTE_P ,";
                    vFILTER += "ULT_LEIT_IRRIGANTE_I ,";
                    vFILTER += "ULT_LEIT_IRRIGANTE_FP ,";
                    vFILTER += "KWH_IRRIGANTE_RES_P ,";
                    vFILTER += "KWH_IRRIGANTE_RES_I ,";
                    vFILTER += "KWH_IRRIGANTE_RES_FP ,";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_P ,";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_I ,";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_FP ,";
                    vFILTER += "ULT_LEIT_CORTE_P ,";
                    vFILTER += "ULT_LEIT_CORTE_I ,";
                    vFILTER += "ULT_LEIT_CORTE_FP ,";
                    vFILTER += "CONST_KWH_P ,";
                    vFILTER += "CONST_KWH_I ,";
                    vFILTER += "CONST_KWH_FP ,";
                    vFILTER += "CONST_KW_P ,";
                    vFILTER += "CONST_KW_FP ,";
                    vFILTER += "CONST_KVARH_I ,";
                    vFILTER += "CONJUGE_FATURA ,";
                    vFILTER += "CADERNO ,";
                    // The last column has no comma and two trailing spaces, which keep the list
                    // valid and separate it from the FROM keyword that QuerySelect adds right
                    // after it.
                    vFILTER += "SEQUENCIA  ";
                    #endregion


                    #region "Inner Join"
                    //definir joins
                    vINNERJOIN = " ";
                    #endregion

                    #region "Condições"
                    //Query por faixa de instalação
                    if ((objUCFaturamento.INSTAL != string.Empty) && (objUCFaturamento.INSC != string.Empty))
                    {
                        // Both bounds must be non-empty for the range filter to apply. A null
                        // field also differs from string.Empty, and appending to null gives the
                        // same text as assigning, so on a first call either branch leaves vAND
                        // holding just this condition. Rows with NUM empty, '0' or NULL fail the
                        // NUM test; NULL fails because a comparison with NULL is never true in
                        // SQL.
                        if (vAND != string.Empty)
                            vAND += "AND ( UC_FATURAMENTO.NUM <> '' AND UC_FATURAMENTO.NUM <> '0') AND (CONVERT (UC_FATURAMENTO.INSTAL, SIGNED) >= ?INSTAL_INI AND CONVERT (UC_FATURAMENTO.INSTAL,SIGNED) <= ?INSTAL_FIM)  ";
                        else
                            vAND = "AND ( UC_FATURAMENTO.NUM <> '' AND UC_FATURAMENTO.NUM <> '0') AND (CONVERT (UC_FATURAMENTO.INSTAL, SIGNED) >= ?INSTAL_INI AND CONVERT (UC_FATURAMENTO.INSTAL,SIGNED) <= ?INSTAL_FIM)  ";
                    }
                    else
                    {
                        // With either bound empty, only a space is added, so no range or NUM
                        // filter is applied and the SELECT reads every row of UC_FATURAMENTO.
                        if (vAND != string.Empty)
                            vAND += " ";
                        else
                            vAND = " ";
                    }

                    //definição da ordem das informações
                    vORDERBY = " ";
                    #endregion


                    #region "Juncao "

                    // The command is built from the finished fields; it is created with text only,
                    // and the manager is left to run it.
                    commandSQL = new MySqlCommand(QuerySelect);
                    // Repeats the check made when vAND was built, so the two placeholders are
                    // bound exactly when the range text containing them was added.
                    if ((objUCFaturamento.INSTAL != string.Empty) && (objUCFaturamento.INSC != string.Empty))
                    {
                        // INSTAL supplies the lower bound ?INSTAL_INI. The SQL converts the stored
                        // INSTAL with CONVERT(..., SIGNED), so the comparison is numeric: a bound
                        // pair of 99 and 150 includes a stored '100', which a text comparison
                        // would put before '99'.
                        commandSQL.Parameters.AddWithValue("?INSTAL_INI", objUCFaturamento.INSTAL.ToString().ToUpper());
                        // The upper bound ?INSTAL_FIM is taken from the INSC property, not from
                        // INSTAL. ToUpper leaves digits unchanged, so numeric bounds reach MySQL
                        // as given, and CONVERT decides how the stored INSTAL values compare
                        // against them.
                        commandSQL.Parameters.AddWithValue("?INSTAL_FIM", objUCFaturamento.INSC.ToString().ToUpper());
                    }
                    // Runs the SELECT through the manager inside the using block, so the table is
                    // obtained before the manager is disposed.
                    _Retorno =  _IGerenciadorTransacao.GetDataTable(commandSQL);
                    #endregion

                }

                // The return happens after the using block has disposed the manager; the finally
                // block still runs before control leaves the method.
                return _Retorno;

            }
            catch (Exception)
            {

                // Rethrows with throw alone, so the caller sees the original exception and stack
                // trace, and the finally block still disposes the command.
                throw;
            }
            finally
            {
                //finalização de instancia de objetos
                if ((commandSQL != null))
                    commandSQL.Dispose();

            }

        }
    }
}
