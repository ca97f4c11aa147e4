/*
 * Looks up billing records that share a given ZONA, LIVRO and CONTA while leaving out rows with
 * the caller's own CONS_ID and ID. The caller can then see which other records hold that zone,
 * book and account combination. Select_2 fills the class members vFILTER (column list),
 * vINNERJOIN, vORDERBY and vAND (conditions), and only after that reads QuerySelect for the
 * command text, so those members must be set before the command is built. Each condition added to
 * vAND is paired with a parameter bound under the same test. The command runs through a MySQL
 * transaction manager that returns the rows as a DataTable.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        #region [READ] SELECIONAR
        /// <summary>
        /// Seleciona os registros filtrados por ZONA, LIVRO e CONTA, excluindo o CONS_ID e o ID informados.
        /// </summary>
        /// <param name="objUCFaturamento">Entidade que apresenta os dados para busca dentro do BD.</param>
        /// <returns>Tabela com os registros encontrados no BD.</returns>
        public DataTable Select_2(entidadeUCFaturamento objUCFaturamento)
        {
            // Holds the result only once GetDataTable has returned. Any exception is rethrown, so
            // this value is returned only on the normal path.
            DataTable _dtB = null;
            // Declared outside the try so the finally block can dispose it whether or not the
            // query ran. It is still null if an exception is thrown before the command is created.
            MySqlCommand command = null;
            // Declared here so the using statement below can assign it. The using block disposes
            // the manager when the block ends, which is before the table is returned.
            IGerenciadorTransacao _IgerenciadorNesTransacaoB = null;

            // Every exception is rethrown unchanged. The try exists so that the finally block
            // always releases the command.
            try
            {
                // instancia a conexão com banco de dados
                ConexaoBD _conexaoBD = new ConexaoBD();

                // define a conexão padrão para esta classe
                _conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is obtained for MySQL and disposed on leaving this block, also when
                // GetDataTable throws. The filled DataTable stays usable afterwards because _dtB
                // is declared outside the block.
                using (_IgerenciadorNesTransacaoB = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Colunas da query que serão retornadas na mesma ordem que no BANCO DE DADOS
                    vFILTER += "GRUPO_TAR, ";
                    // Columns are appended to vFILTER with "+=", so they land after any text the
                    // member already holds. Each entry ends with ", " so the next one can follow
                    // directly.
                    vFILTER += "ID, ";
                    // ZONA, LIVRO and CONTA are also the three text filters built in the WHERE
                    // region. Each returned row therefore shows the values it was matched on.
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
                    // CONS_ID here and ID near the top of the list are the two keys excluded with
                    // "<>" in the WHERE region. When the caller passes non-zero values, returned
                    // rows never carry the caller's own CONS_ID or ID.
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
                    // SEQUENCIA closes the list, so it ends with a space and no comma. Adding a
                    // column after it means putting a comma back on this entry.
                    vFILTER += "SEQUENCIA "; 

                    // JOINS DO SELECT
                    vINNERJOIN = " ";

                    // Coluna a ser ordenada no select
                    vORDERBY = " ";

                    #region [WHERE]

                    // Caso o usuário solicite que o resultado seja filtrado por "ZONA"...
                    if (objUCFaturamento.ZONA != string.Empty)
                    {
                        // adiciona "AND" caso já exista comando "WHERE" no SQL
                        if (vAND != string.Empty)
                        {
                            // vAND already holds text, so the condition is appended. It starts
                            // with "AND", so it joins an existing condition rather than opening
                            // one. Only an exactly empty ZONA skips this filter; a null ZONA is
                            // not equal to string.Empty, so it also takes this branch and is bound
                            // as a parameter below.
                            vAND += "AND ZONA = ?ZONA ";
                        }
                        else
                        {
                            // vAND was empty, so the clause is assigned rather than appended. The
                            // extra space before ?ZONA has no effect on the query text.
                            vAND = "AND ZONA =  ?ZONA ";
                        }
                    }
                    else
                    {
                        // caso o filtro não tenha sido informado, adiciona apenas um espaço
                        if (vAND != string.Empty)
                        {
                            // An unused filter appends one space, so the conditions already in
                            // vAND are kept unchanged. After this ZONA step vAND is never empty,
                            // so the later steps append rather than assign.
                            vAND += " ";
                        }
                        else
                        {
                            // An empty vAND becomes a single space, which adds no condition to the
                            // query.
                            vAND = " ";
                        }
                    }

                    // Caso o usuário solicite que o resultado seja filtrado por "LIVRO"...
                    if (objUCFaturamento.LIVRO != string.Empty)
                    {
                        // LIVRO follows the same rule as ZONA. A non-empty value adds "AND LIVRO =
                        // ?LIVRO ", and an empty one adds a space.
                        if (vAND != string.Empty)
                        {
                            // Appending keeps the ZONA condition, so both must match when both are
                            // given.
                            vAND += "AND LIVRO = ?LIVRO ";
                        }
                        else
                        {
                            // Assignment happens only if vAND is empty at this point.
                            vAND = "AND LIVRO =  ?LIVRO ";
                        }
                    }
                    else
                    {
                        // An empty LIVRO leaves the book unfiltered, so rows from every book in
                        // the zone can match.
                        if (vAND != string.Empty)
                        {
                            // The space keeps vAND's earlier conditions intact.
                            vAND += " ";
                        }
                        else
                        {
                            // Same single-space assignment as in the ZONA step.
                            vAND = " ";
                        }
                    }
                    // Caso o usuário solicite que o resultado seja filtrado por "CONTA"...
                    if (objUCFaturamento.CONTA != string.Empty)
                    {
                        // CONTA is the third equality filter. Together with ZONA and LIVRO it
                        // narrows the rows to one zone, book and account.
                        if (vAND != string.Empty)
                        {
                            // The CONTA condition is appended after any ZONA and LIVRO conditions
                            // already in vAND.
                            vAND += "AND CONTA = ?CONTA ";
                        }
                        else
                        {
                            // Assignment happens only if vAND is empty at this point.
                            vAND = "AND CONTA =  ?CONTA ";
                        }
                    }
                    else
                    {
                        // An empty CONTA leaves the account unfiltered.
                        if (vAND != string.Empty)
                        {
                            // The space keeps vAND's earlier conditions intact.
                            vAND += " ";
                        }
                        else
                        {
                            // Same single-space assignment as in the ZONA step.
                            vAND = " ";
                        }
                    }
                    // Caso o usuário solicite que o resultado exclua o "CONS_ID" informado...
                    if (objUCFaturamento.CONS_ID != 0)
                    {
                        // The exclusions use "<>" rather than "=", so the query returns other
                        // records with the same values. A CONS_ID of 0 means no exclusion on that
                        // column.
                        if (vAND != string.Empty)
                        {
                            // Rows whose CONS_ID equals the caller's are dropped. Rows with a NULL
                            // CONS_ID are also left out, because "<>" against NULL is not true in
                            // SQL.
                            vAND += "AND CONS_ID <> ?CONS_ID ";
                        }
                        else
                        {
                            // Assignment happens only if vAND is empty at this point.
                            vAND = "AND CONS_ID <> ?CONS_ID ";
                        }
                    }
                    else
                    {
                        // With CONS_ID 0, rows of any CONS_ID can be returned, including the
                        // caller's own.
                        if (vAND != string.Empty)
                        {
                            // The space keeps vAND's earlier conditions intact.
                            vAND += " ";
                        }
                        else
                        {
                            // Same single-space assignment as in the ZONA step.
                            vAND = " ";
                        }
                    }
                    // Caso o usuário solicite que o resultado exclua o "ID" informado...
                    if (objUCFaturamento.ID != 0)
                    {
                        // The ID exclusion works like the CONS_ID one. With both set, rows
                        // carrying either the CONS_ID or the ID of the record being checked are
                        // left out of the result.
                        if (vAND != string.Empty)
                        {
                            // As with CONS_ID, rows with a NULL ID would not satisfy "<>".
                            vAND += "AND ID <> ?ID ";
                        }
                        else
                        {
                            // Assignment happens only if vAND is empty at this point.
                            vAND = "AND ID <> ?ID ";
                        }
                    }
                    
                    else
                    {
                        // An ID of 0 adds no exclusion, so the caller's own row can appear when
                        // only the text filters are set.
                        if (vAND != string.Empty)
                        {
                            // The space keeps vAND's earlier conditions intact.
                            vAND += " ";
                        }
                        else
                        {
                            // Same single-space assignment as in the ZONA step.
                            vAND = " ";
                        }
                    }

                    #endregion

                    // QuerySelect is read only now, after vFILTER, vINNERJOIN, vORDERBY and vAND
                    // are set. Example: with vAND starting empty, ZONA "01", LIVRO "", CONTA
                    // "123", CONS_ID 0 and ID 5, vAND becomes "AND ZONA =  ?ZONA ", then gains "
                    // ", "AND CONTA = ?CONTA ", " " and "AND ID <> ?ID ". Only ?ZONA, ?CONTA and
                    // ?ID are bound below.
                    command = new MySqlCommand(this.QuerySelect);

                    // Each parameter is added under the same test as its condition in vAND. Every
                    // placeholder therefore gets a value, and no parameter is added for a
                    // condition that was skipped.
                    if (objUCFaturamento.ZONA != string.Empty)
                    {
                        // The parameter name includes the "?" prefix so it matches the placeholder
                        // text written into vAND.
                        command.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA);
                    }

                    // Mirrors the LIVRO test in the WHERE region.
                    if (objUCFaturamento.LIVRO != string.Empty)
                    {
                        // Binding the value as a parameter keeps LIVRO out of the SQL text itself.
                        command.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO);
                    }

                    // Mirrors the CONTA test in the WHERE region.
                    if (objUCFaturamento.CONTA != string.Empty)
                    {
                        // The CONTA value travels as a parameter, not as part of the command text.
                        command.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA);
                    }

                    // 0 is the "not set" value for the numeric keys, matching the test in the
                    // WHERE region.
                    if (objUCFaturamento.CONS_ID != 0)
                    {
                        // Binds the CONS_ID that the "<>" condition excludes.
                        command.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                    }

                    // Mirrors the ID test in the WHERE region, so ?ID is bound only when its
                    // condition exists.
                    if (objUCFaturamento.ID != 0)
                    {
                        // Binds the ID that the "<>" condition excludes.
                        command.Parameters.AddWithValue("?ID", objUCFaturamento.ID);
                    }

                    // carrega os dados do BD e armazena em um objeto DataTable
                    _dtB = _IgerenciadorNesTransacaoB.GetDataTable(command);
                }

                // Returned after the manager has been disposed. The value is whatever GetDataTable
                // produced for this command.
                return _dtB;
            }
            catch (Exception)
            {
                // "throw;" rethrows with the original stack trace. The finally block runs as the
                // exception leaves the method.
                throw;
            }
            finally
            {
                // Disposes the command on both success and failure. The null check covers an
                // exception raised before the command was created.
                if (command != null) command.Dispose();
            }
        }
        #endregion
    }
}
