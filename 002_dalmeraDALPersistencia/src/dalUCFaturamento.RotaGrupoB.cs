/*
 * Reads rows of UC_FATURAMENTO from the fat_BD MySQL database for one route, keeping only GRUPO
 * values that start with B, and returns them as a DataTable in ascending SEQUENCIA order. Select_6
 * fills the class's query-fragment fields in turn. vFILTER gets the column list, vINNERJOIN the
 * join text, vORDERBY the sort and vAND the conditions. It then builds a MySqlCommand from
 * QuerySelect and binds ?ROTA, ?DIAVENC, ?ZONA and one ?SITUACAOn per listed situation. A MySql
 * transaction manager from FabricaGerenciadorTransacao runs the command. vFILTER and vAND are
 * extended from their current values, while vINNERJOIN and vORDERBY are overwritten, so the
 * instance's prior state feeds into the first two.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
 
    namespace dalmera.DAL.Persistencia
    {
        /// <summary>
        /// Classe dalUCFaturamento
        /// </summary>
        public partial class dalUCFaturamento
        {
          /// <summary>
           /// UC RETORNA OS DADOS
           /// </summary>
           /// <param name="objUCFaturamento"></param>
         public DataTable Select_6(entidadeUCFaturamento objUCFaturamento)
         {
           // Assigned only by GetDataTable. If anything throws, the catch rethrows and nothing is
           // returned.
           DataTable odtUCFaturamento = null;
           // Declared outside the try so the finally block can dispose the command whether
           // building the query or running it succeeds or throws.
           MySqlCommand cmdMySql = null;
           // Declared outside the using so the using statement can assign it; leaving that block
           // disposes the manager whether GetDataTable returns or throws.
           IGerenciadorTransacao _dataAccess = null;
            try
             {
               ConexaoBD odbConexao = new ConexaoBD();

               // Selects the fat_BD target before the MySql manager is obtained; odbConexao is not
               // referenced again in this method.
               odbConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);
               using (_dataAccess = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
               {
                 // Builds the SELECT column list by appending each name with its comma to the
                 // current value of vFILTER, so the list extends whatever the field already holds.
                 // Column names here are unqualified, while the conditions below prefix
                 // UC_FATURAMENTO.
                 vFILTER = vFILTER + "GRUPO_TAR, ";
                 vFILTER = vFILTER + "ID, ";
                 vFILTER = vFILTER + "ZONA ,";
                 vFILTER = vFILTER + "LIVRO ,";
                 vFILTER = vFILTER + "CONTA ,";
                 vFILTER = vFILTER + "ROTA ,";
                 vFILTER = vFILTER + "INSTAL ,";
                 vFILTER = vFILTER + "ENTREGA ,";
                 vFILTER = vFILTER + "BANCO ,";
                 vFILTER = vFILTER + "AGENC ,";
                 vFILTER = vFILTER + "CC ,";
                 vFILTER = vFILTER + "GRUPO ,";
                 vFILTER = vFILTER + "CLAS ,";
                 vFILTER = vFILTER + "FASE ,";
                 vFILTER = vFILTER + "NUM ,";
                 vFILTER = vFILTER + "MARCA ,";
                 vFILTER = vFILTER + "DTAFABMEDIDOR ,";
                 vFILTER = vFILTER + "DTAINSTMEDIDOR ,";
                 vFILTER = vFILTER + "CONST ,";
                 vFILTER = vFILTER + "SITUACAO ,";
                 vFILTER = vFILTER + "ULTLEIT ,";
                 vFILTER = vFILTER + "ULTCONS ,";
                 vFILTER = vFILTER + "ILUM ,";
                 vFILTER = vFILTER + "LEIT ,";
                 vFILTER = vFILTER + "FINAL ,";
                 vFILTER = vFILTER + "MEDKVARH ,";
                 vFILTER = vFILTER + "ULTKVARH ,";
                 vFILTER = vFILTER + "CONSTFP ,";
                 vFILTER = vFILTER + "KVARH ,";
                 vFILTER = vFILTER + "CICE ,";
                 vFILTER = vFILTER + "DATA_LIGACAO ,";
                 vFILTER = vFILTER + "DATA_RELIGACAO ,";
                 vFILTER = vFILTER + "DATA_DESLIGAMENTO ,";
                 vFILTER = vFILTER + "DATA_ENTRADA ,";
                 vFILTER = vFILTER + "DATA_CORTE ,";
                 vFILTER = vFILTER + "TENSAO ,";
                 vFILTER = vFILTER + "CARGA ,";
                 vFILTER = vFILTER + "TRANSF ,";
                 vFILTER = vFILTER + "FASELIG ,";
                 vFILTER = vFILTER + "ELETROBRAS ,";
                 vFILTER = vFILTER + "FPFIXO ,";
                 vFILTER = vFILTER + "CODEND ,";
                 vFILTER = vFILTER + "END ,";
                 vFILTER = vFILTER + "COMPLEMENT ,";
                 vFILTER = vFILTER + "BAIRRO ,";
                 vFILTER = vFILTER + "CIDADE ,";
                 vFILTER = vFILTER + "UF ,";
                 vFILTER = vFILTER + "QUADRA ,";
                 vFILTER = vFILTER + "LOTE ,";
                 vFILTER = vFILTER + "NUMERO ,";
                 vFILTER = vFILTER + "CONS_ID ,";
                 vFILTER = vFILTER + "CONSLOC_ID ,";
                 vFILTER = vFILTER + "FLGRES ,";
                 vFILTER = vFILTER + "UNID_ID ,";
                 vFILTER = vFILTER + "ITENSESP ,";
                 vFILTER = vFILTER + "TIPOUC ,";
                 vFILTER = vFILTER + "CEP ,";
                 vFILTER = vFILTER + "TA ,";
                 vFILTER = vFILTER + "ARREDONDA ,";
                 vFILTER = vFILTER + "ARREDONDA_ANT ,";
                 vFILTER = vFILTER + "HISTORICO ,";
                 vFILTER = vFILTER + "DIAVENC ,";
                 vFILTER = vFILTER + "FORMULA_CIP ,";
                 vFILTER = vFILTER + "SOCIAL ,";
                 vFILTER = vFILTER + "IDCNAE ,";
                 vFILTER = vFILTER + "LOCALIDADE ,";
                 // The _ENTREGA columns form a second address block next to CODEND, END, BAIRRO,
                 // CIDADE, UF and CEP listed above.
                 vFILTER = vFILTER + "CODEND_ENTREGA ,";
                 vFILTER = vFILTER + "END_ENTREGA ,";
                 vFILTER = vFILTER + "NUM_ENTREGA ,";
                 vFILTER = vFILTER + "BAI_ENTREGA ,";
                 vFILTER = vFILTER + "COMPL_ENTREGA ,";
                 vFILTER = vFILTER + "DIS_ENTREGA ,";
                 vFILTER = vFILTER + "CID_ENTREGA ,";
                 vFILTER = vFILTER + "UF_ENTREGA ,";
                 vFILTER = vFILTER + "QUA_ENTREGA ,";
                 vFILTER = vFILTER + "LOT_ENTREGA ,";
                 vFILTER = vFILTER + "CEP_ENTREGA ,";
                 vFILTER = vFILTER + "CPF_CNPJ ,";
                 vFILTER = vFILTER + "RG ,";
                 vFILTER = vFILTER + "INSC ,";
                 vFILTER = vFILTER + "PESSOA ,";
                 vFILTER = vFILTER + "NOME ,";
                 vFILTER = vFILTER + "CIRCUITO ,";
                 vFILTER = vFILTER + "DISJUNTOR ,";
                 vFILTER = vFILTER + "DISTRITO ,";
                 vFILTER = vFILTER + "AREA ,";
                 vFILTER = vFILTER + "LACRE ,";
                 vFILTER = vFILTER + "RESIDUO_CONSUMO ,";
                 vFILTER = vFILTER + "DECAP_NUM ,";
                 vFILTER = vFILTER + "DECAP_DATA ,";
                 vFILTER = vFILTER + "BANARREC ,";
                 vFILTER = vFILTER + "AP_SAUDE ,";
                 vFILTER = vFILTER + "LUZ_TODOS ,";
                 vFILTER = vFILTER + "RES694 ,";
                 vFILTER = vFILTER + "ISENTO ,";
                 vFILTER = vFILTER + "ALTA_TENSAO ,";
                 vFILTER = vFILTER + "TP_LIGACAO ,";
                 vFILTER = vFILTER + "SOLICITANTE ,";
                 vFILTER = vFILTER + "AGRUPA ,";
                 vFILTER = vFILTER + "AGRUPA_ZONA ,";
                 vFILTER = vFILTER + "AGRUPA_LIVRO ,";
                 vFILTER = vFILTER + "AGRUPA_CONTA ,";
                 vFILTER = vFILTER + "BXRENDA ,";
                 vFILTER = vFILTER + "REGIAO ,";
                 vFILTER = vFILTER + "SGDENVIO ,";
                 vFILTER = vFILTER + "BX0402 ,";
                 vFILTER = vFILTER + "PAGTO_DUVIDOSO ,";
                 vFILTER = vFILTER + "ID_BCO_ANT ,";
                 vFILTER = vFILTER + "ID_BCO_ATUAL ,";
                 vFILTER = vFILTER + "COMPROVANTE_RURAL ,";
                 vFILTER = vFILTER + "JUL2010 ,";
                 vFILTER = vFILTER + "IDTIPO_MEDIDOR ,";
                 vFILTER = vFILTER + "MODELO ,";
                 vFILTER = vFILTER + "IDCONDUTOR ,";
                 vFILTER = vFILTER + "COMPRIMENTO_FIO ,";
                 vFILTER = vFILTER + "COD_TIPO_MEDICAO ,";
                 vFILTER = vFILTER + "TIPO_MEDICAO ,";
                 vFILTER = vFILTER + "IDTIPO_PADRAO_MEDICAO ,";
                 vFILTER = vFILTER + "TC_RELACAO_PRIMARIA ,";
                 vFILTER = vFILTER + "TC_RELACAO_SECUNDARIA ,";
                 vFILTER = vFILTER + "TP_RELACAO_PRIMARIA ,";
                 vFILTER = vFILTER + "TP_RELACAO_SECUNDARIA ,";
                 vFILTER = vFILTER + "IDALIMENTADOR ,";
                 vFILTER = vFILTER + "IDCORRENTE ,";
                 vFILTER = vFILTER + "ESTUFA ,";
                 vFILTER = vFILTER + "RAMAL ,";
                 vFILTER = vFILTER + "DATA_RAMAL ,";
                 vFILTER = vFILTER + "CLIENTEPENDENTE ,";
                 vFILTER = vFILTER + "FLG_AVISO_DEBITO ,";
                 vFILTER = vFILTER + "IDMEDIDOR ,";
                 vFILTER = vFILTER + "CAP ,";
                 vFILTER = vFILTER + "CFOP ,";
                 vFILTER = vFILTER + "DAP ,";
                 vFILTER = vFILTER + "ENCARGO ,";
                 vFILTER = vFILTER + "FLG_SAZONAL ,";
                 vFILTER = vFILTER + "FONE ,";
                 vFILTER = vFILTER + "MAIOR ,";
                 vFILTER = vFILTER + "MAXIMO ,";
                 vFILTER = vFILTER + "PERC ,";
                 vFILTER = vFILTER + "PERC_RETENCAO ,";
                 vFILTER = vFILTER + "QH ,";
                 vFILTER = vFILTER + "CONST_CONS_FP ,";
                 vFILTER = vFILTER + "CONST_CONS_P ,";
                 vFILTER = vFILTER + "CONST_CONSUMO ,";
                 vFILTER = vFILTER + "CONST_DEMANDA ,";
                 vFILTER = vFILTER + "CONST_DEMANDA_FP ,";
                 vFILTER = vFILTER + "CONST_KVARH ,";
                 vFILTER = vFILTER + "CONST_KVARH_FP ,";
                 vFILTER = vFILTER + "CONST_KVARH_P ,";
                 vFILTER = vFILTER + "CONST_RESERVADO ,";
                 vFILTER = vFILTER + "CONSTKVFP ,";
                 vFILTER = vFILTER + "CONSTKVP ,";
                 vFILTER = vFILTER + "DATA_CONTRATO_DEMANDA ,";
                 vFILTER = vFILTER + "DEM_CONTR_FP ,";
                 vFILTER = vFILTER + "DEM_CONTR_PONTA ,";
                 vFILTER = vFILTER + "DEMALIDA ,";
                 vFILTER = vFILTER + "DEMANDA ,";
                 vFILTER = vFILTER + "DEMANDA_CONTR ,";
                 vFILTER = vFILTER + "DEMANDAANT ,";
                 vFILTER = vFILTER + "DMCR ,";
                 vFILTER = vFILTER + "DP12 ,";
                 vFILTER = vFILTER + "ELETR ,";
                 vFILTER = vFILTER + "ICMS_DEMANDA_LIDA ,";
                 vFILTER = vFILTER + "ICMS_DIFERIDO ,";
                 vFILTER = vFILTER + "ICMS_ISENTO_DEMANDA ,";
                 vFILTER = vFILTER + "KVAR ,";
                 vFILTER = vFILTER + "KVARHFPN ,";
                 vFILTER = vFILTER + "KVARHPN ,";
                 vFILTER = vFILTER + "KVARKN ,";
                 vFILTER = vFILTER + "KVARKNANT ,";
                 vFILTER = vFILTER + "LEITANT ,";
                 vFILTER = vFILTER + "LEITDEMA ,";
                 vFILTER = vFILTER + "LEITREATIVO ,";
                 vFILTER = vFILTER + "LIVREESPECIAL ,";
                 vFILTER = vFILTER + "MEDKW ,";
                 vFILTER = vFILTER + "CNAE ,";
                 vFILTER = vFILTER + "IDCCEE ,";
                 vFILTER = vFILTER + "ULTLEIT_REVERSO ,";
                 vFILTER = vFILTER + "ULTLEIT_REVERSO_P ,";
                 vFILTER = vFILTER + "ULTLEIT_REVERSO_I ,";
                 vFILTER = vFILTER + "ULTLEIT_REVERSO_FP ,";
                 vFILTER = vFILTER + "MICRO_GERACAO ,";
                 vFILTER = vFILTER + "KWH_REVERSO_RES ,";
                 vFILTER = vFILTER + "KWH_REVERSO_RES_P ,";
                 vFILTER = vFILTER + "KWH_REVERSO_RES_I ,";
                 vFILTER = vFILTER + "KWH_REVERSO_RES_FP ,";
                 vFILTER = vFILTER + "PARCIALMENTE_CATIVO ,";
                 vFILTER = vFILTER + "DEMANDA_CONTR_ANTERIOR ,";
                 vFILTER = vFILTER + "DEM_CONTR_PONTA_ANTERIOR ,";
                 vFILTER = vFILTER + "DEM_CONTR_FP_ANTERIOR ,";
                 vFILTER = vFILTER + "PERIODO_TESTE ,";
                 vFILTER = vFILTER + "MEDKVARK ,";
                 vFILTER = vFILTER + "ANTRESERV ,";
                 vFILTER = vFILTER + "ARREDONDA_TEMP ,";
                 vFILTER = vFILTER + "ATURESERV ,";
                 vFILTER = vFILTER + "COD_TIPO_MEDIDOR ,";
                 vFILTER = vFILTER + "DTAUTODEC ,";
                 vFILTER = vFILTER + "FLG_ALIQUOTADIF ,";
                 vFILTER = vFILTER + "ISENTOREATIVO ,";
                 vFILTER = vFILTER + "MEDIMEC ,";
                 vFILTER = vFILTER + "NOVAMECA ,";
                 vFILTER = vFILTER + "NUM_UNIVERSALIZACAO ,";
                 vFILTER = vFILTER + "OBSERVACAO ,";
                 vFILTER = vFILTER + "PAGTO_GOVERNO ,";
                 vFILTER = vFILTER + "RG_ORGAO ,";
                 vFILTER = vFILTER + "RG_UF ,";
                 vFILTER = vFILTER + "TIPO_MEDIDOR ,";
                 vFILTER = vFILTER + "UNIVERSALIZACAO ,";
                 vFILTER = vFILTER + "VECTOPROXMES ,";
                 vFILTER = vFILTER + "VIP_COMERCIAL ,";
                 vFILTER = vFILTER + "VIP_TECNICO ,";
                 vFILTER = vFILTER + "IRRIGACAO_AQUICULTURA ,";
                 vFILTER = vFILTER + "ULTLEIT_IRRIGANTE ,";
                 vFILTER = vFILTER + "KWH_IRRIGANTE_RES ,";
                 vFILTER = vFILTER + "LIVRE_VERDE ,";
                 vFILTER = vFILTER + "ULTLEIT_DESLIGAMENTO ,";
                 vFILTER = vFILTER + "LIVRE_LEITURA_CONSUMO ,";
                 vFILTER = vFILTER + "INI_PERIODO_TESTE ,";
                 vFILTER = vFILTER + "FIM_PERIODO_TESTE ,";
                 vFILTER = vFILTER + "ULT_LEIT_CORTE ,";
                 vFILTER = vFILTER + "LATITUDE ,";
                 vFILTER = vFILTER + "LONGITUDE ,";
                 vFILTER = vFILTER + "IRR_HR_INI ,";
                 vFILTER = vFILTER + "IRR_HR_FIM ,";
                 vFILTER = vFILTER + "TARIFA_BRANCA ,";
                 vFILTER = vFILTER + "REATIVO ,";
                 vFILTER = vFILTER + "ISENTO_ICMS_TUSD ,";
                 vFILTER = vFILTER + "ENVIO_COB_JUDICIAL ,";
                 vFILTER = vFILTER + "BLOQUEA_SEG_VIA_FAT ,";
                 vFILTER = vFILTER + "BLOQUEA_RELIGACAO ,";
                 vFILTER = vFILTER + "ULT_LEIT_KWH_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_KWH_I ,";
                 vFILTER = vFILTER + "ULT_LEIT_KWH_FP ,";
                 vFILTER = vFILTER + "ULT_LEIT_KW_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_KW_FP ,";
                 vFILTER = vFILTER + "ULT_LEIT_KVARH_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_KVARH_I ,";
                 vFILTER = vFILTER + "ULT_LEIT_KVARH_FP ,";
                 vFILTER = vFILTER + "ULT_CONS_KWH_P ,";
                 vFILTER = vFILTER + "ULT_CONS_KWH_I ,";
                 vFILTER = vFILTER + "ULT_CONS_KWH_FP ,";
                 vFILTER = vFILTER + "ULT_CONS_KW_P ,";
                 vFILTER = vFILTER + "ULT_CONS_KW_FP ,";
                 vFILTER = vFILTER + "ULT_CONS_KVARH_P ,";
                 vFILTER = vFILTER + "ULT_CONS_KVARH_I ,";
                 vFILTER = vFILTER + "ULT_CONS_KVARH_FP ,";
                 vFILTER = vFILTER + "KWH_RES_P ,";
                 vFILTER = vFILTER + "KWH_RES_I ,";
                 vFILTER = vFILTER + "KWH_RES_FP ,";
                 vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_I ,";
                 vFILTER = vFILTER + "ULT_LEIT_IRRIGANTE_FP ,";
                 vFILTER = vFILTER + "KWH_IRRIGANTE_RES_P ,";
                 vFILTER = vFILTER + "KWH_IRRIGANTE_RES_I ,";
                 vFILTER = vFILTER + "KWH_IRRIGANTE_RES_FP ,";
                 vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_I ,";
                 vFILTER = vFILTER + "ULT_LEIT_DESLIGAMENTO_FP ,";
                 vFILTER = vFILTER + "ULT_LEIT_CORTE_P ,";
                 vFILTER = vFILTER + "ULT_LEIT_CORTE_I ,";
                 vFILTER = vFILTER + "ULT_LEIT_CORTE_FP ,";
                 vFILTER = vFILTER + "CONST_KWH_P ,";
                 vFILTER = vFILTER + "CONST_KWH_I ,";
                 vFILTER = vFILTER + "CONST_KWH_FP ,";
                 vFILTER = vFILTER + "CONST_KW_P ,";
                 vFILTER = vFILTER + "CONST_KW_FP ,";
                 vFILTER = vFILTER + "CONST_KVARH_I ,";
                 vFILTER = vFILTER + "CONJUGE_FATURA ,";
                 vFILTER = vFILTER + "CADERNO ,";
                 // The last column carries no trailing comma, which closes the list; adding a
                 // column after it means putting a comma back after SEQUENCIA.
                 vFILTER = vFILTER + "SEQUENCIA  ";
                 // Overwritten rather than appended, with a single space, so no join text is
                 // contributed.
                 vINNERJOIN = " ";

                 // Also overwritten; rows are sorted by SEQUENCIA, the final column of the list,
                 // lowest first.
                 vORDERBY = "ORDER BY UC_FATURAMENTO.SEQUENCIA ASC ";

                 // vAND is appended to like vFILTER, and each condition begins with AND.
                 // MID(TRIM(ROTA), 1, 4) compares only the first four characters after trimming.
                 // For example, a stored ROTA of ' 0123A ' becomes '0123A', then '0123', and so
                 // matches ?ROTA = '0123'. A ?ROTA longer than four characters can never match.
                 vAND =  vAND +  "   AND MID(TRIM(UC_FATURAMENTO.ROTA), 1, 4) = ?ROTA ";

                                // The due-day condition is skipped only when DIAVENC is exactly
                                // one space. An empty string or any other value still adds the
                                // condition and compares the column against it.
                                if (objUCFaturamento.DIAVENC != " ") {
                vAND = vAND + "  AND UC_FATURAMENTO.DIAVENC = ?DIAVENC ";
                                }

                 // Keeps rows whose GRUPO begins with the letter B, written into the SQL as a
                 // literal rather than bound as a parameter.
                 vAND = vAND + "   AND MID(UC_FATURAMENTO.GRUPO, 1,1)  = 'B' ";
                 // Drops rows whose ZONA equals the given ZONA. In MySQL, a NULL on either side
                 // makes <> unknown, so those rows are dropped as well.
                 vAND = vAND + "   AND UC_FATURAMENTO.ZONA <> ?ZONA ";
                 // SITUACAO is treated as comma-separated text and upper-cased before splitting,
                 // so 'a,b' and 'A,B' give the same values. An empty text still splits into one
                 // empty element, producing one placeholder bound to an empty string.
                 string[] vSITUACOES = objUCFaturamento.SITUACAO.ToString().ToUpper().Split(',');
                 string vLISTASITUACAO = "";
                 // Builds one numbered placeholder per element, joined with ', '. Three situations
                 // give '?SITUACAO0, ?SITUACAO1, ?SITUACAO2'. These indices must line up with the
                 // ones bound in the later loop.
                 for (int i = 0; i < vSITUACOES.Length; i++) {
                   vLISTASITUACAO = vLISTASITUACAO + (i > 0 ? ", " : "") + "?SITUACAO" + i;
                 }
                 // The IN list holds only placeholders, so situation text never becomes SQL. Split
                 // returns at least one element, so the list is never empty.
                 vAND = vAND + "   AND UC_FATURAMENTO.SITUACAO IN( " + vLISTASITUACAO + ") ";
                                // The micro-generation condition is added only when MICRO_GERACAO
                                // is 1, so the text written inside IN is always '1'. Any other
                                // value adds no condition at all rather than filtering for that
                                // value.
                                if (objUCFaturamento.MICRO_GERACAO == 1) {
                  vAND = vAND + "   AND UC_FATURAMENTO.MICRO_GERACAO IN( "+objUCFaturamento.MICRO_GERACAO.ToString().ToUpper()+") ";
                                }

                   // QuerySelect is read here once, after every fragment has been assigned. The
                   // command text is fixed at construction, so later changes to the fragment
                   // fields would not reach this command. The command is created with text only
                   // and no connection.
                   cmdMySql = new MySqlCommand(QuerySelect);

                   // ?ROTA is bound exactly as given, untrimmed, while the column side is trimmed
                   // and cut to four characters.
                   cmdMySql.Parameters.AddWithValue("?ROTA", objUCFaturamento.ROTA);
                   // Bound even when the DIAVENC condition was skipped, so the parameter set is
                   // the same either way.
                   cmdMySql.Parameters.AddWithValue("?DIAVENC", objUCFaturamento.DIAVENC);
                   cmdMySql.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA);
                   // Binds values in the same index order as the placeholders. Each element is
                   // trimmed of whitespace, then of single and double quotes. For example, " 'X'"
                   // becomes "'X'" and then "X". Spaces inside the quotes survive: "' X '" yields
                   // " X ".
                   for (int i = 0; i < vSITUACOES.Length; i++) {
                     cmdMySql.Parameters.AddWithValue("?SITUACAO" + i, vSITUACOES[i].Trim().Trim('\'', '"'));
                   }

                    // The manager runs the command and supplies the connection, since cmdMySql was
                    // built without one; the rows come back as a DataTable.
                    odtUCFaturamento = _dataAccess.GetDataTable(cmdMySql);

               }

               // Returned from inside the try, so the finally that disposes the command still runs
               // before the caller gets the table.
               return odtUCFaturamento;
             }
             catch (Exception)
             {
               // A bare throw rethrows with the original stack trace; the catch adds nothing, so
               // callers see the exception as it occurred.
               throw;
             }
             finally
             {
               // The null check covers failures that happen before the command is created, such as
               // while selecting the connection or obtaining the manager.
               if (cmdMySql != null)
                 cmdMySql.Dispose();
             }
        }
    }
}
