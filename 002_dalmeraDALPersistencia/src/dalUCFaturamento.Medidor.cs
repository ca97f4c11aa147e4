/*
 * Reads unit rows from the uc table for one meter, with optional filters on class, situation and
 * the first character of group, and returns them as a DataTable. The method sets the shared clause
 * fields vFILTER, vINNERJOIN, vORDERBY and vAND before it builds a command from QuerySelect. It
 * then binds a parameter for each clause it added and runs the command through a MySql transaction
 * manager. A filter is added only when its entity property is not the empty string.
 */
using System;
using System.Data;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        #region[Metodo Select]

        /// <summary>
        /// Retorna dados na tabela uc
        /// </summary>
        /// <param name="objUCFaturamento">objeto recebido contendo os dados da tabela uc</param>
        /// <returns>DataTable</returns>
        public DataTable Select_16(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable dtbRetorno = null;
            MySqlCommand mycSelect = null;
            IGerenciadorTransacao gerenciadorTransacao = null;

            try
            {
                // The connection target is set to fat_BD before the transaction manager is
                // obtained from the factory.
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager once GetDataTable has returned, so the
                // table is fully loaded before the manager goes away.
                using (gerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // These are instance fields of the partial class, so this call overwrites
                    // whatever clause text an earlier Select call on the same object left behind.
                    vFILTER = "GRUPO_TAR, ID, ZONA, LIVRO, CONTA, ROTA, INSTAL, ENCARGO, MEDKW, CONST_CONSUMO, CFOP, LEIT, KVAR, TA, CLAS, TENSAO, MEDKVARK, ANTRESERV, ARREDONDA_TEMP, ATURESERV, " +
                              "COD_TIPO_MEDIDOR, DTAUTODEC, FLG_ALIQUOTADIF, ISENTOREATIVO, MEDIMEC, NOVAMECA, NUM_UNIVERSALIZACAO, OBSERVACAO, PAGTO_GOVERNO, RG_ORGAO, RG_UF, TIPO_MEDIDOR, UNIVERSALIZACAO, " +
                              "VECTOPROXMES, VIP_COMERCIAL, DEMANDA, KVARKN, LEITANT, DEMANDAANT, DEMALIDA, KVARKNANT, GRUPO, FASE, CONST_DEMANDA, CONST_DEMANDA_FP, MAXIMO, PERC, ISENTO, MAIOR, ELETR, " +
                              "CONST_CONS_FP, CONST_CONS_P, CAP, DAP, DEM_CONTR_PONTA, DEM_CONTR_FP, ULTLEIT, CONST_KVARH_P, CONST_KVARH_FP, KVARHFPN, KVARHPN, CONSTKVP, CONSTKVFP, CICE, ILUM, SITUACAO, FONE, " +
                              "DATA_LIGACAO, DATA_RELIGACAO, DATA_DESLIGAMENTO, DATA_ENTRADA, DATA_CORTE, DP12, QH, CARGA, FINAL, DEMANDA_CONTR, CONS_ID, UNID_ID, CONSLOC_ID, CODEND, END, BAIRRO, CIDADE, UF, " +
                              "QUADRA, LOTE, NUMERO, ITENSESP, NUM, TIPOUC, BANCO, AGENC, CC, CEP, NOME, ARREDONDA, ARREDONDA_ANT, CONST_KVARH, CONST_RESERVADO, DATA_CONTRATO_DEMANDA, HISTORICO, DIAVENC, " +
                              "FORMULA_CIP, SOCIAL, IDCNAE, LOCALIDADE, FLG_SAZONAL, CODEND_ENTREGA, END_ENTREGA, NUM_ENTREGA, BAI_ENTREGA, COMPL_ENTREGA, DIS_ENTREGA, CID_ENTREGA, UF_ENTREGA, CEP_ENTREGA, " +
                              "QUA_ENTREGA, LOT_ENTREGA, CPF_CNPJ, RG, INSC, PESSOA, COMPLEMENT, ENTREGA, DMCR, DTAINSTMEDIDOR, DTAFABMEDIDOR, LACRE, DISTRITO, MARCA, ICMS_ISENTO_DEMANDA, ICMS_DIFERIDO, " +
                              "LEITDEMA, BANARREC, PERC_RETENCAO, LEITREATIVO, ALTA_TENSAO, CIRCUITO, TP_LIGACAO, SOLICITANTE, ICMS_DEMANDA_LIDA, REGIAO, SGDENVIO, ID_BCO_ANT, ID_BCO_ATUAL, LIVREESPECIAL, " +
                              "COMPROVANTE_RURAL, IDTIPO_MEDIDOR, MODELO, IDCONDUTOR, COMPRIMENTO_FIO, COD_TIPO_MEDICAO, TIPO_MEDICAO, IDTIPO_PADRAO_MEDICAO, TC_RELACAO_PRIMARIA, TC_RELACAO_SECUNDARIA, " +
                              "TP_RELACAO_PRIMARIA, TP_RELACAO_SECUNDARIA, IDALIMENTADOR, IDCORRENTE, AP_SAUDE, ESTUFA, RAMAL, DATA_RAMAL, CLIENTEPENDENTE, FLG_AVISO_DEBITO, IDMEDIDOR, AGRUPA, AGRUPA_CONTA, " +
                              "AGRUPA_LIVRO, AGRUPA_ZONA, AREA, BX0402, BXRENDA, DECAP_DATA, DECAP_NUM, DISJUNTOR, ELETROBRAS, FASELIG, FLGRES, FPFIXO, JUL2010, LUZ_TODOS, PAGTO_DUVIDOSO, RES694, " +
                              "RESIDUO_CONSUMO, TRANSF, ULTCONS, ULTKVARH, CONST, CONSTFP, KVARH, CNAE, IDCCEE, ULTLEIT_REVERSO, ULTLEIT_REVERSO_P, ULTLEIT_REVERSO_I, ULTLEIT_REVERSO_FP, MICRO_GERACAO, " +
                              "KWH_REVERSO_RES, KWH_REVERSO_RES_P, KWH_REVERSO_RES_I, KWH_REVERSO_RES_FP, PARCIALMENTE_CATIVO, DEMANDA_CONTR_ANTERIOR, DEM_CONTR_PONTA_ANTERIOR, DEM_CONTR_FP_ANTERIOR, " +
                              "PERIODO_TESTE, VIP_TECNICO, MEDKVARH, IRRIGACAO_AQUICULTURA, ULTLEIT_IRRIGANTE, KWH_IRRIGANTE_RES, LIVRE_VERDE, ULTLEIT_DESLIGAMENTO, LIVRE_LEITURA_CONSUMO, INI_PERIODO_TESTE, " +
                              "FIM_PERIODO_TESTE, ULT_LEIT_CORTE, LATITUDE, LONGITUDE, IRR_HR_INI, IRR_HR_FIM, TARIFA_BRANCA, REATIVO, ISENTO_ICMS_TUSD, ENVIO_COB_JUDICIAL, BLOQUEA_SEG_VIA_FAT, " +
                              "BLOQUEA_RELIGACAO, ULT_LEIT_KWH_P, ULT_LEIT_KWH_I, ULT_LEIT_KWH_FP, ULT_LEIT_KW_P, ULT_LEIT_KW_FP, ULT_LEIT_KVARH_P, ULT_LEIT_KVARH_I, ULT_LEIT_KVARH_FP, ULT_CONS_KWH_P, " +
                              "ULT_CONS_KWH_I, ULT_CONS_KWH_FP, ULT_CONS_KW_P, ULT_CONS_KW_FP, ULT_CONS_KVARH_P, ULT_CONS_KVARH_I, ULT_CONS_KVARH_FP, KWH_RES_P, KWH_RES_I, KWH_RES_FP, ULT_LEIT_IRRIGANTE_P, " +
                              "ULT_LEIT_IRRIGANTE_I, ULT_LEIT_IRRIGANTE_FP, KWH_IRRIGANTE_RES_P, KWH_IRRIGANTE_RES_I, KWH_IRRIGANTE_RES_FP, ULT_LEIT_DESLIGAMENTO_P, ULT_LEIT_DESLIGAMENTO_I, " +
                              "ULT_LEIT_DESLIGAMENTO_FP, ULT_LEIT_CORTE_P, ULT_LEIT_CORTE_I, ULT_LEIT_CORTE_FP, CONST_KWH_P, CONST_KWH_I, CONST_KWH_FP, CONST_KW_P, CONST_KW_FP, CONST_KVARH_I, " +
                              "CONJUGE_FATURA, CADERNO, SEQUENCIA, ENVIO_EMAIL_FATURA ";
                    // A single space means no join and no ordering for this query.
                    vINNERJOIN = " ";
                    vORDERBY = " ";
                    // The meter filter is always present, so every result is limited to the
                    // IDMEDIDOR value bound below.
                    vAND = "AND IDMEDIDOR = ?IDMEDIDOR ";

                    // Only the empty string skips this filter. A null value passes this test and
                    // reaches the ToUpper call further down. For example, with CLAS "r", SITUACAO
                    // empty and GRUPO "B", vAND ends up as "AND IDMEDIDOR = ?IDMEDIDOR AND CLAS =
                    // ?CLAS  AND LEFT(GRUPO, 1) = ?GRUPO ". The skipped situation filter leaves
                    // one extra space in the text.
                    if (objUCFaturamento.CLAS != String.Empty)
                    {
                        if (vAND != String.Empty)
                        {
                            vAND += "AND CLAS = ?CLAS ";
                        }
                        else
                        {
                            vAND = "AND CLAS = ?CLAS ";
                        }
                    }
                    else
                    {
                        // A skipped filter appends only a space, so the clause text stays valid.
                        if (vAND != String.Empty)
                            vAND += " ";
                        else
                            vAND = " ";
                    }

                    if (objUCFaturamento.SITUACAO != String.Empty)
                    {
                        if (vAND != String.Empty)
                        {
                            vAND += "AND SITUACAO = ?SITUACAO ";
                        }
                        else
                        {
                            vAND = "AND SITUACAO = ?SITUACAO ";
                        }
                    }
                    else
                    {
                        if (vAND != String.Empty)
                            vAND += " ";
                        else
                            vAND = " ";
                    }

                    // Only the first character of the GRUPO column is compared. A caller value of
                    // "b" becomes "B" and matches groups beginning with B, while a two-character
                    // value such as "B1" can never equal a one-character prefix.
                    if (objUCFaturamento.GRUPO != String.Empty)
                    {
                        if (vAND != String.Empty)
                        {
                            vAND += "AND LEFT(GRUPO, 1) = ?GRUPO ";
                        }
                        else
                        {
                            vAND = "AND LEFT(GRUPO, 1) = ?GRUPO ";
                        }
                    }
                    else
                    {
                        if (vAND != String.Empty)
                            vAND += " ";
                        else
                            vAND = " ";
                    }

                    // The command text is read from QuerySelect only after all four clause fields
                    // are set for this call.
                    mycSelect = new MySqlCommand(QuerySelect);

                    // Each placeholder written into vAND needs a matching parameter, so these
                    // checks repeat the conditions used above exactly. Changing one list without
                    // the other leaves an unbound placeholder or an unused parameter.
                    mycSelect.Parameters.AddWithValue("?IDMEDIDOR", objUCFaturamento.IDMEDIDOR);

                    if (objUCFaturamento.CLAS != String.Empty)
                    {
                        // The value is upper-cased before binding. In the earlier example, "r" is
                        // sent as "R".
                        mycSelect.Parameters.AddWithValue("?CLAS", objUCFaturamento.CLAS.ToString().ToUpper());
                    }

                    if (objUCFaturamento.SITUACAO != String.Empty)
                    {
                        mycSelect.Parameters.AddWithValue("?SITUACAO", objUCFaturamento.SITUACAO.ToString().ToUpper());
                    }

                    if (objUCFaturamento.GRUPO != String.Empty)
                    {
                        mycSelect.Parameters.AddWithValue("?GRUPO", objUCFaturamento.GRUPO.ToString().ToUpper());
                    }

                    // GetDataTable runs the command inside the manager opened above. Its result is
                    // returned unchanged.
                    dtbRetorno = gerenciadorTransacao.GetDataTable(mycSelect);
                }
                return dtbRetorno;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace. The finally
                // block still runs first.
                throw;
            }
            finally
            {
                // The command is disposed on both success and failure. It stays null only if an
                // exception happens before it is created, and this check covers that case.
                if (mycSelect != null)
                    mycSelect.Dispose();
            }
        }

        #endregion
    }
}
