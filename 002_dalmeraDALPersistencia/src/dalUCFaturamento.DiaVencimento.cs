/*
 * Reads rows from the fat_BD MySQL database into a DataTable, filtered by the entity's DIAVENC
 * value and, optionally, by SITUACAO. Select_8 builds its query in steps, writing into four of the
 * class's shared fields: a fixed column list into vFILTER, a blank into vINNERJOIN, a checked sort
 * expression into vORDERBY and conditions into vAND. Only then does it read QuerySelect to create
 * the command and bind the ?DIAVENC and optional ?SITUACAO parameters whose placeholders it wrote
 * into vAND. The transaction manager runs the command and is disposed by the using block, and the
 * command is disposed in finally whether or not anything threw.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Text.RegularExpressions;


namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        /// <summary>
        /// Returns the rows whose DIAVENC equals the entity's DIAVENC. Unless SITUACAO is exactly
        /// one space, it also keeps only rows whose SITUACAO differs from it. The rows are ordered
        /// by the expression held in ROTA. It throws ArgumentException when the upper-cased ROTA
        /// contains anything other than letters, digits, underscore, comma, period or whitespace.
        /// Other exceptions from the connection or query pass through unchanged.
        /// </summary>
        public System.Data.DataTable Select_8(entidadeUCFaturamento objUCFaturamento)
        {
            // Declared outside try so the using block can fill it and the value survives to the
            // return after the block closes; if GetDataTable returns null, the method returns
            // null.
            DataTable dataTable = null;
            // Kept outside try so finally can reach it. It stays null when anything before the
            // command's creation throws, such as the sort-expression check.
            MySqlCommand sqlCommand = null;
            // Declared before the using statement so the using can assign it and dispose it on
            // exit.
            IGerenciadorTransacao gerenciadorTransacao = null;
            try
            {
                ConexaoBD conexaoBd = new ConexaoBD();
                // Selects the fat_BD connection before the transaction manager is requested, so
                // this call has to come first.
                conexaoBd.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using statement disposes the MySQL transaction manager when the block ends,
                // including when the sort check or the query throws.
                using (gerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each += appends to vFILTER's current content rather than replacing it, so
                    // the column names are added after whatever the field already holds on this
                    // instance.
                    this.vFILTER += "GRUPO_TAR, ";
                    this.vFILTER += "ID, ";
                    // Separators vary between "X, " and "X ,", and both are valid SQL commas.
                    // Joining the first four entries gives "GRUPO_TAR, ID, ZONA ,LIVRO ,", so
                    // every name stays separated.
                    this.vFILTER += "ZONA ,";
                    this.vFILTER += "LIVRO ,";
                    this.vFILTER += "CONTA ,";
                    this.vFILTER += "ROTA ,";
                    this.vFILTER += "INSTAL ,";
                    this.vFILTER += "ENTREGA ,";
                    this.vFILTER += "BANCO ,";
                    this.vFILTER += "AGENC ,";
                    this.vFILTER += "CC ,";
                    this.vFILTER += "GRUPO ,";
                    this.vFILTER += "CLAS ,";
                    this.vFILTER += "FASE ,";
                    this.vFILTER += "NUM ,";
                    this.vFILTER += "MARCA ,";
                    this.vFILTER += "DTAFABMEDIDOR ,";
                    this.vFILTER += "DTAINSTMEDIDOR ,";
                    this.vFILTER += "CONST ,";
                    this.vFILTER += "SITUACAO ,";
                    this.vFILTER += "ULTLEIT ,";
                    this.vFILTER += "ULTCONS ,";
                    this.vFILTER += "ILUM ,";
                    this.vFILTER += "LEIT ,";
                    this.vFILTER += "FINAL ,";
                    this.vFILTER += "MEDKVARH ,";
                    this.vFILTER += "ULTKVARH ,";
                    this.vFILTER += "CONSTFP ,";
                    this.vFILTER += "KVARH ,";
                    this.vFILTER += "CICE ,";
                    this.vFILTER += "DATA_LIGACAO ,";
                    this.vFILTER += "DATA_RELIGACAO ,";
                    this.vFILTER += "DATA_DESLIGAMENTO ,";
                    this.vFILTER += "DATA_ENTRADA ,";
                    this.vFILTER += "DATA_CORTE ,";
                    this.vFILTER += "TENSAO ,";
                    this.vFILTER += "CARGA ,";
                    this.vFILTER += "TRANSF ,";
                    this.vFILTER += "FASELIG ,";
                    this.vFILTER += "ELETROBRAS ,";
                    this.vFILTER += "FPFIXO ,";
                    this.vFILTER += "CODEND ,";
                    this.vFILTER += "END ,";
                    this.vFILTER += "COMPLEMENT ,";
                    this.vFILTER += "BAIRRO ,";
                    this.vFILTER += "CIDADE ,";
                    this.vFILTER += "UF ,";
                    this.vFILTER += "QUADRA ,";
                    this.vFILTER += "LOTE ,";
                    this.vFILTER += "NUMERO ,";
                    this.vFILTER += "CONS_ID ,";
                    this.vFILTER += "CONSLOC_ID ,";
                    this.vFILTER += "FLGRES ,";
                    this.vFILTER += "UNID_ID ,";
                    this.vFILTER += "ITENSESP ,";
                    this.vFILTER += "TIPOUC ,";
                    this.vFILTER += "CEP ,";
                    this.vFILTER += "TA ,";
                    this.vFILTER += "ARREDONDA ,";
                    this.vFILTER += "ARREDONDA_ANT ,";
                    this.vFILTER += "HISTORICO ,";
                    this.vFILTER += "DIAVENC ,";
                    this.vFILTER += "FORMULA_CIP ,";
                    this.vFILTER += "SOCIAL ,";
                    this.vFILTER += "IDCNAE ,";
                    this.vFILTER += "LOCALIDADE ,";
                    this.vFILTER += "CODEND_ENTREGA ,";
                    this.vFILTER += "END_ENTREGA ,";
                    this.vFILTER += "NUM_ENTREGA ,";
                    this.vFILTER += "BAI_ENTREGA ,";
                    this.vFILTER += "COMPL_ENTREGA ,";
                    this.vFILTER += "DIS_ENTREGA ,";
                    this.vFILTER += "CID_ENTREGA ,";
                    this.vFILTER += "UF_ENTREGA ,";
                    this.vFILTER += "QUA_ENTREGA ,";
                    this.vFILTER += "LOT_ENTREGA ,";
                    this.vFILTER += "CEP_ENTREGA ,";
                    this.vFILTER += "CPF_CNPJ ,";
                    this.vFILTER += "RG ,";
                    this.vFILTER += "INSC ,";
                    this.vFILTER += "PESSOA ,";
                    this.vFILTER += "NOME ,";
                    this.vFILTER += "CIRCUITO ,";
                    this.vFILTER += "DISJUNTOR ,";
                    this.vFILTER += "DISTRITO ,";
                    this.vFILTER += "AREA ,";
                    this.vFILTER += "LACRE ,";
                    this.vFILTER += "RESIDUO_CONSUMO ,";
                    this.vFILTER += "DECAP_NUM ,";
                    this.vFILTER += "DECAP_DATA ,";
                    this.vFILTER += "BANARREC ,";
                    this.vFILTER += "AP_SAUDE ,";
                    this.vFILTER += "LUZ_TODOS ,";
                    this.vFILTER += "RES694 ,";
                    this.vFILTER += "ISENTO ,";
                    this.vFILTER += "ALTA_TENSAO ,";
                    this.vFILTER += "TP_LIGACAO ,";
                    this.vFILTER += "SOLICITANTE ,";
                    this.vFILTER += "AGRUPA ,";
                    this.vFILTER += "AGRUPA_ZONA ,";
                    this.vFILTER += "AGRUPA_LIVRO ,";
                    this.vFILTER += "AGRUPA_CONTA ,";
                    this.vFILTER += "BXRENDA ,";
                    this.vFILTER += "REGIAO ,";
                    this.vFILTER += "SGDENVIO ,";
                    this.vFILTER += "BX0402 ,";
                    this.vFILTER += "PAGTO_DUVIDOSO ,";
                    this.vFILTER += "ID_BCO_ANT ,";
                    this.vFILTER += "ID_BCO_ATUAL ,";
                    this.vFILTER += "COMPROVANTE_RURAL ,";
                    this.vFILTER += "JUL2010 ,";
                    this.vFILTER += "IDTIPO_MEDIDOR ,";
                    this.vFILTER += "MODELO ,";
                    this.vFILTER += "IDCONDUTOR ,";
                    this.vFILTER += "COMPRIMENTO_FIO ,";
                    this.vFILTER += "COD_TIPO_MEDICAO ,";
                    this.vFILTER += "TIPO_MEDICAO ,";
                    this.vFILTER += "IDTIPO_PADRAO_MEDICAO ,";
                    this.vFILTER += "TC_RELACAO_PRIMARIA ,";
                    this.vFILTER += "TC_RELACAO_SECUNDARIA ,";
                    this.vFILTER += "TP_RELACAO_PRIMARIA ,";
                    this.vFILTER += "TP_RELACAO_SECUNDARIA ,";
                    this.vFILTER += "IDALIMENTADOR ,";
                    this.vFILTER += "IDCORRENTE ,";
                    this.vFILTER += "ESTUFA ,";
                    this.vFILTER += "RAMAL ,";
                    this.vFILTER += "DATA_RAMAL ,";
                    this.vFILTER += "CLIENTEPENDENTE ,";
                    this.vFILTER += "FLG_AVISO_DEBITO ,";
                    this.vFILTER += "IDMEDIDOR ,";
                    this.vFILTER += "CAP ,";
                    this.vFILTER += "CFOP ,";
                    this.vFILTER += "DAP ,";
                    this.vFILTER += "ENCARGO ,";
                    this.vFILTER += "FLG_SAZONAL ,";
                    this.vFILTER += "FONE ,";
                    this.vFILTER += "MAIOR ,";
                    this.vFILTER += "MAXIMO ,";
                    this.vFILTER += "PERC ,";
                    this.vFILTER += "PERC_RETENCAO ,";
                    this.vFILTER += "QH ,";
                    this.vFILTER += "CONST_CONS_FP ,";
                    this.vFILTER += "CONST_CONS_P ,";
                    this.vFILTER += "CONST_CONSUMO ,";
                    this.vFILTER += "CONST_DEMANDA ,";
                    this.vFILTER += "CONST_DEMANDA_FP ,";
                    this.vFILTER += "CONST_KVARH ,";
                    this.vFILTER += "CONST_KVARH_FP ,";
                    this.vFILTER += "CONST_KVARH_P ,";
                    this.vFILTER += "CONST_RESERVADO ,";
                    this.vFILTER += "CONSTKVFP ,";
                    this.vFILTER += "CONSTKVP ,";
                    this.vFILTER += "DATA_CONTRATO_DEMANDA ,";
                    this.vFILTER += "DEM_CONTR_FP ,";
                    this.vFILTER += "DEM_CONTR_PONTA ,";
                    this.vFILTER += "DEMALIDA ,";
                    this.vFILTER += "DEMANDA ,";
                    this.vFILTER += "DEMANDA_CONTR ,";
                    this.vFILTER += "DEMANDAANT ,";
                    this.vFILTER += "DMCR ,";
                    this.vFILTER += "DP12 ,";
                    this.vFILTER += "ELETR ,";
                    this.vFILTER += "ICMS_DEMANDA_LIDA ,";
                    this.vFILTER += "ICMS_DIFERIDO ,";
                    this.vFILTER += "ICMS_ISENTO_DEMANDA ,";
                    this.vFILTER += "KVAR ,";
                    this.vFILTER += "KVARHFPN ,";
                    this.vFILTER += "KVARHPN ,";
                    this.vFILTER += "KVARKN ,";
                    this.vFILTER += "KVARKNANT ,";
                    this.vFILTER += "LEITANT ,";
                    this.vFILTER += "LEITDEMA ,";
                    this.vFILTER += "LEITREATIVO ,";
                    this.vFILTER += "LIVREESPECIAL ,";
                    this.vFILTER += "MEDKW ,";
                    this.vFILTER += "CNAE ,";
                    this.vFILTER += "IDCCEE ,";
                    this.vFILTER += "ULTLEIT_REVERSO ,";
                    this.vFILTER += "ULTLEIT_REVERSO_P ,";
                    this.vFILTER += "ULTLEIT_REVERSO_I ,";
                    this.vFILTER += "ULTLEIT_REVERSO_FP ,";
                    this.vFILTER += "MICRO_GERACAO ,";
                    this.vFILTER += "KWH_REVERSO_RES ,";
                    this.vFILTER += "KWH_REVERSO_RES_P ,";
                    this.vFILTER += "KWH_REVERSO_RES_I ,";
                    this.vFILTER += "KWH_REVERSO_RES_FP ,";
                    this.vFILTER += "PARCIALMENTE_CATIVO ,";
                    this.vFILTER += "DEMANDA_CONTR_ANTERIOR ,";
                    this.vFILTER += "DEM_CONTR_PONTA_ANTERIOR ,";
                    this.vFILTER += "DEM_CONTR_FP_ANTERIOR ,";
                    this.vFILTER += "PERIODO_TESTE ,";
                    this.vFILTER += "MEDKVARK ,";
                    this.vFILTER += "ANTRESERV ,";
                    this.vFILTER += "ARREDONDA_TEMP ,";
                    this.vFILTER += "ATURESERV ,";
                    this.vFILTER += "COD_TIPO_MEDIDOR ,";
                    this.vFILTER += "DTAUTODEC ,";
                    this.vFILTER += "FLG_ALIQUOTADIF ,";
                    this.vFILTER += "ISENTOREATIVO ,";
                    this.vFILTER += "MEDIMEC ,";
                    this.vFILTER += "NOVAMECA ,";
                    this.vFILTER += "NUM_UNIVERSALIZACAO ,";
                    this.vFILTER += "OBSERVACAO ,";
                    this.vFILTER += "PAGTO_GOVERNO ,";
                    this.vFILTER += "RG_ORGAO ,";
                    this.vFILTER += "RG_UF ,";
                    this.vFILTER += "TIPO_MEDIDOR ,";
                    this.vFILTER += "UNIVERSALIZACAO ,";
                    this.vFILTER += "VECTOPROXMES ,";
                    this.vFILTER += "VIP_COMERCIAL ,";
                    this.vFILTER += "VIP_TECNICO ,";
                    this.vFILTER += "IRRIGACAO_AQUICULTURA ,";
                    this.vFILTER += "ULTLEIT_IRRIGANTE ,";
                    this.vFILTER += "KWH_IRRIGANTE_RES ,";
                    this.vFILTER += "LIVRE_VERDE ,";
                    this.vFILTER += "ULTLEIT_DESLIGAMENTO ,";
                    this.vFILTER += "LIVRE_LEITURA_CONSUMO ,";
                    this.vFILTER += "INI_PERIODO_TESTE ,";
                    this.vFILTER += "FIM_PERIODO_TESTE ,";
                    this.vFILTER += "ULT_LEIT_CORTE ,";
                    this.vFILTER += "LATITUDE ,";
                    this.vFILTER += "LONGITUDE ,";
                    this.vFILTER += "IRR_HR_INI ,";
                    this.vFILTER += "IRR_HR_FIM ,";
                    this.vFILTER += "TARIFA_BRANCA ,";
                    this.vFILTER += "REATIVO ,";
                    this.vFILTER += "ISENTO_ICMS_TUSD ,";
                    this.vFILTER += "ENVIO_COB_JUDICIAL ,";
                    this.vFILTER += "BLOQUEA_SEG_VIA_FAT ,";
                    this.vFILTER += "BLOQUEA_RELIGACAO ,";
                    this.vFILTER += "ULT_LEIT_KWH_P ,";
                    this.vFILTER += "ULT_LEIT_KWH_I ,";
                    this.vFILTER += "ULT_LEIT_KWH_FP ,";
                    this.vFILTER += "ULT_LEIT_KW_P ,";
                    this.vFILTER += "ULT_LEIT_KW_FP ,";
                    this.vFILTER += "ULT_LEIT_KVARH_P ,";
                    this.vFILTER += "ULT_LEIT_KVARH_I ,";
                    this.vFILTER += "ULT_LEIT_KVARH_FP ,";
                    this.vFILTER += "ULT_CONS_KWH_P ,";
                    this.vFILTER += "ULT_CONS_KWH_I ,";
                    this.vFILTER += "ULT_CONS_KWH_FP ,";
                    this.vFILTER += "ULT_CONS_KW_P ,";
                    this.vFILTER += "ULT_CONS_KW_FP ,";
                    this.vFILTER += "ULT_CONS_KVARH_P ,";
                    this.vFILTER += "ULT_CONS_KVARH_I ,";
                    this.vFILTER += "ULT_CONS_KVARH_FP ,";
                    this.vFILTER += "KWH_RES_P ,";
                    this.vFILTER += "KWH_RES_I ,";
                    this.vFILTER += "KWH_RES_FP ,";
                    this.vFILTER += "ULT_LEIT_IRRIGANTE_P ,";
                    this.vFILTER += "ULT_LEIT_IRRIGANTE_I ,";
                    this.vFILTER += "ULT_LEIT_IRRIGANTE_FP ,";
                    this.vFILTER += "KWH_IRRIGANTE_RES_P ,";
                    this.vFILTER += "KWH_IRRIGANTE_RES_I ,";
                    this.vFILTER += "KWH_IRRIGANTE_RES_FP ,";
                    this.vFILTER += "ULT_LEIT_DESLIGAMENTO_P ,";
                    this.vFILTER += "ULT_LEIT_DESLIGAMENTO_I ,";
                    this.vFILTER += "ULT_LEIT_DESLIGAMENTO_FP ,";
                    this.vFILTER += "ULT_LEIT_CORTE_P ,";
                    this.vFILTER += "ULT_LEIT_CORTE_I ,";
                    this.vFILTER += "ULT_LEIT_CORTE_FP ,";
                    this.vFILTER += "CONST_KWH_P ,";
                    this.vFILTER += "CONST_KWH_I ,";
                    this.vFILTER += "CONST_KWH_FP ,";
                    this.vFILTER += "CONST_KW_P ,";
                    this.vFILTER += "CONST_KW_FP ,";
                    this.vFILTER += "CONST_KVARH_I ,";
                    this.vFILTER += "CONJUGE_FATURA ,";
                    this.vFILTER += "CADERNO ,";
                    // SEQUENCIA is the last column and has no trailing comma, so the list does not
                    // end in a dangling comma.
                    this.vFILTER += "SEQUENCIA  ";


                    // This is an assignment, not +=, so any earlier vINNERJOIN content is
                    // discarded and only a space remains.
                    this.vINNERJOIN = " ";
                    // The sort expression comes from the entity's ROTA value. It is upper-cased
                    // first, so the check below only needs to admit capital letters; "rota, conta"
                    // becomes "ROTA, CONTA".
                    string ordenacao = objUCFaturamento.ROTA.ToString().ToUpper();
                    // The pattern is anchored at both ends, so every character must be a capital
                    // letter, digit, underscore, comma, period or whitespace. "ROTA, CONTA"
                    // passes, while "ROTA;X", a quote or a parenthesis fails.
                    if (!Regex.IsMatch(ordenacao, @"^[A-Z0-9_,.\s]*$"))
                    {
                        // Thrown before any command exists, so sqlCommand is still null and
                        // finally skips disposing it; the using block still disposes the manager.
                        throw new ArgumentException("Invalid sort expression.");
                    }
                    // The expression is spliced into vORDERBY as text rather than bound as a
                    // parameter, because SQL does not accept a column list as a parameter. The
                    // check above is what limits its characters.
                    this.vORDERBY = " " + ordenacao;
                    // Appended to vAND, so it follows any conditions already there. ?DIAVENC is a
                    // MySQL-style named placeholder that is filled by the parameter added below.
                    this.vAND += "    AND DIAVENC =  ?DIAVENC ";
                    // Only a value of exactly one space skips this condition; any other value adds
                    // the SITUACAO <> test. The same comparison is repeated below, so the
                    // parameter is added exactly when its placeholder is written.
                    if (objUCFaturamento.SITUACAO != " ")
                    {
                        this.vAND += " AND SITUACAO <> ?SITUACAO ";
                    }
                    // QuerySelect is read only after vFILTER, vINNERJOIN, vORDERBY and vAND have
                    // been set. The command gets no connection here; it is passed to the
                    // transaction manager, which runs it.
                    sqlCommand = new MySqlCommand(this.QuerySelect);
                    // DIAVENC is sent as its upper-cased string form, so a value of 10 binds as
                    // "10" for the DIAVENC = ?DIAVENC comparison.
                    sqlCommand.Parameters.AddWithValue("?DIAVENC", objUCFaturamento.DIAVENC.ToString().ToUpper());
                    // Mirrors the earlier SITUACAO check. If the two tests differed, the command
                    // would carry a placeholder without a value, or a value without a placeholder.
                    if (objUCFaturamento.SITUACAO != " ")
                    {
                        sqlCommand.Parameters.AddWithValue("?SITUACAO", objUCFaturamento.SITUACAO.ToString().ToUpper());
                    }
                    // The result is stored before the using block disposes the manager, and it is
                    // returned after the block closes.
                    dataTable = gerenciadorTransacao.GetDataTable(sqlCommand);
                }
                return dataTable;
            }
            catch (Exception)
            {
                // A throw without an operand rethrows the same exception with its original stack
                // trace, so callers see the failure as if there were no catch.
                throw;
            }
            finally
            {
                // The null-conditional call covers an exception raised before the command was
                // created. Otherwise the command is disposed on both success and failure.
                sqlCommand?.Dispose();
            }
        }
    }
}
