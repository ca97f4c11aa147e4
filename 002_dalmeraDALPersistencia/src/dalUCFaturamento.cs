/*
 * Reads unit billing rows from the MySQL database selected as fat_BD and returns them as a
 * DataTable, optionally narrowed to one CONS_ID. Select_1 writes SQL fragments into class members:
 * the column list vFILTER, the join vINNERJOIN, the ordering vORDERBY and the condition vAND. It
 * reads QuerySelect as the command text only after those members are set, so the order of those
 * steps matters. A nonzero CONS_ID both adds a condition and binds its parameter, while zero adds
 * neither. The transaction manager is released by its using block and the command in the finally
 * block.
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
        #region SELECT

        /// <summary>
        /// Método que executa a consulta personalizada na entidade UCFaturamento baseado em sua chave primária
        /// </summary>
        /// <param name="objUCFaturamento">Entidade com a chave primária para consulta</param>
        /// <returns>Retorna DataTable carregado com informações</returns>
        public DataTable Select_1(entidadeUCFaturamento objUCFaturamento)
        {
            // Variável de Retorno
            DataTable vRes = null;

            // Variável para Montagem do SQL Parametrizada
            MySqlCommand sqlCommand = null;
            // Everything from choosing the database to filling the table runs inside this try.
            // That way the finally below disposes the command on every exit path, whether the
            // table is returned or an exception propagates. The catch adds no handling of its own.
            try
            {

                // Aponta para o BD a ser utilizado
                ConexaoBD conexao = new ConexaoBD();
                // The fat_BD database is selected on a ConexaoBD object that this method does not
                // use again. The selection happens before the MySql manager is requested from
                // FabricaGerenciadorTransacao, and before any SQL fragment is built.
                conexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // Obtém a fábrica de acordo com o tipo
                using (IGerenciadorTransacao gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // TODOS
                    vFILTER += "GRUPO_TAR, " +
                               "ID, " +
                               "ZONA, " +
                               "LIVRO, " +
                               "CONTA, " +
                               "ROTA, " +
                               "INSTAL, " +
                               "ENCARGO, " +
                               "MEDKW, " +
                               "CONST_CONSUMO, " +
                               "CFOP, " +
                               "LEIT, " +
                               "KVAR, " +
                               "TA, " +
                               "CLAS, " +
                               "TENSAO, " +
                               "MEDKVARK, " +
                               "ANTRESERV, " +
                               "ARREDONDA_TEMP, " +
                               "ATURESERV, " +
                               "COD_TIPO_MEDIDOR, " +
                               "DTAUTODEC, " +
                               "FLG_ALIQUOTADIF, " +
                               "ISENTOREATIVO, " +
                               "MEDIMEC, " +
                               "NOVAMECA, " +
                               "NUM_UNIVERSALIZACAO, " +
                               "OBSERVACAO, " +
                               "PAGTO_GOVERNO, " +
                               "RG_ORGAO, " +
                               "RG_UF, " +
                               "TIPO_MEDIDOR, " +
                               "UNIVERSALIZACAO, " +
                               "VECTOPROXMES, " +
                               "VIP_COMERCIAL, " +
                               "DEMANDA, " +
                               "KVARKN, " +
                               "LEITANT, " +
                               "DEMANDAANT, " +
                               "DEMALIDA, " +
                               "KVARKNANT, " +
                               "GRUPO, " +
                               "FASE, " +
                               "CONST_DEMANDA, " +
                               "CONST_DEMANDA_FP, " +
                               "MAXIMO, " +
                               "PERC, " +
                               "ISENTO, " +
                               "MAIOR, " +
                               "ELETR, " +
                               "CONST_CONS_FP, " +
                               "CONST_CONS_P, " +
                               "CAP, " +
                               "DAP, " +
                               "DEM_CONTR_PONTA, " +
                               "DEM_CONTR_FP, " +
                               "ULTLEIT, " +
                               "CONST_KVARH_P, " +
                               "CONST_KVARH_FP, " +
                               "KVARHFPN, " +
                               "KVARHPN, " +
                               "CONSTKVP, " +
                               "CONSTKVFP, " +
                               "CICE, " +
                               "ILUM, " +
                               "SITUACAO, " +
                               "FONE, " +
                               "DATA_LIGACAO, " +
                               "DATA_RELIGACAO, " +
                               "DATA_DESLIGAMENTO, " +
                               "DATA_ENTRADA, " +
                               "DATA_CORTE, " +
                               "DP12, " +
                               "QH, " +
                               "CARGA, " +
                               "FINAL, " +
                               "DEMANDA_CONTR, " +
                               "CONS_ID, " +
                               "UNID_ID, " +
                               "CONSLOC_ID, " +
                               "CODEND, " +
                               "END, " +
                               "BAIRRO, " +
                               "CIDADE, " +
                               "UF, " +
                               "QUADRA, " +
                               "LOTE, " +
                               "NUMERO, " +
                               "ITENSESP, " +
                               "NUM, " +
                               "TIPOUC, " +
                               "BANCO, " +
                               "AGENC, " +
                               "CC, " +
                               "CEP, " +
                               "NOME, " +
                               "ARREDONDA, " +
                               "ARREDONDA_ANT, " +
                               "CONST_KVARH, " +
                               "CONST_RESERVADO, " +
                               "DATA_CONTRATO_DEMANDA, " +
                               "HISTORICO, " +
                               "DIAVENC, " +
                               "FORMULA_CIP, " +
                               "SOCIAL, " +
                               "IDCNAE, " +
                               "LOCALIDADE, " +
                               "FLG_SAZONAL, " +
                               "CODEND_ENTREGA, " +
                               "END_ENTREGA, " +
                               "NUM_ENTREGA, " +
                               "BAI_ENTREGA, " +
                               "COMPL_ENTREGA, " +
                               "DIS_ENTREGA, " +
                               "CID_ENTREGA, " +
                               "UF_ENTREGA, " +
                               "CEP_ENTREGA, " +
                               "QUA_ENTREGA, " +
                               "LOT_ENTREGA, " +
                               "CPF_CNPJ, " +
                               "RG, " +
                               "INSC, " +
                               "PESSOA, " +
                               "COMPLEMENT, " +
                               "ENTREGA, " +
                               "DMCR, " +
                               "DTAINSTMEDIDOR, " +
                               "DTAFABMEDIDOR, " +
                               "LACRE, " +
                               "DISTRITO, " +
                               "MARCA, " +
                               "ICMS_ISENTO_DEMANDA, " +
                               "ICMS_DIFERIDO, " +
                               "LEITDEMA, " +
                               "BANARREC, " +
                               "PERC_RETENCAO, " +
                               "LEITREATIVO, " +
                               "ALTA_TENSAO, " +
                               "CIRCUITO, " +
                               "TP_LIGACAO, " +
                               "SOLICITANTE, " +
                               "ICMS_DEMANDA_LIDA, " +
                               "REGIAO, " +
                               "SGDENVIO, " +
                               "ID_BCO_ANT, " +
                               "ID_BCO_ATUAL, " +
                               "LIVREESPECIAL, " +
                               "COMPROVANTE_RURAL, " +
                               "IDTIPO_MEDIDOR, " +
                               "MODELO, " +
                               "IDCONDUTOR, " +
                               "COMPRIMENTO_FIO, " +
                               "COD_TIPO_MEDICAO, " +
                               "TIPO_MEDICAO, " +
                               "IDTIPO_PADRAO_MEDICAO, " +
                               "TC_RELACAO_PRIMARIA, " +
                               "TC_RELACAO_SECUNDARIA, " +
                               "TP_RELACAO_PRIMARIA, " +
                               "TP_RELACAO_SECUNDARIA, " +
                               "IDALIMENTADOR, " +
                               "IDCORRENTE, " +
                               "AP_SAUDE, " +
                               "ESTUFA, " +
                               "RAMAL, " +
                               "DATA_RAMAL, " +
                               "CLIENTEPENDENTE, " +
                               "FLG_AVISO_DEBITO, " +
                               "IDMEDIDOR, " +
                               "AGRUPA, " +
                               "AGRUPA_CONTA, " +
                               "AGRUPA_LIVRO, " +
                               "AGRUPA_ZONA, " +
                               "AREA, " +
                               "BX0402, " +
                               "BXRENDA, " +
                               "DECAP_DATA, " +
                               "DECAP_NUM, " +
                               "DISJUNTOR, " +
                               "ELETROBRAS, " +
                               "FASELIG, " +
                               "FLGRES, " +
                               "FPFIXO, " +
                               "JUL2010, " +
                               "LUZ_TODOS, " +
                               "PAGTO_DUVIDOSO, " +
                               "RES694, " +
                               "RESIDUO_CONSUMO, " +
                               "TRANSF, " +
                               "ULTCONS, " +
                               "ULTKVARH, " +
                               "CONST, " +
                               "CONSTFP, " +
                               "KVARH, " +
                               "CNAE, " +
                               "IDCCEE, " +
                               "ULTLEIT_REVERSO, " +
                               "ULTLEIT_REVERSO_P, " +
                               "ULTLEIT_REVERSO_I, " +
                               "ULTLEIT_REVERSO_FP, " +
                               "MICRO_GERACAO, " +
                               "KWH_REVERSO_RES, " +
                               "KWH_REVERSO_RES_P, " +
                               "KWH_REVERSO_RES_I, " +
                               "KWH_REVERSO_RES_FP, " +
                               "PARCIALMENTE_CATIVO, " +
                               "DEMANDA_CONTR_ANTERIOR, " +
                               "DEM_CONTR_PONTA_ANTERIOR, " +
                               "DEM_CONTR_FP_ANTERIOR, " +
                               "PERIODO_TESTE, " +
                               "VIP_TECNICO, " +
                               "MEDKVARH, " +
                               "IRRIGACAO_AQUICULTURA, " +
                               "ULTLEIT_IRRIGANTE, " +
                               "KWH_IRRIGANTE_RES, " +
                               "LIVRE_VERDE, " +
                               "ULTLEIT_DESLIGAMENTO, " +
                               "LIVRE_LEITURA_CONSUMO, " +
                               "INI_PERIODO_TESTE, " +
                               "FIM_PERIODO_TESTE, " +
                               "ULT_LEIT_CORTE, " +
                               "LATITUDE, " +
                               "LONGITUDE, " +
                               "IRR_HR_INI, " +
                               "IRR_HR_FIM, " +
                               "TARIFA_BRANCA, " +
                               "REATIVO, " +
                               "ISENTO_ICMS_TUSD, " +
                               "ENVIO_COB_JUDICIAL, " +
                               "BLOQUEA_SEG_VIA_FAT, " +
                               "BLOQUEA_RELIGACAO, " +
                               "ULT_LEIT_KWH_P, " +
                               "ULT_LEIT_KWH_I, " +
                               "ULT_LEIT_KWH_FP, " +
                               "ULT_LEIT_KW_P, " +
                               "ULT_LEIT_KW_FP, " +
                               "ULT_LEIT_KVARH_P, " +
                               "ULT_LEIT_KVARH_I, " +
                               "ULT_LEIT_KVARH_FP, " +
                               "ULT_CONS_KWH_P, " +
                               "ULT_CONS_KWH_I, " +
                               "ULT_CONS_KWH_FP, " +
                               "ULT_CONS_KW_P, " +
                               "ULT_CONS_KW_FP, " +
                               "ULT_CONS_KVARH_P, " +
                               "ULT_CONS_KVARH_I, " +
                               "ULT_CONS_KVARH_FP, " +
                               "KWH_RES_P, " +
                               "KWH_RES_I, " +
                               "KWH_RES_FP, " +
                               "ULT_LEIT_IRRIGANTE_P, " +
                               "ULT_LEIT_IRRIGANTE_I, " +
                               "ULT_LEIT_IRRIGANTE_FP, " +
                               "KWH_IRRIGANTE_RES_P, " +
                               "KWH_IRRIGANTE_RES_I, " +
                               "KWH_IRRIGANTE_RES_FP, " +
                               "ULT_LEIT_DESLIGAMENTO_P, " +
                               "ULT_LEIT_DESLIGAMENTO_I, " +
                               "ULT_LEIT_DESLIGAMENTO_FP, " +
                               "ULT_LEIT_CORTE_P, " +
                               "ULT_LEIT_CORTE_I, " +
                               "ULT_LEIT_CORTE_FP, " +
                               "CONST_KWH_P, " +
                               "CONST_KWH_I, " +
                               "CONST_KWH_FP, " +
                               "CONST_KW_P, " +
                               "CONST_KW_FP, " +
                               "CONST_KVARH_I, " +
                               "CONJUGE_FATURA, " +
                               "CADERNO, " +
                               "SEQUENCIA ";

                    // INNER JOIN
                    vINNERJOIN = " ";

                    // Ordenação
                    vORDERBY = "ORDER BY ZONA, LIVRO, CONTA ";

                    // AND
                    if (objUCFaturamento.CONS_ID != 0)
                    {
                        // vAND is a class member, not a local, so it may already hold text when
                        // this runs. A non-empty value is kept and the CONS_ID condition is
                        // appended after it, while an empty one is replaced. Example: with vAND
                        // empty and CONS_ID = 42, vAND becomes "AND CONS_ID = ?CONS_ID ". The
                        // fragment begins with AND rather than WHERE.
                        if (vAND != string.Empty)
                        {
                            // Appending keeps any earlier conditions in front. The trailing space
                            // inside the literal separates this condition from whatever is
                            // concatenated after it.
                            vAND += "AND CONS_ID = ?CONS_ID ";
                        }
                        else
                        {
                            // With nothing stored yet, the fragment is assigned directly. The
                            // resulting text is the same as the append branch would produce from
                            // an empty start.
                            vAND = "AND CONS_ID = ?CONS_ID ";
                        }
                    }
                    else
                    {
                        // A CONS_ID of zero is treated as no filter. No CONS_ID condition is
                        // written here, and no parameter is bound below, so any narrowing comes
                        // only from what vAND already held. Example: CONS_ID = 0 with vAND empty
                        // leaves vAND as a single space.
                        if (vAND != string.Empty)
                        {
                            // Only a space is appended, so existing conditions stay unchanged and
                            // no placeholder is introduced.
                            vAND += " ";
                        }
                        else
                        {
                            // vAND ends up as one space rather than empty. A later call on the
                            // same instance that tests it against string.Empty will therefore take
                            // the append branch.
                            vAND = " ";
                        }
                    }

                    // Atribui o comando da string de conexão
                    sqlCommand = new MySqlCommand(QuerySelect);

                    // Filtro de CONS_ID              
                    if (objUCFaturamento.CONS_ID != 0)
                    {
                        // The parameter is bound under the same CONS_ID != 0 test that wrote
                        // ?CONS_ID into vAND, so the placeholder and its value are added together.
                        // Binding it without the placeholder, or writing the placeholder without
                        // binding it, would leave the text and the parameters out of step. The
                        // name is given with its ? prefix, as in the fragment. Example: CONS_ID =
                        // 42 binds ?CONS_ID to 42.
                        sqlCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                    }

                    // Retorno
                    vRes = gerenciador.GetDataTable(sqlCommand);

                }

                // Retorna
                return vRes;

            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace. The
                // finally block still runs to dispose the command, and the caller gets no
                // DataTable.
                throw;
            }
            finally
            {
                // Caso tenha instanciado
                if (sqlCommand != null)
                {
                    // sqlCommand stays null if the failure happened before it was created, for
                    // example while selecting the database or obtaining the manager, hence the
                    // null check. On success this runs after vRes has been assigned from
                    // GetDataTable. The manager has already been released by its using block, so
                    // only the command is disposed here.
                    sqlCommand.Dispose();
                }
            }
        }

        #endregion
    }
}
