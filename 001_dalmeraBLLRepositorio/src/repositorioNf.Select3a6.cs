/*
 * Four query methods each fetch a DataTable from a new dalNf and turn every row into a new
 * entidadeNf, returning the objects in a list in the table's row order. The caller's entidadeNf
 * goes to the data layer only as the query argument. The method then reuses that parameter
 * variable for the row objects, so the method itself never writes to the object the caller passed
 * in. A column holding DBNull is skipped, which leaves that property at whatever value a new
 * entidadeNf starts with. Select_5 and Select_6 also attach a new entidadeRessarcimentoNivelTensao
 * to each row's object, and only Select_5 fills it; any exception is rethrown unchanged.
 */
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;

namespace dalmera.BLL.Repositorio
{
    public partial class repositorioNf
    {

        /// <summary>
        /// Maps the widest column set of the four methods. Every column named below must exist in
        /// the returned table, because the DataRow indexer throws ArgumentException for an unknown
        /// column name even when the value would be null. An empty table yields an empty list, not
        /// null.
        /// </summary>
        public IList<entidadeNf> Select_3(entidadeNf objNf)
        {
            dalNf dal = null;
            List<entidadeNf> lista = new List<entidadeNf>();
            DataTable dr = null;
            try
            {
                dal = new dalNf();
                // The DAL call has to come before the loop. After this point the objNf variable is
                // reassigned for each row, and the caller's argument can no longer be reached
                // through it.
                dr = dal.Select_3(objNf);

                // Produces one entidadeNf per DataRow in table order. With zero rows the loop body
                // never runs and the empty list is returned.
                foreach (DataRow row in dr.Rows)
                {
                    // Each row needs a new instance. If one object were reused, every list entry
                    // would refer to it and all of them would show the last row's values.
                    objNf = new entidadeNf();

                    if (!Convert.IsDBNull(row["NUMNF"])) objNf.NUMNF = Convert.ToDouble(row["NUMNF"]);
                    if (!Convert.IsDBNull(row["CODCLAS"])) objNf.CODCLAS = row["CODCLAS"].ToString();
                    if (!Convert.IsDBNull(row["MESANO"])) objNf.MESANO = row["MESANO"].ToString();
                    // MESANO is read as text and MESANO_REF as an integer. If MESANO_REF arrives
                    // as a fractional number, Convert.ToInt32 rounds to the nearest integer with
                    // ties to even, so 2.5 gives 2. A value outside the int range throws
                    // OverflowException, which the catch passes on.
                    if (!Convert.IsDBNull(row["MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(row["MESANO_REF"]);

                    // Convert.ToDateTime returns a DateTime column value as it is. A string column
                    // is parsed with the current culture, so the same text can parse differently,
                    // or fail with FormatException, on machines with other regional settings.
                    if (!Convert.IsDBNull(row["DATAVENC"])) objNf.DATAVENC = Convert.ToDateTime(row["DATAVENC"]);
                    if (!Convert.IsDBNull(row["DATADIVIDA"])) objNf.DATADIVIDA = Convert.ToDateTime(row["DATADIVIDA"]);
                    if (!Convert.IsDBNull(row["DATALEIT"])) objNf.DATALEIT = Convert.ToDateTime(row["DATALEIT"]);
                    if (!Convert.IsDBNull(row["DATAAPR"])) objNf.DATAAPR = Convert.ToDateTime(row["DATAAPR"]);
                    if (!Convert.IsDBNull(row["DATAEM"])) objNf.DATAEM = Convert.ToDateTime(row["DATAEM"]);
                    if (!Convert.IsDBNull(row["DATALEITANT"])) objNf.DATALEITANT = Convert.ToDateTime(row["DATALEITANT"]);
                    if (!Convert.IsDBNull(row["DATAPAG"])) objNf.DATAPAG = Convert.ToDateTime(row["DATAPAG"]);
                    if (!Convert.IsDBNull(row["CODHASH"])) objNf.CODHASH = row["CODHASH"].ToString();
                    if (!Convert.IsDBNull(row["DATAST"])) objNf.DATAST = Convert.ToDateTime(row["DATAST"]);
                    if (!Convert.IsDBNull(row["FLGST"])) objNf.FLGST = row["FLGST"].ToString();

                    // Amount columns such as VALORTOT, and later VALORLIQ, are converted to double
                    // here. The RE_ amounts in Select_5 use decimal instead.
                    if (!Convert.IsDBNull(row["VALORTOT"])) objNf.VALORTOT = Convert.ToDouble(row["VALORTOT"]);
                    if (!Convert.IsDBNull(row["ZONA"])) objNf.ZONA = row["ZONA"].ToString();
                    if (!Convert.IsDBNull(row["LIVRO"])) objNf.LIVRO = row["LIVRO"].ToString();
                    if (!Convert.IsDBNull(row["CONTA"])) objNf.CONTA = row["CONTA"].ToString();
                    if (!Convert.IsDBNull(row["ROTA"])) objNf.ROTA = row["ROTA"].ToString();
                    // CONS_ID and UNID_ID are read as integers and appear in all four methods.
                    // Select_6 reads little beyond them, MESANO and MESANO_REF.
                    if (!Convert.IsDBNull(row["CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(row["CONS_ID"]);

                    if (!Convert.IsDBNull(row["UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(row["UNID_ID"]);
                    if (!Convert.IsDBNull(row["DATAPROXLEIT"])) objNf.DATAPROXLEIT = Convert.ToDateTime(row["DATAPROXLEIT"]);

                    if (!Convert.IsDBNull(row["BANARREC"])) objNf.BANARREC = Convert.ToInt32(row["BANARREC"]);
                    if (!Convert.IsDBNull(row["BANIDENT"])) objNf.BANIDENT = row["BANIDENT"].ToString();
                    if (!Convert.IsDBNull(row["FLGMEDFAT"])) objNf.FLGMEDFAT = row["FLGMEDFAT"].ToString();

                    if (!Convert.IsDBNull(row["TIPOUC"])) objNf.TIPOUC = row["TIPOUC"].ToString();
                    // CFOP is read as a double, while codes such as CODCLAS and TA are kept as
                    // strings.
                    if (!Convert.IsDBNull(row["CFOP"])) objNf.CFOP = Convert.ToDouble(row["CFOP"]);
                    if (!Convert.IsDBNull(row["ITENSSERV"])) objNf.ITENSSERV = row["ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(row["TA"])) objNf.TA = row["TA"].ToString();
                    if (!Convert.IsDBNull(row["GRUPO"])) objNf.GRUPO = row["GRUPO"].ToString();

                    if (!Convert.IsDBNull(row["FASE"])) objNf.FASE = row["FASE"].ToString();
                    if (!Convert.IsDBNull(row["TENSAO"])) objNf.TENSAO = row["TENSAO"].ToString();

                    if (!Convert.IsDBNull(row["NUM_MED"])) objNf.NUM_MED = row["NUM_MED"].ToString();
                    if (!Convert.IsDBNull(row["CONST_MED"])) objNf.CONST_MED = Convert.ToDouble(row["CONST_MED"]);

                    if (!Convert.IsDBNull(row["MOTIVOCANC"])) objNf.MOTIVOCANC = row["MOTIVOCANC"].ToString();

                    if (!Convert.IsDBNull(row["BANCO_FATUR"])) objNf.BANCO_FATUR = row["BANCO_FATUR"].ToString();
                    if (!Convert.IsDBNull(row["SOCIAL"])) objNf.SOCIAL = row["SOCIAL"].ToString();
                    if (!Convert.IsDBNull(row["MULTA"])) objNf.MULTA = row["MULTA"].ToString();
                    if (!Convert.IsDBNull(row["DATAPRAZO"])) objNf.DATAPRAZO = Convert.ToDateTime(row["DATAPRAZO"]);
                    if (!Convert.IsDBNull(row["DIAS"])) objNf.DIAS = row["DIAS"].ToString();

                    if (!Convert.IsDBNull(row["VALORLIQ"])) objNf.VALORLIQ = Convert.ToDouble(row["VALORLIQ"]);
                    if (!Convert.IsDBNull(row["NSU"])) objNf.NSU = Convert.ToInt32(row["NSU"]);

                    if (!Convert.IsDBNull(row["CODBARRA"])) objNf.CODBARRA = row["CODBARRA"].ToString();
                    if (!Convert.IsDBNull(row["DVCODBARRA"])) objNf.DVCODBARRA = row["DVCODBARRA"].ToString();

                    // AGRUPA is converted to an integer, but AGRUPA_ROTA is kept as text and
                    // AGRUPA_CADERNO and AGRUPA_SEQUENCIA further down become doubles. A schema
                    // change must keep each column convertible to its own target type.
                    if (!Convert.IsDBNull(row["AGRUPA"])) objNf.AGRUPA = Convert.ToInt32(row["AGRUPA"]);
                    if (!Convert.IsDBNull(row["AGRUPA_ROTA"])) objNf.AGRUPA_ROTA = row["AGRUPA_ROTA"].ToString();
                    if (!Convert.IsDBNull(row["ITENSIMP"])) objNf.ITENSIMP = row["ITENSIMP"].ToString();
                    if (!Convert.IsDBNull(row["SGDENVIO"])) objNf.SGDENVIO = row["SGDENVIO"].ToString();
                    if (!Convert.IsDBNull(row["MOTIVOPGTO"])) objNf.MOTIVOPGTO = row["MOTIVOPGTO"].ToString();

                    if (!Convert.IsDBNull(row["MOTIVOSEGVIA"])) objNf.MOTIVOSEGVIA = row["MOTIVOSEGVIA"].ToString();
                    if (!Convert.IsDBNull(row["USUARIOSEGVIA"])) objNf.USUARIOSEGVIA = row["USUARIOSEGVIA"].ToString();
                    if (!Convert.IsDBNull(row["DATASEGVIA"])) objNf.DATASEGVIA = Convert.ToDateTime(row["DATASEGVIA"]);
                    if (!Convert.IsDBNull(row["CPF_CNPJ"])) objNf.CPF_CNPJ = row["CPF_CNPJ"].ToString();
                    // The columns from here to the end of the loop are mostly read as int. A
                    // column that holds boolean data converts too, because Convert.ToInt32 turns
                    // true into 1 and false into 0.
                    if (!Convert.IsDBNull(row["PARCIALMENTE_CATIVO"])) objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(row["PARCIALMENTE_CATIVO"]);
                    if (!Convert.IsDBNull(row["LIVREESPECIAL"])) objNf.LIVREESPECIAL = Convert.ToInt32(row["LIVREESPECIAL"]);
                    if (!Convert.IsDBNull(row["PERIODO_TESTE"])) objNf.PERIODO_TESTE = Convert.ToInt32(row["PERIODO_TESTE"]);
                    if (!Convert.IsDBNull(row["MENSAGEM_BANDEIRA"])) objNf.MENSAGEM_BANDEIRA = row["MENSAGEM_BANDEIRA"].ToString();
                    if (!Convert.IsDBNull(row["MICRO_GERACAO"])) objNf.MICRO_GERACAO = Convert.ToInt32(row["MICRO_GERACAO"]);
                    if (!Convert.IsDBNull(row["IRRIGACAO_AQUICULTURA"])) objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(row["IRRIGACAO_AQUICULTURA"]);
                    if (!Convert.IsDBNull(row["AGRUPA_CADERNO"])) objNf.AGRUPA_CADERNO = Convert.ToDouble(row["AGRUPA_CADERNO"]);
                    if (!Convert.IsDBNull(row["AGRUPA_SEQUENCIA"])) objNf.AGRUPA_SEQUENCIA = Convert.ToDouble(row["AGRUPA_SEQUENCIA"]);
                    if (!Convert.IsDBNull(row["CADERNO"])) objNf.CADERNO = Convert.ToDouble(row["CADERNO"]);
                    if (!Convert.IsDBNull(row["CADERNO_SEQUENCIA"])) objNf.CADERNO_SEQUENCIA = Convert.ToDouble(row["CADERNO_SEQUENCIA"]);
                    if (!Convert.IsDBNull(row["ROTA_QUATRO"])) objNf.ROTA_QUATRO = row["ROTA_QUATRO"].ToString();
                    if (!Convert.IsDBNull(row["AGENCIA"])) objNf.AGENCIA = row["AGENCIA"].ToString();
                    if (!Convert.IsDBNull(row["CONTA_CORRENTE"])) objNf.CONTA_CORRENTE = row["CONTA_CORRENTE"].ToString();
                    if (!Convert.IsDBNull(row["LIVRE_VERDE"])) objNf.LIVRE_VERDE = Convert.ToInt32(row["LIVRE_VERDE"]);
                    if (!Convert.IsDBNull(row["CANCELADA_MESANO"])) objNf.CANCELADA_MESANO = row["CANCELADA_MESANO"].ToString();
                    if (!Convert.IsDBNull(row["CANCELADA_NUMNF"])) objNf.CANCELADA_NUMNF = Convert.ToDouble(row["CANCELADA_NUMNF"]);
                    if (!Convert.IsDBNull(row["ENVIO_BCO"])) objNf.ENVIO_BCO = row["ENVIO_BCO"].ToString();
                    if (!Convert.IsDBNull(row["FATURA_FINAL"])) objNf.FATURA_FINAL = Convert.ToInt32(row["FATURA_FINAL"]);
                    if (!Convert.IsDBNull(row["PAG_GOV"])) objNf.PAG_GOV = row["PAG_GOV"].ToString();
                    if (!Convert.IsDBNull(row["MICRO_GERACAO_DISTRIBUIDA"])) objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(row["MICRO_GERACAO_DISTRIBUIDA"]);
                    if (!Convert.IsDBNull(row["USINA"])) objNf.USINA = Convert.ToInt32(row["USINA"]);
                    if (!Convert.IsDBNull(row["SUPRIMENTO"])) objNf.SUPRIMENTO = Convert.ToInt32(row["SUPRIMENTO"]);
                    if (!Convert.IsDBNull(row["BAIXA_NFV"])) objNf.BAIXA_NFV = Convert.ToInt32(row["BAIXA_NFV"]);
                    if (!Convert.IsDBNull(row["SITE_ENVIO"])) objNf.SITE_ENVIO = Convert.ToInt32(row["SITE_ENVIO"]);
                    if (!Convert.IsDBNull(row["TARIFA_BRANCA"])) objNf.TARIFA_BRANCA = Convert.ToInt32(row["TARIFA_BRANCA"]);

                    if (!Convert.IsDBNull(row["MICRO_GERACAO_CONVENIO_SEFAZ"])) objNf.MICRO_GERACAO_CONVENIO_SEFAZ = Convert.ToInt32(row["MICRO_GERACAO_CONVENIO_SEFAZ"]);
                    if (!Convert.IsDBNull(row["REGIAO"])) objNf.REGIAO = row["REGIAO"].ToString();
                    if (!Convert.IsDBNull(row["FATURA_COMPLEMENTAR"])) objNf.FATURA_COMPLEMENTAR = Convert.ToInt32(row["FATURA_COMPLEMENTAR"]);

                    // The object is added only after every column has been applied. A conversion
                    // failure on any column aborts the whole call, so no partly filled entity ends
                    // up in the list.
                    lista.Add(objNf);
                }
                // The concrete List<entidadeNf> is returned through the IList interface.
                return lista;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace. Callers
                // therefore see the data-layer or conversion error itself, and the rows mapped so
                // far are discarded.
                throw;
            }
        }

        /// <summary>
        /// Maps a smaller column set from dalNf.Select_4 that includes NOME and UF, which Select_3
        /// does not read. Every listed column must be present in the returned table.
        /// </summary>
        public IList<entidadeNf> Select_4(entidadeNf objNf)
        {
            dalNf dal = null;
            List<entidadeNf> lista = new List<entidadeNf>();
            DataTable dr = null;
            try
            {
                dal = new dalNf();
                // The caller's entity is handed to the data layer as the query argument before the
                // variable is reused for the result rows.
                dr = dal.Select_4(objNf);

                // Same row loop as Select_3: one new entity per row, and an empty table gives an
                // empty list.
                foreach (DataRow row in dr.Rows)
                {
                    // A new instance per row keeps the list entries independent of one another.
                    objNf = new entidadeNf();

                    // The same DBNull guard applies to each column, so a null column leaves the
                    // new entity's default untouched.
                    if (!Convert.IsDBNull(row["MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(row["MESANO_REF"]);
                    if (!Convert.IsDBNull(row["MESANO"])) objNf.MESANO = row["MESANO"].ToString();
                    if (!Convert.IsDBNull(row["NUMNF"])) objNf.NUMNF = Convert.ToDouble(row["NUMNF"]);
                    if (!Convert.IsDBNull(row["ZONA"])) objNf.ZONA = row["ZONA"].ToString();
                    if (!Convert.IsDBNull(row["LIVRO"])) objNf.LIVRO = row["LIVRO"].ToString();
                    if (!Convert.IsDBNull(row["CONTA"])) objNf.CONTA = row["CONTA"].ToString();
                    if (!Convert.IsDBNull(row["CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(row["CONS_ID"]);
                    if (!Convert.IsDBNull(row["UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(row["UNID_ID"]);
                    if (!Convert.IsDBNull(row["GRUPO"])) objNf.GRUPO = row["GRUPO"].ToString();
                    if (!Convert.IsDBNull(row["TA"])) objNf.TA = row["TA"].ToString();
                    if (!Convert.IsDBNull(row["DATAPAG"])) objNf.DATAPAG = Convert.ToDateTime(row["DATAPAG"]);
                    if (!Convert.IsDBNull(row["DATAEM"])) objNf.DATAEM = Convert.ToDateTime(row["DATAEM"]);
                    if (!Convert.IsDBNull(row["DATAVENC"])) objNf.DATAVENC = Convert.ToDateTime(row["DATAVENC"]);
                    if (!Convert.IsDBNull(row["FLGST"])) objNf.FLGST = row["FLGST"].ToString();
                    // NOME is copied as text. The later UF column is handled the same way.
                    if (!Convert.IsDBNull(row["NOME"])) objNf.NOME = row["NOME"].ToString();

                    // VALORLIQ is the only amount this method reads, converted to double as in
                    // Select_3.
                    if (!Convert.IsDBNull(row["VALORLIQ"])) objNf.VALORLIQ = Convert.ToDouble(row["VALORLIQ"]);
                    if (!Convert.IsDBNull(row["UF"])) objNf.UF = row["UF"].ToString();
                    if (!Convert.IsDBNull(row["GRUPO"])) objNf.GRUPO = row["GRUPO"].ToString();

                    // The entity joins the list only after every column of the row has converted.
                    lista.Add(objNf);
                }
                // Returns the list in the table's row order.
                return lista;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, which discards any partial list.
                throw;
            }
        }

        /// <summary>
        /// Maps a few invoice columns plus the columns of an entidadeRessarcimentoNivelTensao that
        /// is nested inside each returned entity. This method is the only one of the four that
        /// fills that nested object.
        /// </summary>
        public IList<entidadeNf> Select_5(entidadeNf objNf)
        {
            dalNf dal = null;
            List<entidadeNf> lista = new List<entidadeNf>();
            DataTable dr = null;
            try
            {
                dal = new dalNf();
                // The caller's entity serves only as the query argument for dalNf.Select_5.
                dr = dal.Select_5(objNf);

                // One entity per row in table order. Zero rows give an empty list.
                foreach (DataRow row in dr.Rows)
                {
                    objNf = new entidadeNf();

                    // The nested object must exist before the column assignments below write into
                    // it, or those writes would dereference null. It is created even when every
                    // one of its columns is DBNull, so each entity this method returns has a
                    // non-null entidadeRESSARCIMENTONIVELTENSAO.
                    objNf.entidadeRESSARCIMENTONIVELTENSAO = new entidadeRessarcimentoNivelTensao();

                    // Invoice-level fields are mapped first, using the same DBNull guard and
                    // conversions as Select_3.
                    if (!Convert.IsDBNull(row["NUMNF"])) objNf.NUMNF = Convert.ToDouble(row["NUMNF"]);
                    if (!Convert.IsDBNull(row["MESANO"])) objNf.MESANO = row["MESANO"].ToString();
                    if (!Convert.IsDBNull(row["MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(row["MESANO_REF"]);
                    if (!Convert.IsDBNull(row["CODCLAS"])) objNf.CODCLAS = row["CODCLAS"].ToString();
                    if (!Convert.IsDBNull(row["ITENSSERV"])) objNf.ITENSSERV = row["ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(row["DATALEIT"])) objNf.DATALEIT = Convert.ToDateTime(row["DATALEIT"]);
                    if (!Convert.IsDBNull(row["DATALEITANT"])) objNf.DATALEITANT = Convert.ToDateTime(row["DATALEITANT"]);

                    // From here on the values go into the nested object, not into the entidadeNf
                    // itself.
                    if (!Convert.IsDBNull(row["KEI"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.KEI = Convert.ToInt32(row["KEI"]);
                    if (!Convert.IsDBNull(row["LA_INICIAL"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.LA_INICIAL = Convert.ToDateTime(row["LA_INICIAL"]);
                    if (!Convert.IsDBNull(row["LA_FINAL"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.LA_FINAL = Convert.ToDateTime(row["LA_FINAL"]);
                    // Convert.ToBoolean turns any non-zero number into true and parses the strings
                    // "True" and "False" ignoring case. Any other string throws FormatException.
                    if (!Convert.IsDBNull(row["LA_PROCEDENTE"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.LA_PROCEDENTE = Convert.ToBoolean(row["LA_PROCEDENTE"]);
                    // The RE_ amounts use decimal, so base-10 values such as 0.1 are stored
                    // exactly, unlike the double amounts in the other methods.
                    if (!Convert.IsDBNull(row["RE_EUSD"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_EUSD = Convert.ToDecimal(row["RE_EUSD"]);
                    if (!Convert.IsDBNull(row["RE_DRP"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_DRP = Convert.ToDecimal(row["RE_DRP"]);
                    if (!Convert.IsDBNull(row["RE_DRPM"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_DRPM = Convert.ToDecimal(row["RE_DRPM"]);
                    // RE_K1, and RE_K2 below, are integer fields among the decimal amounts. A
                    // fractional source value is rounded by Convert.ToInt32 with ties to even.
                    if (!Convert.IsDBNull(row["RE_K1"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_K1 = Convert.ToInt32(row["RE_K1"]);
                    if (!Convert.IsDBNull(row["RE_DRC"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_DRC = Convert.ToDecimal(row["RE_DRC"]);
                    if (!Convert.IsDBNull(row["RE_DRCM"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_DRCM = Convert.ToDecimal(row["RE_DRCM"]);
                    if (!Convert.IsDBNull(row["RE_K2"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_K2 = Convert.ToInt32(row["RE_K2"]);
                    if (!Convert.IsDBNull(row["RE_PARCIAL"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_PARCIAL = Convert.ToDecimal(row["RE_PARCIAL"]);
                    if (!Convert.IsDBNull(row["RE_CREDITO"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.RE_CREDITO = Convert.ToDecimal(row["RE_CREDITO"]);
                    // GERADO is read as a bool, while PROCESSADO on the next line is read as a
                    // date-time.
                    if (!Convert.IsDBNull(row["GERADO"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.GERADO = Convert.ToBoolean(row["GERADO"]);
                    if (!Convert.IsDBNull(row["PROCESSADO"])) objNf.entidadeRESSARCIMENTONIVELTENSAO.PROCESSADO = Convert.ToDateTime(row["PROCESSADO"]);

                    // Each entity is added with its nested object already filled in.
                    lista.Add(objNf);
                }
                // Returns the list in row order.
                return lista;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, so a conversion error in any nested
                // column fails the whole call.
                throw;
            }
        }
        
        /// <summary>
        /// Maps only six columns from dalNf.Select_6. Every other property of each returned entity
        /// keeps the default a new entidadeNf has.
        /// </summary>
        public IList<entidadeNf> Select_6(entidadeNf objNf)
        {
            dalNf dal = null;
            List<entidadeNf> lista = new List<entidadeNf>();
            DataTable dr = null;
            try
            {
                dal = new dalNf();
                // The caller's entity is passed on as the query argument before the variable is
                // reused.
                dr = dal.Select_6(objNf);

                foreach (DataRow row in dr.Rows)
                {
                    // One new entity per row keeps the list items distinct.
                    objNf = new entidadeNf();

                    // The nested object is created, but no column in this method writes to it.
                    // Callers get a non-null instance that only holds the values it is constructed
                    // with.
                    objNf.entidadeRESSARCIMENTONIVELTENSAO = new entidadeRessarcimentoNivelTensao();

                    // ITENSSERV, MESANO and TA are copied as text, while MESANO_REF, UNID_ID and
                    // CONS_ID are converted to int.
                    if (!Convert.IsDBNull(row["ITENSSERV"])) objNf.ITENSSERV = row["ITENSSERV"].ToString();
                    if (!Convert.IsDBNull(row["MESANO"])) objNf.MESANO = row["MESANO"].ToString();
                    if (!Convert.IsDBNull(row["MESANO_REF"])) objNf.MESANO_REF = Convert.ToInt32(row["MESANO_REF"]);
                    if (!Convert.IsDBNull(row["TA"])) objNf.TA = row["TA"].ToString();
                    if (!Convert.IsDBNull(row["UNID_ID"])) objNf.UNID_ID = Convert.ToInt32(row["UNID_ID"]);
                    if (!Convert.IsDBNull(row["CONS_ID"])) objNf.CONS_ID = Convert.ToInt32(row["CONS_ID"]);

                    // The entity is added after its six columns have been mapped.
                    lista.Add(objNf);
                }
                // An empty table gives an empty list.
                return lista;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, so callers see the underlying data or
                // conversion error unchanged.
                throw;
            }
        }
    }
}
