/*
 * Writes one billing unit record back to MySQL as a single parameterized update. Update_5 appends
 * "column = ?column" fragments to the class's shared vFILTER text and "AND ID = ?ID" to vAND. It
 * then creates a command from QueryUpdate, binds a value from the entity for each placeholder and
 * hands the command to a MySql transaction manager. The first character of GRUPO decides which
 * reading columns are included: "B" adds the _P/_I/_FP families, "A" adds the _P/_FP families plus
 * the KW columns, and any other letter adds neither. Most text values are uppercased before
 * binding.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        /// <summary>
        /// Updates the row whose ID equals objUCFaturamento.ID. The SET list grows by a fixed part
        /// plus a group-dependent part. For example, with GRUPO "B2" the B blocks add 39 reading
        /// columns and ULTLEIT/RESIDUO_CONSUMO, and with "A4" the A block adds 32. GRUPO must be
        /// non-null and at least one character long, otherwise Substring(0, 1) throws before
        /// anything is executed. The check is case-sensitive, so "b2" gets none of the reading
        /// columns even though the bound GRUPO value is uppercased.
        /// </summary>
        public void Update_5(entidadeUCFaturamento objUCFaturamento)
        {
            // Declared outside the try and set to null so the finally block can dispose it. It
            // stays null if an exception (for example from Substring) happens before the command
            // is created.
            MySqlCommand objCommand = null;
            // Assigned by the using statement below, which disposes the manager once the block
            // ends, whether Execute returns or throws.
            IGerenciadorTransacao Gerenciador = null;

            // Every failure, from building the text to executing, reaches the catch below, which
            // rethrows it unchanged.
            try
            {
                // A connection helper is set to the fat_BD database before the transaction manager
                // is requested.
                ConexaoBD MysqlConnection = new ConexaoBD();
                MysqlConnection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The factory is asked for the MySql manager. The command built below runs only
                // through this manager's Execute call.
                using (Gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // These fragments are appended to whatever vFILTER already holds, not to an
                    // empty string. Each ends with a comma because another fragment always
                    // follows; only the last one (TP_LIGACAO) omits it. Each ?NAME placeholder
                    // here must have a parameter of the same name added further down.
                    vFILTER = vFILTER + "UNID_ID = ?UNID_ID  , ";
                    vFILTER = vFILTER + "CONS_ID = ?CONS_ID  , ";
                    vFILTER = vFILTER + "ZONA = ?ZONA  , ";
                    vFILTER = vFILTER + "LIVRO = ?LIVRO  , ";
                    vFILTER = vFILTER + "CONTA = ?CONTA  , ";
                    vFILTER = vFILTER + "ROTA = ?ROTA  , ";
                    vFILTER = vFILTER + "SEQUENCIA = ?SEQUENCIA  , ";
                    vFILTER = vFILTER + "SITUACAO = ?SITUACAO  , ";
                    vFILTER = vFILTER + "NOME = ?NOME  , ";
                    vFILTER = vFILTER + "GRUPO = ?GRUPO  , ";
                    vFILTER = vFILTER + "CLAS = ?CLAS  , ";
                    vFILTER = vFILTER + "TA = ?TA  , ";
                    vFILTER = vFILTER + "DATA_LIGACAO = ?DATA_LIGACAO  , ";
                    vFILTER = vFILTER + "DATA_ENTRADA = ?DATA_ENTRADA  , ";
                    vFILTER = vFILTER + "FPFIXO = ?FPFIXO  , ";
                    vFILTER = vFILTER + "FINAL = ?FINAL  , ";
                    vFILTER = vFILTER + "IDCCEE = ?IDCCEE  , ";
                    // The missing space after the comma is harmless: the next fragment starts with
                    // the column name, so the text reads "?CARGA  ,LATITUDE = ...".
                    vFILTER = vFILTER + "CARGA = ?CARGA  ,";
                    vFILTER = vFILTER + "LATITUDE = ?LATITUDE  , ";
                    vFILTER = vFILTER + "LONGITUDE = ?LONGITUDE  , ";
                    vFILTER = vFILTER + "AREA = ?AREA  , ";
                    vFILTER = vFILTER + "CICE = ?CICE  , ";
                    vFILTER = vFILTER + "TIPOUC = ?TIPOUC  , ";
                    vFILTER = vFILTER + "CIRCUITO = ?CIRCUITO  , ";
                    vFILTER = vFILTER + "REGIAO = ?REGIAO  , ";
                    vFILTER = vFILTER + "TENSAO = ?TENSAO  , ";
                    vFILTER = vFILTER + "FASE = ?FASE  , ";
                    vFILTER = vFILTER + "DIAVENC = ?DIAVENC , ";
                    vFILTER = vFILTER + "IRR_HR_INI = ?IRR_HR_INI  , ";
                    vFILTER = vFILTER + "IRR_HR_FIM = ?IRR_HR_FIM  , ";
                    vFILTER = vFILTER + "BXRENDA = ?BXRENDA  , ";
                    vFILTER = vFILTER + "AP_SAUDE = ?AP_SAUDE  , ";
                    vFILTER = vFILTER + "ESTUFA = ?ESTUFA  , ";
                    vFILTER = vFILTER + "ALTA_TENSAO = ?ALTA_TENSAO  , ";
                    vFILTER = vFILTER + "VECTOPROXMES = ?VECTOPROXMES  , ";
                    vFILTER = vFILTER + "FLG_AVISO_DEBITO = ?FLG_AVISO_DEBITO  , ";
                    vFILTER = vFILTER + "PAGTO_GOVERNO = ?PAGTO_GOVERNO  , ";
                    vFILTER = vFILTER + "LUZ_TODOS = ?LUZ_TODOS  , ";
                    vFILTER = vFILTER + "ISENTOREATIVO = ?ISENTOREATIVO  , ";
                    vFILTER = vFILTER + "ISENTO = ?ISENTO  , ";
                    vFILTER = vFILTER + "ICMS_ISENTO_DEMANDA = ?ICMS_ISENTO_DEMANDA  , ";
                    vFILTER = vFILTER + "ICMS_DEMANDA_LIDA = ?ICMS_DEMANDA_LIDA  , ";
                    vFILTER = vFILTER + "ICMS_DIFERIDO = ?ICMS_DIFERIDO  , ";
                    vFILTER = vFILTER + "FLG_ALIQUOTADIF = ?FLG_ALIQUOTADIF  , ";
                    vFILTER = vFILTER + "ILUM = ?ILUM  , ";
                    vFILTER = vFILTER + "QH = ?QH  , ";
                    vFILTER = vFILTER + "ENCARGO = ?ENCARGO  , ";
                    vFILTER = vFILTER + "VIP_COMERCIAL = ?VIP_COMERCIAL  , ";
                    vFILTER = vFILTER + "VIP_TECNICO = ?VIP_TECNICO  , ";
                    vFILTER = vFILTER + "PAGTO_DUVIDOSO = ?PAGTO_DUVIDOSO  , ";
                    vFILTER = vFILTER + "LEITREATIVO = ?LEITREATIVO  , ";
                    vFILTER = vFILTER + "LEITDEMA = ?LEITDEMA  , ";
                    vFILTER = vFILTER + "ISENTO_ICMS_TUSD = ?ISENTO_ICMS_TUSD  , ";
                    vFILTER = vFILTER + "ENVIO_COB_JUDICIAL = ?ENVIO_COB_JUDICIAL  , ";
                    vFILTER = vFILTER + "BLOQUEA_SEG_VIA_FAT = ?BLOQUEA_SEG_VIA_FAT  , ";
                    vFILTER = vFILTER + "BLOQUEA_RELIGACAO = ?BLOQUEA_RELIGACAO  , ";
                    vFILTER = vFILTER + "TARIFA_BRANCA = ?TARIFA_BRANCA  , ";
                    vFILTER = vFILTER + "MICRO_GERACAO = ?MICRO_GERACAO  , ";
                    vFILTER = vFILTER + "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA  , ";
                    vFILTER = vFILTER + "LIVRE_LEITURA_CONSUMO = ?LIVRE_LEITURA_CONSUMO  , ";
                    vFILTER = vFILTER + "LIVRE_VERDE = ?LIVRE_VERDE  , ";
                    vFILTER = vFILTER + "PARCIALMENTE_CATIVO = ?PARCIALMENTE_CATIVO  , ";
                    vFILTER = vFILTER + "LIVREESPECIAL = ?LIVREESPECIAL  , ";
                    vFILTER = vFILTER + "CONJUGE_FATURA = ?CONJUGE_FATURA  , ";
                    vFILTER = vFILTER + "ENVIO_EMAIL_FATURA = ?ENVIO_EMAIL_FATURA  , ";
                    vFILTER = vFILTER + "ISENTO_TAXA_CORREIO = ?ISENTO_TAXA_CORREIO  , ";
                    // CONST closes the part common to every group. Its value is bound as-is
                    // further down, not converted to uppercase text.
                    vFILTER = vFILTER + "CONST = ?CONST  , ";

                    //Itens apenas grupo B
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                    {
                        // B-only reading columns, each in three variants with the suffixes _P, _I
                        // and _FP. The same condition is repeated before the matching parameters
                        // so that the text and the bound values stay in step.
                        vFILTER = vFILTER + "ULT_LEIT_KWH_P = ?ULT_LEIT_KWH_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KWH_I = ?ULT_LEIT_KWH_I  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KWH_FP = ?ULT_LEIT_KWH_FP  , ";
                        vFILTER = vFILTER + "KWH_RES_P = ?KWH_RES_P  , ";
                        vFILTER = vFILTER + "KWH_RES_I = ?KWH_RES_I  , ";
                        vFILTER = vFILTER + "KWH_RES_FP = ?KWH_RES_FP  , ";
                        vFILTER = vFILTER + "CONST_KWH_P = ?CONST_KWH_P  , ";
                        vFILTER = vFILTER + "CONST_KWH_I = ?CONST_KWH_I  , ";
                        vFILTER = vFILTER + "CONST_KWH_FP = ?CONST_KWH_FP  , ";
                        vFILTER = vFILTER + "ULT_CONS_KWH_P = ?ULT_CONS_KWH_P  , ";
                        vFILTER = vFILTER + "ULT_CONS_KWH_I = ?ULT_CONS_KWH_I  , ";
                        vFILTER = vFILTER + "ULT_CONS_KWH_FP = ?ULT_CONS_KWH_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KVARH_P = ?ULT_LEIT_KVARH_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KVARH_I = ?ULT_LEIT_KVARH_I  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KVARH_FP = ?ULT_LEIT_KVARH_FP  , ";
                        vFILTER = vFILTER + "CONST_KVARH_P = ?CONST_KVARH_P  , ";
                        vFILTER = vFILTER + "CONST_KVARH_I = ?CONST_KVARH_I  , ";
                        vFILTER = vFILTER + "CONST_KVARH_FP = ?CONST_KVARH_FP  , ";
                        vFILTER = vFILTER + "ULT_CONS_KVARH_P = ?ULT_CONS_KVARH_P  , ";
                        vFILTER = vFILTER + "ULT_CONS_KVARH_I = ?ULT_CONS_KVARH_I  , ";
                        vFILTER = vFILTER + "ULT_CONS_KVARH_FP = ?ULT_CONS_KVARH_FP  , ";
                        vFILTER = vFILTER + "ULTLEIT_REVERSO_P = ?ULTLEIT_REVERSO_P  , ";
                        vFILTER = vFILTER + "ULTLEIT_REVERSO_I = ?ULTLEIT_REVERSO_I  , ";
                        vFILTER = vFILTER + "ULTLEIT_REVERSO_FP = ?ULTLEIT_REVERSO_FP  , ";
                        vFILTER = vFILTER + "KWH_REVERSO_RES_P = ?KWH_REVERSO_RES_P  , ";
                        vFILTER = vFILTER + "KWH_REVERSO_RES_I = ?KWH_REVERSO_RES_I  , ";
                        vFILTER = vFILTER + "KWH_REVERSO_RES_FP = ?KWH_REVERSO_RES_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_P = ?ULT_LEIT_IRRIGANTE_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_I = ?ULT_LEIT_IRRIGANTE_I  , ";
                        vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_FP = ?ULT_LEIT_IRRIGANTE_FP  , ";
                        vFILTER = vFILTER + "KWH_IRRIGANTE_RES_P = ?KWH_IRRIGANTE_RES_P  , ";
                        vFILTER = vFILTER + "KWH_IRRIGANTE_RES_I = ?KWH_IRRIGANTE_RES_I  , ";
                        vFILTER = vFILTER + "KWH_IRRIGANTE_RES_FP = ?KWH_IRRIGANTE_RES_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_P = ?ULT_LEIT_DESLIGAMENTO_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_I = ?ULT_LEIT_DESLIGAMENTO_I  , ";
                        vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_FP = ?ULT_LEIT_DESLIGAMENTO_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_CORTE_P = ?ULT_LEIT_CORTE_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_CORTE_I = ?ULT_LEIT_CORTE_I  , ";
                        // The B block ends here. Changing a column in this list also requires
                        // changing the matching AddWithValue block under the second "B" test.
                        vFILTER = vFILTER + "ULT_LEIT_CORTE_FP = ?ULT_LEIT_CORTE_FP  , ";
                    }

                    //Itens apenas grupo A
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "A")
                    {
                        // A-only columns use only the _P and _FP suffixes and add the KW reading,
                        // constant and consumption columns that group B lacks. Because the first
                        // character cannot be both "A" and "B", at most one of the two blocks
                        // runs, so no column is assigned twice.
                        vFILTER = vFILTER + "ULT_LEIT_KWH_P  = ?ULT_LEIT_KWH_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KWH_FP  = ?ULT_LEIT_KWH_FP  , ";
                        vFILTER = vFILTER + "KWH_RES_P  = ?KWH_RES_P  , ";
                        vFILTER = vFILTER + "KWH_RES_FP  = ?KWH_RES_FP  , ";
                        vFILTER = vFILTER + "CONST_KWH_P  = ?CONST_KWH_P  , ";
                        vFILTER = vFILTER + "CONST_KWH_FP  = ?CONST_KWH_FP  , ";
                        vFILTER = vFILTER + "ULT_CONS_KWH_P  = ?ULT_CONS_KWH_P  , ";
                        vFILTER = vFILTER + "ULT_CONS_KWH_FP  = ?ULT_CONS_KWH_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KW_P  = ?ULT_LEIT_KW_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KW_FP  = ?ULT_LEIT_KW_FP  , ";
                        vFILTER = vFILTER + "CONST_KW_P  = ?CONST_KW_P  , ";
                        vFILTER = vFILTER + "CONST_KW_FP  = ?CONST_KW_FP  , ";
                        vFILTER = vFILTER + "ULT_CONS_KW_P  = ?ULT_CONS_KW_P  , ";
                        vFILTER = vFILTER + "ULT_CONS_KW_FP  = ?ULT_CONS_KW_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KVARH_P  = ?ULT_LEIT_KVARH_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_KVARH_FP  = ?ULT_LEIT_KVARH_FP  , ";
                        vFILTER = vFILTER + "CONST_KVARH_P  = ?CONST_KVARH_P  , ";
                        vFILTER = vFILTER + "CONST_KVARH_FP  = ?CONST_KVARH_FP  , ";
                        vFILTER = vFILTER + "ULT_CONS_KVARH_P  = ?ULT_CONS_KVARH_P  , ";
                        vFILTER = vFILTER + "ULT_CONS_KVARH_FP  = ?ULT_CONS_KVARH_FP  , ";
                        vFILTER = vFILTER + "ULTLEIT_REVERSO_P  = ?ULTLEIT_REVERSO_P  , ";
                        vFILTER = vFILTER + "ULTLEIT_REVERSO_FP  = ?ULTLEIT_REVERSO_FP  , ";
                        vFILTER = vFILTER + "KWH_REVERSO_RES_P  = ?KWH_REVERSO_RES_P  , ";
                        vFILTER = vFILTER + "KWH_REVERSO_RES_FP  = ?KWH_REVERSO_RES_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_P  = ?ULT_LEIT_IRRIGANTE_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_FP  = ?ULT_LEIT_IRRIGANTE_FP  , ";
                        vFILTER = vFILTER + "KWH_IRRIGANTE_RES_P  = ?KWH_IRRIGANTE_RES_P  , ";
                        vFILTER = vFILTER + "KWH_IRRIGANTE_RES_FP  = ?KWH_IRRIGANTE_RES_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_P  = ?ULT_LEIT_DESLIGAMENTO_P  , ";
                        vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_FP  = ?ULT_LEIT_DESLIGAMENTO_FP  , ";
                        vFILTER = vFILTER + "ULT_LEIT_CORTE_P  = ?ULT_LEIT_CORTE_P  , ";
                        // Any GRUPO starting with a letter other than A or B skips both blocks,
                        // leaving these reading columns untouched in the row.
                        vFILTER = vFILTER + "ULT_LEIT_CORTE_FP  = ?ULT_LEIT_CORTE_FP  , ";
                    }

                    //Endereço
                    vFILTER = vFILTER + "CODEND  = ?CODEND  , ";
                    // Service address columns. All of them except ENTREGA are bound as uppercased
                    // text further down.
                    vFILTER = vFILTER + "UF  = ?UF  , ";
                    vFILTER = vFILTER + "CEP  = ?CEP  , ";
                    vFILTER = vFILTER + "CIDADE  = ?CIDADE  , ";
                    vFILTER = vFILTER + "DISTRITO  = ?DISTRITO  , ";
                    vFILTER = vFILTER + "BAIRRO  = ?BAIRRO  , ";
                    vFILTER = vFILTER + "END  = ?END  , ";
                    vFILTER = vFILTER + "NUMERO  = ?NUMERO  , ";
                    vFILTER = vFILTER + "COMPLEMENT  = ?COMPLEMENT  , ";
                    vFILTER = vFILTER + "LOTE  = ?LOTE  , ";
                    vFILTER = vFILTER + "QUADRA  = ?QUADRA  , ";
                    vFILTER = vFILTER + "FONE  = ?FONE  , ";
                    vFILTER = vFILTER + "BANCO  = ?BANCO  , ";
                    vFILTER = vFILTER + "AGENC  = ?AGENC  , ";
                    vFILTER = vFILTER + "CC  = ?CC  , ";
                    vFILTER = vFILTER + "ENTREGA  = ?ENTREGA  , ";
                    // The _ENTREGA columns form a second address that parallels the one above,
                    // field by field.
                    vFILTER = vFILTER + "CODEND_ENTREGA  = ?CODEND_ENTREGA  , ";
                    vFILTER = vFILTER + "UF_ENTREGA  = ?UF_ENTREGA  , ";
                    vFILTER = vFILTER + "CEP_ENTREGA  = ?CEP_ENTREGA  , ";
                    vFILTER = vFILTER + "CID_ENTREGA  = ?CID_ENTREGA  , ";
                    vFILTER = vFILTER + "DIS_ENTREGA  = ?DIS_ENTREGA  , ";
                    vFILTER = vFILTER + "BAI_ENTREGA  = ?BAI_ENTREGA  , ";
                    vFILTER = vFILTER + "END_ENTREGA  = ?END_ENTREGA  , ";
                    vFILTER = vFILTER + "NUM_ENTREGA  = ?NUM_ENTREGA  , ";
                    vFILTER = vFILTER + "COMPL_ENTREGA  = ?COMPL_ENTREGA  , ";
                    vFILTER = vFILTER + "LOT_ENTREGA  = ?LOT_ENTREGA  , ";
                    vFILTER = vFILTER + "QUA_ENTREGA  = ?QUA_ENTREGA  , ";

                    //Dados cadastrais
                    vFILTER = vFILTER + "PESSOA  = ?PESSOA  , ";
                    // Registration columns, all bound as uppercased strings further down.
                    vFILTER = vFILTER + "RG  = ?RG  , ";
                    vFILTER = vFILTER + "CPF_CNPJ  = ?CPF_CNPJ  , ";
                    vFILTER = vFILTER + "INSC  = ?INSC  , ";
                    vFILTER = vFILTER + "CNAE  = ?CNAE  , ";
                    vFILTER = vFILTER + "IDCNAE  = ?IDCNAE  , ";

                    //Agrupamento
                    vFILTER = vFILTER + "AGRUPA_ZONA  = ?AGRUPA_ZONA  , ";
                    // Grouping columns, bound as uppercased text.
                    vFILTER = vFILTER + "AGRUPA_LIVRO  = ?AGRUPA_LIVRO  , ";
                    vFILTER = vFILTER + "AGRUPA_CONTA  = ?AGRUPA_CONTA  , ";
                    vFILTER = vFILTER + "AGRUPA  = ?AGRUPA  , ";

                    //Medidor
                    vFILTER = vFILTER + "NUM  = ?NUM  , ";
                    // Meter identification columns, also uppercased when bound.
                    vFILTER = vFILTER + "ELETR  = ?ELETR  , ";

                    //Medidor Fase
                    vFILTER = vFILTER + "MEDKVARH  = ?MEDKVARH  , ";
                    // Only MEDKVARH is converted to uppercase text; MEDKW and MEDKVARK are bound
                    // with their raw values.
                    vFILTER = vFILTER + "MEDKW  = ?MEDKW  , ";
                    vFILTER = vFILTER + "MEDKVARK  = ?MEDKVARK  , ";

                    //Dados técnicos
                    vFILTER = vFILTER + "MARCA  = ?MARCA  , ";
                    // MARCA and MODELO are uppercased, while the two date columns keep their own
                    // type when bound.
                    vFILTER = vFILTER + "MODELO  = ?MODELO  , ";
                    vFILTER = vFILTER + "DTAFABMEDIDOR  = ?DTAFABMEDIDOR  , ";
                    vFILTER = vFILTER + "DTAINSTMEDIDOR  = ?DTAINSTMEDIDOR  , ";

                    //Instalação
                    vFILTER = vFILTER + "LACRE  = ?LACRE  , ";
                    // Installation columns. IDCONDUTOR is the only one bound without text
                    // conversion.
                    vFILTER = vFILTER + "DISJUNTOR  = ?DISJUNTOR  , ";
                    vFILTER = vFILTER + "TRANSF  = ?TRANSF  , ";
                    vFILTER = vFILTER + "FASELIG  = ?FASELIG  , ";
                    vFILTER = vFILTER + "IDCONDUTOR  = ?IDCONDUTOR  , ";

                    //Entidade UC_Faturamento 2025
                    vFILTER = vFILTER + "TIPO_MEDICAO  = ?TIPO_MEDICAO  , ";
                    // Only TIPO_MEDICAO is uppercased here; the ID, length and ratio columns are
                    // bound as raw values.
                    vFILTER = vFILTER + "IDTIPO_PADRAO_MEDICAO  = ?IDTIPO_PADRAO_MEDICAO  , ";
                    vFILTER = vFILTER + "IDCORRENTE  = ?IDCORRENTE  , ";
                    vFILTER = vFILTER + "COMPRIMENTO_FIO  = ?COMPRIMENTO_FIO  , ";
                    vFILTER = vFILTER + "IDALIMENTADOR  = ?IDALIMENTADOR  , ";
                    vFILTER = vFILTER + "IDTIPO_MEDIDOR  = ?IDTIPO_MEDIDOR  , ";
                    vFILTER = vFILTER + "COD_TIPO_MEDICAO  = ?COD_TIPO_MEDICAO  , ";
                    vFILTER = vFILTER + "TC_RELACAO_PRIMARIA  = ?TC_RELACAO_PRIMARIA  , ";
                    vFILTER = vFILTER + "TC_RELACAO_SECUNDARIA  = ?TC_RELACAO_SECUNDARIA  , ";
                    vFILTER = vFILTER + "TP_RELACAO_PRIMARIA  = ?TP_RELACAO_PRIMARIA  , ";
                    vFILTER = vFILTER + "TP_RELACAO_SECUNDARIA  = ?TP_RELACAO_SECUNDARIA  , ";

                    //Teste técnico
                    vFILTER = vFILTER + "PERIODO_TESTE  = ?PERIODO_TESTE  , ";
                    // Test period columns, bound as raw values.
                    vFILTER = vFILTER + "INI_PERIODO_TESTE  = ?INI_PERIODO_TESTE  , ";
                    vFILTER = vFILTER + "FIM_PERIODO_TESTE  = ?FIM_PERIODO_TESTE  , ";

                    //Informações Técnicas
                    vFILTER = vFILTER + "DATA_CONTRATO_DEMANDA  = ?DATA_CONTRATO_DEMANDA  , ";
                    // Current and previous contracted demand columns, all bound as raw values.
                    vFILTER = vFILTER + "DEMANDA_CONTR  = ?DEMANDA_CONTR  , ";
                    vFILTER = vFILTER + "DEM_CONTR_PONTA  = ?DEM_CONTR_PONTA  , ";
                    vFILTER = vFILTER + "DEM_CONTR_FP  = ?DEM_CONTR_FP  , ";
                    vFILTER = vFILTER + "DEMANDA_CONTR_ANTERIOR  = ?DEMANDA_CONTR_ANTERIOR  , ";
                    vFILTER = vFILTER + "DEM_CONTR_PONTA_ANTERIOR  = ?DEM_CONTR_PONTA_ANTERIOR  , ";
                    vFILTER = vFILTER + "DEM_CONTR_FP_ANTERIOR  = ?DEM_CONTR_FP_ANTERIOR  , ";

                    //Informações B
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                    {
                        // Second B-only block. It sits before ITENSESP because TP_LIGACAO must
                        // stay last; the comma-less final fragment is what lets the list close
                        // without a trailing comma.
                        vFILTER = vFILTER + "ULTLEIT  = ?ULTLEIT  , ";
                        vFILTER = vFILTER + "RESIDUO_CONSUMO  = ?RESIDUO_CONSUMO  , ";
                    }
                    // Common to all groups again, so every update ends with ITENSESP and
                    // TP_LIGACAO whatever GRUPO holds.
                    vFILTER = vFILTER + "ITENSESP  = ?ITENSESP  , ";
                    // Last SET fragment, with no trailing comma. Any column added after it needs a
                    // comma placed before it.
                    vFILTER = vFILTER + "TP_LIGACAO  = ?TP_LIGACAO   ";
                    // Adds the row-selection fragment to the shared vAND text. Its ?ID is bound
                    // just before execution.
                    vAND = vAND + "AND ID = ?ID   ";

                    // QueryUpdate is read only after vFILTER and vAND have been extended, so
                    // anything it builds from them sees every fragment added above.
                    objCommand = new MySqlCommand(QueryUpdate);

                    //Cadastro UC
                    objCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                    // Parameters are matched by name, so the order of these calls does not have to
                    // follow the order of the SET fragments. Only the sets of names must match.
                    objCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                    // ToString().ToUpper() stores text in capitals using the current culture; for
                    // example "rua a" becomes "RUA A". If the property is null, ToString throws a
                    // NullReferenceException and nothing is executed.
                    objCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ROTA", objUCFaturamento.ROTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?SEQUENCIA", objUCFaturamento.SEQUENCIA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?SITUACAO", objUCFaturamento.SITUACAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?NOME", objUCFaturamento.NOME.ToString().ToUpper());
                    // The bound GRUPO is uppercased, but the group tests above and below use the
                    // raw property value.
                    objCommand.Parameters.AddWithValue("?GRUPO", objUCFaturamento.GRUPO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CLAS", objUCFaturamento.CLAS.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TA", objUCFaturamento.TA.ToString().ToUpper());
                    // Dates and numeric-looking fields are passed as their own objects, so the
                    // provider infers the MySQL type from the .NET type instead of receiving text.
                    objCommand.Parameters.AddWithValue("?DATA_LIGACAO", objUCFaturamento.DATA_LIGACAO);
                    objCommand.Parameters.AddWithValue("?DATA_ENTRADA", objUCFaturamento.DATA_ENTRADA);
                    objCommand.Parameters.AddWithValue("?FPFIXO", objUCFaturamento.FPFIXO);
                    objCommand.Parameters.AddWithValue("?FINAL", objUCFaturamento.FINAL);
                    objCommand.Parameters.AddWithValue("?IDCCEE", objUCFaturamento.IDCCEE);
                    objCommand.Parameters.AddWithValue("?CARGA", objUCFaturamento.CARGA);
                    // Coordinates are converted to text here, which means the decimal separator
                    // follows the current culture's formatting.
                    objCommand.Parameters.AddWithValue("?LATITUDE", objUCFaturamento.LATITUDE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LONGITUDE", objUCFaturamento.LONGITUDE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AREA", objUCFaturamento.AREA);
                    objCommand.Parameters.AddWithValue("?CICE", objUCFaturamento.CICE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TIPOUC", objUCFaturamento.TIPOUC.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CIRCUITO", objUCFaturamento.CIRCUITO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?REGIAO", objUCFaturamento.REGIAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TENSAO", objUCFaturamento.TENSAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FASE", objUCFaturamento.FASE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DIAVENC", objUCFaturamento.DIAVENC.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?IRR_HR_INI", objUCFaturamento.IRR_HR_INI.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?IRR_HR_FIM", objUCFaturamento.IRR_HR_FIM.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BXRENDA", objUCFaturamento.BXRENDA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AP_SAUDE", objUCFaturamento.AP_SAUDE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ESTUFA", objUCFaturamento.ESTUFA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ALTA_TENSAO", objUCFaturamento.ALTA_TENSAO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?VECTOPROXMES", objUCFaturamento.VECTOPROXMES.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FLG_AVISO_DEBITO", objUCFaturamento.FLG_AVISO_DEBITO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?PAGTO_GOVERNO", objUCFaturamento.PAGTO_GOVERNO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LUZ_TODOS", objUCFaturamento.LUZ_TODOS.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ISENTOREATIVO", objUCFaturamento.ISENTOREATIVO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ISENTO", objUCFaturamento.ISENTO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ICMS_ISENTO_DEMANDA", objUCFaturamento.ICMS_ISENTO_DEMANDA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ICMS_DEMANDA_LIDA", objUCFaturamento.ICMS_DEMANDA_LIDA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ICMS_DIFERIDO", objUCFaturamento.ICMS_DIFERIDO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FLG_ALIQUOTADIF", objUCFaturamento.FLG_ALIQUOTADIF.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ILUM", objUCFaturamento.ILUM.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?QH", objUCFaturamento.QH.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?ENCARGO", objUCFaturamento.ENCARGO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?VIP_COMERCIAL", objUCFaturamento.VIP_COMERCIAL.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?VIP_TECNICO", objUCFaturamento.VIP_TECNICO.ToString().ToUpper());
                    // From here to CONST, flags and options are bound unchanged, unlike the
                    // uppercased text fields above.
                    objCommand.Parameters.AddWithValue("?PAGTO_DUVIDOSO", objUCFaturamento.PAGTO_DUVIDOSO);
                    objCommand.Parameters.AddWithValue("?LEITREATIVO", objUCFaturamento.LEITREATIVO);
                    objCommand.Parameters.AddWithValue("?LEITDEMA", objUCFaturamento.LEITDEMA);
                    objCommand.Parameters.AddWithValue("?ISENTO_ICMS_TUSD", objUCFaturamento.ISENTO_ICMS_TUSD);
                    objCommand.Parameters.AddWithValue("?ENVIO_COB_JUDICIAL", objUCFaturamento.ENVIO_COB_JUDICIAL);
                    objCommand.Parameters.AddWithValue("?BLOQUEA_SEG_VIA_FAT", objUCFaturamento.BLOQUEA_SEG_VIA_FAT);
                    objCommand.Parameters.AddWithValue("?BLOQUEA_RELIGACAO", objUCFaturamento.BLOQUEA_RELIGACAO);
                    objCommand.Parameters.AddWithValue("?TARIFA_BRANCA", objUCFaturamento.TARIFA_BRANCA);
                    objCommand.Parameters.AddWithValue("?MICRO_GERACAO", objUCFaturamento.MICRO_GERACAO);
                    objCommand.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objUCFaturamento.IRRIGACAO_AQUICULTURA);
                    objCommand.Parameters.AddWithValue("?LIVRE_LEITURA_CONSUMO", objUCFaturamento.LIVRE_LEITURA_CONSUMO);
                    objCommand.Parameters.AddWithValue("?LIVRE_VERDE", objUCFaturamento.LIVRE_VERDE);
                    objCommand.Parameters.AddWithValue("?PARCIALMENTE_CATIVO", objUCFaturamento.PARCIALMENTE_CATIVO);
                    objCommand.Parameters.AddWithValue("?LIVREESPECIAL", objUCFaturamento.LIVREESPECIAL);
                    objCommand.Parameters.AddWithValue("?CONJUGE_FATURA", objUCFaturamento.CONJUGE_FATURA);
                    objCommand.Parameters.AddWithValue("?ENVIO_EMAIL_FATURA", objUCFaturamento.ENVIO_EMAIL_FATURA);
                    objCommand.Parameters.AddWithValue("?ISENTO_TAXA_CORREIO", objUCFaturamento.ISENTO_TAXA_CORREIO);
                    objCommand.Parameters.AddWithValue("?CONST", objUCFaturamento.CONST);

                    //Informações Grupo B
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                    {
                        // Must mirror the B column block exactly. A placeholder without a
                        // parameter makes execution fail, and an extra parameter here has no
                        // effect on the text.
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_P", objUCFaturamento.ULT_LEIT_KWH_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_I", objUCFaturamento.ULT_LEIT_KWH_I);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_FP", objUCFaturamento.ULT_LEIT_KWH_FP);
                        objCommand.Parameters.AddWithValue("?KWH_RES_P", objUCFaturamento.KWH_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_RES_I", objUCFaturamento.KWH_RES_I);
                        objCommand.Parameters.AddWithValue("?KWH_RES_FP", objUCFaturamento.KWH_RES_FP);
                        objCommand.Parameters.AddWithValue("?CONST_KWH_P", objUCFaturamento.CONST_KWH_P);
                        objCommand.Parameters.AddWithValue("?CONST_KWH_I", objUCFaturamento.CONST_KWH_I);
                        objCommand.Parameters.AddWithValue("?CONST_KWH_FP", objUCFaturamento.CONST_KWH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KWH_P", objUCFaturamento.ULT_CONS_KWH_P);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KWH_I", objUCFaturamento.ULT_CONS_KWH_I);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KWH_FP", objUCFaturamento.ULT_CONS_KWH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_P", objUCFaturamento.ULT_LEIT_KVARH_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_I", objUCFaturamento.ULT_LEIT_KVARH_I);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_FP", objUCFaturamento.ULT_LEIT_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?CONST_KVARH_P", objUCFaturamento.CONST_KVARH_P);
                        objCommand.Parameters.AddWithValue("?CONST_KVARH_I", objUCFaturamento.CONST_KVARH_I);
                        objCommand.Parameters.AddWithValue("?CONST_KVARH_FP", objUCFaturamento.CONST_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_P", objUCFaturamento.ULT_CONS_KVARH_P);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_I", objUCFaturamento.ULT_CONS_KVARH_I);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_FP", objUCFaturamento.ULT_CONS_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_P", objUCFaturamento.ULTLEIT_REVERSO_P);
                        objCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_I", objUCFaturamento.ULTLEIT_REVERSO_I);
                        objCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_FP", objUCFaturamento.ULTLEIT_REVERSO_FP);
                        objCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objUCFaturamento.KWH_REVERSO_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_I", objUCFaturamento.KWH_REVERSO_RES_I);
                        objCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objUCFaturamento.KWH_REVERSO_RES_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_P", objUCFaturamento.ULT_LEIT_IRRIGANTE_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_I", objUCFaturamento.ULT_LEIT_IRRIGANTE_I);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_FP", objUCFaturamento.ULT_LEIT_IRRIGANTE_FP);
                        objCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_P", objUCFaturamento.KWH_IRRIGANTE_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_I", objUCFaturamento.KWH_IRRIGANTE_RES_I);
                        objCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_FP", objUCFaturamento.KWH_IRRIGANTE_RES_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_P", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_I", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_I);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_FP", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_P", objUCFaturamento.ULT_LEIT_CORTE_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_I", objUCFaturamento.ULT_LEIT_CORTE_I);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_FP", objUCFaturamento.ULT_LEIT_CORTE_FP);
                    }

                    //Informações Grupo A
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "A")
                    {
                        // Mirrors the A column block: the same 32 names, with no _I variants.
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_P", objUCFaturamento.ULT_LEIT_KWH_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_FP", objUCFaturamento.ULT_LEIT_KWH_FP);
                        objCommand.Parameters.AddWithValue("?KWH_RES_P", objUCFaturamento.KWH_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_RES_FP", objUCFaturamento.KWH_RES_FP);
                        objCommand.Parameters.AddWithValue("?CONST_KWH_P", objUCFaturamento.CONST_KWH_P);
                        objCommand.Parameters.AddWithValue("?CONST_KWH_FP", objUCFaturamento.CONST_KWH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KWH_P", objUCFaturamento.ULT_CONS_KWH_P);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KWH_FP", objUCFaturamento.ULT_CONS_KWH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KW_P", objUCFaturamento.ULT_LEIT_KW_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KW_FP", objUCFaturamento.ULT_LEIT_KW_FP);
                        objCommand.Parameters.AddWithValue("?CONST_KW_P", objUCFaturamento.CONST_KW_P);
                        objCommand.Parameters.AddWithValue("?CONST_KW_FP", objUCFaturamento.CONST_KW_FP);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KW_P", objUCFaturamento.ULT_CONS_KW_P);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KW_FP", objUCFaturamento.ULT_CONS_KW_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_P", objUCFaturamento.ULT_LEIT_KVARH_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_FP", objUCFaturamento.ULT_LEIT_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?CONST_KVARH_P", objUCFaturamento.CONST_KVARH_P);
                        objCommand.Parameters.AddWithValue("?CONST_KVARH_FP", objUCFaturamento.CONST_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_P", objUCFaturamento.ULT_CONS_KVARH_P);
                        objCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_FP", objUCFaturamento.ULT_CONS_KVARH_FP);
                        objCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_P", objUCFaturamento.ULTLEIT_REVERSO_P);
                        objCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_FP", objUCFaturamento.ULTLEIT_REVERSO_FP);
                        objCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objUCFaturamento.KWH_REVERSO_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objUCFaturamento.KWH_REVERSO_RES_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_P", objUCFaturamento.ULT_LEIT_IRRIGANTE_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_FP", objUCFaturamento.ULT_LEIT_IRRIGANTE_FP);
                        objCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_P", objUCFaturamento.KWH_IRRIGANTE_RES_P);
                        objCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_FP", objUCFaturamento.KWH_IRRIGANTE_RES_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_P", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_FP", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_FP);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_P", objUCFaturamento.ULT_LEIT_CORTE_P);
                        objCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_FP", objUCFaturamento.ULT_LEIT_CORTE_FP);
                    }

                    //Endereço
                    objCommand.Parameters.AddWithValue("?CODEND", objUCFaturamento.CODEND.ToString().ToUpper());
                    // Address values are uppercased in the same order as their SET fragments,
                    // which is kept for readability only.
                    objCommand.Parameters.AddWithValue("?UF", objUCFaturamento.UF.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CEP", objUCFaturamento.CEP.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CIDADE", objUCFaturamento.CIDADE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DISTRITO", objUCFaturamento.DISTRITO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BAIRRO", objUCFaturamento.BAIRRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?END", objUCFaturamento.END.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?NUMERO", objUCFaturamento.NUMERO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?COMPLEMENT", objUCFaturamento.COMPLEMENT.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LOTE", objUCFaturamento.LOTE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?QUADRA", objUCFaturamento.QUADRA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FONE", objUCFaturamento.FONE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BANCO", objUCFaturamento.BANCO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGENC", objUCFaturamento.AGENC.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CC", objUCFaturamento.CC.ToString().ToUpper());
                    // ENTREGA is the one address value bound without text conversion.
                    objCommand.Parameters.AddWithValue("?ENTREGA", objUCFaturamento.ENTREGA);
                    objCommand.Parameters.AddWithValue("?CODEND_ENTREGA", objUCFaturamento.CODEND_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?UF_ENTREGA", objUCFaturamento.UF_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CEP_ENTREGA", objUCFaturamento.CEP_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CID_ENTREGA", objUCFaturamento.CID_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DIS_ENTREGA", objUCFaturamento.DIS_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?BAI_ENTREGA", objUCFaturamento.BAI_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?END_ENTREGA", objUCFaturamento.END_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?NUM_ENTREGA", objUCFaturamento.NUM_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?COMPL_ENTREGA", objUCFaturamento.COMPL_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?LOT_ENTREGA", objUCFaturamento.LOT_ENTREGA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?QUA_ENTREGA", objUCFaturamento.QUA_ENTREGA.ToString().ToUpper());

                    //Dados cadastrais
                    objCommand.Parameters.AddWithValue("?PESSOA", objUCFaturamento.PESSOA.ToString().ToUpper());
                    // Registration values are uppercased, so any letters in identifiers are stored
                    // in capitals.
                    objCommand.Parameters.AddWithValue("?RG", objUCFaturamento.RG.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CPF_CNPJ", objUCFaturamento.CPF_CNPJ.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?INSC", objUCFaturamento.INSC.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?CNAE", objUCFaturamento.CNAE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?IDCNAE", objUCFaturamento.IDCNAE.ToString().ToUpper());

                    //Agrupamento
                    objCommand.Parameters.AddWithValue("?AGRUPA_ZONA", objUCFaturamento.AGRUPA_ZONA.ToString().ToUpper());
                    // Grouping values converted to uppercase text.
                    objCommand.Parameters.AddWithValue("?AGRUPA_LIVRO", objUCFaturamento.AGRUPA_LIVRO.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGRUPA_CONTA", objUCFaturamento.AGRUPA_CONTA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?AGRUPA", objUCFaturamento.AGRUPA.ToString().ToUpper());

                    //Medidor
                    objCommand.Parameters.AddWithValue("?NUM", objUCFaturamento.NUM.ToString().ToUpper());
                    // Meter number and ELETR are stored as uppercased text.
                    objCommand.Parameters.AddWithValue("?ELETR", objUCFaturamento.ELETR.ToString().ToUpper());

                    //Medidor Fase
                    objCommand.Parameters.AddWithValue("?MEDKVARH", objUCFaturamento.MEDKVARH.ToString().ToUpper());
                    // Bound raw, unlike MEDKVARH just above.
                    objCommand.Parameters.AddWithValue("?MEDKW", objUCFaturamento.MEDKW);
                    objCommand.Parameters.AddWithValue("?MEDKVARK", objUCFaturamento.MEDKVARK);

                    //Dados técnicos
                    objCommand.Parameters.AddWithValue("?MARCA", objUCFaturamento.MARCA.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?MODELO", objUCFaturamento.MODELO.ToString().ToUpper());
                    // Meter dates keep their DateTime-or-other original type rather than being
                    // formatted as text.
                    objCommand.Parameters.AddWithValue("?DTAFABMEDIDOR", objUCFaturamento.DTAFABMEDIDOR);
                    objCommand.Parameters.AddWithValue("?DTAINSTMEDIDOR", objUCFaturamento.DTAINSTMEDIDOR);

                    //Instalação
                    objCommand.Parameters.AddWithValue("?LACRE", objUCFaturamento.LACRE.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?DISJUNTOR", objUCFaturamento.DISJUNTOR.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TRANSF", objUCFaturamento.TRANSF.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?FASELIG", objUCFaturamento.FASELIG.ToString().ToUpper());
                    // The conductor ID is bound raw; the three columns above are uppercased text.
                    objCommand.Parameters.AddWithValue("?IDCONDUTOR", objUCFaturamento.IDCONDUTOR);

                    //Entidade UC_Faturamento 2025
                    objCommand.Parameters.AddWithValue("?TIPO_MEDICAO", objUCFaturamento.TIPO_MEDICAO.ToString().ToUpper());
                    // Measurement-standard IDs, lengths and transformer ratios are bound
                    // unchanged.
                    objCommand.Parameters.AddWithValue("?IDTIPO_PADRAO_MEDICAO", objUCFaturamento.IDTIPO_PADRAO_MEDICAO);
                    objCommand.Parameters.AddWithValue("?IDCORRENTE", objUCFaturamento.IDCORRENTE);
                    objCommand.Parameters.AddWithValue("?COMPRIMENTO_FIO", objUCFaturamento.COMPRIMENTO_FIO);
                    objCommand.Parameters.AddWithValue("?IDALIMENTADOR", objUCFaturamento.IDALIMENTADOR);
                    objCommand.Parameters.AddWithValue("?IDTIPO_MEDIDOR", objUCFaturamento.IDTIPO_MEDIDOR);
                    objCommand.Parameters.AddWithValue("?COD_TIPO_MEDICAO", objUCFaturamento.COD_TIPO_MEDICAO);
                    objCommand.Parameters.AddWithValue("?TC_RELACAO_PRIMARIA", objUCFaturamento.TC_RELACAO_PRIMARIA);
                    objCommand.Parameters.AddWithValue("?TC_RELACAO_SECUNDARIA", objUCFaturamento.TC_RELACAO_SECUNDARIA);
                    objCommand.Parameters.AddWithValue("?TP_RELACAO_PRIMARIA", objUCFaturamento.TP_RELACAO_PRIMARIA);
                    objCommand.Parameters.AddWithValue("?TP_RELACAO_SECUNDARIA", objUCFaturamento.TP_RELACAO_SECUNDARIA);

                    //Teste técnico
                    objCommand.Parameters.AddWithValue("?PERIODO_TESTE", objUCFaturamento.PERIODO_TESTE);
                    // The start and end of the test period are bound as they are, with no check
                    // that the start precedes the end.
                    objCommand.Parameters.AddWithValue("?INI_PERIODO_TESTE", objUCFaturamento.INI_PERIODO_TESTE);
                    objCommand.Parameters.AddWithValue("?FIM_PERIODO_TESTE", objUCFaturamento.FIM_PERIODO_TESTE);

                    //Informações Técnicas
                    objCommand.Parameters.AddWithValue("?DATA_CONTRATO_DEMANDA", objUCFaturamento.DATA_CONTRATO_DEMANDA);
                    // The demand values and the contract date are bound unchanged.
                    objCommand.Parameters.AddWithValue("?DEMANDA_CONTR", objUCFaturamento.DEMANDA_CONTR);
                    objCommand.Parameters.AddWithValue("?DEM_CONTR_PONTA", objUCFaturamento.DEM_CONTR_PONTA);
                    objCommand.Parameters.AddWithValue("?DEM_CONTR_FP", objUCFaturamento.DEM_CONTR_FP);
                    objCommand.Parameters.AddWithValue("?DEMANDA_CONTR_ANTERIOR", objUCFaturamento.DEMANDA_CONTR_ANTERIOR);
                    objCommand.Parameters.AddWithValue("?DEM_CONTR_PONTA_ANTERIOR", objUCFaturamento.DEM_CONTR_PONTA_ANTERIOR);
                    objCommand.Parameters.AddWithValue("?DEM_CONTR_FP_ANTERIOR", objUCFaturamento.DEM_CONTR_FP_ANTERIOR);

                    //Informações B
                    if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                    {
                        // Matches the second B-only SET block. Groups other than B leave ULTLEIT
                        // and RESIDUO_CONSUMO unchanged in the row.
                        objCommand.Parameters.AddWithValue("?ULTLEIT", objUCFaturamento.ULTLEIT);
                        objCommand.Parameters.AddWithValue("?RESIDUO_CONSUMO", objUCFaturamento.RESIDUO_CONSUMO);
                    }
                    // The final two SET values, converted to uppercase text, which every group
                    // gets.
                    objCommand.Parameters.AddWithValue("?ITENSESP", objUCFaturamento.ITENSESP.ToString().ToUpper());
                    objCommand.Parameters.AddWithValue("?TP_LIGACAO", objUCFaturamento.TP_LIGACAO.ToString().ToUpper());

                    //Filtro
                    objCommand.Parameters.AddWithValue("?ID", objUCFaturamento.ID);

                    //Executar comando
                    Gerenciador.Execute(objCommand);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; the catch adds nothing else, so
                // callers see the database or conversion exception itself.
                throw;
            }
            finally
            {
                // The null check covers failures that happen before the command is created, such
                // as an empty GRUPO.
                if (objCommand != null)
                {
                    // Disposes the command after execution or after any failure. The manager
                    // itself has already been disposed by the using block.
                    objCommand.Dispose();
                }
            }
        }
    }
}
