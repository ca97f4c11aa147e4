/*
 * Turns the rows returned by the data layer's SelectOthersTables_7 query into a list of invoice
 * entities. The caller's entidadeNf goes in only as the query filter. Each returned DataTable row
 * becomes a new entidadeNf with four nested objects: classification, billing unit, consumer and
 * pix, all filled from aliased columns. A NULL column leaves its property at the default value.
 * Nothing is kept between calls: each call creates its own data-access object. Any failure is
 * rethrown to the caller, and the partly built list is dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public partial class repositorioNf
    {
        /// <summary>
        /// objNf is used only as the filter passed to dalNf. Inside the loop the same parameter
        /// name is reused for each new row entity. Reassigning a by-value parameter does not change
        /// the caller's object, so the caller gets new entities rather than a filled-in version of
        /// its own. Zero rows give an empty list, never null.
        /// </summary>
        public IList<entidadeNf> SelectOthersTables_7(entidadeNf objNf)
        {
            // Declared before the try so the variables exist across the whole method. They are
            // assigned inside the try, so a failing constructor is also caught and rethrown.
            dalmera.DAL.Persistencia.dalNf dal = null;
            // The list starts empty so that a query with no rows returns an empty list instead of
            // null.
            List<entidadeNf> lista = new List<entidadeNf>();
            DataTable dados = null;
            try
            {
                // A fresh data-access object is created for every call and never stored on the
                // repository, so concurrent calls share no DAL instance.
                dal = new dalmera.DAL.Persistencia.dalNf();
                // Every column name read below must be present in the returned table. The DataRow
                // indexer throws ArgumentException for an unknown column, even when that column
                // would be NULL. A null table would make the next line throw
                // NullReferenceException, which is then rethrown.
                dados = dal.SelectOthersTables_7(objNf);

                // One row produces exactly one entity, and entities are added in the table's row
                // order. Duplicate rows from the query become duplicate, separate entities.
                foreach (DataRow linha in dados.Rows)
                {
                    // A new instance per row keeps list items from sharing state; reusing one
                    // object would make every list entry the same reference.
                    objNf = new entidadeNf();
                    // The four nested objects must exist before the assignments below, which write
                    // straight through them. Without these lines the first non-NULL nested column
                    // would throw NullReferenceException. They are created even when all their
                    // columns are NULL, so callers never see these references null.
                    objNf.entidadeCLASSE = new entidadeClasse();
                    objNf.entidadeUCFATURAMENTO = new entidadeUCFaturamento();
                    objNf.entidadeCONSUM = new entidadeConsum();
                    objNf.entidadeNFPIX = new entidadeNfPix();

                    // Each line follows the same rule: DBNull is skipped and the property keeps
                    // its default. A non-NULL value that cannot be converted throws
                    // FormatException or InvalidCastException. For example, a text "12A" in
                    // FATURAS_NUMNF ends the whole call, not just this row.
                    if (!Convert.IsDBNull(linha["FATURAS_NUMNF"])) objNf.NUMNF = Convert.ToDouble(linha["FATURAS_NUMNF"]);
                    if (!Convert.IsDBNull(linha["FATURAS_CFOP"])) objNf.CFOP = Convert.ToDouble(linha["FATURAS_CFOP"]);
                    if (!Convert.IsDBNull(linha["FATURAS_ZONA"])) objNf.ZONA = linha["FATURAS_ZONA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_LIVRO"])) objNf.LIVRO = linha["FATURAS_LIVRO"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_CONTA"])) objNf.CONTA = linha["FATURAS_CONTA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_ROTA"])) objNf.ROTA = linha["FATURAS_ROTA"].ToString();
                    // The money totals are stored as double. A decimal database value such as
                    // 10.10 is converted to the nearest binary double, so later sums may show tiny
                    // rounding differences.
                    if (!Convert.IsDBNull(linha["FATURAS_VALORTOT"])) objNf.VALORTOT = Convert.ToDouble(linha["FATURAS_VALORTOT"]);
                    if (!Convert.IsDBNull(linha["FATURAS_VALORLIQ"])) objNf.VALORLIQ = Convert.ToDouble(linha["FATURAS_VALORLIQ"]);
                    if (!Convert.IsDBNull(linha["FATURAS_CODCLAS"])) objNf.CODCLAS = linha["FATURAS_CODCLAS"].ToString();
                    // Convert.ToDateTime keeps a DateTime value as it is. A string column would be
                    // parsed with the current thread culture, so day and month order would depend
                    // on the machine's settings.
                    if (!Convert.IsDBNull(linha["FATURAS_DATAVENC"])) objNf.DATAVENC = Convert.ToDateTime(linha["FATURAS_DATAVENC"]);
                    if (!Convert.IsDBNull(linha["FATURAS_BANIDENT"])) objNf.BANIDENT = linha["FATURAS_BANIDENT"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_BANCO_FATUR"])) objNf.BANCO_FATUR = linha["FATURAS_BANCO_FATUR"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_MESANO"])) objNf.MESANO = linha["FATURAS_MESANO"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_ANOMES_FAT"])) objNf.ANOMES_FAT = linha["FATURAS_ANOMES_FAT"].ToString();
                    // MESANO_REF is read as an integer while MESANO and ANOMES_FAT stay strings,
                    // so the query must return a numeric or digit-only value here. Convert.ToInt32
                    // rounds a fractional value half-to-even: 2.5 becomes 2 and 3.5 becomes 4. A
                    // value beyond the Int32 range throws OverflowException.
                    if (!Convert.IsDBNull(linha["FATURAS_MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(linha["FATURAS_MESANO_REF"]);
                    if (!Convert.IsDBNull(linha["FATURAS_DATAAPR"])) objNf.DATAAPR = Convert.ToDateTime(linha["FATURAS_DATAAPR"]);
                    if (!Convert.IsDBNull(linha["FATURAS_DATAEM"])) objNf.DATAEM = Convert.ToDateTime(linha["FATURAS_DATAEM"]);
                    if (!Convert.IsDBNull(linha["FATURAS_DATAPROXLEIT"])) objNf.DATAPROXLEIT = Convert.ToDateTime(linha["FATURAS_DATAPROXLEIT"]);
                    if (!Convert.IsDBNull(linha["FATURAS_DATALEIT"])) objNf.DATALEIT = Convert.ToDateTime(linha["FATURAS_DATALEIT"]);
                    if (!Convert.IsDBNull(linha["FATURAS_DATALEITANT"])) objNf.DATALEITANT = Convert.ToDateTime(linha["FATURAS_DATALEITANT"]);
                    if (!Convert.IsDBNull(linha["FATURAS_FASE"])) objNf.FASE = linha["FATURAS_FASE"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_TA"])) objNf.TA = linha["FATURAS_TA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_TENSAO"])) objNf.TENSAO = linha["FATURAS_TENSAO"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_CODHASH"])) objNf.CODHASH = linha["FATURAS_CODHASH"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_ITENSSERV"])) objNf.ITENSSERV = linha["FATURAS_ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_ITENSIMP"])) objNf.ITENSIMP = linha["FATURAS_ITENSIMP"].ToString();
                    // NSU, CONS_ID, UNID_ID and the flag-like columns below go through the same
                    // Int32 conversion, with the same rounding and overflow behaviour.
                    if (!Convert.IsDBNull(linha["FATURAS_NSU"])) objNf.NSU = Convert.ToInt32(linha["FATURAS_NSU"]);
                    if (!Convert.IsDBNull(linha["FATURAS_CODBARRA"])) objNf.CODBARRA = linha["FATURAS_CODBARRA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_DVCODBARRA"])) objNf.DVCODBARRA = linha["FATURAS_DVCODBARRA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_CODBARRA_IMAGEM"])) objNf.CODBARRA_IMAGEM = linha["FATURAS_CODBARRA_IMAGEM"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_GRUPO"])) objNf.GRUPO = linha["FATURAS_GRUPO"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(linha["FATURAS_CONS_ID"]);
                    if (!Convert.IsDBNull(linha["FATURAS_UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(linha["FATURAS_UNID_ID"]);
                    // PERIODO_TESTE, LIVRE_VERDE, MICRO_GERACAO and PARCIALMENTE_CATIVO are read
                    // as integers. A NULL leaves 0, so a NULL and a stored 0 cannot be told apart
                    // afterwards.
                    if (!Convert.IsDBNull(linha["FATURAS_PERIODO_TESTE"])) objNf.PERIODO_TESTE = Convert.ToInt32(linha["FATURAS_PERIODO_TESTE"]);
                    if (!Convert.IsDBNull(linha["FATURAS_MENSAGEM_BANDEIRA"])) objNf.MENSAGEM_BANDEIRA = linha["FATURAS_MENSAGEM_BANDEIRA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_LIVRE_VERDE"])) objNf.LIVRE_VERDE = Convert.ToInt32(linha["FATURAS_LIVRE_VERDE"]);
                    if (!Convert.IsDBNull(linha["FATURAS_MICRO_GERACAO"])) objNf.MICRO_GERACAO = Convert.ToInt32(linha["FATURAS_MICRO_GERACAO"]);
                    if (!Convert.IsDBNull(linha["FATURAS_PARCIALMENTE_CATIVO"])) objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(linha["FATURAS_PARCIALMENTE_CATIVO"]);
                    if (!Convert.IsDBNull(linha["FATURAS_FLGST"])) objNf.FLGST = linha["FATURAS_FLGST"].ToString();
                    if (!Convert.IsDBNull(linha["FATURAS_CANCELADA_MESANO"])) objNf.CANCELADA_MESANO = linha["FATURAS_CANCELADA_MESANO"].ToString();
                    // The cancelled-invoice number uses the same double conversion as NUMNF, which
                    // keeps both numbers comparable as the same type.
                    if (!Convert.IsDBNull(linha["FATURAS_CANCELADA_NUMNF"])) objNf.CANCELADA_NUMNF = Convert.ToDouble(linha["FATURAS_CANCELADA_NUMNF"]);
                    // These three columns use the singular FATURA_ prefix, unlike the FATURAS_
                    // prefix above, so the query must alias them exactly this way. FATURA_AGENCIA
                    // and FATURA_CONTA_CORRENTE land in AGENCIA and CONTA_CORRENTE, without the
                    // prefix.
                    if (!Convert.IsDBNull(linha["FATURA_FINAL"])) objNf.FATURA_FINAL = Convert.ToInt32(linha["FATURA_FINAL"]);
                    if (!Convert.IsDBNull(linha["FATURA_AGENCIA"])) objNf.AGENCIA = linha["FATURA_AGENCIA"].ToString();
                    if (!Convert.IsDBNull(linha["FATURA_CONTA_CORRENTE"])) objNf.CONTA_CORRENTE = linha["FATURA_CONTA_CORRENTE"].ToString();

                    // Classification columns fill only the nested class object, not fields on the
                    // invoice itself.
                    if (!Convert.IsDBNull(linha["CLASSE_CODIGO"])) objNf.entidadeCLASSE.CODIGO = linha["CLASSE_CODIGO"].ToString();
                    if (!Convert.IsDBNull(linha["CLASSE_DESCRICAO"])) objNf.entidadeCLASSE.DESCRICAO = linha["CLASSE_DESCRICAO"].ToString();

                    // Billing-unit columns fill entidadeUCFATURAMENTO. That object also has AGENC
                    // and CC, which are separate from the invoice-level AGENCIA and CONTA_CORRENTE
                    // read above.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CPF_CNPJ"])) objNf.entidadeUCFATURAMENTO.CPF_CNPJ = linha["UC_FATURAMENTO_CPF_CNPJ"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_INSC"])) objNf.entidadeUCFATURAMENTO.INSC = linha["UC_FATURAMENTO_INSC"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_RG"])) objNf.entidadeUCFATURAMENTO.RG = linha["UC_FATURAMENTO_RG"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_AGENC"])) objNf.entidadeUCFATURAMENTO.AGENC = linha["UC_FATURAMENTO_AGENC"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CC"])) objNf.entidadeUCFATURAMENTO.CC = linha["UC_FATURAMENTO_CC"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_NOME"])) objNf.entidadeUCFATURAMENTO.NOME = linha["UC_FATURAMENTO_NOME"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CIDADE"])) objNf.entidadeUCFATURAMENTO.CIDADE = linha["UC_FATURAMENTO_CIDADE"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_DISTRITO"])) objNf.entidadeUCFATURAMENTO.DISTRITO = linha["UC_FATURAMENTO_DISTRITO"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_BAIRRO"])) objNf.entidadeUCFATURAMENTO.BAIRRO = linha["UC_FATURAMENTO_BAIRRO"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_END"])) objNf.entidadeUCFATURAMENTO.END = linha["UC_FATURAMENTO_END"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_NUMERO"])) objNf.entidadeUCFATURAMENTO.NUMERO = linha["UC_FATURAMENTO_NUMERO"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_COMPLEMENT"])) objNf.entidadeUCFATURAMENTO.COMPLEMENT = linha["UC_FATURAMENTO_COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CEP"])) objNf.entidadeUCFATURAMENTO.CEP = linha["UC_FATURAMENTO_CEP"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_UF"])) objNf.entidadeUCFATURAMENTO.UF = linha["UC_FATURAMENTO_UF"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_QUADRA"])) objNf.entidadeUCFATURAMENTO.QUADRA = linha["UC_FATURAMENTO_QUADRA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_LOTE"])) objNf.entidadeUCFATURAMENTO.LOTE = linha["UC_FATURAMENTO_LOTE"].ToString();

                    // Delivery-address columns fill their own *_ENTREGA properties, so the unit's
                    // main address and its delivery address can differ.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CID_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CID_ENTREGA = linha["UC_FATURAMENTO_CID_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_DIS_ENTREGA"])) objNf.entidadeUCFATURAMENTO.DIS_ENTREGA = linha["UC_FATURAMENTO_DIS_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_BAI_ENTREGA"])) objNf.entidadeUCFATURAMENTO.BAI_ENTREGA = linha["UC_FATURAMENTO_BAI_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_END_ENTREGA"])) objNf.entidadeUCFATURAMENTO.END_ENTREGA = linha["UC_FATURAMENTO_END_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_NUM_ENTREGA"])) objNf.entidadeUCFATURAMENTO.NUM_ENTREGA = linha["UC_FATURAMENTO_NUM_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_COMPL_ENTREGA"])) objNf.entidadeUCFATURAMENTO.COMPL_ENTREGA = linha["UC_FATURAMENTO_COMPL_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CEP_ENTREGA"])) objNf.entidadeUCFATURAMENTO.CEP_ENTREGA = linha["UC_FATURAMENTO_CEP_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_UF_ENTREGA"])) objNf.entidadeUCFATURAMENTO.UF_ENTREGA = linha["UC_FATURAMENTO_UF_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_QUA_ENTREGA"])) objNf.entidadeUCFATURAMENTO.QUA_ENTREGA = linha["UC_FATURAMENTO_QUA_ENTREGA"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_LOT_ENTREGA"])) objNf.entidadeUCFATURAMENTO.LOT_ENTREGA = linha["UC_FATURAMENTO_LOT_ENTREGA"].ToString();
                    // UC_FATURAMENTO_GRUPO fills the billing unit's GRUPO, separate from the
                    // invoice's own GRUPO read from FATURAS_GRUPO.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_GRUPO"])) objNf.entidadeUCFATURAMENTO.GRUPO = linha["UC_FATURAMENTO_GRUPO"].ToString();
                    // From here on the column names do not match the property names. CONST_DEMANDA
                    // goes to CONST_KW_P, CONST_DEMANDA_FP to CONST_KW_FP, CONST_CONS_* to
                    // CONST_KWH_* and CONST_REATIVO_* to CONST_KVARH_*. Renaming either side means
                    // updating this mapping by hand.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_DEMANDA"])) objNf.entidadeUCFATURAMENTO.CONST_KW_P = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_DEMANDA"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_DEMANDA_FP"])) objNf.entidadeUCFATURAMENTO.CONST_KW_FP = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_DEMANDA_FP"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_CONS_FP"])) objNf.entidadeUCFATURAMENTO.CONST_KWH_FP = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_CONS_FP"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_CONS_P"])) objNf.entidadeUCFATURAMENTO.CONST_KWH_P = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_CONS_P"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_REATIVO_P"])) objNf.entidadeUCFATURAMENTO.CONST_KVARH_P = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_REATIVO_P"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_REATIVO_FP"])) objNf.entidadeUCFATURAMENTO.CONST_KVARH_FP = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_REATIVO_FP"]);
                    // The meter columns are also renamed: MEDIDORREATIVO goes to MEDKVARK and
                    // MEDIDORCONSUMO goes to ELETR, both as strings.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_MEDIDORREATIVO"])) objNf.entidadeUCFATURAMENTO.MEDKVARK = linha["UC_FATURAMENTO_MEDIDORREATIVO"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_MEDIDORCONSUMO"])) objNf.entidadeUCFATURAMENTO.ELETR = linha["UC_FATURAMENTO_MEDIDORCONSUMO"].ToString();
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_DEM_CONTR_PONTA"])) objNf.entidadeUCFATURAMENTO.DEM_CONTR_PONTA = Convert.ToDouble(linha["UC_FATURAMENTO_DEM_CONTR_PONTA"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_DEM_CONTR_FP"])) objNf.entidadeUCFATURAMENTO.DEM_CONTR_FP = Convert.ToDouble(linha["UC_FATURAMENTO_DEM_CONTR_FP"]);
                    // CONST_REATIVO, with no suffix, goes to CONST_KVARH, a separate property from
                    // the CONST_KVARH_P and CONST_KVARH_FP values set above.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_REATIVO"])) objNf.entidadeUCFATURAMENTO.CONST_KVARH = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_REATIVO"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CONST_CONSUMO"])) objNf.entidadeUCFATURAMENTO.CONST_CONSUMO = Convert.ToDouble(linha["UC_FATURAMENTO_CONST_CONSUMO"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_DEMANDA_CONTR"])) objNf.entidadeUCFATURAMENTO.DEMANDA_CONTR = Convert.ToDouble(linha["UC_FATURAMENTO_DEMANDA_CONTR"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_CARGA"])) objNf.entidadeUCFATURAMENTO.CARGA = Convert.ToDouble(linha["UC_FATURAMENTO_CARGA"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_FINAL"])) objNf.entidadeUCFATURAMENTO.FINAL = Convert.ToDouble(linha["UC_FATURAMENTO_FINAL"]);
                    // The billing unit's UNID_ID is kept apart from the invoice's UNID_ID. Both
                    // are read from their own columns, and nothing here checks that they match.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_UNID_ID"])) objNf.entidadeUCFATURAMENTO.UNID_ID = Convert.ToInt32(linha["UC_FATURAMENTO_UNID_ID"]);
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_SEQUENCIA"])) objNf.entidadeUCFATURAMENTO.SEQUENCIA = Convert.ToInt32(linha["UC_FATURAMENTO_SEQUENCIA"]);

                    // Consumer columns fill entidadeCONSUM. CONSREG and MATRICULA are converted to
                    // Int32, and everything else is copied as a string.
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_CONSREG"])) objNf.entidadeCONSUM.CONSREG = Convert.ToInt32(linha["CONSUMIDOR_CONSREG"]);
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_NOME"])) objNf.entidadeCONSUM.NOME = linha["CONSUMIDOR_NOME"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_CIDADE"])) objNf.entidadeCONSUM.CIDADE = linha["CONSUMIDOR_CIDADE"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_DISTRITO"])) objNf.entidadeCONSUM.DISTRITO = linha["CONSUMIDOR_DISTRITO"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_BAIRRO"])) objNf.entidadeCONSUM.BAIRRO = linha["CONSUMIDOR_BAIRRO"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_END"])) objNf.entidadeCONSUM.END = linha["CONSUMIDOR_END"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_NUMERO"])) objNf.entidadeCONSUM.NUMERO = linha["CONSUMIDOR_NUMERO"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_COMPLEMENT"])) objNf.entidadeCONSUM.COMPLEMENT = linha["CONSUMIDOR_COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_CEP"])) objNf.entidadeCONSUM.CEP = linha["CONSUMIDOR_CEP"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_LOTE"])) objNf.entidadeCONSUM.LOTE = linha["CONSUMIDOR_LOTE"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_QUADRA"])) objNf.entidadeCONSUM.QUADRA = linha["CONSUMIDOR_QUADRA"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_UF"])) objNf.entidadeCONSUM.UF = linha["CONSUMIDOR_UF"].ToString();
                    // CGC and CPF_CNPJ are stored as two separate strings, with no formatting or
                    // check applied.
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_CGC"])) objNf.entidadeCONSUM.CGC = linha["CONSUMIDOR_CGC"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_INSC"])) objNf.entidadeCONSUM.INSC = linha["CONSUMIDOR_INSC"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_RG"])) objNf.entidadeCONSUM.RG = linha["CONSUMIDOR_RG"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_CPF_CNPJ"])) objNf.entidadeCONSUM.CPF_CNPJ = linha["CONSUMIDOR_CPF_CNPJ"].ToString();
                    if (!Convert.IsDBNull(linha["CONSUMIDOR_MATRICULA"])) objNf.entidadeCONSUM.MATRICULA = Convert.ToInt32(linha["CONSUMIDOR_MATRICULA"]);

                    // Placed after the consumer block but written to the billing unit's NUM. Each
                    // assignment is independent, so this ordering has no effect on the result.
                    if (!Convert.IsDBNull(linha["UC_FATURAMENTO_MEDIDORDEMANDA"])) objNf.entidadeUCFATURAMENTO.NUM = linha["UC_FATURAMENTO_MEDIDORDEMANDA"].ToString();

                    // Only PIXLEITURA is read into the pix object, so every other property on
                    // entidadeNFPIX stays at its default.
                    if (!Convert.IsDBNull(linha["PIX_PIXLEITURA"])) objNf.entidadeNFPIX.PIXLEITURA = linha["PIX_PIXLEITURA"].ToString();


                    // The entity is added only after all of its columns are mapped. A conversion
                    // failure partway through a row leaves that row out and stops the whole loop.
                    lista.Add(objNf);
                }

                // The concrete List is returned through IList, so callers can add or remove items.
                // The repository keeps no reference to the list.
                return lista;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace. Nothing is logged or wrapped here, and the caller receives no partial
                // list.
                throw;
            }
        }
    }
}
