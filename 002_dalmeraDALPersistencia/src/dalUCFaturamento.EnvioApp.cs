/*
 * Builds and runs parameterized MySQL SELECT commands and returns each result as a DataTable.
 * Every public method follows the same path. It calls SetarConexaoBanco with fat_BD and opens a
 * MySql transaction manager from the factory inside a using block. It then writes the column list,
 * join, ORDER BY and filter fragments into the shared members vFILTER, vINNERJOIN, vORDERBY and
 * vAND, creates a command from QuerySelect, binds the parameters and passes the command to
 * GetDataTable. Because those fragments are instance members written by whichever method runs, one
 * instance should not run two of these methods at the same time. Select_EnviaAPP turns
 * comma-separated SITUACAO and ROTA values into IN lists through MontaListaParametrosIn, while the
 * other methods filter on ZONA, LIVRO and CONTA, on CODEND or on CODEND_ENTREGA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        //
        //Metodo Select Envia App
        //
        public DataTable Select_EnviaAPP(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable dataTable = null;
            // Declared outside the try so the finally block can dispose it; it stays null if
            // anything throws before the command is created, and the null check in finally covers
            // that case.
            MySqlCommand mySqlCommand = null;
            // Assigned by the using statement below, which disposes the manager when the block
            // ends, including when GetDataTable throws.
            IGerenciadorTransacao objGerenciadorTransacao = null;

            // The catch only rethrows with a bare throw, which keeps the original stack trace; the
            // try is there for the finally that disposes the command.
            try
            {
                ConexaoBD connection = new ConexaoBD();
                // SetarConexaoBanco is called with fat_BD before the factory hands out the
                // manager, and every method in this class keeps that order.
                connection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // GetDataTable runs inside this block, so the query executes while the manager is
                // still alive; the manager is disposed as soon as the block exits.
                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //SELECT CONSULTA MONTA COLUNAS USUARIO
                    vFILTER += "GRUPO_TAR, ";
                    vFILTER += "ID, ";
                    vFILTER += "ZONA ,"; vFILTER += "LIVRO ,";
                    vFILTER += "CONTA ,"; vFILTER += "ROTA ,";
                    vFILTER += "INSTAL ,"; vFILTER += "ENTREGA ,";
                    vFILTER += "BANCO ,"; vFILTER += "AGENC ,";
                    vFILTER += "CC ,"; vFILTER += "GRUPO ,";
                    vFILTER += "CLAS ,"; vFILTER += "FASE ,";
                    vFILTER += "NUM ,"; vFILTER += "MARCA ,";
                    vFILTER += "DTAFABMEDIDOR ,"; vFILTER += "DTAINSTMEDIDOR ,";
                    vFILTER += "CONST ,"; vFILTER += "SITUACAO ,";
                    vFILTER += "ULTLEIT ,"; vFILTER += "ULTCONS ,";
                    vFILTER += "ILUM ,"; vFILTER += "LEIT ,";
                    vFILTER += "FINAL ,"; vFILTER += "MEDKVARH ,";
                    vFILTER += "ULTKVARH ,"; vFILTER += "CONSTFP ,";
                    vFILTER += "KVARH ,"; vFILTER += "CICE ,";
                    vFILTER += "DATA_LIGACAO ,"; vFILTER += "DATA_RELIGACAO ,";
                    vFILTER += "DATA_DESLIGAMENTO ,"; vFILTER += "DATA_ENTRADA ,";
                    vFILTER += "DATA_CORTE ,"; vFILTER += "TENSAO ,";
                    vFILTER += "CARGA ,"; vFILTER += "TRANSF ,";
                    vFILTER += "FASELIG ,"; vFILTER += "ELETROBRAS ,";
                    vFILTER += "FPFIXO ,"; vFILTER += "CODEND ,";
                    vFILTER += "END ,"; vFILTER += "COMPLEMENT ,";
                    vFILTER += "BAIRRO ,"; vFILTER += "CIDADE ,";
                    vFILTER += "UF ,"; vFILTER += "QUADRA ,";
                    vFILTER += "LOTE ,"; vFILTER += "NUMERO ,";
                    vFILTER += "CONS_ID ,"; vFILTER += "CONSLOC_ID ,";
                    vFILTER += "FLGRES ,"; vFILTER += "UNID_ID ,";
                    vFILTER += "ITENSESP ,"; vFILTER += "TIPOUC ,";
                    vFILTER += "CEP ,"; vFILTER += "TA ,";
                    vFILTER += "ARREDONDA ,"; vFILTER += "ARREDONDA_ANT ,";
                    vFILTER += "HISTORICO ,"; vFILTER += "DIAVENC ,";
                    vFILTER += "FORMULA_CIP ,"; vFILTER += "SOCIAL ,";
                    vFILTER += "IDCNAE ,"; vFILTER += "LOCALIDADE ,";
                    vFILTER += "CODEND_ENTREGA ,"; vFILTER += "END_ENTREGA ,";
                    vFILTER += "NUM_ENTREGA ,"; vFILTER += "BAI_ENTREGA ,";
                    vFILTER += "COMPL_ENTREGA ,"; vFILTER += "DIS_ENTREGA ,";
                    vFILTER += "CID_ENTREGA ,"; vFILTER += "UF_ENTREGA ,";
                    vFILTER += "QUA_ENTREGA ,"; vFILTER += "LOT_ENTREGA ,";
                    vFILTER += "CEP_ENTREGA ,"; vFILTER += "CPF_CNPJ ,";
                    vFILTER += "RG ,"; vFILTER += "INSC ,";
                    vFILTER += "PESSOA ,"; vFILTER += "NOME ,";
                    vFILTER += "CIRCUITO ,"; vFILTER += "DISJUNTOR ,";
                    vFILTER += "DISTRITO ,"; vFILTER += "AREA ,";
                    vFILTER += "LACRE ,"; vFILTER += "RESIDUO_CONSUMO ,";
                    vFILTER += "DECAP_NUM ,"; vFILTER += "DECAP_DATA ,";
                    vFILTER += "BANARREC ,"; vFILTER += "AP_SAUDE ,";
                    vFILTER += "LUZ_TODOS ,"; vFILTER += "RES694 ,";
                    vFILTER += "ISENTO ,"; vFILTER += "ALTA_TENSAO ,";
                    vFILTER += "TP_LIGACAO ,"; vFILTER += "SOLICITANTE ,";
                    vFILTER += "AGRUPA ,"; vFILTER += "AGRUPA_ZONA ,";
                    vFILTER += "AGRUPA_LIVRO ,"; vFILTER += "AGRUPA_CONTA ,";
                    vFILTER += "BXRENDA ,"; vFILTER += "REGIAO ,";
                    vFILTER += "SGDENVIO ,"; vFILTER += "BX0402 ,";
                    vFILTER += "PAGTO_DUVIDOSO ,"; vFILTER += "ID_BCO_ANT ,";
                    vFILTER += "ID_BCO_ATUAL ,"; vFILTER += "COMPROVANTE_RURAL ,";
                    vFILTER += "JUL2010 ,"; vFILTER += "IDTIPO_MEDIDOR ,";
                    vFILTER += "MODELO ,"; vFILTER += "IDCONDUTOR ,";
                    vFILTER += "COMPRIMENTO_FIO ,"; vFILTER += "COD_TIPO_MEDICAO ,";
                    vFILTER += "TIPO_MEDICAO ,"; vFILTER += "IDTIPO_PADRAO_MEDICAO ,";
                    vFILTER += "TC_RELACAO_PRIMARIA ,"; vFILTER += "TC_RELACAO_SECUNDARIA ,";
                    vFILTER += "TP_RELACAO_PRIMARIA ,"; vFILTER += "TP_RELACAO_SECUNDARIA ,";
                    vFILTER += "IDALIMENTADOR ,"; vFILTER += "IDCORRENTE ,";
                    vFILTER += "ESTUFA ,"; vFILTER += "RAMAL ,";
                    vFILTER += "DATA_RAMAL ,"; vFILTER += "CLIENTEPENDENTE ,";
                    vFILTER += "FLG_AVISO_DEBITO ,"; vFILTER += "IDMEDIDOR ,";

                    //colunas tabela UC FATURAMENTO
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
                    // SEQUENCIA is the only entry without a trailing comma, so the column list
                    // does not end in a comma; a column added after it needs a comma added here.
                    vFILTER += "SEQUENCIA  ";

                    //ZERA VARIAVEL vINNERJOIN
                    vINNERJOIN = " ";

                    //ZERA VARIAVEL vORDERBY
                    vORDERBY = " ";

                    //VARIAVEL DE FILTRO
                    vAND = " ";

                    // Collects the name/value pairs produced by MontaListaParametrosIn, so the
                    // placeholders written into vAND and the values bound to the command are
                    // generated together and stay in step.
                    List<KeyValuePair<string, object>> parametrosLista = new List<KeyValuePair<string, object>>();

                    // An IN condition on SITUACAO is added only when a value is given; null or
                    // empty adds nothing, and with neither filter set vAND stays a single space.
                    if (!String.IsNullOrEmpty(objUCFaturamento.SITUACAO))
                    {
                        // For SITUACAO "A,B" this appends AND SITUACAO IN (?SITUACAO_IN0,
                        // ?SITUACAO_IN1) and puts A and B into parametrosLista under those two
                        // names.
                        vAND += " AND SITUACAO IN (" + MontaListaParametrosIn("SITUACAO", objUCFaturamento.SITUACAO, parametrosLista) + ") ";             
                    }
                    if (!String.IsNullOrEmpty(objUCFaturamento.ROTA))
                    {
                        // The column side is cut to its first four characters and left-padded with
                        // zeros, so a stored ROTA of 12 compares as 0012 and 123456 compares as
                        // 1234. The supplied values are only trimmed, not padded, so a route must
                        // be given in four-character form such as 0012 to match. The ROTA prefix
                        // keeps these parameter names apart from the SITUACAO ones.
                        vAND += " AND LPAD(LEFT(ROTA, 4), 4,'0') IN (" + MontaListaParametrosIn("ROTA", objUCFaturamento.ROTA, parametrosLista) + ") ";
                    }

                    //select
                    mySqlCommand = new MySqlCommand(QuerySelect);
                    // Parameters are bound after the command is created and before it runs; each
                    // placeholder that MontaListaParametrosIn wrote into vAND has exactly one
                    // entry in the list.
                    foreach (KeyValuePair<string, object> parametro in parametrosLista)
                    {
                        // AddWithValue infers the type from the value, and every value in the list
                        // is a string, so each IN value is bound as text.
                        mySqlCommand.Parameters.AddWithValue(parametro.Key, parametro.Value);
                    }
                    //GERENCIADOR DE TRANSAÇÃO
                    dataTable = objGerenciadorTransacao.GetDataTable(mySqlCommand);
                }

                // Returned after the using block has disposed the manager; the DataTable is an
                // in-memory object and stays usable.
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //Destruição do Objeto Command
                if (mySqlCommand != null)
                {
                    // Runs whether the query succeeded or threw, so the command is released on
                    // both paths.
                    mySqlCommand.Dispose();
                }
            }
        }

        //
        //Monta a lista de parametros de um filtro IN a partir de valores separados por virgula
        //
        private static string MontaListaParametrosIn(string prefixo, string lista, List<KeyValuePair<string, object>> parametros)
        {
            // Splits on commas only. An empty segment, as in A,,B, still produces a parameter with
            // an empty value, and a null list would throw here, which is why Select_EnviaAPP
            // checks for null or empty before calling.
            string[] itens = lista.Split(',');
            string[] nomes = new string[itens.Length];
            for (int i = 0; i < itens.Length; i++)
            {
                // Names take the form ?PREFIX_INi, where i is the position, so prefix ROTA gives
                // ?ROTA_IN0, ?ROTA_IN1 and so on; distinct prefixes keep two lists in the same
                // command from colliding.
                string nome = "?" + prefixo + "_IN" + i;
                nomes[i] = nome;
                // Whitespace is trimmed first and then any leading or trailing single or double
                // quotes, so " '0012' " binds as 0012; duplicate values are not merged, and each
                // one gets its own parameter.
                parametros.Add(new KeyValuePair<string, object>(nome, itens[i].Trim().Trim('\'', '"')));
            }
            // Returns only the placeholder text, for example ?ROTA_IN0, ?ROTA_IN1, which the
            // caller wraps in IN ( ); the values reach the command through the parametros list as
            // a side effect.
            return String.Join(", ", nomes);
        }

        //
        //Metodo Select Demais Tabelas
        //
        public DataTable SelectOthersTables_24(entidadeUCFaturamento objUCFaturamento)
        {
            // Returns CONS_ID, ENVIO_EMAIL_FATURA and a display name for the rows where CONS_ID,
            // ZONA, LIVRO and CONTA all match the entity's values.
            DataTable dataTable = null;
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD connection = new ConexaoBD();
                connection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //SELECT CONSULTA MONTA COLUNAS USUARIO
                    vFILTER += "UC_FATURAMENTO.CONS_ID, ";
                    // Columns carry the UC_FATURAMENTO prefix because CONSUM is joined in and also
                    // has a NOME column, so unqualified names could be ambiguous.
                    vFILTER += "UC_FATURAMENTO.ENVIO_EMAIL_FATURA, ";
                    // NOMEUC takes the name stored on UC_FATURAMENTO and falls back to CONSUM.NOME
                    // only when that name is NULL; an empty string is kept as it is. Because the
                    // join is a LEFT JOIN, rows with no CONSUM row whose CONSREG equals CONS_ID
                    // are still returned, and for them NOMEUC is NULL if the UC name is NULL too.
                    vFILTER += "IFNULL(UC_FATURAMENTO.NOME,CONSUM.NOME) NOMEUC  ";

                    //JOIN
                    vINNERJOIN += "LEFT JOIN CONSUM ON(UC_FATURAMENTO.CONS_ID = CONSUM.CONSREG) ";

                    //ZERA VARIAVEL vORDERBY
                    vORDERBY = " ";
                     
                    //FILTRO
                    vAND += "AND UC_FATURAMENTO.CONS_ID = ?CONS_ID ";
                    // All four conditions must hold together, and each placeholder used here needs
                    // a matching parameter bound below.
                    vAND += "AND UC_FATURAMENTO.ZONA  = ?ZONA ";
                    vAND += "AND UC_FATURAMENTO.LIVRO = ?LIVRO ";
                    vAND += "AND UC_FATURAMENTO.CONTA = ?CONTA ";

                    //SelectBuilder Parametros
                    //select
                    mySqlCommand = new MySqlCommand(QuerySelect);
                    // ZONA, LIVRO and CONTA are passed through ToString and ToUpper, so a value
                    // such as z1 is sent as Z1; a null property would throw on ToString, and the
                    // catch rethrows that exception.
                    mySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());
                    // UNID_ID and CONS_ID are bound as 64-bit integers, so 00123 becomes 123. Text
                    // that is not a whole number makes Convert.ToInt64 throw FormatException, and
                    // a value outside the Int64 range throws OverflowException; both are rethrown
                    // to the caller.
                    mySqlCommand.Parameters.AddWithValue("?UNID_ID", Convert.ToInt64(objUCFaturamento.UNID_ID.ToString().ToUpper()));
                    mySqlCommand.Parameters.AddWithValue("?CONS_ID", Convert.ToInt64(objUCFaturamento.CONS_ID.ToString().ToUpper()));

                    //GERENCIADOR DE TRANSAÇÃO
                    dataTable = objGerenciadorTransacao.GetDataTable(mySqlCommand);
                }

                return dataTable;
            }
            catch (Exception)
            {
                // Rethrows unchanged; the command is still disposed by the finally block.
                throw;
            }
            finally
            {
                //Destruição do Objeto Command
                if (mySqlCommand != null)
                {
                    mySqlCommand.Dispose();
                }
            }
        }

        //
        //Metodo Select Demais Tabelas
        //
        public DataTable SelectOthersTables(entidadeUCFaturamento objUCFaturamento)
        {
            // Returns ID, CONS_ID, UNID_ID, ZONA, LIVRO and CONTA for the rows whose CODEND equals
            // the entity's CODEND, ordered by NOME. MySQL allows ordering by NOME even though it
            // is not in the column list.
            DataTable dataTable = null;
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD connection = new ConexaoBD();
                connection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //SELECT CONSULTA MONTA COLUNAS USUARIO
                    vFILTER += "ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    // CONTA is the last column and has no trailing comma, which closes the list.
                    vFILTER += "CONTA ";
 
                    //JOIN
                    vINNERJOIN = " ";
 
                    //ZERA VARIAVEL vORDERBY
                    vORDERBY = "ORDER BY NOME ASC ";

                    //FILTRO
                    vAND += "AND CODEND =  ?CODEND ";

                    //SelectBuilder Parametros
                    //select
                    mySqlCommand = new MySqlCommand(QuerySelect);
                    // The value goes through ToString and ToUpper, so it is always bound as a
                    // string, and its name must match the ?CODEND placeholder written into vAND
                    // above.
                    mySqlCommand.Parameters.AddWithValue("?CODEND", objUCFaturamento.CODEND.ToString().ToUpper());
                     
                    //GERENCIADOR DE TRANSAÇÃO
                    dataTable = objGerenciadorTransacao.GetDataTable(mySqlCommand);
                }

                // The manager has already been disposed here; only the in-memory DataTable is
                // handed back.
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //Destruição do Objeto Command
                if (mySqlCommand != null)
                {
                    mySqlCommand.Dispose();
                }
            }
        }
        /// <summary>
        /// Uses the same columns and NOME ordering as SelectOthersTables but compares
        /// CODEND_ENTREGA instead of CODEND; the two methods differ only in the column compared and
        /// the parameter name.
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeUCFaturamento objUCFaturamento)
        {
            DataTable dataTable = null;
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD connection = new ConexaoBD();
                connection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //SELECT CONSULTA MONTA COLUNAS USUARIO
                    vFILTER += "ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA ";

                    //JOIN
                    vINNERJOIN = " ";

                    //ZERA VARIAVEL vORDERBY
                    vORDERBY = "ORDER BY NOME ASC ";

                    //FILTRO
                    vAND += "AND  CODEND_ENTREGA =  ?CODEND_ENTREGA ";

                    //SelectBuilder Parametros
                    //select
                    mySqlCommand = new MySqlCommand(QuerySelect);
                    // The name ?CODEND_ENTREGA must match the placeholder written into vAND just
                    // above; renaming one without the other leaves the placeholder unbound when
                    // the query runs.
                    mySqlCommand.Parameters.AddWithValue("?CODEND_ENTREGA", objUCFaturamento.CODEND_ENTREGA.ToString().ToUpper());

                    //GERENCIADOR DE TRANSAÇÃO
                    dataTable = objGerenciadorTransacao.GetDataTable(mySqlCommand);
                }

                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //Destruição do Objeto Command
                if (mySqlCommand != null)
                {
                    // Disposes the command on both the success path and the rethrow path.
                    mySqlCommand.Dispose();
                }
            }
        }

        //
        //Metodo Select Demais Tabelas
        //
        public DataTable SelectOthersTables_2(entidadeUCFaturamento objUCFaturamento)
        {
            // Returns ID, CONS_ID, UNID_ID, NOME and TA for the rows where ZONA, LIVRO and CONTA
            // all match. No join is added and vORDERBY is left blank, so no ordering is requested.
            DataTable dataTable = null;
            MySqlCommand mySqlCommand = null;
            IGerenciadorTransacao objGerenciadorTransacao = null;

            try
            {
                ConexaoBD connection = new ConexaoBD();
                connection.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (objGerenciadorTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //SELECT CONSULTA MONTA COLUNAS USUARIO
                    vFILTER += "ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "NOME, ";
                    // TA ends the column list and carries no trailing comma.
                    vFILTER += "TA ";

                    //JOIN
                    vINNERJOIN = " ";

                    //ZERA VARIAVEL vORDERBY
                    vORDERBY = " ";

                    //FILTRO
                    vAND += "AND ZONA  = ?ZONA ";
                    vAND += "AND LIVRO = ?LIVRO ";
                    vAND += "AND CONTA = ?CONTA ";

                    //SelectBuilder Parametros
                    //select
                    mySqlCommand = new MySqlCommand(QuerySelect);
                    // The three key parts are upper-cased before binding, as in
                    // SelectOthersTables_24, so a zone given as z1 is sent as Z1; all three are
                    // bound as strings.
                    mySqlCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    mySqlCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());

                    //GERENCIADOR DE TRANSAÇÃO
                    dataTable = objGerenciadorTransacao.GetDataTable(mySqlCommand);
                }

                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //Destruição do Objeto Command
                if (mySqlCommand != null)
                {
                    // Releases the command even when GetDataTable throws, since the exception
                    // passes through the catch and this finally before reaching the caller.
                    mySqlCommand.Dispose();
                }
            }
        }
    }
}
