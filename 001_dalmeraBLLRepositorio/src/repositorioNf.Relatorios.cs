/*
 * Reads invoice-related data through dalNf and hands it to callers, either as the raw DataTable or
 * as entidadeNf objects built from its rows. Each method creates its own dalNf and passes the
 * caller's entidadeNf to the DAL method with the same suffix; which fields of that object act as
 * filters is decided in the DAL. Methods 8 and 11 copy columns into properties by hand, method 9
 * hands the table to regraNegocioGlobal.ConvertDataTable, and methods 10, 12, 13 and 14 return the
 * table unchanged. The methods share no state and can be called in any order; every exception
 * reaches the caller through a bare rethrow.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public partial class repositorioNf
    {
        /// <summary>
        /// Builds one entidadeNf per row of a joined result, filling the invoice fields and four
        /// nested objects: class, billing unit, consumer and PIX. Column names carry a prefix that
        /// says which nested object they fill. Every column is looked up by name, so the DAL query
        /// must return all of them or the row indexer throws ArgumentException. A column that is
        /// DBNull leaves its property at the default set by the entity's constructor.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_8(entidadeNf objNf)
        {
            dalNf objDAL = null;
            // Starts empty rather than null, so a query with no rows returns an empty list and
            // callers need no null check.
            List<entidadeNf> Local_entidadeNf = new List<entidadeNf>();
            DataTable Local_dtRetorno = null;
            try
            {
                objDAL = new dalNf();
                // The incoming objNf is only passed to the DAL here; after this line the variable
                // is reused for the rows being built.
                Local_dtRetorno = objDAL.SelectOthersTables_8(objNf);

                foreach (DataRow Local_drRetorno in Local_dtRetorno.Rows)
                {
                    // Reassigning the parameter does not touch the caller's object or variable,
                    // because the reference was passed by value. The caller's filter object is
                    // left unchanged.
                    objNf = new entidadeNf();

                    // The nested objects are created before any column is mapped, because the
                    // nested assignments below would throw NullReferenceException on a null child.
                    // Each row gets its own instances, so no two list items share a nested object,
                    // and each child exists even when all of its columns are DBNull.
                    objNf.entidadeCLASSE = new entidadeClasse();
                    objNf.entidadeUCFATURAMENTO = new entidadeUCFaturamento();
                    objNf.entidadeCONSUM = new entidadeConsum();
                    objNf.entidadeNFPIX = new entidadeNfPix();

                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_NUMNF"])) objNf.NUMNF = Convert.ToDouble(Local_drRetorno["FATURAS_NUMNF"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CFOP"])) objNf.CFOP = Convert.ToDouble(Local_drRetorno["FATURAS_CFOP"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ZONA"])) objNf.ZONA = Local_drRetorno["FATURAS_ZONA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_LIVRO"])) objNf.LIVRO = Local_drRetorno["FATURAS_LIVRO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CONTA"])) objNf.CONTA = Local_drRetorno["FATURAS_CONTA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ROTA"])) objNf.ROTA = Local_drRetorno["FATURAS_ROTA"].ToString();
                    // FATURAS_UNID_ID and FATURAS_CONS_ID fill the invoice itself; the
                    // UC_FATURAMENTO_ columns with the same suffixes fill the nested billing
                    // object further down, and the two pairs are never compared.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(Local_drRetorno["FATURAS_UNID_ID"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(Local_drRetorno["FATURAS_CONS_ID"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_VALORTOT"])) objNf.VALORTOT = Convert.ToDouble(Local_drRetorno["FATURAS_VALORTOT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_VALORLIQ"])) objNf.VALORLIQ = Convert.ToDouble(Local_drRetorno["FATURAS_VALORLIQ"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CODCLAS"])) objNf.CODCLAS = Local_drRetorno["FATURAS_CODCLAS"].ToString();
                    // Convert.ToDateTime returns a DateTime column value as it is. A string value
                    // would be parsed with the current culture, so the same text can give
                    // different dates on machines with different regional settings.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATAVENC"])) objNf.DATAVENC = Convert.ToDateTime(Local_drRetorno["FATURAS_DATAVENC"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_BANIDENT"])) objNf.BANIDENT = Local_drRetorno["FATURAS_BANIDENT"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_BANCO_FATUR"])) objNf.BANCO_FATUR = Local_drRetorno["FATURAS_BANCO_FATUR"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_MESANO"])) objNf.MESANO = Local_drRetorno["FATURAS_MESANO"].ToString();
                    // MESANO is kept as text while MESANO_REF is converted to int. If the column
                    // comes back as a floating type, Convert.ToInt32 rounds half to even, so 2.5
                    // gives 2 and 3.5 gives 4.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(Local_drRetorno["FATURAS_MESANO_REF"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ANOMES_FAT"])) objNf.ANOMES_FAT = Local_drRetorno["FATURAS_ANOMES_FAT"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATAAPR"])) objNf.DATAAPR = Convert.ToDateTime(Local_drRetorno["FATURAS_DATAAPR"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATAEM"])) objNf.DATAEM = Convert.ToDateTime(Local_drRetorno["FATURAS_DATAEM"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATAPROXLEIT"])) objNf.DATAPROXLEIT = Convert.ToDateTime(Local_drRetorno["FATURAS_DATAPROXLEIT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATALEIT"])) objNf.DATALEIT = Convert.ToDateTime(Local_drRetorno["FATURAS_DATALEIT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DATALEITANT"])) objNf.DATALEITANT = Convert.ToDateTime(Local_drRetorno["FATURAS_DATALEITANT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_FASE"])) objNf.FASE = Local_drRetorno["FATURAS_FASE"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_TA"])) objNf.TA = Local_drRetorno["FATURAS_TA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_TENSAO"])) objNf.TENSAO = Local_drRetorno["FATURAS_TENSAO"].ToString();
                    // String columns go through ToString with no trimming, so any padding the
                    // database returns stays in the property.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CODHASH"])) objNf.CODHASH = Local_drRetorno["FATURAS_CODHASH"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ITENSSERV"])) objNf.ITENSSERV = Local_drRetorno["FATURAS_ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ITENSIMP"])) objNf.ITENSIMP = Local_drRetorno["FATURAS_ITENSIMP"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_NSU"])) objNf.NSU = Convert.ToInt32(Local_drRetorno["FATURAS_NSU"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CODBARRA"])) objNf.CODBARRA = Local_drRetorno["FATURAS_CODBARRA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DVCODBARRA"])) objNf.DVCODBARRA = Local_drRetorno["FATURAS_DVCODBARRA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CODBARRA_IMAGEM"])) objNf.CODBARRA_IMAGEM = Local_drRetorno["FATURAS_CODBARRA_IMAGEM"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_NUM_MED"])) objNf.NUM_MED = Local_drRetorno["FATURAS_NUM_MED"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CONST_MED"])) objNf.CONST_MED = Convert.ToDouble(Local_drRetorno["FATURAS_CONST_MED"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_ITENSIMP"])) objNf.ITENSIMP = Local_drRetorno["FATURAS_ITENSIMP"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_DIAS"])) objNf.DIAS = Local_drRetorno["FATURAS_DIAS"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_MENSAGEM_BANDEIRA"])) objNf.MENSAGEM_BANDEIRA = Local_drRetorno["FATURAS_MENSAGEM_BANDEIRA"].ToString();
                    // These four columns are converted to int rather than bool, so callers compare
                    // them against numbers, and any non-zero value survives as it is.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_IRRIGACAO_AQUICULTURA"])) objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(Local_drRetorno["FATURAS_IRRIGACAO_AQUICULTURA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_MICRO_GERACAO"])) objNf.MICRO_GERACAO = Convert.ToInt32(Local_drRetorno["FATURAS_MICRO_GERACAO"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_MICRO_GERACAO_DISTRIBUIDA"])) objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(Local_drRetorno["FATURAS_MICRO_GERACAO_DISTRIBUIDA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_TARIFA_BRANCA"])) objNf.TARIFA_BRANCA = Convert.ToInt32(Local_drRetorno["FATURAS_TARIFA_BRANCA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_FLGST"])) objNf.FLGST = Local_drRetorno["FATURAS_FLGST"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CANCELADA_MESANO"])) objNf.CANCELADA_MESANO = Local_drRetorno["FATURAS_CANCELADA_MESANO"].ToString();
                    // The CANCELADA_ pair is optional per row: when the columns are DBNull, the
                    // properties keep their defaults.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURAS_CANCELADA_NUMNF"])) objNf.CANCELADA_NUMNF = Convert.ToDouble(Local_drRetorno["FATURAS_CANCELADA_NUMNF"]);
                    // These three columns use the FATURA_ prefix without the S, unlike the rest of
                    // the invoice block, so the DAL query must alias them exactly this way.
                    if (!Convert.IsDBNull(Local_drRetorno["FATURA_FINAL"])) objNf.FATURA_FINAL = Convert.ToInt32(Local_drRetorno["FATURA_FINAL"]);
                    if (!Convert.IsDBNull(Local_drRetorno["FATURA_AGENCIA"])) objNf.AGENCIA = Local_drRetorno["FATURA_AGENCIA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FATURA_CONTA_CORRENTE"])) objNf.CONTA_CORRENTE = Local_drRetorno["FATURA_CONTA_CORRENTE"].ToString();
                    // From here on the columns fill the nested objects created at the top of the
                    // loop, starting with the class code and description.
                    if (!Convert.IsDBNull(Local_drRetorno["CLASSE_CODIGO"])) objNf.entidadeCLASSE.CODIGO = Local_drRetorno["CLASSE_CODIGO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CLASSE_DESCRICAO"])) objNf.entidadeCLASSE.DESCRICAO = Local_drRetorno["CLASSE_DESCRICAO"].ToString();
                    // The UC_FATURAMENTO_ block has two address sets: the plain one and one whose
                    // names end in ENTREGA. Both are copied as they are, and neither one falls
                    // back to the other.
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CPF_CNPJ"])) objNf.entidadeUCFATURAMENTO.CPF_CNPJ = Local_drRetorno["UC_FATURAMENTO_CPF_CNPJ"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_INSC"])) objNf.entidadeUCFATURAMENTO.INSC = Local_drRetorno["UC_FATURAMENTO_INSC"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_RG"])) objNf.entidadeUCFATURAMENTO.RG = Local_drRetorno["UC_FATURAMENTO_RG"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_AGENC"])) objNf.entidadeUCFATURAMENTO.AGENC = Local_drRetorno["UC_FATURAMENTO_AGENC"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CC"])) objNf.entidadeUCFATURAMENTO.CC = Local_drRetorno["UC_FATURAMENTO_CC"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_NOME"])) objNf.entidadeUCFATURAMENTO.NOME = Local_drRetorno["UC_FATURAMENTO_NOME"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CIDADE"])) objNf.entidadeUCFATURAMENTO.CIDADE = Local_drRetorno["UC_FATURAMENTO_CIDADE"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_DISTRITO"])) objNf.entidadeUCFATURAMENTO.DISTRITO = Local_drRetorno["UC_FATURAMENTO_DISTRITO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_BAIRRO"])) objNf.entidadeUCFATURAMENTO.BAIRRO = Local_drRetorno["UC_FATURAMENTO_BAIRRO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_END"])) objNf.entidadeUCFATURAMENTO.END = Local_drRetorno["UC_FATURAMENTO_END"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_NUMERO"])) objNf.entidadeUCFATURAMENTO.NUMERO = Local_drRetorno["UC_FATURAMENTO_NUMERO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_COMPLEMENT"])) objNf.entidadeUCFATURAMENTO.COMPLEMENT = Local_drRetorno["UC_FATURAMENTO_COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CEP"])) objNf.entidadeUCFATURAMENTO.CEP = Local_drRetorno["UC_FATURAMENTO_CEP"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_UF"])) objNf.entidadeUCFATURAMENTO.UF = Local_drRetorno["UC_FATURAMENTO_UF"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_QUADRA"])) objNf.entidadeUCFATURAMENTO.QUADRA = Local_drRetorno["UC_FATURAMENTO_QUADRA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_LOTE"])) objNf.entidadeUCFATURAMENTO.LOTE = Local_drRetorno["UC_FATURAMENTO_LOTE"].ToString();
                    // ENTREGA is an integer flag, while the ENTREGA address fields that follow are
                    // strings.
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_ENTREGA"])) objNf.entidadeUCFATURAMENTO.ENTREGA = Convert.ToInt32(Local_drRetorno["UC_FATURAMENTO_ENTREGA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CID_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CID_ENTREGA = Local_drRetorno["UC_FATURAMENTO_CID_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_DIS_ENTREGA"])) objNf.entidadeUCFATURAMENTO.DIS_ENTREGA = Local_drRetorno["UC_FATURAMENTO_DIS_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_BAI_ENTREGA"])) objNf.entidadeUCFATURAMENTO.BAI_ENTREGA = Local_drRetorno["UC_FATURAMENTO_BAI_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_END_ENTREGA"])) objNf.entidadeUCFATURAMENTO.END_ENTREGA = Local_drRetorno["UC_FATURAMENTO_END_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_NUM_ENTREGA"])) objNf.entidadeUCFATURAMENTO.NUM_ENTREGA = Local_drRetorno["UC_FATURAMENTO_NUM_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_COMPL_ENTREGA"])) objNf.entidadeUCFATURAMENTO.COMPL_ENTREGA = Local_drRetorno["UC_FATURAMENTO_COMPL_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CEP_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CEP_ENTREGA = Local_drRetorno["UC_FATURAMENTO_CEP_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_UF_ENTREGA"])) objNf.entidadeUCFATURAMENTO.UF_ENTREGA = Local_drRetorno["UC_FATURAMENTO_UF_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_QUA_ENTREGA"])) objNf.entidadeUCFATURAMENTO.QUA_ENTREGA = Local_drRetorno["UC_FATURAMENTO_QUA_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_LOT_ENTREGA"])) objNf.entidadeUCFATURAMENTO.LOT_ENTREGA = Local_drRetorno["UC_FATURAMENTO_LOT_ENTREGA"].ToString();
                    // The last and current readings are kept as double, so fractional readings
                    // survive. Any difference between them is not computed here.
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_ULTLEIT"])) objNf.entidadeUCFATURAMENTO.ULTLEIT = Convert.ToDouble(Local_drRetorno["UC_FATURAMENTO_ULTLEIT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_LEIT"])) objNf.entidadeUCFATURAMENTO.LEIT = Convert.ToDouble(Local_drRetorno["UC_FATURAMENTO_LEIT"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_GRUPO"])) objNf.entidadeUCFATURAMENTO.GRUPO = Local_drRetorno["UC_FATURAMENTO_GRUPO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_REGIAO"])) objNf.entidadeUCFATURAMENTO.REGIAO = Local_drRetorno["UC_FATURAMENTO_REGIAO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_UNID_ID"])) objNf.entidadeUCFATURAMENTO.UNID_ID = Convert.ToInt32(Local_drRetorno["UC_FATURAMENTO_UNID_ID"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CONS_ID"])) objNf.entidadeUCFATURAMENTO.CONS_ID = Convert.ToInt32(Local_drRetorno["UC_FATURAMENTO_CONS_ID"]);
                    // CONJUGE_FATURA and SEQUENCIA are integers taken from the billing-unit
                    // columns; they are converted the same way as the other int columns.
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_CONJUGE_FATURA"])) objNf.entidadeUCFATURAMENTO.CONJUGE_FATURA = Convert.ToInt32(Local_drRetorno["UC_FATURAMENTO_CONJUGE_FATURA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_SEQUENCIA"])) objNf.entidadeUCFATURAMENTO.SEQUENCIA = Convert.ToInt32(Local_drRetorno["UC_FATURAMENTO_SEQUENCIA"]);
                    if (!Convert.IsDBNull(Local_drRetorno["UC_FATURAMENTO_ORDEM_JUDICIAL"])) objNf.entidadeUCFATURAMENTO.ORDEM_JUDICIAL = Local_drRetorno["UC_FATURAMENTO_ORDEM_JUDICIAL"].ToString();
                    // The CONSUMIDOR_ block fills the consumer object, which has its own address
                    // fields separate from the billing-unit address above.
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_NOME"])) objNf.entidadeCONSUM.NOME = Local_drRetorno["CONSUMIDOR_NOME"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CIDADE"])) objNf.entidadeCONSUM.CIDADE = Local_drRetorno["CONSUMIDOR_CIDADE"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_DISTRITO"])) objNf.entidadeCONSUM.DISTRITO = Local_drRetorno["CONSUMIDOR_DISTRITO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_BAIRRO"])) objNf.entidadeCONSUM.BAIRRO = Local_drRetorno["CONSUMIDOR_BAIRRO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_END"])) objNf.entidadeCONSUM.END = Local_drRetorno["CONSUMIDOR_END"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_NUMERO"])) objNf.entidadeCONSUM.NUMERO = Local_drRetorno["CONSUMIDOR_NUMERO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_COMPLEMENT"])) objNf.entidadeCONSUM.COMPLEMENT = Local_drRetorno["CONSUMIDOR_COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CEP"])) objNf.entidadeCONSUM.CEP = Local_drRetorno["CONSUMIDOR_CEP"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_LOTE"])) objNf.entidadeCONSUM.LOTE = Local_drRetorno["CONSUMIDOR_LOTE"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_QUADRA"])) objNf.entidadeCONSUM.QUADRA = Local_drRetorno["CONSUMIDOR_QUADRA"].ToString();
                    // The column name and the property name differ: CONSUMIDOR_CONJUGE fills
                    // NOME_CONJUGE, so renaming either side means changing this line.
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CONJUGE"])) objNf.entidadeCONSUM.NOME_CONJUGE = Local_drRetorno["CONSUMIDOR_CONJUGE"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CEP"])) objNf.entidadeCONSUM.CEP = Local_drRetorno["CONSUMIDOR_CEP"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_UF"])) objNf.entidadeCONSUM.UF = Local_drRetorno["CONSUMIDOR_UF"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CGC"])) objNf.entidadeCONSUM.CGC = Local_drRetorno["CONSUMIDOR_CGC"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_INSC"])) objNf.entidadeCONSUM.INSC = Local_drRetorno["CONSUMIDOR_INSC"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_RG"])) objNf.entidadeCONSUM.RG = Local_drRetorno["CONSUMIDOR_RG"].ToString();
                    // The consumer object gets CGC, CPF_CNPJ, INSC and RG, each copied into its
                    // own property from its own column.
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_CPF_CNPJ"])) objNf.entidadeCONSUM.CPF_CNPJ = Local_drRetorno["CONSUMIDOR_CPF_CNPJ"].ToString();
                    // MATRICULA is converted to int; a value outside the int range makes
                    // Convert.ToInt32 throw OverflowException, and the whole call fails.
                    if (!Convert.IsDBNull(Local_drRetorno["CONSUMIDOR_MATRICULA"])) objNf.entidadeCONSUM.MATRICULA = Convert.ToInt32(Local_drRetorno["CONSUMIDOR_MATRICULA"]);
                    // PIX_PIXLEITURA is the only PIX column read; when it is DBNull the
                    // entidadeNFPIX object still exists, with PIXLEITURA left at its default.
                    if (!Convert.IsDBNull(Local_drRetorno["PIX_PIXLEITURA"])) objNf.entidadeNFPIX.PIXLEITURA = Local_drRetorno["PIX_PIXLEITURA"].ToString();

                    // Rows are added in the order the DataTable returns them, so any ordering
                    // comes from the DAL query.
                    Local_entidadeNf.Add(objNf);
                }

                return Local_entidadeNf;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace. Any list built so far is
                // discarded, so callers get either every row or an exception.
                throw;
            }
        }

        /// <summary>
        /// Returns the same kind of list as the hand-written mappers, but the copying of columns
        /// onto properties is left to regraNegocioGlobal.ConvertDataTable. The result's column
        /// names therefore decide which properties get filled.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_9(entidadeNf objNf)
        {
            dalNf objDAL = null;
            List<entidadeNf> Local_entidadeNf = new List<entidadeNf>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable Local_dtRetorno = null;
            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_9(objNf);

                objRegraNegocioGlobal = new regraNegocioGlobal();
                // The list created at declaration is replaced by the converter's result. How
                // unmatched columns, DBNull values and nested entities are handled is decided
                // inside ConvertDataTable.
                Local_entidadeNf = regraNegocioGlobal.ConvertDataTable<entidadeNf>(Local_dtRetorno);

                return Local_entidadeNf;
            }
            catch (Exception)
            {
                // Rethrows anything from the DAL or the converter unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns the DAL table as it is, with no mapping. Callers read the columns by name and
        /// must handle DBNull themselves.
        /// </summary>
        public DataTable SelectOthersTables_10(entidadeNf objNf)
        {
            dalNf objDAL = null;
            DataTable Local_dtRetorno = null;

            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_10(objNf);

                return Local_dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps a narrower, unprefixed result set: a few invoice fields plus the consumer
        /// registration number. Only entidadeCONSUM is created, so the other nested objects are not
        /// set by this method. As in method 8, every listed column must be present in the result.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_11(entidadeNf objNf)
        {
            dalNf objDAL = null;
            List<entidadeNf> Local_entidadeNf = new List<entidadeNf>();
            DataTable Local_dtRetorno = null;

            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_11(objNf);

                foreach (DataRow Local_drRetorno in Local_dtRetorno.Rows)
                {
                    // Each row gets a fresh entidadeNf; the caller's filter object passed in objNf
                    // is not modified.
                    objNf = new entidadeNf();
                    // Created before the mapping so that the MATRICULA assignment below has an
                    // object to write into.
                    objNf.entidadeCONSUM = new entidadeConsum();

                    if (!Convert.IsDBNull(Local_drRetorno["ZONA"])) objNf.ZONA          = Local_drRetorno["ZONA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["LIVRO"])) objNf.LIVRO         = Local_drRetorno["LIVRO"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["CONTA"])) objNf.CONTA         = Local_drRetorno["CONTA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["TA"])) objNf.TA               = Local_drRetorno["TA"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FASE"])) objNf.FASE           = Local_drRetorno["FASE"].ToString();
                    // CFOP is converted to double here, the same as in method 8.
                    if (!Convert.IsDBNull(Local_drRetorno["CFOP"])) objNf.CFOP           = Convert.ToDouble(Local_drRetorno["CFOP"]);
                    if (!Convert.IsDBNull(Local_drRetorno["CODCLAS"])) objNf.CODCLAS     = Local_drRetorno["CODCLAS"].ToString();
                    if (!Convert.IsDBNull(Local_drRetorno["FLGST"])) objNf.FLGST         = Local_drRetorno["FLGST"].ToString();
                    // DATAST is only read by this method; method 8 does not map it.
                    if (!Convert.IsDBNull(Local_drRetorno["DATAST"])) objNf.DATAST       = Convert.ToDateTime(Local_drRetorno["DATAST"]);
                    // Unlike every other field, ITENSSERV is always assigned: DBNull becomes an
                    // empty string and other values are trimmed, so "  A1 " becomes "A1". Callers
                    // can use it without a null check.
                    objNf.ITENSSERV      = Convert.IsDBNull(Local_drRetorno["ITENSSERV"]) ? "" : Local_drRetorno["ITENSSERV"].ToString().Trim();
                    // The registration number goes onto the nested consumer object, not onto the
                    // invoice.
                    if (!Convert.IsDBNull(Local_drRetorno["MATRICULA"])) objNf.entidadeCONSUM.MATRICULA = Convert.ToInt32(Local_drRetorno["MATRICULA"]);

                    // Added in the DataTable's row order; an empty result yields an empty list.
                    Local_entidadeNf.Add(objNf);
                }

                return Local_entidadeNf;
            }
            catch (Exception)
            {
                // A bare rethrow, as in the other methods; a conversion failure on any row ends
                // the call.
                throw;
            }
        }

        /// <summary>
        /// Passes the caller's entidadeNf to the DAL and returns its table unmapped, the same way
        /// method 10 does.
        /// </summary>
        public DataTable SelectOthersTables_12(entidadeNf objNf)
        {
            dalNf objDAL = null;
            DataTable Local_dtRetorno = null;

            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_12(objNf);

                return Local_dtRetorno;
            }
            catch (Exception)
            {
                // The catch only rethrows, so DAL exceptions reach the caller with their original
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// Another pass-through of the DAL result. The columns and row count are whatever
        /// dalNf.SelectOthersTables_13 returns for this filter.
        /// </summary>
        public DataTable SelectOthersTables_13(entidadeNf objNf)
        {
            dalNf objDAL = null;
            DataTable Local_dtRetorno = null;
            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_13(objNf);

                return Local_dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Like method 10, returns the raw table from dalNf.SelectOthersTables_14. A fresh dalNf is
        /// created per call, and nothing is cached between calls.
        /// </summary>
        public DataTable SelectOthersTables_14(entidadeNf objNf)
        {
            dalNf objDAL = null;
            DataTable Local_dtRetorno = null;

            try
            {
                objDAL = new dalNf();
                Local_dtRetorno = objDAL.SelectOthersTables_14(objNf);

                return Local_dtRetorno;
            }
            catch (Exception)
            {
                // Rethrows unchanged; no cleanup runs here, because the method holds nothing
                // beyond the local DAL object.
                throw;
            }
        }
    }
}
