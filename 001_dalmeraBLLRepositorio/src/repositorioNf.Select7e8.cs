/*
 * Turns rows from the data layer into lists of entidadeNf objects for callers in the business
 * layer. Each public method passes the caller's entidadeNf to the dalNf query method with the same
 * name and receives a DataTable. It then copies every row, column by column, into a fresh entity,
 * skipping columns that hold DBNull. Both methods read the same column names with the same
 * conversions, so the query behind each must return all of those names. No state is kept between
 * calls: each call builds its own dalNf and its own result list.
 */
namespace dalmera.BLL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Contem todos os metodos do repositorioNf
    /// </summary>
    public partial class repositorioNf
    {
        /// <summary>
        /// Retorna select_7
        /// </summary>
        /// <returns>Select_7</returns>
        public IList<dalmera.ENTIDADE.entidadeNf> Select_7(dalmera.ENTIDADE.entidadeNf objNf)
        {
            // The data-access object is created inside the try, so a failure in its constructor
            // takes the same rethrow path as query or conversion errors.
            dalmera.DAL.Persistencia.dalNf objDalNf = null;
            // The list exists before the query runs, so a table with zero rows gives an empty list
            // rather than null, and callers can iterate the result without a null check.
            List<dalmera.ENTIDADE.entidadeNf> IListaNf =
                new List<dalmera.ENTIDADE.entidadeNf>();

            // Holds the table returned by the data layer. Its rows are read once, and the table is
            // not kept after the method returns.
            DataTable dtbDados = null;

            // The catch only rethrows. Any exception from the query or from a column conversion
            // leaves the method without returning a list, so a caller never receives a partly
            // filled result.
            try
            {
                objDalNf = new DAL.Persistencia.dalNf();

                // The incoming objNf is used only here, as the argument to the data-layer query.
                // Its role as input ends before the loop, which is why the same variable can be
                // reused for each row below.
                dtbDados = objDalNf.Select_7(objNf);
                // Rows are visited in the table's order and appended in that order, so the list
                // mirrors the query's ordering. Nothing is sorted or de-duplicated here: two
                // identical rows produce two separate entities.
                foreach (DataRow dtrLinha in dtbDados.Rows)
                {
                    // A new entity is needed for every row. Reusing one object would make every
                    // list element the same reference, holding the last row's values. Reassigning
                    // the parameter changes only this local reference, not the object the caller
                    // passed in.
                    objNf = new dalmera.ENTIDADE.entidadeNf();

                    if (!Convert.IsDBNull(dtrLinha["NUMNF"]))
                        objNf.NUMNF = Convert.ToDouble(dtrLinha["NUMNF"]);

                    // For text properties the guard matters for a different reason. DBNull's
                    // ToString returns an empty string, so without the check a null column would
                    // become "" instead of leaving the property at its initial value.
                    if (!Convert.IsDBNull(dtrLinha["CODCLAS"]))
                        objNf.CODCLAS = dtrLinha["CODCLAS"].ToString();

                    // MESANO is copied as text through ToString, while MESANO_REF below is
                    // converted to int. If this column comes back as a number or a date, ToString
                    // formats it using the current culture.
                    if (!Convert.IsDBNull(dtrLinha["MESANO"]))
                        objNf.MESANO = dtrLinha["MESANO"].ToString();

                    // If the column holds a fractional number, Convert.ToInt32 rounds to the
                    // nearest integer with ties going to the even value: 2.5 becomes 2 and 3.5
                    // becomes 4. A value outside the Int32 range throws OverflowException, which
                    // the rethrow passes to the caller.
                    if (!Convert.IsDBNull(dtrLinha["MESANO_REF"]))
                        objNf.MESANO_REF = Convert.ToInt32(dtrLinha["MESANO_REF"]);

                    // A DateTime column is kept as is. If the column comes back as text,
                    // Convert.ToDateTime parses it with the current culture, so day and month can
                    // swap between machines set to different cultures.
                    if (!Convert.IsDBNull(dtrLinha["DATAVENC"]))
                        objNf.DATAVENC = Convert.ToDateTime(dtrLinha["DATAVENC"]);

                    if (!Convert.IsDBNull(dtrLinha["DATADIVIDA"]))
                        objNf.DATADIVIDA = Convert.ToDateTime(dtrLinha["DATADIVIDA"]);

                    if (!Convert.IsDBNull(dtrLinha["DATALEIT"]))
                        objNf.DATALEIT = Convert.ToDateTime(dtrLinha["DATALEIT"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAAPR"]))
                        objNf.DATAAPR = Convert.ToDateTime(dtrLinha["DATAAPR"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAEM"]))
                        objNf.DATAEM = Convert.ToDateTime(dtrLinha["DATAEM"]);

                    if (!Convert.IsDBNull(dtrLinha["DATALEITANT"]))
                        objNf.DATALEITANT = Convert.ToDateTime(dtrLinha["DATALEITANT"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAPAG"]))
                        objNf.DATAPAG = Convert.ToDateTime(dtrLinha["DATAPAG"]);

                    if (!Convert.IsDBNull(dtrLinha["CODHASH"]))
                        objNf.CODHASH = dtrLinha["CODHASH"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATAST"]))
                        objNf.DATAST = Convert.ToDateTime(dtrLinha["DATAST"]);

                    if (!Convert.IsDBNull(dtrLinha["FLGST"]))
                        objNf.FLGST = dtrLinha["FLGST"].ToString();

                    // Converting to double means a decimal column loses exactness beyond roughly
                    // fifteen significant digits. For example, decimal 0.1 becomes the nearest
                    // binary double, and sums of such values can differ slightly from the
                    // database's own arithmetic.
                    if (!Convert.IsDBNull(dtrLinha["VALORTOT"]))
                        objNf.VALORTOT = Convert.ToDouble(dtrLinha["VALORTOT"]);

                    if (!Convert.IsDBNull(dtrLinha["ZONA"]))
                        objNf.ZONA = dtrLinha["ZONA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["LIVRO"]))
                        objNf.LIVRO = dtrLinha["LIVRO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONTA"]))
                        objNf.CONTA = dtrLinha["CONTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["ROTA"]))
                        objNf.ROTA = dtrLinha["ROTA"].ToString();

                    // The id columns are narrowed to int. If the database returns a wider integer
                    // above 2147483647, Convert.ToInt32 throws OverflowException and the whole
                    // call fails.
                    if (!Convert.IsDBNull(dtrLinha["CONS_ID"]))
                        objNf.CONS_ID = Convert.ToInt32(dtrLinha["CONS_ID"]);

                    if (!Convert.IsDBNull(dtrLinha["UNID_ID"]))
                        objNf.UNID_ID = Convert.ToInt32(dtrLinha["UNID_ID"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAPROXLEIT"]))
                        objNf.DATAPROXLEIT = Convert.ToDateTime(dtrLinha["DATAPROXLEIT"]);

                    if (!Convert.IsDBNull(dtrLinha["BANARREC"]))
                        objNf.BANARREC = Convert.ToInt32(dtrLinha["BANARREC"]);

                    if (!Convert.IsDBNull(dtrLinha["BANIDENT"]))
                        objNf.BANIDENT = dtrLinha["BANIDENT"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FLGMEDFAT"]))
                        objNf.FLGMEDFAT = dtrLinha["FLGMEDFAT"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TIPOUC"]))
                        objNf.TIPOUC = dtrLinha["TIPOUC"].ToString();

                    // CFOP is read as a number, not text. If the column arrives as a string it is
                    // parsed with the current culture, so a decimal comma or point is read
                    // according to that culture, and a leading zero such as in "05" would not
                    // survive as 5.
                    if (!Convert.IsDBNull(dtrLinha["CFOP"]))
                        objNf.CFOP = Convert.ToDouble(dtrLinha["CFOP"]);

                    if (!Convert.IsDBNull(dtrLinha["ITENSSERV"]))
                        objNf.ITENSSERV = dtrLinha["ITENSSERV"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TA"]))
                        objNf.TA = dtrLinha["TA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["GRUPO"]))
                        objNf.GRUPO = dtrLinha["GRUPO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FASE"]))
                        objNf.FASE = dtrLinha["FASE"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TENSAO"]))
                        objNf.TENSAO = dtrLinha["TENSAO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["NUM_MED"]))
                        objNf.NUM_MED = dtrLinha["NUM_MED"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONST_MED"]))
                        objNf.CONST_MED = Convert.ToDouble(dtrLinha["CONST_MED"]);

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOCANC"]))
                        objNf.MOTIVOCANC = dtrLinha["MOTIVOCANC"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["BANCO_FATUR"]))
                        objNf.BANCO_FATUR = dtrLinha["BANCO_FATUR"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["SOCIAL"]))
                        objNf.SOCIAL = dtrLinha["SOCIAL"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MULTA"]))
                        objNf.MULTA = dtrLinha["MULTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATAPRAZO"]))
                        objNf.DATAPRAZO = Convert.ToDateTime(dtrLinha["DATAPRAZO"]);

                    if (!Convert.IsDBNull(dtrLinha["DIAS"]))
                        objNf.DIAS = dtrLinha["DIAS"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["VALORLIQ"]))
                        objNf.VALORLIQ = Convert.ToDouble(dtrLinha["VALORLIQ"]);

                    if (!Convert.IsDBNull(dtrLinha["NSU"]))
                        objNf.NSU = Convert.ToInt32(dtrLinha["NSU"]);

                    // The barcode and its check digit are kept as strings through ToString, so
                    // leading zeros and the exact digit sequence are preserved as returned.
                    if (!Convert.IsDBNull(dtrLinha["CODBARRA"]))
                        objNf.CODBARRA = dtrLinha["CODBARRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DVCODBARRA"]))
                        objNf.DVCODBARRA = dtrLinha["DVCODBARRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA"]))
                        objNf.AGRUPA = Convert.ToInt32(dtrLinha["AGRUPA"]);

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_ROTA"]))
                        objNf.AGRUPA_ROTA = dtrLinha["AGRUPA_ROTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["ITENSIMP"]))
                        objNf.ITENSIMP = dtrLinha["ITENSIMP"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["SGDENVIO"]))
                        objNf.SGDENVIO = dtrLinha["SGDENVIO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOPGTO"]))
                        objNf.MOTIVOPGTO = dtrLinha["MOTIVOPGTO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOSEGVIA"]))
                        objNf.MOTIVOSEGVIA = dtrLinha["MOTIVOSEGVIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["USUARIOSEGVIA"]))
                        objNf.USUARIOSEGVIA = dtrLinha["USUARIOSEGVIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATASEGVIA"]))
                        objNf.DATASEGVIA = Convert.ToDateTime(dtrLinha["DATASEGVIA"]);

                    // Kept as text, so digits and any punctuation stay exactly as stored rather
                    // than passing through a numeric conversion.
                    if (!Convert.IsDBNull(dtrLinha["CPF_CNPJ"]))
                        objNf.CPF_CNPJ = dtrLinha["CPF_CNPJ"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["PARCIALMENTE_CATIVO"]))
                        objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(dtrLinha["PARCIALMENTE_CATIVO"]);

                    if (!Convert.IsDBNull(dtrLinha["LIVREESPECIAL"]))
                        objNf.LIVREESPECIAL = Convert.ToInt32(dtrLinha["LIVREESPECIAL"]);

                    if (!Convert.IsDBNull(dtrLinha["PERIODO_TESTE"]))
                        objNf.PERIODO_TESTE = Convert.ToInt32(dtrLinha["PERIODO_TESTE"]);

                    if (!Convert.IsDBNull(dtrLinha["MENSAGEM_BANDEIRA"]))
                        objNf.MENSAGEM_BANDEIRA = dtrLinha["MENSAGEM_BANDEIRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO"]))
                        objNf.MICRO_GERACAO = Convert.ToInt32(dtrLinha["MICRO_GERACAO"]);

                    if (!Convert.IsDBNull(dtrLinha["IRRIGACAO_AQUICULTURA"]))
                        objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(dtrLinha["IRRIGACAO_AQUICULTURA"]);

                    // The grouping and sequence fields here are converted to double, while AGRUPA
                    // above is converted to int. Each conversion must match the type of the
                    // matching property on entidadeNf, or the assignment will not compile or will
                    // change the stored precision.
                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_CADERNO"]))
                        objNf.AGRUPA_CADERNO = Convert.ToDouble(dtrLinha["AGRUPA_CADERNO"]);

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_SEQUENCIA"]))
                        objNf.AGRUPA_SEQUENCIA = Convert.ToDouble(dtrLinha["AGRUPA_SEQUENCIA"]);

                    if (!Convert.IsDBNull(dtrLinha["CADERNO"]))
                        objNf.CADERNO = Convert.ToDouble(dtrLinha["CADERNO"]);

                    if (!Convert.IsDBNull(dtrLinha["CADERNO_SEQUENCIA"]))
                        objNf.CADERNO_SEQUENCIA = Convert.ToDouble(dtrLinha["CADERNO_SEQUENCIA"]);

                    if (!Convert.IsDBNull(dtrLinha["ROTA_QUATRO"]))
                        objNf.ROTA_QUATRO = dtrLinha["ROTA_QUATRO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["AGENCIA"]))
                        objNf.AGENCIA = dtrLinha["AGENCIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONTA_CORRENTE"]))
                        objNf.CONTA_CORRENTE = dtrLinha["CONTA_CORRENTE"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["LIVRE_VERDE"]))
                        objNf.LIVRE_VERDE = Convert.ToInt32(dtrLinha["LIVRE_VERDE"]);

                    if (!Convert.IsDBNull(dtrLinha["CANCELADA_MESANO"]))
                        objNf.CANCELADA_MESANO = dtrLinha["CANCELADA_MESANO"].ToString();

                    // The cancelled-record pair mirrors the top of the loop: the number goes to
                    // double like NUMNF, and the month-year stays text like MESANO.
                    if (!Convert.IsDBNull(dtrLinha["CANCELADA_NUMNF"]))
                        objNf.CANCELADA_NUMNF = Convert.ToDouble(dtrLinha["CANCELADA_NUMNF"]);

                    if (!Convert.IsDBNull(dtrLinha["ENVIO_BCO"]))
                        objNf.ENVIO_BCO = dtrLinha["ENVIO_BCO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FATURA_FINAL"]))
                        objNf.FATURA_FINAL = Convert.ToInt32(dtrLinha["FATURA_FINAL"]);

                    if (!Convert.IsDBNull(dtrLinha["PAG_GOV"]))
                        objNf.PAG_GOV = dtrLinha["PAG_GOV"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO_DISTRIBUIDA"]))
                        objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(dtrLinha["MICRO_GERACAO_DISTRIBUIDA"]);

                    if (!Convert.IsDBNull(dtrLinha["USINA"]))
                        objNf.USINA = Convert.ToInt32(dtrLinha["USINA"]);

                    if (!Convert.IsDBNull(dtrLinha["SUPRIMENTO"]))
                        objNf.SUPRIMENTO = Convert.ToInt32(dtrLinha["SUPRIMENTO"]);

                    if (!Convert.IsDBNull(dtrLinha["BAIXA_NFV"]))
                        objNf.BAIXA_NFV = Convert.ToInt32(dtrLinha["BAIXA_NFV"]);

                    if (!Convert.IsDBNull(dtrLinha["SITE_ENVIO"]))
                        objNf.SITE_ENVIO = Convert.ToInt32(dtrLinha["SITE_ENVIO"]);

                    if (!Convert.IsDBNull(dtrLinha["TARIFA_BRANCA"]))
                        objNf.TARIFA_BRANCA = Convert.ToInt32(dtrLinha["TARIFA_BRANCA"]);

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO_CONVENIO_SEFAZ"]))
                        objNf.MICRO_GERACAO_CONVENIO_SEFAZ = Convert.ToInt32(dtrLinha["MICRO_GERACAO_CONVENIO_SEFAZ"]);

                    if (!Convert.IsDBNull(dtrLinha["REGIAO"]))
                        objNf.REGIAO = dtrLinha["REGIAO"].ToString();

                    // This is the last mapped column. Adding a column to the query needs a new
                    // guarded block like these here and the same block in Select_8, or the two
                    // methods will return entities filled differently.
                    if (!Convert.IsDBNull(dtrLinha["FATURA_COMPLEMENTAR"]))
                        objNf.FATURA_COMPLEMENTAR = Convert.ToInt32(dtrLinha["FATURA_COMPLEMENTAR"]);

                    // The entity is added only after every column has been copied. An exception in
                    // any conversion stops before this line, and the rethrow then discards the
                    // whole list, not just the row.
                    IListaNf.Add(objNf);

                }

                // The concrete List is returned through its IList interface. It is returned from
                // inside the try, so nothing else runs afterwards.
                return IListaNf;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace, so callers see where the query or conversion actually failed.
                throw;
            }

        }

        /// <summary>
        /// Retorna select_8
        /// </summary>
        /// <returns>Select_8</returns>
        public IList<dalmera.ENTIDADE.entidadeNf> Select_8(dalmera.ENTIDADE.entidadeNf objNf)
        {
            // Setup is the same as in Select_7. Only the data-layer method called below differs,
            // so the two methods return different rows shaped the same way.
            dalmera.DAL.Persistencia.dalNf objDalNf = null;
            // An empty result set yields this empty list, not null.
            List<dalmera.ENTIDADE.entidadeNf> IListaNf =
                new List<dalmera.ENTIDADE.entidadeNf>();

            DataTable dtbDados = null;

            // As in Select_7, the catch only rethrows, so any failure returns no list at all.
            try
            {
                objDalNf = new DAL.Persistencia.dalNf();

                // The caller's object goes to dalNf.Select_8 as the query argument. Which of its
                // properties act as filters is decided in the data layer, not here.
                dtbDados = objDalNf.Select_8(objNf);
                // Reading Rows on a null table would throw NullReferenceException, which the
                // rethrow would pass on unchanged.
                foreach (DataRow dtrLinha in dtbDados.Rows)
                {
                    // A fresh entity per row keeps list elements independent. Reassigning the
                    // parameter does not touch the caller's original object.
                    objNf = new dalmera.ENTIDADE.entidadeNf();

                    // This mapping uses the same column names, order and conversions as Select_7.
                    // A change to a column in one method usually needs the same change in the
                    // other.
                    if (!Convert.IsDBNull(dtrLinha["NUMNF"]))
                        objNf.NUMNF = Convert.ToDouble(dtrLinha["NUMNF"]);

                    if (!Convert.IsDBNull(dtrLinha["CODCLAS"]))
                        objNf.CODCLAS = dtrLinha["CODCLAS"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MESANO"]))
                        objNf.MESANO = dtrLinha["MESANO"].ToString();

                    // A fractional source is rounded half to even before storing, and an
                    // out-of-range value throws OverflowException.
                    if (!Convert.IsDBNull(dtrLinha["MESANO_REF"]))
                        objNf.MESANO_REF = Convert.ToInt32(dtrLinha["MESANO_REF"]);

                    // Each date column is guarded. A null leaves the property at the entity's
                    // initial value, and a text value is parsed with the current culture.
                    if (!Convert.IsDBNull(dtrLinha["DATAVENC"]))
                        objNf.DATAVENC = Convert.ToDateTime(dtrLinha["DATAVENC"]);

                    if (!Convert.IsDBNull(dtrLinha["DATADIVIDA"]))
                        objNf.DATADIVIDA = Convert.ToDateTime(dtrLinha["DATADIVIDA"]);

                    if (!Convert.IsDBNull(dtrLinha["DATALEIT"]))
                        objNf.DATALEIT = Convert.ToDateTime(dtrLinha["DATALEIT"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAAPR"]))
                        objNf.DATAAPR = Convert.ToDateTime(dtrLinha["DATAAPR"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAEM"]))
                        objNf.DATAEM = Convert.ToDateTime(dtrLinha["DATAEM"]);

                    if (!Convert.IsDBNull(dtrLinha["DATALEITANT"]))
                        objNf.DATALEITANT = Convert.ToDateTime(dtrLinha["DATALEITANT"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAPAG"]))
                        objNf.DATAPAG = Convert.ToDateTime(dtrLinha["DATAPAG"]);

                    // A string column left null keeps its initial value instead of becoming the
                    // empty string that DBNull's ToString would return.
                    if (!Convert.IsDBNull(dtrLinha["CODHASH"]))
                        objNf.CODHASH = dtrLinha["CODHASH"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATAST"]))
                        objNf.DATAST = Convert.ToDateTime(dtrLinha["DATAST"]);

                    if (!Convert.IsDBNull(dtrLinha["FLGST"]))
                        objNf.FLGST = dtrLinha["FLGST"].ToString();

                    // This value is stored as double, so decimal database values may not
                    // round-trip exactly.
                    if (!Convert.IsDBNull(dtrLinha["VALORTOT"]))
                        objNf.VALORTOT = Convert.ToDouble(dtrLinha["VALORTOT"]);

                    if (!Convert.IsDBNull(dtrLinha["ZONA"]))
                        objNf.ZONA = dtrLinha["ZONA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["LIVRO"]))
                        objNf.LIVRO = dtrLinha["LIVRO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONTA"]))
                        objNf.CONTA = dtrLinha["CONTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["ROTA"]))
                        objNf.ROTA = dtrLinha["ROTA"].ToString();

                    // Narrowing to int throws OverflowException for a database value above
                    // 2147483647.
                    if (!Convert.IsDBNull(dtrLinha["CONS_ID"]))
                        objNf.CONS_ID = Convert.ToInt32(dtrLinha["CONS_ID"]);

                    if (!Convert.IsDBNull(dtrLinha["UNID_ID"]))
                        objNf.UNID_ID = Convert.ToInt32(dtrLinha["UNID_ID"]);

                    if (!Convert.IsDBNull(dtrLinha["DATAPROXLEIT"]))
                        objNf.DATAPROXLEIT = Convert.ToDateTime(dtrLinha["DATAPROXLEIT"]);

                    if (!Convert.IsDBNull(dtrLinha["BANARREC"]))
                        objNf.BANARREC = Convert.ToInt32(dtrLinha["BANARREC"]);

                    if (!Convert.IsDBNull(dtrLinha["BANIDENT"]))
                        objNf.BANIDENT = dtrLinha["BANIDENT"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FLGMEDFAT"]))
                        objNf.FLGMEDFAT = dtrLinha["FLGMEDFAT"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TIPOUC"]))
                        objNf.TIPOUC = dtrLinha["TIPOUC"].ToString();

                    // If this column arrives as text, it is parsed as a number using the current
                    // culture.
                    if (!Convert.IsDBNull(dtrLinha["CFOP"]))
                        objNf.CFOP = Convert.ToDouble(dtrLinha["CFOP"]);

                    if (!Convert.IsDBNull(dtrLinha["ITENSSERV"]))
                        objNf.ITENSSERV = dtrLinha["ITENSSERV"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TA"]))
                        objNf.TA = dtrLinha["TA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["GRUPO"]))
                        objNf.GRUPO = dtrLinha["GRUPO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FASE"]))
                        objNf.FASE = dtrLinha["FASE"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["TENSAO"]))
                        objNf.TENSAO = dtrLinha["TENSAO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["NUM_MED"]))
                        objNf.NUM_MED = dtrLinha["NUM_MED"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONST_MED"]))
                        objNf.CONST_MED = Convert.ToDouble(dtrLinha["CONST_MED"]);

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOCANC"]))
                        objNf.MOTIVOCANC = dtrLinha["MOTIVOCANC"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["BANCO_FATUR"]))
                        objNf.BANCO_FATUR = dtrLinha["BANCO_FATUR"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["SOCIAL"]))
                        objNf.SOCIAL = dtrLinha["SOCIAL"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MULTA"]))
                        objNf.MULTA = dtrLinha["MULTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATAPRAZO"]))
                        objNf.DATAPRAZO = Convert.ToDateTime(dtrLinha["DATAPRAZO"]);

                    if (!Convert.IsDBNull(dtrLinha["DIAS"]))
                        objNf.DIAS = dtrLinha["DIAS"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["VALORLIQ"]))
                        objNf.VALORLIQ = Convert.ToDouble(dtrLinha["VALORLIQ"]);

                    if (!Convert.IsDBNull(dtrLinha["NSU"]))
                        objNf.NSU = Convert.ToInt32(dtrLinha["NSU"]);

                    // Kept as text so leading zeros and the exact digit sequence are preserved.
                    if (!Convert.IsDBNull(dtrLinha["CODBARRA"]))
                        objNf.CODBARRA = dtrLinha["CODBARRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DVCODBARRA"]))
                        objNf.DVCODBARRA = dtrLinha["DVCODBARRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA"]))
                        objNf.AGRUPA = Convert.ToInt32(dtrLinha["AGRUPA"]);

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_ROTA"]))
                        objNf.AGRUPA_ROTA = dtrLinha["AGRUPA_ROTA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["ITENSIMP"]))
                        objNf.ITENSIMP = dtrLinha["ITENSIMP"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["SGDENVIO"]))
                        objNf.SGDENVIO = dtrLinha["SGDENVIO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOPGTO"]))
                        objNf.MOTIVOPGTO = dtrLinha["MOTIVOPGTO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MOTIVOSEGVIA"]))
                        objNf.MOTIVOSEGVIA = dtrLinha["MOTIVOSEGVIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["USUARIOSEGVIA"]))
                        objNf.USUARIOSEGVIA = dtrLinha["USUARIOSEGVIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["DATASEGVIA"]))
                        objNf.DATASEGVIA = Convert.ToDateTime(dtrLinha["DATASEGVIA"]);

                    // Kept as text, exactly as the row returned it.
                    if (!Convert.IsDBNull(dtrLinha["CPF_CNPJ"]))
                        objNf.CPF_CNPJ = dtrLinha["CPF_CNPJ"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["PARCIALMENTE_CATIVO"]))
                        objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(dtrLinha["PARCIALMENTE_CATIVO"]);

                    if (!Convert.IsDBNull(dtrLinha["LIVREESPECIAL"]))
                        objNf.LIVREESPECIAL = Convert.ToInt32(dtrLinha["LIVREESPECIAL"]);

                    if (!Convert.IsDBNull(dtrLinha["PERIODO_TESTE"]))
                        objNf.PERIODO_TESTE = Convert.ToInt32(dtrLinha["PERIODO_TESTE"]);

                    if (!Convert.IsDBNull(dtrLinha["MENSAGEM_BANDEIRA"]))
                        objNf.MENSAGEM_BANDEIRA = dtrLinha["MENSAGEM_BANDEIRA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO"]))
                        objNf.MICRO_GERACAO = Convert.ToInt32(dtrLinha["MICRO_GERACAO"]);

                    if (!Convert.IsDBNull(dtrLinha["IRRIGACAO_AQUICULTURA"]))
                        objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(dtrLinha["IRRIGACAO_AQUICULTURA"]);

                    // Each conversion must match the type of the matching entidadeNf property, as
                    // in Select_7.
                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_CADERNO"]))
                        objNf.AGRUPA_CADERNO = Convert.ToDouble(dtrLinha["AGRUPA_CADERNO"]);

                    if (!Convert.IsDBNull(dtrLinha["AGRUPA_SEQUENCIA"]))
                        objNf.AGRUPA_SEQUENCIA = Convert.ToDouble(dtrLinha["AGRUPA_SEQUENCIA"]);

                    if (!Convert.IsDBNull(dtrLinha["CADERNO"]))
                        objNf.CADERNO = Convert.ToDouble(dtrLinha["CADERNO"]);

                    if (!Convert.IsDBNull(dtrLinha["CADERNO_SEQUENCIA"]))
                        objNf.CADERNO_SEQUENCIA = Convert.ToDouble(dtrLinha["CADERNO_SEQUENCIA"]);

                    if (!Convert.IsDBNull(dtrLinha["ROTA_QUATRO"]))
                        objNf.ROTA_QUATRO = dtrLinha["ROTA_QUATRO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["AGENCIA"]))
                        objNf.AGENCIA = dtrLinha["AGENCIA"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["CONTA_CORRENTE"]))
                        objNf.CONTA_CORRENTE = dtrLinha["CONTA_CORRENTE"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["LIVRE_VERDE"]))
                        objNf.LIVRE_VERDE = Convert.ToInt32(dtrLinha["LIVRE_VERDE"]);

                    if (!Convert.IsDBNull(dtrLinha["CANCELADA_MESANO"]))
                        objNf.CANCELADA_MESANO = dtrLinha["CANCELADA_MESANO"].ToString();

                    // Treated like NUMNF: numeric, converted to double.
                    if (!Convert.IsDBNull(dtrLinha["CANCELADA_NUMNF"]))
                        objNf.CANCELADA_NUMNF = Convert.ToDouble(dtrLinha["CANCELADA_NUMNF"]);

                    if (!Convert.IsDBNull(dtrLinha["ENVIO_BCO"]))
                        objNf.ENVIO_BCO = dtrLinha["ENVIO_BCO"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["FATURA_FINAL"]))
                        objNf.FATURA_FINAL = Convert.ToInt32(dtrLinha["FATURA_FINAL"]);

                    if (!Convert.IsDBNull(dtrLinha["PAG_GOV"]))
                        objNf.PAG_GOV = dtrLinha["PAG_GOV"].ToString();

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO_DISTRIBUIDA"]))
                        objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(dtrLinha["MICRO_GERACAO_DISTRIBUIDA"]);

                    if (!Convert.IsDBNull(dtrLinha["USINA"]))
                        objNf.USINA = Convert.ToInt32(dtrLinha["USINA"]);

                    if (!Convert.IsDBNull(dtrLinha["SUPRIMENTO"]))
                        objNf.SUPRIMENTO = Convert.ToInt32(dtrLinha["SUPRIMENTO"]);

                    if (!Convert.IsDBNull(dtrLinha["BAIXA_NFV"]))
                        objNf.BAIXA_NFV = Convert.ToInt32(dtrLinha["BAIXA_NFV"]);

                    if (!Convert.IsDBNull(dtrLinha["SITE_ENVIO"]))
                        objNf.SITE_ENVIO = Convert.ToInt32(dtrLinha["SITE_ENVIO"]);

                    if (!Convert.IsDBNull(dtrLinha["TARIFA_BRANCA"]))
                        objNf.TARIFA_BRANCA = Convert.ToInt32(dtrLinha["TARIFA_BRANCA"]);

                    if (!Convert.IsDBNull(dtrLinha["MICRO_GERACAO_CONVENIO_SEFAZ"]))
                        objNf.MICRO_GERACAO_CONVENIO_SEFAZ = Convert.ToInt32(dtrLinha["MICRO_GERACAO_CONVENIO_SEFAZ"]);

                    if (!Convert.IsDBNull(dtrLinha["REGIAO"]))
                        objNf.REGIAO = dtrLinha["REGIAO"].ToString();

                    // This is the last column. Keep it in step with the matching block at the end
                    // of Select_7.
                    if (!Convert.IsDBNull(dtrLinha["FATURA_COMPLEMENTAR"]))
                        objNf.FATURA_COMPLEMENTAR = Convert.ToInt32(dtrLinha["FATURA_COMPLEMENTAR"]);

                    // Reached only when every column converted successfully.
                    IListaNf.Add(objNf);

                }

                // Returned in the order the data layer supplied the rows.
                return IListaNf;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; no error is converted or logged here.
                throw;
            }

        }
    }
}
