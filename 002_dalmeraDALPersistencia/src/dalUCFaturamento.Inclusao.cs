/*
 * Adds one unit row to the billing database and gives it the next free UNID_ID, which is written
 * back onto the entity passed in. A transaction is opened through a MySql transaction manager, the
 * highest UNID_ID is read and incremented, and then a single insert is built and run before the
 * commit. Both statements take their text from the class's shared query members: vFILTER,
 * vINNERJOIN, vORDERBY and vAND are assigned first, and QuerySelect or QueryInsert is read only
 * after that. The column list and the bound parameters depend on the first letter of GRUPO: "B"
 * adds meter columns for three posts (P, I, FP), and "A" adds two posts (P, FP) plus demand (KW)
 * columns. Any other letter adds neither set.
 */
using System;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary> 
    /// Tipo: Classe 
    /// Finalidade: Classe DAL para tabela TB_UC_FATURAMENTO
    /// </summary> 

    public partial class dalUCFaturamento
    {
        #region Insert

        /// <summary>
        /// Needs a non-null entity whose GRUPO is a non-empty string, because the group tests call
        /// Substring(0, 1). A null GRUPO throws NullReferenceException and an empty one throws
        /// ArgumentOutOfRangeException, both before the insert runs and so without a commit. On
        /// success the row is committed and objUCFaturamento.UNID_ID holds the new id. Any
        /// exception leaves the method unchanged through the bare rethrow. By then the entity may
        /// already carry the incremented id even though no row was written.
        /// </summary>
        public void Insert(entidadeUCFaturamento objUCFaturamento)
        {
            // Declared outside the try so the finally block can see it. At any moment it holds the
            // most recently created command, or null.
            MySqlCommand mySqlCommand = null;
            // Declared outside the using statement and assigned inside it, so the using still
            // disposes the manager when the block ends, whether that is by commit or by an
            // exception.
            IGerenciadorTransacao objGerenciador = null;
            // Starts at 0 and becomes the highest stored id plus one. For example, with a stored
            // maximum of 41 the new unit gets 42.
            int UNID_ID = 0; 
            // The try only adds a rethrow and a finally that disposes the command. It does no
            // recovery, so callers see the original exception from the database layer.
            try
            {
                #region conexão
                // SetarConexaoBanco is called with fat_BD before the factory creates the manager,
                // so whatever setting it records is already in place when GetGerenciador runs.
                ConexaoBD conexao_Catalogo = new ConexaoBD();
                // The database choice is made here, ahead of the using, so the manager created on
                // the next line is the one that runs both statements.
                conexao_Catalogo.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // Everything from the select to the commit runs inside this using. Disposal of the
                // manager happens on every exit path, including the rethrow below.
                using (objGerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                #endregion

                #region Select Máximo
                // o máximo é lido com bloqueio (FOR UPDATE) numa transação que o insert confirma: uma unidade incluída ao mesmo tempo espera e pega o UNID_ID seguinte
                objGerenciador.IniciarTransacao();
                // This uses += instead of =, so the select expression is appended to whatever
                // vFILTER already holds. IFNULL turns the NULL that MAX returns on an empty table
                // into 0, so the first unit gets UNID_ID 1.
                vFILTER += "IFNULL(MAX(UNID_ID), 0) AS UNID_ID ";
                // These shared members are overwritten with a single space so that no join or
                // extra condition left by an earlier use of this object is present when
                // QuerySelect is read.
                vINNERJOIN = " ";
                // The lock clause travels in vORDERBY, in the place an ordering would otherwise
                // go. It only holds if the select runs inside the transaction opened just above,
                // which is why IniciarTransacao must come first.
                vORDERBY = " FOR UPDATE ";
                // vAND is cleared as well, so the maximum is taken over every row and not over a
                // subset left by a previous filter.
                vAND = " ";
                // QuerySelect is read only after the four members above are set. Creating the
                // command earlier would capture stale text.
                mySqlCommand = new MySqlCommand(QuerySelect);
                // The unboxing cast needs ExecuteScalar to return a boxed int. Any other boxed
                // numeric type, or null, would throw here and abort before anything is inserted.
                UNID_ID = (int)objGerenciador.ExecuteScalar(mySqlCommand);
                // The id is derived rather than generated by the database. For example, a stored
                // maximum of 7 gives 8, and an empty table gives 0 + 1 = 1.
                UNID_ID = UNID_ID + 1;
                // The new id is stored on the caller's entity before the insert, so the ?UNID_ID
                // parameter below reads it from there.
                objUCFaturamento.UNID_ID = UNID_ID;

                // Clearing the reference means the finally block sees only the insert command, or
                // nothing if a failure happens before the insert command is created.
                mySqlCommand = null;

                
                #endregion Select Máximo
                #region Parâmetros
                // vFILTER is reset here so that the select expression appended earlier does not
                // stay in front of the column list used by QueryInsert.
                vFILTER = " ";
                // Each entry has the form "column = ?name" followed by a comma. Every ?name
                // written into vFILTER must get a matching AddWithValue call below, and the group
                // conditions are repeated there for that reason.
                vFILTER += "UNID_ID = ?UNID_ID , ";
                vFILTER += "CONS_ID = ?CONS_ID  , ";
                vFILTER += "ZONA = ?ZONA  , ";
                vFILTER += "LIVRO = ?LIVRO  , ";
                vFILTER += "CONTA = ?CONTA  , ";
                vFILTER += "ROTA = ?ROTA  , ";
                vFILTER += "SITUACAO = ?SITUACAO  , ";
                vFILTER += "NOME = ?NOME  , ";
                vFILTER += "GRUPO = ?GRUPO  , ";
                vFILTER += "CLAS = ?CLAS  , ";
                vFILTER += "TA = ?TA  , ";
                vFILTER += "DATA_LIGACAO = ?DATA_LIGACAO  , ";
                vFILTER += "DATA_ENTRADA = ?DATA_ENTRADA  , ";
                vFILTER += "FPFIXO = ?FPFIXO  , ";
                vFILTER += "FINAL = ?FINAL  , ";
                vFILTER += "IDCCEE = ?IDCCEE  , ";
                vFILTER += "CARGA = ?CARGA  ,";
                vFILTER += "LATITUDE = ?LATITUDE  , ";
                vFILTER += "LONGITUDE = ?LONGITUDE  , ";
                vFILTER += "AREA = ?AREA  , ";
                vFILTER += "CICE = ?CICE  , ";
                vFILTER += "TIPOUC = ?TIPOUC  , ";
                vFILTER += "CIRCUITO = ?CIRCUITO  , ";
                vFILTER += "REGIAO = ?REGIAO  , ";
                vFILTER += "TENSAO = ?TENSAO  , ";
                vFILTER += "FASE = ?FASE  , ";
                vFILTER += "DIAVENC = ?DIAVENC , ";
                vFILTER += "IRR_HR_INI = ?IRR_HR_INI  , ";
                vFILTER += "IRR_HR_FIM = ?IRR_HR_FIM  , ";
                vFILTER += "BXRENDA = ?BXRENDA  , ";
                vFILTER += "AP_SAUDE = ?AP_SAUDE  , ";
                vFILTER += "ESTUFA = ?ESTUFA  , ";
                vFILTER += "ALTA_TENSAO = ?ALTA_TENSAO  , ";
                vFILTER += "VECTOPROXMES = ?VECTOPROXMES  , ";
                vFILTER += "FLG_AVISO_DEBITO = ?FLG_AVISO_DEBITO  , ";
                vFILTER += "PAGTO_GOVERNO = ?PAGTO_GOVERNO  , ";
                vFILTER += "LUZ_TODOS = ?LUZ_TODOS  , ";
                vFILTER += "ISENTOREATIVO = ?ISENTOREATIVO  , ";
                vFILTER += "ISENTO = ?ISENTO  , ";
                vFILTER += "ICMS_ISENTO_DEMANDA = ?ICMS_ISENTO_DEMANDA  , ";
                vFILTER += "ICMS_DEMANDA_LIDA = ?ICMS_DEMANDA_LIDA  , ";
                vFILTER += "ICMS_DIFERIDO = ?ICMS_DIFERIDO  , ";
                vFILTER += "FLG_ALIQUOTADIF = ?FLG_ALIQUOTADIF  , ";
                vFILTER += "ILUM = ?ILUM  , ";
                vFILTER += "QH = ?QH  , ";
                vFILTER += "ENCARGO = ?ENCARGO  , ";
                vFILTER += "VIP_COMERCIAL = ?VIP_COMERCIAL  , ";
                vFILTER += "VIP_TECNICO = ?VIP_TECNICO  , ";
                vFILTER += "PAGTO_DUVIDOSO = ?PAGTO_DUVIDOSO  , ";
                vFILTER += "LEITREATIVO = ?LEITREATIVO  , ";
                vFILTER += "LEITDEMA = ?LEITDEMA  , ";
                vFILTER += "ISENTO_ICMS_TUSD = ?ISENTO_ICMS_TUSD  , ";
                vFILTER += "ENVIO_COB_JUDICIAL = ?ENVIO_COB_JUDICIAL  , ";
                vFILTER += "BLOQUEA_SEG_VIA_FAT = ?BLOQUEA_SEG_VIA_FAT  , ";
                vFILTER += "BLOQUEA_RELIGACAO = ?BLOQUEA_RELIGACAO  , ";
                vFILTER += "TARIFA_BRANCA = ?TARIFA_BRANCA  , ";
                vFILTER += "MICRO_GERACAO = ?MICRO_GERACAO  , ";
                vFILTER += "IRRIGACAO_AQUICULTURA = ?IRRIGACAO_AQUICULTURA  , ";
                vFILTER += "LIVRE_LEITURA_CONSUMO = ?LIVRE_LEITURA_CONSUMO  , ";
                vFILTER += "LIVRE_VERDE = ?LIVRE_VERDE  , ";
                vFILTER += "PARCIALMENTE_CATIVO = ?PARCIALMENTE_CATIVO  , ";
                vFILTER += "LIVREESPECIAL = ?LIVREESPECIAL  , ";
                vFILTER += "CONJUGE_FATURA = ?CONJUGE_FATURA  , ";
                vFILTER += "ENVIO_EMAIL_FATURA = ?ENVIO_EMAIL_FATURA  , ";
                vFILTER += "CONST = ?CONST  , ";
                // Takes only the first character of GRUPO as written on the entity. For example,
                // "B1" enters this block and "A4" skips it. The test is case-sensitive, so a
                // lowercase "b" matches neither block.
                if (objUCFaturamento.GRUPO.Substring(0,1) == "B")
                {
                    // For group B the energy columns come in three posts (_P, _I and _FP),
                    // covering readings, residues, constants and consumption for kWh, kvarh,
                    // reverse, irrigation, disconnection and cut-off.
                    vFILTER += "ULT_LEIT_KWH_P = ?ULT_LEIT_KWH_P  , ";
                    vFILTER += "ULT_LEIT_KWH_I = ?ULT_LEIT_KWH_I  , ";
                    vFILTER += "ULT_LEIT_KWH_FP = ?ULT_LEIT_KWH_FP  , ";
                    vFILTER += "KWH_RES_P = ?KWH_RES_P  , ";
                    vFILTER += "KWH_RES_I = ?KWH_RES_I  , ";
                    vFILTER += "KWH_RES_FP = ?KWH_RES_FP  , ";
                    vFILTER += "CONST_KWH_P = ?CONST_KWH_P  , ";
                    vFILTER += "CONST_KWH_I = ?CONST_KWH_I  , ";
                    vFILTER += "CONST_KWH_FP = ?CONST_KWH_FP  , ";
                    vFILTER += "ULT_CONS_KWH_P = ?ULT_CONS_KWH_P  , ";
                    vFILTER += "ULT_CONS_KWH_I = ?ULT_CONS_KWH_I  , ";
                    vFILTER += "ULT_CONS_KWH_FP = ?ULT_CONS_KWH_FP  , ";
                    vFILTER += "ULT_LEIT_KVARH_P = ?ULT_LEIT_KVARH_P  , ";
                    vFILTER += "ULT_LEIT_KVARH_I = ?ULT_LEIT_KVARH_I  , ";
                    vFILTER += "ULT_LEIT_KVARH_FP = ?ULT_LEIT_KVARH_FP  , ";
                    vFILTER += "CONST_KVARH_P = ?CONST_KVARH_P  , ";
                    vFILTER += "CONST_KVARH_I = ?CONST_KVARH_I  , ";
                    vFILTER += "CONST_KVARH_FP = ?CONST_KVARH_FP  , ";
                    vFILTER += "ULT_CONS_KVARH_P = ?ULT_CONS_KVARH_P  , ";
                    vFILTER += "ULT_CONS_KVARH_I = ?ULT_CONS_KVARH_I  , ";
                    vFILTER += "ULT_CONS_KVARH_FP = ?ULT_CONS_KVARH_FP  , ";
                    vFILTER += "ULTLEIT_REVERSO_P = ?ULTLEIT_REVERSO_P  , ";
                    vFILTER += "ULTLEIT_REVERSO_I = ?ULTLEIT_REVERSO_I  , ";
                    vFILTER += "ULTLEIT_REVERSO_FP = ?ULTLEIT_REVERSO_FP  , ";
                    vFILTER += "KWH_REVERSO_RES_P = ?KWH_REVERSO_RES_P  , ";
                    vFILTER += "KWH_REVERSO_RES_I = ?KWH_REVERSO_RES_I  , ";
                    vFILTER += "KWH_REVERSO_RES_FP = ?KWH_REVERSO_RES_FP  , ";
                    vFILTER += "ULT_LEIT_IRRIGANTE_P = ?ULT_LEIT_IRRIGANTE_P  , ";
                    vFILTER += "ULT_LEIT_IRRIGANTE_I = ?ULT_LEIT_IRRIGANTE_I  , ";
                    vFILTER += "ULT_LEIT_IRRIGANTE_FP = ?ULT_LEIT_IRRIGANTE_FP  , ";
                    vFILTER += "KWH_IRRIGANTE_RES_P = ?KWH_IRRIGANTE_RES_P  , ";
                    vFILTER += "KWH_IRRIGANTE_RES_I = ?KWH_IRRIGANTE_RES_I  , ";
                    vFILTER += "KWH_IRRIGANTE_RES_FP = ?KWH_IRRIGANTE_RES_FP  , ";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_P = ?ULT_LEIT_DESLIGAMENTO_P  , ";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_I = ?ULT_LEIT_DESLIGAMENTO_I  , ";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_FP = ?ULT_LEIT_DESLIGAMENTO_FP  , ";
                    vFILTER += "ULT_LEIT_CORTE_P = ?ULT_LEIT_CORTE_P  , ";
                    vFILTER += "ULT_LEIT_CORTE_I = ?ULT_LEIT_CORTE_I  , ";
                    vFILTER += "ULT_LEIT_CORTE_FP = ?ULT_LEIT_CORTE_FP  , ";
                }
                // Checked separately from the B test, but the two cannot both match because they
                // test the same character. A GRUPO starting with any other letter gets none of
                // these meter columns.
                if (objUCFaturamento.GRUPO.Substring(0, 1) == "A")
                {
                    // Group A uses only the _P and _FP posts and adds the kW demand columns
                    // (ULT_LEIT_KW, CONST_KW, ULT_CONS_KW), which the B block does not have.
                    vFILTER += "ULT_LEIT_KWH_P  = ?ULT_LEIT_KWH_P  , ";
                    vFILTER += "ULT_LEIT_KWH_FP  = ?ULT_LEIT_KWH_FP  , ";
                    vFILTER += "KWH_RES_P  = ?KWH_RES_P  , ";
                    vFILTER += "KWH_RES_FP  = ?KWH_RES_FP  , ";
                    vFILTER += "CONST_KWH_P  = ?CONST_KWH_P  , ";
                    vFILTER += "CONST_KWH_FP  = ?CONST_KWH_FP  , ";
                    vFILTER += "ULT_CONS_KWH_P  = ?ULT_CONS_KWH_P  , ";
                    vFILTER += "ULT_CONS_KWH_FP  = ?ULT_CONS_KWH_FP  , ";
                    vFILTER += "ULT_LEIT_KW_P  = ?ULT_LEIT_KW_P  , ";
                    vFILTER += "ULT_LEIT_KW_FP  = ?ULT_LEIT_KW_FP  , ";
                    vFILTER += "CONST_KW_P  = ?CONST_KW_P  , ";
                    vFILTER += "CONST_KW_FP  = ?CONST_KW_FP  , ";
                    vFILTER += "ULT_CONS_KW_P  = ?ULT_CONS_KW_P  , ";
                    vFILTER += "ULT_CONS_KW_FP  = ?ULT_CONS_KW_FP  , ";
                    vFILTER += "ULT_LEIT_KVARH_P  = ?ULT_LEIT_KVARH_P  , ";
                    vFILTER += "ULT_LEIT_KVARH_FP  = ?ULT_LEIT_KVARH_FP  , ";
                    vFILTER += "CONST_KVARH_P  = ?CONST_KVARH_P  , ";
                    vFILTER += "CONST_KVARH_FP  = ?CONST_KVARH_FP  , ";
                    vFILTER += "ULT_CONS_KVARH_P  = ?ULT_CONS_KVARH_P  , ";
                    vFILTER += "ULT_CONS_KVARH_FP  = ?ULT_CONS_KVARH_FP  , ";
                    vFILTER += "ULTLEIT_REVERSO_P  = ?ULTLEIT_REVERSO_P  , ";
                    vFILTER += "ULTLEIT_REVERSO_FP  = ?ULTLEIT_REVERSO_FP  , ";
                    vFILTER += "KWH_REVERSO_RES_P  = ?KWH_REVERSO_RES_P  , ";
                    vFILTER += "KWH_REVERSO_RES_FP  = ?KWH_REVERSO_RES_FP  , ";
                    vFILTER += "ULT_LEIT_IRRIGANTE_P  = ?ULT_LEIT_IRRIGANTE_P  , ";
                    vFILTER += "ULT_LEIT_IRRIGANTE_FP  = ?ULT_LEIT_IRRIGANTE_FP  , ";
                    vFILTER += "KWH_IRRIGANTE_RES_P  = ?KWH_IRRIGANTE_RES_P  , ";
                    vFILTER += "KWH_IRRIGANTE_RES_FP  = ?KWH_IRRIGANTE_RES_FP  , ";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_P  = ?ULT_LEIT_DESLIGAMENTO_P  , ";
                    vFILTER += "ULT_LEIT_DESLIGAMENTO_FP  = ?ULT_LEIT_DESLIGAMENTO_FP  , ";
                    vFILTER += "ULT_LEIT_CORTE_P  = ?ULT_LEIT_CORTE_P  , ";
                    vFILTER += "ULT_LEIT_CORTE_FP  = ?ULT_LEIT_CORTE_FP  , ";
                }
                // From here on, the address, delivery, document, grouping, meter and contract
                // columns are written for every group, whether or not a group block matched.
                vFILTER += "CODEND  = ?CODEND  , ";
                vFILTER += "UF  = ?UF  , ";
                vFILTER += "CEP  = ?CEP  , ";
                vFILTER += "CIDADE  = ?CIDADE  , ";
                vFILTER += "DISTRITO  = ?DISTRITO  , ";
                vFILTER += "BAIRRO  = ?BAIRRO  , ";
                vFILTER += "END  = ?END  , ";
                vFILTER += "NUMERO  = ?NUMERO  , ";
                vFILTER += "COMPLEMENT  = ?COMPLEMENT  , ";
                vFILTER += "LOTE  = ?LOTE  , ";
                vFILTER += "QUADRA  = ?QUADRA  , ";
                vFILTER += "FONE  = ?FONE  , ";
                vFILTER += "BANCO  = ?BANCO  , ";
                vFILTER += "AGENC  = ?AGENC  , ";
                vFILTER += "CC  = ?CC  , ";
                vFILTER += "ENTREGA  = ?ENTREGA  , ";
                vFILTER += "CODEND_ENTREGA  = ?CODEND_ENTREGA  , ";
                vFILTER += "UF_ENTREGA  = ?UF_ENTREGA  , ";
                vFILTER += "CEP_ENTREGA  = ?CEP_ENTREGA  , ";
                vFILTER += "CID_ENTREGA  = ?CID_ENTREGA  , ";
                vFILTER += "DIS_ENTREGA  = ?DIS_ENTREGA  , ";
                vFILTER += "BAI_ENTREGA  = ?BAI_ENTREGA  , ";
                vFILTER += "END_ENTREGA  = ?END_ENTREGA  , ";
                vFILTER += "NUM_ENTREGA  = ?NUM_ENTREGA  , ";
                vFILTER += "COMPL_ENTREGA  = ?COMPL_ENTREGA  , ";
                vFILTER += "LOT_ENTREGA  = ?LOT_ENTREGA  , ";
                vFILTER += "QUA_ENTREGA  = ?QUA_ENTREGA  , ";
                vFILTER += "PESSOA  = ?PESSOA  , ";
                vFILTER += "RG  = ?RG  , ";
                vFILTER += "CPF_CNPJ  = ?CPF_CNPJ  , ";
                vFILTER += "INSC  = ?INSC  , ";
                vFILTER += "CNAE  = ?CNAE  , ";
                vFILTER += "IDCNAE  = ?IDCNAE  , ";
                vFILTER += "AGRUPA_ZONA  = ?AGRUPA_ZONA  , ";
                vFILTER += "AGRUPA_LIVRO  = ?AGRUPA_LIVRO  , ";
                vFILTER += "AGRUPA_CONTA  = ?AGRUPA_CONTA  , ";
                vFILTER += "AGRUPA  = ?AGRUPA  , ";
                vFILTER += "NUM  = ?NUM  , ";
                vFILTER += "ELETR  = ?ELETR  , ";
                vFILTER += "MEDKVARH  = ?MEDKVARH  , ";
                vFILTER += "MEDKW  = ?MEDKW  , ";
                vFILTER += "MEDKVARK  = ?MEDKVARK  , ";
                vFILTER += "MARCA  = ?MARCA  , ";
                vFILTER += "MODELO  = ?MODELO  , ";
                vFILTER += "DTAFABMEDIDOR  = ?DTAFABMEDIDOR  , ";
                vFILTER += "DTAINSTMEDIDOR  = ?DTAINSTMEDIDOR  , ";
                vFILTER += "LACRE  = ?LACRE  , ";
                vFILTER += "DISJUNTOR  = ?DISJUNTOR  , ";
                vFILTER += "TRANSF  = ?TRANSF  , ";
                vFILTER += "FASELIG  = ?FASELIG  , ";
                vFILTER += "IDCONDUTOR  = ?IDCONDUTOR  , ";
                vFILTER += "TIPO_MEDICAO  = ?TIPO_MEDICAO  , ";
                vFILTER += "IDTIPO_PADRAO_MEDICAO  = ?IDTIPO_PADRAO_MEDICAO  , ";
                vFILTER += "IDCORRENTE  = ?IDCORRENTE  , ";
                vFILTER += "COMPRIMENTO_FIO  = ?COMPRIMENTO_FIO  , ";
                vFILTER += "IDALIMENTADOR  = ?IDALIMENTADOR  , ";
                vFILTER += "IDTIPO_MEDIDOR  = ?IDTIPO_MEDIDOR  , ";
                vFILTER += "COD_TIPO_MEDICAO  = ?COD_TIPO_MEDICAO  , ";
                vFILTER += "TC_RELACAO_PRIMARIA  = ?TC_RELACAO_PRIMARIA  , ";
                vFILTER += "TC_RELACAO_SECUNDARIA  = ?TC_RELACAO_SECUNDARIA  , ";
                vFILTER += "TP_RELACAO_PRIMARIA  = ?TP_RELACAO_PRIMARIA  , ";
                vFILTER += "TP_RELACAO_SECUNDARIA  = ?TP_RELACAO_SECUNDARIA  , ";
                vFILTER += "PERIODO_TESTE  = ?PERIODO_TESTE  , ";
                vFILTER += "INI_PERIODO_TESTE  = ?INI_PERIODO_TESTE  , ";
                vFILTER += "FIM_PERIODO_TESTE  = ?FIM_PERIODO_TESTE  , ";
                vFILTER += "DATA_CONTRATO_DEMANDA  = ?DATA_CONTRATO_DEMANDA  , ";
                vFILTER += "DEMANDA_CONTR  = ?DEMANDA_CONTR  , ";
                vFILTER += "DEM_CONTR_PONTA  = ?DEM_CONTR_PONTA  , ";
                vFILTER += "DEM_CONTR_FP  = ?DEM_CONTR_FP  , ";
                vFILTER += "DEMANDA_CONTR_ANTERIOR  = ?DEMANDA_CONTR_ANTERIOR  , ";
                vFILTER += "DEM_CONTR_PONTA_ANTERIOR  = ?DEM_CONTR_PONTA_ANTERIOR  , ";
                vFILTER += "DEM_CONTR_FP_ANTERIOR  = ?DEM_CONTR_FP_ANTERIOR  , ";
                // ULTLEIT and RESIDUO_CONSUMO exist only for group B. The same test at the
                // parameter step must stay in step with this one, or a placeholder would be left
                // without a value.
                if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                {
                    vFILTER += "ULTLEIT  = ?ULTLEIT  , ";
                    vFILTER += "RESIDUO_CONSUMO  = ?RESIDUO_CONSUMO  , ";
                }
                // Placed after the optional B entries so that the list always ends with the same
                // two common columns, whatever the group.
                vFILTER += "ITENSESP  = ?ITENSESP  , ";
                // This is the only entry without a trailing comma, so it must remain last. Adding
                // a column after it means giving this entry a comma.
                vFILTER += "TP_LIGACAO  = ?TP_LIGACAO   ";
                // QueryInsert is read only after vFILTER holds the full column list. Any change to
                // vFILTER after this line would not reach the command.
                mySqlCommand = new MySqlCommand(QueryInsert);

                // Binds the id computed from the locked maximum, not an id supplied by the caller.
                mySqlCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                mySqlCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                // Text values go through ToString().ToUpper(), so they are stored in upper case
                // using the current culture's casing rules. For a reference-typed property, a null
                // value makes ToString throw before the insert.
                mySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ROTA", objUCFaturamento.ROTA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?SITUACAO", objUCFaturamento.SITUACAO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?NOME", objUCFaturamento.NOME.ToString().ToUpper());
                // GRUPO is upper-cased when stored, but the branch tests above used the raw value.
                // A value such as "b1" is therefore saved as "B1" without its group B columns.
                mySqlCommand.Parameters.AddWithValue("?GRUPO", objUCFaturamento.GRUPO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CLAS", objUCFaturamento.CLAS.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?TA", objUCFaturamento.TA.ToString().ToUpper());
                // Dates are passed as they are, without ToString, so the connector chooses the
                // MySQL type from the .NET value instead of receiving text.
                mySqlCommand.Parameters.AddWithValue("?DATA_LIGACAO", objUCFaturamento.DATA_LIGACAO);
                mySqlCommand.Parameters.AddWithValue("?DATA_ENTRADA", objUCFaturamento.DATA_ENTRADA);
                // Numeric fields such as FPFIXO, FINAL, IDCCEE and CARGA are also passed raw and
                // keep their numeric type.
                mySqlCommand.Parameters.AddWithValue("?FPFIXO", objUCFaturamento.FPFIXO);
                mySqlCommand.Parameters.AddWithValue("?FINAL", objUCFaturamento.FINAL);
                mySqlCommand.Parameters.AddWithValue("?IDCCEE", objUCFaturamento.IDCCEE);
                mySqlCommand.Parameters.AddWithValue("?CARGA", objUCFaturamento.CARGA);
                // Coordinates are sent as text. If LATITUDE or LONGITUDE is a numeric type,
                // ToString follows the current culture, so a value like -23.5 can become "-23,5"
                // under a culture that uses a comma decimal separator.
                mySqlCommand.Parameters.AddWithValue("?LATITUDE", objUCFaturamento.LATITUDE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?LONGITUDE", objUCFaturamento.LONGITUDE.ToString().ToUpper());
                // AREA is passed raw, unlike its text neighbours, so it keeps whatever type the
                // entity declares.
                mySqlCommand.Parameters.AddWithValue("?AREA", objUCFaturamento.AREA);
                mySqlCommand.Parameters.AddWithValue("?CICE", objUCFaturamento.CICE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?TIPOUC", objUCFaturamento.TIPOUC.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CIRCUITO", objUCFaturamento.CIRCUITO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?REGIAO", objUCFaturamento.REGIAO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?TENSAO", objUCFaturamento.TENSAO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?FASE", objUCFaturamento.FASE.ToString().ToUpper());
                // DIAVENC is stringified, so even a numeric day such as 5 reaches the database as
                // the text "5".
                mySqlCommand.Parameters.AddWithValue("?DIAVENC", objUCFaturamento.DIAVENC.ToString().ToUpper());
                // The irrigation start and end times are also converted with ToString, so any date
                // or time value is formatted by the current culture before being stored.
                mySqlCommand.Parameters.AddWithValue("?IRR_HR_INI", objUCFaturamento.IRR_HR_INI.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?IRR_HR_FIM", objUCFaturamento.IRR_HR_FIM.ToString().ToUpper());
                // The flag fields from BXRENDA through VIP_TECNICO are stringified and
                // upper-cased. For a bool, ToString gives "True", which ToUpper turns into "TRUE".
                mySqlCommand.Parameters.AddWithValue("?BXRENDA", objUCFaturamento.BXRENDA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?AP_SAUDE", objUCFaturamento.AP_SAUDE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ESTUFA", objUCFaturamento.ESTUFA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ALTA_TENSAO", objUCFaturamento.ALTA_TENSAO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?VECTOPROXMES", objUCFaturamento.VECTOPROXMES.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?FLG_AVISO_DEBITO", objUCFaturamento.FLG_AVISO_DEBITO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?PAGTO_GOVERNO", objUCFaturamento.PAGTO_GOVERNO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?LUZ_TODOS", objUCFaturamento.LUZ_TODOS.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ISENTOREATIVO", objUCFaturamento.ISENTOREATIVO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ISENTO", objUCFaturamento.ISENTO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ICMS_ISENTO_DEMANDA", objUCFaturamento.ICMS_ISENTO_DEMANDA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ICMS_DEMANDA_LIDA", objUCFaturamento.ICMS_DEMANDA_LIDA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ICMS_DIFERIDO", objUCFaturamento.ICMS_DIFERIDO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?FLG_ALIQUOTADIF", objUCFaturamento.FLG_ALIQUOTADIF.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ILUM", objUCFaturamento.ILUM.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?QH", objUCFaturamento.QH.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ENCARGO", objUCFaturamento.ENCARGO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?VIP_COMERCIAL", objUCFaturamento.VIP_COMERCIAL.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?VIP_TECNICO", objUCFaturamento.VIP_TECNICO.ToString().ToUpper());
                // From PAGTO_DUVIDOSO to CONST the values are passed raw, so these flags keep
                // their .NET type instead of becoming upper-case text as in the block above.
                mySqlCommand.Parameters.AddWithValue("?PAGTO_DUVIDOSO", objUCFaturamento.PAGTO_DUVIDOSO);
                mySqlCommand.Parameters.AddWithValue("?LEITREATIVO", objUCFaturamento.LEITREATIVO);
                mySqlCommand.Parameters.AddWithValue("?LEITDEMA", objUCFaturamento.LEITDEMA);
                mySqlCommand.Parameters.AddWithValue("?ISENTO_ICMS_TUSD", objUCFaturamento.ISENTO_ICMS_TUSD);
                mySqlCommand.Parameters.AddWithValue("?ENVIO_COB_JUDICIAL", objUCFaturamento.ENVIO_COB_JUDICIAL);
                mySqlCommand.Parameters.AddWithValue("?BLOQUEA_SEG_VIA_FAT", objUCFaturamento.BLOQUEA_SEG_VIA_FAT);
                mySqlCommand.Parameters.AddWithValue("?BLOQUEA_RELIGACAO", objUCFaturamento.BLOQUEA_RELIGACAO);
                mySqlCommand.Parameters.AddWithValue("?TARIFA_BRANCA", objUCFaturamento.TARIFA_BRANCA);
                mySqlCommand.Parameters.AddWithValue("?MICRO_GERACAO", objUCFaturamento.MICRO_GERACAO);
                mySqlCommand.Parameters.AddWithValue("?IRRIGACAO_AQUICULTURA", objUCFaturamento.IRRIGACAO_AQUICULTURA);
                mySqlCommand.Parameters.AddWithValue("?LIVRE_LEITURA_CONSUMO", objUCFaturamento.LIVRE_LEITURA_CONSUMO);
                mySqlCommand.Parameters.AddWithValue("?LIVRE_VERDE", objUCFaturamento.LIVRE_VERDE);
                mySqlCommand.Parameters.AddWithValue("?PARCIALMENTE_CATIVO", objUCFaturamento.PARCIALMENTE_CATIVO);
                mySqlCommand.Parameters.AddWithValue("?LIVREESPECIAL", objUCFaturamento.LIVREESPECIAL);
                mySqlCommand.Parameters.AddWithValue("?CONJUGE_FATURA", objUCFaturamento.CONJUGE_FATURA);
                mySqlCommand.Parameters.AddWithValue("?ENVIO_EMAIL_FATURA", objUCFaturamento.ENVIO_EMAIL_FATURA);
                // CONST is shared by every group, while the per-post constants bound next depend
                // on GRUPO.
                mySqlCommand.Parameters.AddWithValue("?CONST", objUCFaturamento.CONST);
                // This must test exactly what the B test on the column list tested. Otherwise the
                // command would have placeholders without values, or values without placeholders.
                if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                {
                    // The order of AddWithValue calls does not matter because parameters are
                    // matched by name, but every name here must be spelled exactly as in the
                    // vFILTER entries above.
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_P", objUCFaturamento.ULT_LEIT_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_I", objUCFaturamento.ULT_LEIT_KWH_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_FP", objUCFaturamento.ULT_LEIT_KWH_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_RES_P", objUCFaturamento.KWH_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_RES_I", objUCFaturamento.KWH_RES_I);
                    mySqlCommand.Parameters.AddWithValue("?KWH_RES_FP", objUCFaturamento.KWH_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KWH_P", objUCFaturamento.CONST_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KWH_I", objUCFaturamento.CONST_KWH_I);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KWH_FP", objUCFaturamento.CONST_KWH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KWH_P", objUCFaturamento.ULT_CONS_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KWH_I", objUCFaturamento.ULT_CONS_KWH_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KWH_FP", objUCFaturamento.ULT_CONS_KWH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_P", objUCFaturamento.ULT_LEIT_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_I", objUCFaturamento.ULT_LEIT_KVARH_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_FP", objUCFaturamento.ULT_LEIT_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KVARH_P", objUCFaturamento.CONST_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KVARH_I", objUCFaturamento.CONST_KVARH_I);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KVARH_FP", objUCFaturamento.CONST_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_P", objUCFaturamento.ULT_CONS_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_I", objUCFaturamento.ULT_CONS_KVARH_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_FP", objUCFaturamento.ULT_CONS_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_P", objUCFaturamento.ULTLEIT_REVERSO_P);
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_I", objUCFaturamento.ULTLEIT_REVERSO_I);
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_FP", objUCFaturamento.ULTLEIT_REVERSO_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objUCFaturamento.KWH_REVERSO_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_I", objUCFaturamento.KWH_REVERSO_RES_I);
                    mySqlCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objUCFaturamento.KWH_REVERSO_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_P", objUCFaturamento.ULT_LEIT_IRRIGANTE_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_I", objUCFaturamento.ULT_LEIT_IRRIGANTE_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_FP", objUCFaturamento.ULT_LEIT_IRRIGANTE_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_P", objUCFaturamento.KWH_IRRIGANTE_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_I", objUCFaturamento.KWH_IRRIGANTE_RES_I);
                    mySqlCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_FP", objUCFaturamento.KWH_IRRIGANTE_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_P", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_I", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_FP", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_P", objUCFaturamento.ULT_LEIT_CORTE_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_I", objUCFaturamento.ULT_LEIT_CORTE_I);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_FP", objUCFaturamento.ULT_LEIT_CORTE_FP);
                }
                // Mirrors the A branch of the column list. Its _P and _FP parameters reuse the
                // same names as the B block, which works because only one of the two blocks runs
                // for a given unit.
                if (objUCFaturamento.GRUPO.Substring(0, 1) == "A")
                {
                    //fatura KW Alta tensão
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_P", objUCFaturamento.ULT_LEIT_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KWH_FP", objUCFaturamento.ULT_LEIT_KWH_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_RES_P", objUCFaturamento.KWH_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_RES_FP", objUCFaturamento.KWH_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KWH_P", objUCFaturamento.CONST_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KWH_FP", objUCFaturamento.CONST_KWH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KWH_P", objUCFaturamento.ULT_CONS_KWH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KWH_FP", objUCFaturamento.ULT_CONS_KWH_FP);
                    // These kW demand values are bound only here, which matches the A block being
                    // the only place their columns are written.
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KW_P", objUCFaturamento.ULT_LEIT_KW_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KW_FP", objUCFaturamento.ULT_LEIT_KW_FP);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KW_P", objUCFaturamento.CONST_KW_P);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KW_FP", objUCFaturamento.CONST_KW_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KW_P", objUCFaturamento.ULT_CONS_KW_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KW_FP", objUCFaturamento.ULT_CONS_KW_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_P", objUCFaturamento.ULT_LEIT_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_KVARH_FP", objUCFaturamento.ULT_LEIT_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KVARH_P", objUCFaturamento.CONST_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?CONST_KVARH_FP", objUCFaturamento.CONST_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_P", objUCFaturamento.ULT_CONS_KVARH_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_CONS_KVARH_FP", objUCFaturamento.ULT_CONS_KVARH_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_P", objUCFaturamento.ULTLEIT_REVERSO_P);
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT_REVERSO_FP", objUCFaturamento.ULTLEIT_REVERSO_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_P", objUCFaturamento.KWH_REVERSO_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_REVERSO_RES_FP", objUCFaturamento.KWH_REVERSO_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_P", objUCFaturamento.ULT_LEIT_IRRIGANTE_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_IRRIGANTE_FP", objUCFaturamento.ULT_LEIT_IRRIGANTE_FP);
                    mySqlCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_P", objUCFaturamento.KWH_IRRIGANTE_RES_P);
                    mySqlCommand.Parameters.AddWithValue("?KWH_IRRIGANTE_RES_FP", objUCFaturamento.KWH_IRRIGANTE_RES_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_P", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_DESLIGAMENTO_FP", objUCFaturamento.ULT_LEIT_DESLIGAMENTO_FP);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_P", objUCFaturamento.ULT_LEIT_CORTE_P);
                    mySqlCommand.Parameters.AddWithValue("?ULT_LEIT_CORTE_FP", objUCFaturamento.ULT_LEIT_CORTE_FP);
                }
                // Address text is upper-cased like the other descriptive strings, so for example a
                // lowercase city name is stored in capitals.
                mySqlCommand.Parameters.AddWithValue("?CODEND", objUCFaturamento.CODEND.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?UF", objUCFaturamento.UF.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CEP", objUCFaturamento.CEP.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CIDADE", objUCFaturamento.CIDADE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?DISTRITO", objUCFaturamento.DISTRITO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?BAIRRO", objUCFaturamento.BAIRRO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?END", objUCFaturamento.END.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?NUMERO", objUCFaturamento.NUMERO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?COMPLEMENT", objUCFaturamento.COMPLEMENT.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?LOTE", objUCFaturamento.LOTE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?QUADRA", objUCFaturamento.QUADRA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?FONE", objUCFaturamento.FONE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?BANCO", objUCFaturamento.BANCO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?AGENC", objUCFaturamento.AGENC.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CC", objUCFaturamento.CC.ToString().ToUpper());
                // ENTREGA is passed raw, while the delivery address fields that follow are
                // upper-cased text.
                mySqlCommand.Parameters.AddWithValue("?ENTREGA", objUCFaturamento.ENTREGA);
                mySqlCommand.Parameters.AddWithValue("?CODEND_ENTREGA", objUCFaturamento.CODEND_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?UF_ENTREGA", objUCFaturamento.UF_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CEP_ENTREGA", objUCFaturamento.CEP_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CID_ENTREGA", objUCFaturamento.CID_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?DIS_ENTREGA", objUCFaturamento.DIS_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?BAI_ENTREGA", objUCFaturamento.BAI_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?END_ENTREGA", objUCFaturamento.END_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?NUM_ENTREGA", objUCFaturamento.NUM_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?COMPL_ENTREGA", objUCFaturamento.COMPL_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?LOT_ENTREGA", objUCFaturamento.LOT_ENTREGA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?QUA_ENTREGA", objUCFaturamento.QUA_ENTREGA.ToString().ToUpper());
                // The person and document fields are stringified and upper-cased, so letters in
                // values such as INSC are stored in upper case.
                mySqlCommand.Parameters.AddWithValue("?PESSOA", objUCFaturamento.PESSOA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?RG", objUCFaturamento.RG.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CPF_CNPJ", objUCFaturamento.CPF_CNPJ.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?INSC", objUCFaturamento.INSC.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?CNAE", objUCFaturamento.CNAE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?IDCNAE", objUCFaturamento.IDCNAE.ToString().ToUpper());
                // The grouping fields are sent as upper-case text, even if the entity holds them
                // as numbers.
                mySqlCommand.Parameters.AddWithValue("?AGRUPA_ZONA", objUCFaturamento.AGRUPA_ZONA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?AGRUPA_LIVRO", objUCFaturamento.AGRUPA_LIVRO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?AGRUPA_CONTA", objUCFaturamento.AGRUPA_CONTA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?AGRUPA", objUCFaturamento.AGRUPA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?NUM", objUCFaturamento.NUM.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?ELETR", objUCFaturamento.ELETR.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?MEDKVARH", objUCFaturamento.MEDKVARH.ToString().ToUpper());
                // MEDKW and MEDKVARK are passed raw, while the neighbouring MEDKVARH is
                // stringified. The column types decide how each of these values is stored.
                mySqlCommand.Parameters.AddWithValue("?MEDKW", objUCFaturamento.MEDKW);
                mySqlCommand.Parameters.AddWithValue("?MEDKVARK", objUCFaturamento.MEDKVARK);
                mySqlCommand.Parameters.AddWithValue("?MARCA", objUCFaturamento.MARCA.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?MODELO", objUCFaturamento.MODELO.ToString().ToUpper());
                // The meter manufacture and installation dates are passed raw, keeping their date
                // type, in the same way as the connection and entry dates above.
                mySqlCommand.Parameters.AddWithValue("?DTAFABMEDIDOR", objUCFaturamento.DTAFABMEDIDOR);
                mySqlCommand.Parameters.AddWithValue("?DTAINSTMEDIDOR", objUCFaturamento.DTAINSTMEDIDOR);
                mySqlCommand.Parameters.AddWithValue("?LACRE", objUCFaturamento.LACRE.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?DISJUNTOR", objUCFaturamento.DISJUNTOR.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?TRANSF", objUCFaturamento.TRANSF.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?FASELIG", objUCFaturamento.FASELIG.ToString().ToUpper());
                // The id, ratio, test-period and contract-demand values from here to
                // DEM_CONTR_FP_ANTERIOR are passed raw, except TIPO_MEDICAO, which is text.
                mySqlCommand.Parameters.AddWithValue("?IDCONDUTOR", objUCFaturamento.IDCONDUTOR);
                mySqlCommand.Parameters.AddWithValue("?TIPO_MEDICAO", objUCFaturamento.TIPO_MEDICAO.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?IDTIPO_PADRAO_MEDICAO", objUCFaturamento.IDTIPO_PADRAO_MEDICAO);
                mySqlCommand.Parameters.AddWithValue("?IDCORRENTE", objUCFaturamento.IDCORRENTE);
                mySqlCommand.Parameters.AddWithValue("?COMPRIMENTO_FIO", objUCFaturamento.COMPRIMENTO_FIO);
                mySqlCommand.Parameters.AddWithValue("?IDALIMENTADOR", objUCFaturamento.IDALIMENTADOR);
                mySqlCommand.Parameters.AddWithValue("?IDTIPO_MEDIDOR", objUCFaturamento.IDTIPO_MEDIDOR);
                mySqlCommand.Parameters.AddWithValue("?COD_TIPO_MEDICAO", objUCFaturamento.COD_TIPO_MEDICAO);
                mySqlCommand.Parameters.AddWithValue("?TC_RELACAO_PRIMARIA", objUCFaturamento.TC_RELACAO_PRIMARIA);
                mySqlCommand.Parameters.AddWithValue("?TC_RELACAO_SECUNDARIA", objUCFaturamento.TC_RELACAO_SECUNDARIA);
                mySqlCommand.Parameters.AddWithValue("?TP_RELACAO_PRIMARIA", objUCFaturamento.TP_RELACAO_PRIMARIA);
                mySqlCommand.Parameters.AddWithValue("?TP_RELACAO_SECUNDARIA", objUCFaturamento.TP_RELACAO_SECUNDARIA);
                mySqlCommand.Parameters.AddWithValue("?PERIODO_TESTE", objUCFaturamento.PERIODO_TESTE);
                mySqlCommand.Parameters.AddWithValue("?INI_PERIODO_TESTE", objUCFaturamento.INI_PERIODO_TESTE);
                mySqlCommand.Parameters.AddWithValue("?FIM_PERIODO_TESTE", objUCFaturamento.FIM_PERIODO_TESTE);
                // The current and previous contracted demands (total, peak and off-peak) are
                // written for every group, not only for group A.
                mySqlCommand.Parameters.AddWithValue("?DATA_CONTRATO_DEMANDA", objUCFaturamento.DATA_CONTRATO_DEMANDA);
                mySqlCommand.Parameters.AddWithValue("?DEMANDA_CONTR", objUCFaturamento.DEMANDA_CONTR);
                mySqlCommand.Parameters.AddWithValue("?DEM_CONTR_PONTA", objUCFaturamento.DEM_CONTR_PONTA);
                mySqlCommand.Parameters.AddWithValue("?DEM_CONTR_FP", objUCFaturamento.DEM_CONTR_FP);
                mySqlCommand.Parameters.AddWithValue("?DEMANDA_CONTR_ANTERIOR", objUCFaturamento.DEMANDA_CONTR_ANTERIOR);
                mySqlCommand.Parameters.AddWithValue("?DEM_CONTR_PONTA_ANTERIOR", objUCFaturamento.DEM_CONTR_PONTA_ANTERIOR);
                mySqlCommand.Parameters.AddWithValue("?DEM_CONTR_FP_ANTERIOR", objUCFaturamento.DEM_CONTR_FP_ANTERIOR);
                // Mirrors the B-only test for ULTLEIT and RESIDUO_CONSUMO. Removing either side
                // alone would leave the command inconsistent.
                if (objUCFaturamento.GRUPO.Substring(0, 1) == "B")
                {
                    mySqlCommand.Parameters.AddWithValue("?ULTLEIT", objUCFaturamento.ULTLEIT);
                    mySqlCommand.Parameters.AddWithValue("?RESIDUO_CONSUMO", objUCFaturamento.RESIDUO_CONSUMO);
                }
                // The last two parameters match the two entries that always close the column list.
                mySqlCommand.Parameters.AddWithValue("?ITENSESP", objUCFaturamento.ITENSESP.ToString().ToUpper());
                mySqlCommand.Parameters.AddWithValue("?TP_LIGACAO", objUCFaturamento.TP_LIGACAO.ToString().ToUpper());
                // Runs inside the transaction opened before the select, so the locked maximum and
                // this insert belong to the same unit of work.
                objGerenciador.Execute(mySqlCommand);
                // Committing here ends the transaction and releases the lock taken by the select.
                // The id written back onto the entity becomes durable only from this point.
                objGerenciador.Commit();
                #endregion
                } // using
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace. The using has
                // already disposed the manager by the time this runs.
                throw;
            }
            finally
            {
                #region Finally
                // The command is null if the failure came before the select command was created,
                // or between clearing it and creating the insert command. In those cases there is
                // nothing to dispose.
                if (mySqlCommand != null)
                {
                    // Disposes the insert command on both the success path and the failure path,
                    // after the using has already disposed the manager.
                    mySqlCommand.Dispose();
                }
                #endregion
            }

            

        }
        #endregion

    }
}
