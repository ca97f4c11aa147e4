/*
 * Loads invoice data through the data layer's dalNf and either maps it into entity objects or
 * passes calls straight through. SelectOthersTables_16 gets a joined DataTable from
 * dalNf.SelectOthersTables_7 whose column names carry a table prefix. It builds one entidadeNf per
 * row and fills the classification, billing-unit, consumer and Pix child objects from the matching
 * prefixes. The other methods each create a fresh dalNf and return its DataTable, or run its
 * command, without changing it. These methods keep no state of their own, and every catch block
 * here rethrows the original exception with its stack trace intact.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public partial class repositorioNf
    {
        /// <summary>
        /// Returns one entidadeNf per row of the table from dalNf.SelectOthersTables_7, in the
        /// table's row order. The incoming objNf is used only as the query argument. The loop later
        /// reuses the parameter name for new objects, which changes only the local reference and
        /// not the caller's variable. A column missing from the table makes the row indexer throw,
        /// and so does a value the Convert calls cannot turn into the target type. Either way the
        /// exception escapes and the partly built list is dropped.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_16(entidadeNf objNf)
        {
            dalNf dal = null;
            // Created before the query, so a table with no rows yields this empty list rather than
            // null.
            List<entidadeNf> lista = new List<entidadeNf>();
            try
            {
                // A new dalNf for each call; it lives only in this local and is not kept after the
                // method returns.
                dal = new dalNf();
                // Every column name read in the loop below must be present in the result of
                // SelectOthersTables_7. A null table would make dt.Rows throw a
                // NullReferenceException.
                DataTable dt = dal.SelectOthersTables_7(objNf);

                // Each row is read on its own; nothing carries over from one row to the next
                // except the list.
                foreach (DataRow dr in dt.Rows)
                {
                    // A new entity for each row, with new child objects created right after, so no
                    // two list items share an instance. Reusing one object would leave every list
                    // entry pointing at the last row's values.
                    objNf = new entidadeNf();
                    objNf.entidadeCLASSE = new entidadeClasse();
                    objNf.entidadeUCFATURAMENTO = new entidadeUCFaturamento();
                    objNf.entidadeCONSUM = new entidadeConsum();
                    // The four child objects are created before any column is read, so they are
                    // non-null on every returned item even when all of their columns are DBNull.
                    objNf.entidadeNFPIX = new entidadeNfPix();

                    // Every field follows the same rule: a DBNull column is skipped and the
                    // property keeps the value a new entity starts with. Afterwards, a database
                    // null and an unset default cannot be told apart.
                    if (!System.Convert.IsDBNull(dr["FATURAS_NUMNF"]))
                        objNf.NUMNF = System.Convert.ToDouble(dr["FATURAS_NUMNF"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_CFOP"]))
                        objNf.CFOP = System.Convert.ToDouble(dr["FATURAS_CFOP"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_ZONA"]))
                        objNf.ZONA = dr["FATURAS_ZONA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_LIVRO"]))
                        objNf.LIVRO = dr["FATURAS_LIVRO"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_CONTA"]))
                        objNf.CONTA = dr["FATURAS_CONTA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_ROTA"]))
                        objNf.ROTA = dr["FATURAS_ROTA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_VALORTOT"]))
                        objNf.VALORTOT = System.Convert.ToDouble(dr["FATURAS_VALORTOT"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_VALORLIQ"]))
                        objNf.VALORLIQ = System.Convert.ToDouble(dr["FATURAS_VALORLIQ"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_CODCLAS"]))
                        objNf.CODCLAS = dr["FATURAS_CODCLAS"].ToString();
                    // Convert.ToDateTime returns a DateTime column unchanged and parses a text
                    // column with the current culture.
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATAVENC"]))
                        objNf.DATAVENC = System.Convert.ToDateTime(dr["FATURAS_DATAVENC"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_BANIDENT"]))
                        objNf.BANIDENT = dr["FATURAS_BANIDENT"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_BANCO_FATUR"]))
                        objNf.BANCO_FATUR = dr["FATURAS_BANCO_FATUR"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_MESANO"]))
                        objNf.MESANO = dr["FATURAS_MESANO"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_ANOMES_FAT"]))
                        objNf.ANOMES_FAT = dr["FATURAS_ANOMES_FAT"].ToString();
                    // Convert.ToInt32 rounds a fractional value to the nearest integer, ties to
                    // even, so 2.5 becomes 2 and 3.5 becomes 4. A value outside the int range
                    // throws OverflowException. The same holds for every int field below.
                    if (!System.Convert.IsDBNull(dr["FATURAS_MESANO_REF"]))
                        objNf.MESANO_REF = System.Convert.ToInt32(dr["FATURAS_MESANO_REF"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATAAPR"]))
                        objNf.DATAAPR = System.Convert.ToDateTime(dr["FATURAS_DATAAPR"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATAEM"]))
                        objNf.DATAEM = System.Convert.ToDateTime(dr["FATURAS_DATAEM"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATAPROXLEIT"]))
                        objNf.DATAPROXLEIT = System.Convert.ToDateTime(dr["FATURAS_DATAPROXLEIT"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATALEIT"]))
                        objNf.DATALEIT = System.Convert.ToDateTime(dr["FATURAS_DATALEIT"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_DATALEITANT"]))
                        objNf.DATALEITANT = System.Convert.ToDateTime(dr["FATURAS_DATALEITANT"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_FASE"]))
                        objNf.FASE = dr["FATURAS_FASE"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_TA"]))
                        objNf.TA = dr["FATURAS_TA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_TENSAO"]))
                        objNf.TENSAO = dr["FATURAS_TENSAO"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_CODHASH"]))
                        objNf.CODHASH = dr["FATURAS_CODHASH"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_ITENSSERV"]))
                        objNf.ITENSSERV = dr["FATURAS_ITENSSERV"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_ITENSIMP"]))
                        objNf.ITENSIMP = dr["FATURAS_ITENSIMP"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_NSU"]))
                        objNf.NSU = System.Convert.ToInt32(dr["FATURAS_NSU"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_CODBARRA"]))
                        objNf.CODBARRA = dr["FATURAS_CODBARRA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_DVCODBARRA"]))
                        objNf.DVCODBARRA = dr["FATURAS_DVCODBARRA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_CODBARRA_IMAGEM"]))
                        objNf.CODBARRA_IMAGEM = dr["FATURAS_CODBARRA_IMAGEM"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_GRUPO"]))
                        objNf.GRUPO = dr["FATURAS_GRUPO"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_CONS_ID"]))
                        objNf.CONS_ID = System.Convert.ToInt32(dr["FATURAS_CONS_ID"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_UNID_ID"]))
                        objNf.UNID_ID = System.Convert.ToInt32(dr["FATURAS_UNID_ID"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_PERIODO_TESTE"]))
                        objNf.PERIODO_TESTE = System.Convert.ToInt32(dr["FATURAS_PERIODO_TESTE"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_MENSAGEM_BANDEIRA"]))
                        objNf.MENSAGEM_BANDEIRA = dr["FATURAS_MENSAGEM_BANDEIRA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_LIVRE_VERDE"]))
                        objNf.LIVRE_VERDE = System.Convert.ToInt32(dr["FATURAS_LIVRE_VERDE"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_MICRO_GERACAO"]))
                        objNf.MICRO_GERACAO = System.Convert.ToInt32(dr["FATURAS_MICRO_GERACAO"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_PARCIALMENTE_CATIVO"]))
                        objNf.PARCIALMENTE_CATIVO = System.Convert.ToInt32(dr["FATURAS_PARCIALMENTE_CATIVO"]);
                    if (!System.Convert.IsDBNull(dr["FATURAS_FLGST"]))
                        objNf.FLGST = dr["FATURAS_FLGST"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURAS_CANCELADA_MESANO"]))
                        objNf.CANCELADA_MESANO = dr["FATURAS_CANCELADA_MESANO"].ToString();
                    // CANCELADA_NUMNF is read as a double, the same type as NUMNF at the top, so
                    // the two numbers can be compared directly.
                    if (!System.Convert.IsDBNull(dr["FATURAS_CANCELADA_NUMNF"]))
                        objNf.CANCELADA_NUMNF = System.Convert.ToDouble(dr["FATURAS_CANCELADA_NUMNF"]);
                    // The last three invoice columns use the prefix FATURA_ without the S. AGENCIA
                    // and CONTA_CORRENTE come from these invoice columns. The billing unit's
                    // UC_FATURAMENTO_AGENC and UC_FATURAMENTO_CC, read further down, fill separate
                    // properties on entidadeUCFATURAMENTO.
                    if (!System.Convert.IsDBNull(dr["FATURA_FINAL"]))
                        objNf.FATURA_FINAL = System.Convert.ToInt32(dr["FATURA_FINAL"]);
                    if (!System.Convert.IsDBNull(dr["FATURA_AGENCIA"]))
                        objNf.AGENCIA = dr["FATURA_AGENCIA"].ToString();
                    if (!System.Convert.IsDBNull(dr["FATURA_CONTA_CORRENTE"]))
                        objNf.CONTA_CORRENTE = dr["FATURA_CONTA_CORRENTE"].ToString();

                    // CLASSE
                    if (!System.Convert.IsDBNull(dr["CLASSE_CODIGO"]))
                        objNf.entidadeCLASSE.CODIGO = dr["CLASSE_CODIGO"].ToString();
                    if (!System.Convert.IsDBNull(dr["CLASSE_DESCRICAO"]))
                        objNf.entidadeCLASSE.DESCRICAO = dr["CLASSE_DESCRICAO"].ToString();

                    // UC_FATURAMENTO
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CPF_CNPJ"]))
                        objNf.entidadeUCFATURAMENTO.CPF_CNPJ = dr["UC_FATURAMENTO_CPF_CNPJ"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_INSC"]))
                        objNf.entidadeUCFATURAMENTO.INSC = dr["UC_FATURAMENTO_INSC"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_RG"]))
                        objNf.entidadeUCFATURAMENTO.RG = dr["UC_FATURAMENTO_RG"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_AGENC"]))
                        objNf.entidadeUCFATURAMENTO.AGENC = dr["UC_FATURAMENTO_AGENC"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CC"]))
                        objNf.entidadeUCFATURAMENTO.CC = dr["UC_FATURAMENTO_CC"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_NOME"]))
                        objNf.entidadeUCFATURAMENTO.NOME = dr["UC_FATURAMENTO_NOME"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CIDADE"]))
                        objNf.entidadeUCFATURAMENTO.CIDADE = dr["UC_FATURAMENTO_CIDADE"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_DISTRITO"]))
                        objNf.entidadeUCFATURAMENTO.DISTRITO = dr["UC_FATURAMENTO_DISTRITO"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_BAIRRO"]))
                        objNf.entidadeUCFATURAMENTO.BAIRRO = dr["UC_FATURAMENTO_BAIRRO"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_END"]))
                        objNf.entidadeUCFATURAMENTO.END = dr["UC_FATURAMENTO_END"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_NUMERO"]))
                        objNf.entidadeUCFATURAMENTO.NUMERO = dr["UC_FATURAMENTO_NUMERO"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_COMPLEMENT"]))
                        objNf.entidadeUCFATURAMENTO.COMPLEMENT = dr["UC_FATURAMENTO_COMPLEMENT"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CEP"]))
                        objNf.entidadeUCFATURAMENTO.CEP = dr["UC_FATURAMENTO_CEP"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_UF"]))
                        objNf.entidadeUCFATURAMENTO.UF = dr["UC_FATURAMENTO_UF"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_QUADRA"]))
                        objNf.entidadeUCFATURAMENTO.QUADRA = dr["UC_FATURAMENTO_QUADRA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_LOTE"]))
                        objNf.entidadeUCFATURAMENTO.LOTE = dr["UC_FATURAMENTO_LOTE"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CID_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.CID_ENTREGA = dr["UC_FATURAMENTO_CID_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_DIS_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.DIS_ENTREGA = dr["UC_FATURAMENTO_DIS_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_BAI_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.BAI_ENTREGA = dr["UC_FATURAMENTO_BAI_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_END_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.END_ENTREGA = dr["UC_FATURAMENTO_END_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_NUM_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.NUM_ENTREGA = dr["UC_FATURAMENTO_NUM_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_COMPL_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.COMPL_ENTREGA = dr["UC_FATURAMENTO_COMPL_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CEP_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.CEP_ENTREGA = dr["UC_FATURAMENTO_CEP_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_UF_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.UF_ENTREGA = dr["UC_FATURAMENTO_UF_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_QUA_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.QUA_ENTREGA = dr["UC_FATURAMENTO_QUA_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_LOT_ENTREGA"]))
                        objNf.entidadeUCFATURAMENTO.LOT_ENTREGA = dr["UC_FATURAMENTO_LOT_ENTREGA"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_GRUPO"]))
                        objNf.entidadeUCFATURAMENTO.GRUPO = dr["UC_FATURAMENTO_GRUPO"].ToString();
                    // From here the property names differ from the column names: the next six
                    // CONST_ columns land in CONST_KW_P, CONST_KW_FP, CONST_KWH_FP, CONST_KWH_P,
                    // CONST_KVARH_P and CONST_KVARH_FP. A renamed column must therefore be matched
                    // to its property, not to the text after the prefix.
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_DEMANDA"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KW_P = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_DEMANDA"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_DEMANDA_FP"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KW_FP = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_DEMANDA_FP"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_CONS_FP"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KWH_FP = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_CONS_FP"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_CONS_P"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KWH_P = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_CONS_P"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_REATIVO_P"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KVARH_P = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_REATIVO_P"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_REATIVO_FP"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KVARH_FP = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_REATIVO_FP"]);
                    // The meter columns are renamed too: MEDIDORREATIVO fills MEDKVARK and
                    // MEDIDORCONSUMO fills ELETR. MEDIDORDEMANDA is read after the consumer block
                    // and fills NUM.
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_MEDIDORREATIVO"]))
                        objNf.entidadeUCFATURAMENTO.MEDKVARK = dr["UC_FATURAMENTO_MEDIDORREATIVO"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_MEDIDORCONSUMO"]))
                        objNf.entidadeUCFATURAMENTO.ELETR = dr["UC_FATURAMENTO_MEDIDORCONSUMO"].ToString();
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_DEM_CONTR_PONTA"]))
                        objNf.entidadeUCFATURAMENTO.DEM_CONTR_PONTA = System.Convert.ToDouble(dr["UC_FATURAMENTO_DEM_CONTR_PONTA"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_DEM_CONTR_FP"]))
                        objNf.entidadeUCFATURAMENTO.DEM_CONTR_FP = System.Convert.ToDouble(dr["UC_FATURAMENTO_DEM_CONTR_FP"]);
                    // The unsuffixed CONST_REATIVO goes to CONST_KVARH, apart from the _P and _FP
                    // values above, so all three can be set on one item.
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_REATIVO"]))
                        objNf.entidadeUCFATURAMENTO.CONST_KVARH = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_REATIVO"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CONST_CONSUMO"]))
                        objNf.entidadeUCFATURAMENTO.CONST_CONSUMO = System.Convert.ToDouble(dr["UC_FATURAMENTO_CONST_CONSUMO"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_DEMANDA_CONTR"]))
                        objNf.entidadeUCFATURAMENTO.DEMANDA_CONTR = System.Convert.ToDouble(dr["UC_FATURAMENTO_DEMANDA_CONTR"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_CARGA"]))
                        objNf.entidadeUCFATURAMENTO.CARGA = System.Convert.ToDouble(dr["UC_FATURAMENTO_CARGA"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_FINAL"]))
                        objNf.entidadeUCFATURAMENTO.FINAL = System.Convert.ToDouble(dr["UC_FATURAMENTO_FINAL"]);
                    // This UNID_ID belongs to the billing-unit object and is separate from the
                    // invoice's own UNID_ID read from FATURAS_UNID_ID. Each is set only when its
                    // own column is non-null.
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_UNID_ID"]))
                        objNf.entidadeUCFATURAMENTO.UNID_ID = System.Convert.ToInt32(dr["UC_FATURAMENTO_UNID_ID"]);
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_SEQUENCIA"]))
                        objNf.entidadeUCFATURAMENTO.SEQUENCIA = System.Convert.ToInt32(dr["UC_FATURAMENTO_SEQUENCIA"]);

                    // CONSUMIDOR
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_CONSREG"]))
                        objNf.entidadeCONSUM.CONSREG = System.Convert.ToInt32(dr["CONSUMIDOR_CONSREG"]);
                    // The consumer block fills entidadeCONSUM, which has its own name, address and
                    // document fields alongside the billing unit's. The two sets are read from
                    // different columns and need not match.
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_NOME"]))
                        objNf.entidadeCONSUM.NOME = dr["CONSUMIDOR_NOME"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_CIDADE"]))
                        objNf.entidadeCONSUM.CIDADE = dr["CONSUMIDOR_CIDADE"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_DISTRITO"]))
                        objNf.entidadeCONSUM.DISTRITO = dr["CONSUMIDOR_DISTRITO"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_BAIRRO"]))
                        objNf.entidadeCONSUM.BAIRRO = dr["CONSUMIDOR_BAIRRO"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_END"]))
                        objNf.entidadeCONSUM.END = dr["CONSUMIDOR_END"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_NUMERO"]))
                        objNf.entidadeCONSUM.NUMERO = dr["CONSUMIDOR_NUMERO"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_COMPLEMENT"]))
                        objNf.entidadeCONSUM.COMPLEMENT = dr["CONSUMIDOR_COMPLEMENT"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_CEP"]))
                        objNf.entidadeCONSUM.CEP = dr["CONSUMIDOR_CEP"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_LOTE"]))
                        objNf.entidadeCONSUM.LOTE = dr["CONSUMIDOR_LOTE"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_QUADRA"]))
                        objNf.entidadeCONSUM.QUADRA = dr["CONSUMIDOR_QUADRA"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_UF"]))
                        objNf.entidadeCONSUM.UF = dr["CONSUMIDOR_UF"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_CGC"]))
                        objNf.entidadeCONSUM.CGC = dr["CONSUMIDOR_CGC"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_INSC"]))
                        objNf.entidadeCONSUM.INSC = dr["CONSUMIDOR_INSC"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_RG"]))
                        objNf.entidadeCONSUM.RG = dr["CONSUMIDOR_RG"].ToString();
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_CPF_CNPJ"]))
                        objNf.entidadeCONSUM.CPF_CNPJ = dr["CONSUMIDOR_CPF_CNPJ"].ToString();
                    // MATRICULA is converted to int, so the same rounding and overflow rules as
                    // the other int fields apply.
                    if (!System.Convert.IsDBNull(dr["CONSUMIDOR_MATRICULA"]))
                        objNf.entidadeCONSUM.MATRICULA = System.Convert.ToInt32(dr["CONSUMIDOR_MATRICULA"]);

                    // UC_FATURAMENTO NUM
                    if (!System.Convert.IsDBNull(dr["UC_FATURAMENTO_MEDIDORDEMANDA"]))
                        objNf.entidadeUCFATURAMENTO.NUM = dr["UC_FATURAMENTO_MEDIDORDEMANDA"].ToString();

                    // NFPIX
                    if (!System.Convert.IsDBNull(dr["PIX_PIXLEITURA"]))
                        objNf.entidadeNFPIX.PIXLEITURA = dr["PIX_PIXLEITURA"].ToString();

                    // The entity is added only after all its columns are mapped. A failure on any
                    // row leaves that row out, and because the exception is rethrown, it ends the
                    // whole call.
                    lista.Add(objNf);
                }

                return lista;
            }
            catch (System.Exception)
            {
                // throw; rethrows the caught exception without resetting its stack trace, so
                // callers see where the data layer or a conversion failed. The catch adds no
                // handling of its own.
                throw;
            }
        }

        /// <summary>
        /// Returns the DataTable from dalNf.SelectOthersTables_17 as it is, with no mapping or null
        /// check, so callers read the columns by name themselves.
        /// </summary>
        public DataTable SelectOthersTables_17(entidadeNf objNf)
        {
            dalNf dal = null;
            DataTable dt = null;
            try
            {
                dal = new dalNf();
                dt = dal.SelectOthersTables_17(objNf);
                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as SelectOthersTables_17, here for the data layer's
        /// SelectOthersTables_18.
        /// </summary>
        public DataTable SelectOthersTables_18(entidadeNf objNf)
        {
            dalNf dal = null;
            DataTable dt = null;
            try
            {
                dal = new dalNf();
                dt = dal.SelectOthersTables_18(objNf);
                return dt;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hands objNf to dalNf.Execute and returns nothing; the only sign of success is that no
        /// exception is thrown.
        /// </summary>
        public void Execute(entidadeNf objNf)
        {
            dalNf dal = null;
            try
            {
                dal = new dalNf();
                dal.Execute(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Execute_1, with the same contract as Execute.
        /// </summary>
        public void Execute_1(entidadeNf objNf)
        {
            dalNf dal = null;
            try
            {
                dal = new dalNf();
                dal.Execute_1(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Execute_A_NF3e; which fields of objNf must be filled is decided by
        /// the data layer.
        /// </summary>
        public void Execute_A_NF3e(entidadeNf objNf)
        {
            dalNf dal = null;
            try
            {
                dal = new dalNf();
                dal.Execute_A_NF3e(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Execute_B_NF3e. This class sets no order between the A and B
        /// calls; each runs on its own dalNf.
        /// </summary>
        public void Execute_B_NF3e(entidadeNf objNf)
        {
            dalNf dal = null;
            try
            {
                dal = new dalNf();
                dal.Execute_B_NF3e(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
