/*
 * Runs the data-access query SelectOthersTables_15 and turns each row of the returned DataTable
 * into an entidadeNf, together with its class, billing-unit and consumer sub-entities. Data flows
 * one way: the caller's entidadeNf is passed to dalNf as the query argument, the resulting table
 * is walked row by row, and each row's prefixed columns are copied onto a freshly built object
 * graph. No state is kept between calls. A NULL column is skipped, so the matching property keeps
 * the default value its entity class gives it.
 */
using System;
using System.Collections.Generic;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public partial class repositorioNf
    {
        /// <summary>
        /// Builds one list entry per result row, in the table's row order. The parameter is used
        /// only as the argument to the data-access call. Once the loop starts, the local variable
        /// is reassigned to new objects, so the assignments below never touch the instance the
        /// caller passed in. A table with no rows yields an empty list, not null.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_15(entidadeNf objNf)
        {
            dalNf objDALNf = null;
            List<entidadeNf> ListaNf = new List<entidadeNf>();
            System.Data.DataTable dtResultado = null;

            try
            {
                objDALNf = new dalNf();
                // The loop below reads dtResultado.Rows directly, so this call is expected to
                // return a table object, even one with no rows.
                dtResultado = objDALNf.SelectOthersTables_15(objNf);

                // Every row produces a new, independent entity graph. Nothing is merged or
                // de-duplicated, so two rows with the same invoice number give two list entries.
                foreach (System.Data.DataRow row in dtResultado.Rows)
                {
                    //Prepara
                    objNf = new entidadeNf();
                    // The three sub-entities are created before any column is read, so the nested
                    // assignments below always have a target. They exist even when all of their
                    // columns are NULL, which means callers get empty sub-objects rather than null
                    // references.
                    objNf.entidadeCLASSE = new entidadeClasse();
                    objNf.entidadeUCFATURAMENTO = new entidadeUCFaturamento();
                    objNf.entidadeCONSUM = new entidadeConsum();

                    //Seta os valores
                    if (!Convert.IsDBNull(row["FATURAS_NUMNF"])) objNf.NUMNF = Convert.ToDouble(row["FATURAS_NUMNF"]);
                    if (!Convert.IsDBNull(row["FATURAS_CFOP"])) objNf.CFOP = Convert.ToDouble(row["FATURAS_CFOP"]);
                    if (!Convert.IsDBNull(row["FATURAS_ZONA"])) objNf.ZONA = row["FATURAS_ZONA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_LIVRO"])) objNf.LIVRO = row["FATURAS_LIVRO"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CONTA"])) objNf.CONTA = row["FATURAS_CONTA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_ROTA"])) objNf.ROTA = row["FATURAS_ROTA"].ToString();
                    // Convert.ToInt32 rounds non-integral numeric values to the nearest even
                    // integer, so 2.5 becomes 2 and 3.5 becomes 4. A value outside the Int32 range
                    // throws OverflowException.
                    if (!Convert.IsDBNull(row["FATURAS_UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(row["FATURAS_UNID_ID"]);
                    if (!Convert.IsDBNull(row["FATURAS_CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(row["FATURAS_CONS_ID"]);
                    if (!Convert.IsDBNull(row["FATURAS_VALORTOT"])) objNf.VALORTOT = Convert.ToDouble(row["FATURAS_VALORTOT"]);
                    if (!Convert.IsDBNull(row["FATURAS_VALORLIQ"])) objNf.VALORLIQ = Convert.ToDouble(row["FATURAS_VALORLIQ"]);
                    if (!Convert.IsDBNull(row["FATURAS_CODCLAS"])) objNf.CODCLAS = row["FATURAS_CODCLAS"].ToString();
                    // When the provider already returns a DateTime, ToDateTime passes it through
                    // unchanged. A text value is parsed using the current culture, so the same
                    // string can give different dates under different culture settings.
                    if (!Convert.IsDBNull(row["FATURAS_DATAVENC"])) objNf.DATAVENC = Convert.ToDateTime(row["FATURAS_DATAVENC"]);
                    if (!Convert.IsDBNull(row["FATURAS_BANIDENT"])) objNf.BANIDENT = row["FATURAS_BANIDENT"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_BANCO_FATUR"])) objNf.BANCO_FATUR = row["FATURAS_BANCO_FATUR"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_MESANO"])) objNf.MESANO = row["FATURAS_MESANO"].ToString();
                    // MESANO is copied as text, while MESANO_REF is converted to an int. The two
                    // fields therefore take different types on the entity even though their column
                    // names are alike.
                    if (!Convert.IsDBNull(row["FATURAS_MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(row["FATURAS_MESANO_REF"]);
                    if (!Convert.IsDBNull(row["FATURAS_ANOMES_FAT"])) objNf.ANOMES_FAT = row["FATURAS_ANOMES_FAT"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_DATAAPR"])) objNf.DATAAPR = Convert.ToDateTime(row["FATURAS_DATAAPR"]);
                    if (!Convert.IsDBNull(row["FATURAS_DATAEM"])) objNf.DATAEM = Convert.ToDateTime(row["FATURAS_DATAEM"]);
                    if (!Convert.IsDBNull(row["FATURAS_DATAPROXLEIT"])) objNf.DATAPROXLEIT = Convert.ToDateTime(row["FATURAS_DATAPROXLEIT"]);
                    if (!Convert.IsDBNull(row["FATURAS_DATALEIT"])) objNf.DATALEIT = Convert.ToDateTime(row["FATURAS_DATALEIT"]);
                    if (!Convert.IsDBNull(row["FATURAS_DATALEITANT"])) objNf.DATALEITANT = Convert.ToDateTime(row["FATURAS_DATALEITANT"]);
                    if (!Convert.IsDBNull(row["FATURAS_FASE"])) objNf.FASE = row["FATURAS_FASE"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_TA"])) objNf.TA = row["FATURAS_TA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_TENSAO"])) objNf.TENSAO = row["FATURAS_TENSAO"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CODHASH"])) objNf.CODHASH = row["FATURAS_CODHASH"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_ITENSSERV"])) objNf.ITENSSERV = row["FATURAS_ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_ITENSIMP"])) objNf.ITENSIMP = row["FATURAS_ITENSIMP"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_NSU"])) objNf.NSU = Convert.ToInt32(row["FATURAS_NSU"]);
                    if (!Convert.IsDBNull(row["FATURAS_CODBARRA"])) objNf.CODBARRA = row["FATURAS_CODBARRA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_DVCODBARRA"])) objNf.DVCODBARRA = row["FATURAS_DVCODBARRA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CODBARRA_IMAGEM"])) objNf.CODBARRA_IMAGEM = row["FATURAS_CODBARRA_IMAGEM"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_NUM_MED"])) objNf.NUM_MED = row["FATURAS_NUM_MED"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CONST_MED"])) objNf.CONST_MED = Convert.ToInt32(row["FATURAS_CONST_MED"]);
                    if (!Convert.IsDBNull(row["FATURAS_ITENSIMP"])) objNf.ITENSIMP = row["FATURAS_ITENSIMP"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_DIAS"])) objNf.DIAS = row["FATURAS_DIAS"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_MENSAGEM_BANDEIRA"])) objNf.MENSAGEM_BANDEIRA = row["FATURAS_MENSAGEM_BANDEIRA"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_IRRIGACAO_AQUICULTURA"])) objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(row["FATURAS_IRRIGACAO_AQUICULTURA"]);
                    if (!Convert.IsDBNull(row["FATURAS_MICRO_GERACAO"])) objNf.MICRO_GERACAO = Convert.ToInt32(row["FATURAS_MICRO_GERACAO"]);
                    if (!Convert.IsDBNull(row["FATURAS_MICRO_GERACAO_DISTRIBUIDA"])) objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(row["FATURAS_MICRO_GERACAO_DISTRIBUIDA"]);
                    if (!Convert.IsDBNull(row["FATURAS_TARIFA_BRANCA"])) objNf.TARIFA_BRANCA = Convert.ToInt32(row["FATURAS_TARIFA_BRANCA"]);
                    if (!Convert.IsDBNull(row["FATURAS_FLGST"])) objNf.FLGST = row["FATURAS_FLGST"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CANCELADA_MESANO"])) objNf.CANCELADA_MESANO = row["FATURAS_CANCELADA_MESANO"].ToString();
                    if (!Convert.IsDBNull(row["FATURAS_CANCELADA_NUMNF"])) objNf.CANCELADA_NUMNF = Convert.ToDouble(row["FATURAS_CANCELADA_NUMNF"]);
                    // This column has the FATURA_ prefix rather than FATURAS_, so the query must
                    // expose it under exactly that alias.
                    if (!Convert.IsDBNull(row["FATURA_FINAL"])) objNf.FATURA_FINAL = Convert.ToInt32(row["FATURA_FINAL"]);

                    //Classe
                    if (!Convert.IsDBNull(row["CLASSE_CODIGO"])) objNf.entidadeCLASSE.CODIGO = row["CLASSE_CODIGO"].ToString();
                    // Columns prefixed CLASSE_ fill entidadeCLASSE. If both are NULL, the
                    // sub-entity stays as it was constructed.
                    if (!Convert.IsDBNull(row["CLASSE_DESCRICAO"])) objNf.entidadeCLASSE.DESCRICAO = row["CLASSE_DESCRICAO"].ToString();

                    //Faturamento
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CPF_CNPJ"])) objNf.entidadeUCFATURAMENTO.CPF_CNPJ = row["UC_FATURAMENTO_CPF_CNPJ"].ToString();
                    // Columns prefixed UC_FATURAMENTO_ fill entidadeUCFATURAMENTO. Most are copied
                    // as text. ENTREGA, ULTLEIT, LEIT and the ID and flag columns further down are
                    // the only ones converted to numbers.
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_INSC"])) objNf.entidadeUCFATURAMENTO.INSC = row["UC_FATURAMENTO_INSC"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_RG"])) objNf.entidadeUCFATURAMENTO.RG = row["UC_FATURAMENTO_RG"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_AGENC"])) objNf.entidadeUCFATURAMENTO.AGENC = row["UC_FATURAMENTO_AGENC"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CC"])) objNf.entidadeUCFATURAMENTO.CC = row["UC_FATURAMENTO_CC"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_NOME"])) objNf.entidadeUCFATURAMENTO.NOME = row["UC_FATURAMENTO_NOME"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CIDADE"])) objNf.entidadeUCFATURAMENTO.CIDADE = row["UC_FATURAMENTO_CIDADE"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_DISTRITO"])) objNf.entidadeUCFATURAMENTO.DISTRITO = row["UC_FATURAMENTO_DISTRITO"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_BAIRRO"])) objNf.entidadeUCFATURAMENTO.BAIRRO = row["UC_FATURAMENTO_BAIRRO"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_END"])) objNf.entidadeUCFATURAMENTO.END = row["UC_FATURAMENTO_END"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_NUMERO"])) objNf.entidadeUCFATURAMENTO.NUMERO = row["UC_FATURAMENTO_NUMERO"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_COMPLEMENT"])) objNf.entidadeUCFATURAMENTO.COMPLEMENT = row["UC_FATURAMENTO_COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CEP"])) objNf.entidadeUCFATURAMENTO.CEP = row["UC_FATURAMENTO_CEP"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_UF"])) objNf.entidadeUCFATURAMENTO.UF = row["UC_FATURAMENTO_UF"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_QUADRA"])) objNf.entidadeUCFATURAMENTO.QUADRA = row["UC_FATURAMENTO_QUADRA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_LOTE"])) objNf.entidadeUCFATURAMENTO.LOTE = row["UC_FATURAMENTO_LOTE"].ToString();
                    // ENTREGA is stored as an int. The _ENTREGA address columns that follow fill a
                    // second, separate set of address fields, next to the main address read above.
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_ENTREGA"])) objNf.entidadeUCFATURAMENTO.ENTREGA = Convert.ToInt32(row["UC_FATURAMENTO_ENTREGA"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CID_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CID_ENTREGA = row["UC_FATURAMENTO_CID_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_DIS_ENTREGA"])) objNf.entidadeUCFATURAMENTO.DIS_ENTREGA = row["UC_FATURAMENTO_DIS_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_BAI_ENTREGA"])) objNf.entidadeUCFATURAMENTO.BAI_ENTREGA = row["UC_FATURAMENTO_BAI_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_END_ENTREGA"])) objNf.entidadeUCFATURAMENTO.END_ENTREGA = row["UC_FATURAMENTO_END_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_NUM_ENTREGA"])) objNf.entidadeUCFATURAMENTO.NUM_ENTREGA = row["UC_FATURAMENTO_NUM_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_COMPL_ENTREGA"])) objNf.entidadeUCFATURAMENTO.COMPL_ENTREGA = row["UC_FATURAMENTO_COMPL_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CEP_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CEP_ENTREGA = row["UC_FATURAMENTO_CEP_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_UF_ENTREGA"])) objNf.entidadeUCFATURAMENTO.UF_ENTREGA = row["UC_FATURAMENTO_UF_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_QUA_ENTREGA"])) objNf.entidadeUCFATURAMENTO.QUA_ENTREGA = row["UC_FATURAMENTO_QUA_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_LOT_ENTREGA"])) objNf.entidadeUCFATURAMENTO.LOT_ENTREGA = row["UC_FATURAMENTO_LOT_ENTREGA"].ToString();
                    // Both readings are copied as doubles exactly as stored. No difference or
                    // consumption value is computed here.
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_ULTLEIT"])) objNf.entidadeUCFATURAMENTO.ULTLEIT = Convert.ToDouble(row["UC_FATURAMENTO_ULTLEIT"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_LEIT"])) objNf.entidadeUCFATURAMENTO.LEIT = Convert.ToDouble(row["UC_FATURAMENTO_LEIT"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_GRUPO"])) objNf.entidadeUCFATURAMENTO.GRUPO = row["UC_FATURAMENTO_GRUPO"].ToString();
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_REGIAO"])) objNf.entidadeUCFATURAMENTO.REGIAO = row["UC_FATURAMENTO_REGIAO"].ToString();
                    // UNID_ID and CONS_ID are also read from the FATURAS_ columns onto the invoice
                    // itself. The two pairs are mapped independently, with no check that they
                    // agree.
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_UNID_ID"])) objNf.entidadeUCFATURAMENTO.UNID_ID = Convert.ToInt32(row["UC_FATURAMENTO_UNID_ID"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CONS_ID"])) objNf.entidadeUCFATURAMENTO.CONS_ID = Convert.ToInt32(row["UC_FATURAMENTO_CONS_ID"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_CONJUGE_FATURA"])) objNf.entidadeUCFATURAMENTO.CONJUGE_FATURA = Convert.ToInt32(row["UC_FATURAMENTO_CONJUGE_FATURA"]);
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_SEQUENCIA"])) objNf.entidadeUCFATURAMENTO.SEQUENCIA = Convert.ToInt32(row["UC_FATURAMENTO_SEQUENCIA"]);
                    // ORDEM_JUDICIAL is kept as text, unlike the int-converted fields just above
                    // it.
                    if (!Convert.IsDBNull(row["UC_FATURAMENTO_ORDEM_JUDICIAL"])) objNf.entidadeUCFATURAMENTO.ORDEM_JUDICIAL = row["UC_FATURAMENTO_ORDEM_JUDICIAL"].ToString();
                    
                    //Consumidor
                    if (!Convert.IsDBNull(row["CONSUMIDOR_NOME"])) objNf.entidadeCONSUM.NOME = row["CONSUMIDOR_NOME"].ToString();
                    // Columns prefixed CONSUMIDOR_ fill entidadeCONSUM. The CONSUMIDOR_CONJUGE
                    // column lands on NOME_CONJUGE, so the property name does not mirror the
                    // column name here.
                    if (!Convert.IsDBNull(row["CONSUMIDOR_CONJUGE"])) objNf.entidadeCONSUM.NOME_CONJUGE = row["CONSUMIDOR_CONJUGE"].ToString();
                    if (!Convert.IsDBNull(row["CONSUMIDOR_CEP"])) objNf.entidadeCONSUM.CEP = row["CONSUMIDOR_CEP"].ToString();
                    if (!Convert.IsDBNull(row["CONSUMIDOR_UF"])) objNf.entidadeCONSUM.UF = row["CONSUMIDOR_UF"].ToString();
                    if (!Convert.IsDBNull(row["CONSUMIDOR_CGC"])) objNf.entidadeCONSUM.CGC = row["CONSUMIDOR_CGC"].ToString();
                    if (!Convert.IsDBNull(row["CONSUMIDOR_INSC"])) objNf.entidadeCONSUM.INSC = row["CONSUMIDOR_INSC"].ToString();
                    if (!Convert.IsDBNull(row["CONSUMIDOR_RG"])) objNf.entidadeCONSUM.RG = row["CONSUMIDOR_RG"].ToString();
                    // MATRICULA is the only consumer column converted to a number. The same Int32
                    // rounding and overflow rules apply as for the other ToInt32 calls.
                    if (!Convert.IsDBNull(row["CONSUMIDOR_MATRICULA"])) objNf.entidadeCONSUM.MATRICULA = Convert.ToInt32(row["CONSUMIDOR_MATRICULA"]);

                    //Add a lista
                    ListaNf.Add(objNf);
                }

                // Returned as IList, backed by a List. The catch only rethrows with the original
                // stack trace, so an exception in any row discards the rows already built, and the
                // caller receives no partial list.
                return ListaNf;
            }
            catch (Exception) { throw; }
        }
    }
}
