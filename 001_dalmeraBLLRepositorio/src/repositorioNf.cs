/*
 * Passes invoice-entity operations from callers through to the data-access class dalNf, adding no
 * logic of its own beyond turning query rows into objects. Each write method creates a new dalNf
 * and hands the caller's entidadeNf to the dalNf method of the same name. Select_1 returns dalNf's
 * DataTable unchanged. Select and Select_2 walk the rows of the DataTable they get back and copy
 * each row into a new entidadeNf, returning the list. The methods keep no state between calls, so
 * they can be called in any order, and every exception is rethrown to the caller unchanged.
 */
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
        /// Writes one entity by forwarding it unchanged to dalNf.Insert. No validation or null
        /// check happens at this level, so whatever objNf holds, including null, reaches the data
        /// layer as given.
        /// </summary>
        public void Insert(entidadeNf objNf)
        {
            // Declared outside the try so the variable is in scope for the whole method. The catch
            // block never reads it, so this placement has no effect on the result.
            dalNf dalNf = null;

            // The try/catch wraps only the construction of dalNf and the single call. Nothing is
            // logged, cleaned up or translated on failure.
            try
            {
                // A fresh dalNf is built on every call, so no dalNf instance is shared between two
                // calls made through this class, even concurrent ones.
                dalNf = new dalNf();
                // Any row counts or keys the data layer may compute are not returned from here,
                // because this method is void.
                dalNf.Insert(objNf);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the same exception object with its original stack trace.
                // Callers see the data layer's failure exactly as it was raised, with no wrapping.
                // Every method below uses the same pattern.
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as Insert, but calls dalNf.Insert_2. How it differs from Insert is
        /// decided entirely inside dalNf.
        /// </summary>
        public void Insert_2(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Insert_2(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pass-through, routed to dalNf.Insert_3. The entity is handed over without being
        /// read or changed here.
        /// </summary>
        public void Insert_3(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Insert_3(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pass-through, routed to dalNf.Insert_Refaturadas. Any difference in which rows or
        /// columns are written is decided in the data layer.
        /// </summary>
        public void Insert_Refaturadas(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Insert_Refaturadas(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards the entity to dalNf.Update. Which fields act as the key and which are written
        /// is decided by dalNf, not here.
        /// </summary>
        public void Update(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_1. Like every update here, it returns nothing, so a caller
        /// cannot learn from this method whether any row changed.
        /// </summary>
        public void Update_1(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_1(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_2, with the same construction and rethrow pattern.
        /// </summary>
        public void Update_2(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_2(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_3, with the same construction and rethrow pattern.
        /// </summary>
        public void Update_3(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_3(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_CodBarras. Which entity fields it reads is up to dalNf.
        /// </summary>
        public void Update_CodBarras(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_CodBarras(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_CodBarrasPix, kept separate from Update_CodBarras because
        /// each calls its own dalNf method.
        /// </summary>
        public void Update_CodBarrasPix(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_CodBarrasPix(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to dalNf.Update_CodHash, with the same construction and rethrow pattern.
        /// </summary>
        public void Update_CodHash(entidadeNf objNf)
        {
            dalNf dalNf = null;

            try
            {
                dalNf = new dalNf();
                dalNf.Update_CodHash(objNf);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses objNf only as the filter passed to dalNf.Select, then builds a new entidadeNf for
        /// each returned row. Reassigning objNf inside the loop changes only the local copy of the
        /// reference, so the caller's filter object is never modified. Every column named below
        /// must exist in the result, or the row indexer throws ArgumentException, which is
        /// rethrown.
        /// </summary>
        public IList<entidadeNf> Select(entidadeNf objNf)
        {
            dalNf dalNf = null;
            // Allocated before the query runs, so a result with zero rows yields an empty list
            // rather than null.
            List<entidadeNf> _entidadeNfs = new List<entidadeNf>();
            DataTable dtResults = null;

            try
            {
                dalNf = new dalNf();
                // The whole result set is materialised as a DataTable before mapping starts, so
                // memory use grows with the row count.
                dtResults = dalNf.Select(objNf);

                // If dalNf.Select returned null, reading Rows throws NullReferenceException, and
                // the catch block rethrows it. An empty table skips the loop.
                foreach (DataRow linha in dtResults.Rows)
                {
                    // A new instance for each row is required. Reusing one object would make every
                    // list entry the same reference, so all entries would show the last row's
                    // values.
                    objNf = new entidadeNf();

                    if (Convert.IsDBNull(linha[("NUMNF")]) == false) objNf.NUMNF = Convert.ToDouble(linha[("NUMNF")]);
                    // String columns use ToString, so a non-text value comes back in its default
                    // format for the current culture. For example, a decimal 12.5 becomes "12,5"
                    // under a comma-decimal culture.
                    if (Convert.IsDBNull(linha[("CODCLAS")]) == false) objNf.CODCLAS = linha[("CODCLAS")].ToString();
                    if (Convert.IsDBNull(linha[("MESANO")]) == false) objNf.MESANO = linha[("MESANO")].ToString();
                    // Convert.ToInt32 rounds a fractional value to the nearest integer, with ties
                    // going to the even one. For example, 6.5 gives 6 and 7.5 gives 8. A value
                    // beyond the Int32 range throws OverflowException, which aborts the whole
                    // list, not just this row.
                    if (Convert.IsDBNull(linha[("MESANO_REF")]) == false) objNf.MESANO_REF = Convert.ToInt32(linha[("MESANO_REF")]);
                    // Convert.ToDateTime returns a DateTime value unchanged. A string value is
                    // parsed with the current culture, so a day-first text date can be read
                    // differently on another culture's host.
                    if (Convert.IsDBNull(linha[("DATAVENC")]) == false) objNf.DATAVENC = Convert.ToDateTime(linha[("DATAVENC")]);
                    if (Convert.IsDBNull(linha[("DATADIVIDA")]) == false) objNf.DATADIVIDA = Convert.ToDateTime(linha[("DATADIVIDA")]);
                    if (Convert.IsDBNull(linha[("DATALEIT")]) == false) objNf.DATALEIT = Convert.ToDateTime(linha[("DATALEIT")]);
                    if (Convert.IsDBNull(linha[("DATAAPR")]) == false) objNf.DATAAPR = Convert.ToDateTime(linha[("DATAAPR")]);
                    if (Convert.IsDBNull(linha[("DATAEM")]) == false) objNf.DATAEM = Convert.ToDateTime(linha[("DATAEM")]);
                    if (Convert.IsDBNull(linha[("DATALEITANT")]) == false) objNf.DATALEITANT = Convert.ToDateTime(linha[("DATALEITANT")]);
                    if (Convert.IsDBNull(linha[("DATAPAG")]) == false) objNf.DATAPAG = Convert.ToDateTime(linha[("DATAPAG")]);
                    if (Convert.IsDBNull(linha[("CODHASH")]) == false) objNf.CODHASH = linha[("CODHASH")].ToString();
                    if (Convert.IsDBNull(linha[("DATAST")]) == false) objNf.DATAST = Convert.ToDateTime(linha[("DATAST")]);
                    if (Convert.IsDBNull(linha[("FLGST")]) == false) objNf.FLGST = linha[("FLGST")].ToString();
                    // Money values become double. A decimal column with more than about 15
                    // significant digits loses precision in this conversion.
                    if (Convert.IsDBNull(linha[("VALORTOT")]) == false) objNf.VALORTOT = Convert.ToDouble(linha[("VALORTOT")]);
                    if (Convert.IsDBNull(linha[("ZONA")]) == false) objNf.ZONA = linha[("ZONA")].ToString();
                    if (Convert.IsDBNull(linha[("LIVRO")]) == false) objNf.LIVRO = linha[("LIVRO")].ToString();
                    if (Convert.IsDBNull(linha[("CONTA")]) == false) objNf.CONTA = linha[("CONTA")].ToString();
                    if (Convert.IsDBNull(linha[("ROTA")]) == false) objNf.ROTA = linha[("ROTA")].ToString();
                    if (Convert.IsDBNull(linha[("CONS_ID")]) == false) objNf.CONS_ID = Convert.ToInt32(linha[("CONS_ID")]);
                    if (Convert.IsDBNull(linha[("UNID_ID")]) == false) objNf.UNID_ID = Convert.ToInt32(linha[("UNID_ID")]);
                    if (Convert.IsDBNull(linha[("DATAPROXLEIT")]) == false) objNf.DATAPROXLEIT = Convert.ToDateTime(linha[("DATAPROXLEIT")]);
                    // BANARREC is read as an integer while BANIDENT is read as text, so each must
                    // keep a compatible type in the query result.
                    if (Convert.IsDBNull(linha[("BANARREC")]) == false) objNf.BANARREC = Convert.ToInt32(linha[("BANARREC")]);
                    if (Convert.IsDBNull(linha[("BANIDENT")]) == false) objNf.BANIDENT = linha[("BANIDENT")].ToString();
                    if (Convert.IsDBNull(linha[("FLGMEDFAT")]) == false) objNf.FLGMEDFAT = linha[("FLGMEDFAT")].ToString();
                    if (Convert.IsDBNull(linha[("TIPOUC")]) == false) objNf.TIPOUC = linha[("TIPOUC")].ToString();
                    if (Convert.IsDBNull(linha[("CFOP")]) == false) objNf.CFOP = Convert.ToDouble(linha[("CFOP")]);
                    if (Convert.IsDBNull(linha[("ITENSSERV")]) == false) objNf.ITENSSERV = linha[("ITENSSERV")].ToString();
                    if (Convert.IsDBNull(linha[("TA")]) == false) objNf.TA = linha[("TA")].ToString();
                    if (Convert.IsDBNull(linha[("GRUPO")]) == false) objNf.GRUPO = linha[("GRUPO")].ToString();
                    if (Convert.IsDBNull(linha[("FASE")]) == false) objNf.FASE = linha[("FASE")].ToString();
                    if (Convert.IsDBNull(linha[("TENSAO")]) == false) objNf.TENSAO = linha[("TENSAO")].ToString();
                    if (Convert.IsDBNull(linha[("NUM_MED")]) == false) objNf.NUM_MED = linha[("NUM_MED")].ToString();
                    if (Convert.IsDBNull(linha[("CONST_MED")]) == false) objNf.CONST_MED = Convert.ToDouble(linha[("CONST_MED")]);
                    if (Convert.IsDBNull(linha[("MOTIVOCANC")]) == false) objNf.MOTIVOCANC = linha[("MOTIVOCANC")].ToString();
                    if (Convert.IsDBNull(linha[("BANCO_FATUR")]) == false) objNf.BANCO_FATUR = linha[("BANCO_FATUR")].ToString();
                    if (Convert.IsDBNull(linha[("SOCIAL")]) == false) objNf.SOCIAL = linha[("SOCIAL")].ToString();
                    if (Convert.IsDBNull(linha[("MULTA")]) == false) objNf.MULTA = linha[("MULTA")].ToString();
                    if (Convert.IsDBNull(linha[("DATAPRAZO")]) == false) objNf.DATAPRAZO = Convert.ToDateTime(linha[("DATAPRAZO")]);
                    if (Convert.IsDBNull(linha[("DIAS")]) == false) objNf.DIAS = linha[("DIAS")].ToString();
                    if (Convert.IsDBNull(linha[("VALORLIQ")]) == false) objNf.VALORLIQ = Convert.ToDouble(linha[("VALORLIQ")]);
                    if (Convert.IsDBNull(linha[("NSU")]) == false) objNf.NSU = Convert.ToInt32(linha[("NSU")]);
                    if (Convert.IsDBNull(linha[("CODBARRA")]) == false) objNf.CODBARRA = linha[("CODBARRA")].ToString();
                    if (Convert.IsDBNull(linha[("DVCODBARRA")]) == false) objNf.DVCODBARRA = linha[("DVCODBARRA")].ToString();
                    // AGRUPA goes through integer rounding, while AGRUPA_CADERNO and
                    // AGRUPA_SEQUENCIA below keep fractions as double. For example, a stored 3.5
                    // becomes 4 here but stays 3.5 in those fields.
                    if (Convert.IsDBNull(linha[("AGRUPA")]) == false) objNf.AGRUPA = Convert.ToInt32(linha[("AGRUPA")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_ROTA")]) == false) objNf.AGRUPA_ROTA = linha[("AGRUPA_ROTA")].ToString();
                    if (Convert.IsDBNull(linha[("ITENSIMP")]) == false) objNf.ITENSIMP = linha[("ITENSIMP")].ToString();
                    if (Convert.IsDBNull(linha[("SGDENVIO")]) == false) objNf.SGDENVIO = linha[("SGDENVIO")].ToString();
                    if (Convert.IsDBNull(linha[("MOTIVOPGTO")]) == false) objNf.MOTIVOPGTO = linha[("MOTIVOPGTO")].ToString();
                    if (Convert.IsDBNull(linha[("MOTIVOSEGVIA")]) == false) objNf.MOTIVOSEGVIA = linha[("MOTIVOSEGVIA")].ToString();
                    if (Convert.IsDBNull(linha[("USUARIOSEGVIA")]) == false) objNf.USUARIOSEGVIA = linha[("USUARIOSEGVIA")].ToString();
                    if (Convert.IsDBNull(linha[("DATASEGVIA")]) == false) objNf.DATASEGVIA = Convert.ToDateTime(linha[("DATASEGVIA")]);
                    if (Convert.IsDBNull(linha[("CPF_CNPJ")]) == false) objNf.CPF_CNPJ = linha[("CPF_CNPJ")].ToString();
                    // These flag-like columns are converted with ToInt32. A text value such as "1"
                    // parses, but a non-numeric string throws FormatException and fails the whole
                    // call.
                    if (Convert.IsDBNull(linha[("PARCIALMENTE_CATIVO")]) == false) objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(linha[("PARCIALMENTE_CATIVO")]);
                    if (Convert.IsDBNull(linha[("LIVREESPECIAL")]) == false) objNf.LIVREESPECIAL = Convert.ToInt32(linha[("LIVREESPECIAL")]);
                    if (Convert.IsDBNull(linha[("PERIODO_TESTE")]) == false) objNf.PERIODO_TESTE = Convert.ToInt32(linha[("PERIODO_TESTE")]);
                    if (Convert.IsDBNull(linha[("MENSAGEM_BANDEIRA")]) == false) objNf.MENSAGEM_BANDEIRA = linha[("MENSAGEM_BANDEIRA")].ToString();
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO")]) == false) objNf.MICRO_GERACAO = Convert.ToInt32(linha[("MICRO_GERACAO")]);
                    if (Convert.IsDBNull(linha[("IRRIGACAO_AQUICULTURA")]) == false) objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(linha[("IRRIGACAO_AQUICULTURA")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_CADERNO")]) == false) objNf.AGRUPA_CADERNO = Convert.ToDouble(linha[("AGRUPA_CADERNO")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_SEQUENCIA")]) == false) objNf.AGRUPA_SEQUENCIA = Convert.ToDouble(linha[("AGRUPA_SEQUENCIA")]);
                    if (Convert.IsDBNull(linha[("CADERNO")]) == false) objNf.CADERNO = Convert.ToDouble(linha[("CADERNO")]);
                    if (Convert.IsDBNull(linha[("CADERNO_SEQUENCIA")]) == false) objNf.CADERNO_SEQUENCIA = Convert.ToDouble(linha[("CADERNO_SEQUENCIA")]);
                    if (Convert.IsDBNull(linha[("ROTA_QUATRO")]) == false) objNf.ROTA_QUATRO = linha[("ROTA_QUATRO")].ToString();
                    if (Convert.IsDBNull(linha[("AGENCIA")]) == false) objNf.AGENCIA = linha[("AGENCIA")].ToString();
                    if (Convert.IsDBNull(linha[("CONTA_CORRENTE")]) == false) objNf.CONTA_CORRENTE = linha[("CONTA_CORRENTE")].ToString();
                    if (Convert.IsDBNull(linha[("LIVRE_VERDE")]) == false) objNf.LIVRE_VERDE = Convert.ToInt32(linha[("LIVRE_VERDE")]);
                    if (Convert.IsDBNull(linha[("CANCELADA_MESANO")]) == false) objNf.CANCELADA_MESANO = linha[("CANCELADA_MESANO")].ToString();
                    if (Convert.IsDBNull(linha[("CANCELADA_NUMNF")]) == false) objNf.CANCELADA_NUMNF = Convert.ToDouble(linha[("CANCELADA_NUMNF")]);
                    if (Convert.IsDBNull(linha[("ENVIO_BCO")]) == false) objNf.ENVIO_BCO = linha[("ENVIO_BCO")].ToString();
                    if (Convert.IsDBNull(linha[("FATURA_FINAL")]) == false) objNf.FATURA_FINAL = Convert.ToInt32(linha[("FATURA_FINAL")]);
                    if (Convert.IsDBNull(linha[("PAG_GOV")]) == false) objNf.PAG_GOV = linha[("PAG_GOV")].ToString();
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO_DISTRIBUIDA")]) == false) objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(linha[("MICRO_GERACAO_DISTRIBUIDA")]);
                    if (Convert.IsDBNull(linha[("USINA")]) == false) objNf.USINA = Convert.ToInt32(linha[("USINA")]);
                    if (Convert.IsDBNull(linha[("SUPRIMENTO")]) == false) objNf.SUPRIMENTO = Convert.ToInt32(linha[("SUPRIMENTO")]);
                    if (Convert.IsDBNull(linha[("BAIXA_NFV")]) == false) objNf.BAIXA_NFV = Convert.ToInt32(linha[("BAIXA_NFV")]);
                    if (Convert.IsDBNull(linha[("SITE_ENVIO")]) == false) objNf.SITE_ENVIO = Convert.ToInt32(linha[("SITE_ENVIO")]);
                    if (Convert.IsDBNull(linha[("TARIFA_BRANCA")]) == false) objNf.TARIFA_BRANCA = Convert.ToInt32(linha[("TARIFA_BRANCA")]);
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO_CONVENIO_SEFAZ")]) == false) objNf.MICRO_GERACAO_CONVENIO_SEFAZ = Convert.ToInt32(linha[("MICRO_GERACAO_CONVENIO_SEFAZ")]);
                    if (Convert.IsDBNull(linha[("REGIAO")]) == false) objNf.REGIAO = linha[("REGIAO")].ToString();
                    // This is the last mapped column. A column added to entidadeNf needs a line
                    // here and a matching one in Select_2, or it stays at its default in results.
                    if (Convert.IsDBNull(linha[("FATURA_COMPLEMENTAR")]) == false) objNf.FATURA_COMPLEMENTAR = Convert.ToInt32(linha[("FATURA_COMPLEMENTAR")]);

                    // List order follows DataTable row order, which is whatever order dalNf.Select
                    // produced. No sorting or de-duplication happens, so duplicate rows give
                    // duplicate entities.
                    _entidadeNfs.Add(objNf);
                }

                // Returned as IList, but the object is a List that the caller owns and may modify.
                return _entidadeNfs;

            }
            catch (System.Exception)
            {
                // A conversion failure on any row discards the rows already mapped, because the
                // partly built list is never returned.
                throw;
            }
        }

        /// <summary>
        /// Returns dalNf.Select_1's table without mapping. NULLs stay as DBNull.Value, column types
        /// are the ones the data layer produced, and columns with no entidadeNf property remain
        /// available to the caller.
        /// </summary>
        public DataTable Select_1(entidadeNf objNf)
        {
            dalNf dalNf = null;
            DataTable dtResults = null;

            try
            {
                dalNf = new dalNf();
                dtResults = dalNf.Select_1(objNf);
                // The DataTable is handed over as is. Changes the caller makes to it only touch
                // this in-memory copy.
                return dtResults;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps dalNf.Select_2's rows exactly as Select maps its rows, with the same DBNull checks
        /// and conversions. This means Select_2's result must contain every column listed,
        /// including ones a narrower query might leave out. A missing column throws
        /// ArgumentException on the first row.
        /// </summary>
        public IList<entidadeNf> Select_2(entidadeNf objNf)
        {
            dalNf dalNf = null;
            // Created before the query, so no matching rows gives an empty list, not null.
            List<entidadeNf> _entidadeNfs = new List<entidadeNf>();
            DataTable dtResults = null;

            try
            {
                dalNf = new dalNf();
                // The only difference from Select is this call. The filter object passed in
                // decides which rows dalNf.Select_2 returns.
                dtResults = dalNf.Select_2(objNf);

                // A null table from dalNf.Select_2 throws NullReferenceException here, and the
                // catch block rethrows it unchanged.
                foreach (DataRow linha in dtResults.Rows)
                {
                    // One new entity per row, for the same reason as in Select: reusing a single
                    // instance would make every list entry alias the final row.
                    objNf = new entidadeNf();

                    // The column list and conversions that follow mirror Select line for line. A
                    // type change in one loop without the other makes the two methods disagree on
                    // the same data.
                    if (Convert.IsDBNull(linha[("NUMNF")]) == false) objNf.NUMNF = Convert.ToDouble(linha[("NUMNF")]);
                    if (Convert.IsDBNull(linha[("CODCLAS")]) == false) objNf.CODCLAS = linha[("CODCLAS")].ToString();
                    if (Convert.IsDBNull(linha[("MESANO")]) == false) objNf.MESANO = linha[("MESANO")].ToString();
                    if (Convert.IsDBNull(linha[("MESANO_REF")]) == false) objNf.MESANO_REF = Convert.ToInt32(linha[("MESANO_REF")]);
                    if (Convert.IsDBNull(linha[("DATAVENC")]) == false) objNf.DATAVENC = Convert.ToDateTime(linha[("DATAVENC")]);
                    if (Convert.IsDBNull(linha[("DATADIVIDA")]) == false) objNf.DATADIVIDA = Convert.ToDateTime(linha[("DATADIVIDA")]);
                    if (Convert.IsDBNull(linha[("DATALEIT")]) == false) objNf.DATALEIT = Convert.ToDateTime(linha[("DATALEIT")]);
                    if (Convert.IsDBNull(linha[("DATAAPR")]) == false) objNf.DATAAPR = Convert.ToDateTime(linha[("DATAAPR")]);
                    if (Convert.IsDBNull(linha[("DATAEM")]) == false) objNf.DATAEM = Convert.ToDateTime(linha[("DATAEM")]);
                    if (Convert.IsDBNull(linha[("DATALEITANT")]) == false) objNf.DATALEITANT = Convert.ToDateTime(linha[("DATALEITANT")]);
                    if (Convert.IsDBNull(linha[("DATAPAG")]) == false) objNf.DATAPAG = Convert.ToDateTime(linha[("DATAPAG")]);
                    if (Convert.IsDBNull(linha[("CODHASH")]) == false) objNf.CODHASH = linha[("CODHASH")].ToString();
                    if (Convert.IsDBNull(linha[("DATAST")]) == false) objNf.DATAST = Convert.ToDateTime(linha[("DATAST")]);
                    if (Convert.IsDBNull(linha[("FLGST")]) == false) objNf.FLGST = linha[("FLGST")].ToString();
                    if (Convert.IsDBNull(linha[("VALORTOT")]) == false) objNf.VALORTOT = Convert.ToDouble(linha[("VALORTOT")]);
                    if (Convert.IsDBNull(linha[("ZONA")]) == false) objNf.ZONA = linha[("ZONA")].ToString();
                    if (Convert.IsDBNull(linha[("LIVRO")]) == false) objNf.LIVRO = linha[("LIVRO")].ToString();
                    if (Convert.IsDBNull(linha[("CONTA")]) == false) objNf.CONTA = linha[("CONTA")].ToString();
                    if (Convert.IsDBNull(linha[("ROTA")]) == false) objNf.ROTA = linha[("ROTA")].ToString();
                    if (Convert.IsDBNull(linha[("CONS_ID")]) == false) objNf.CONS_ID = Convert.ToInt32(linha[("CONS_ID")]);
                    if (Convert.IsDBNull(linha[("UNID_ID")]) == false) objNf.UNID_ID = Convert.ToInt32(linha[("UNID_ID")]);
                    if (Convert.IsDBNull(linha[("DATAPROXLEIT")]) == false) objNf.DATAPROXLEIT = Convert.ToDateTime(linha[("DATAPROXLEIT")]);
                    if (Convert.IsDBNull(linha[("BANARREC")]) == false) objNf.BANARREC = Convert.ToInt32(linha[("BANARREC")]);
                    if (Convert.IsDBNull(linha[("BANIDENT")]) == false) objNf.BANIDENT = linha[("BANIDENT")].ToString();
                    if (Convert.IsDBNull(linha[("FLGMEDFAT")]) == false) objNf.FLGMEDFAT = linha[("FLGMEDFAT")].ToString();
                    if (Convert.IsDBNull(linha[("TIPOUC")]) == false) objNf.TIPOUC = linha[("TIPOUC")].ToString();
                    if (Convert.IsDBNull(linha[("CFOP")]) == false) objNf.CFOP = Convert.ToDouble(linha[("CFOP")]);
                    if (Convert.IsDBNull(linha[("ITENSSERV")]) == false) objNf.ITENSSERV = linha[("ITENSSERV")].ToString();
                    if (Convert.IsDBNull(linha[("TA")]) == false) objNf.TA = linha[("TA")].ToString();
                    if (Convert.IsDBNull(linha[("GRUPO")]) == false) objNf.GRUPO = linha[("GRUPO")].ToString();
                    if (Convert.IsDBNull(linha[("FASE")]) == false) objNf.FASE = linha[("FASE")].ToString();
                    if (Convert.IsDBNull(linha[("TENSAO")]) == false) objNf.TENSAO = linha[("TENSAO")].ToString();
                    if (Convert.IsDBNull(linha[("NUM_MED")]) == false) objNf.NUM_MED = linha[("NUM_MED")].ToString();
                    if (Convert.IsDBNull(linha[("CONST_MED")]) == false) objNf.CONST_MED = Convert.ToDouble(linha[("CONST_MED")]);
                    if (Convert.IsDBNull(linha[("MOTIVOCANC")]) == false) objNf.MOTIVOCANC = linha[("MOTIVOCANC")].ToString();
                    if (Convert.IsDBNull(linha[("BANCO_FATUR")]) == false) objNf.BANCO_FATUR = linha[("BANCO_FATUR")].ToString();
                    if (Convert.IsDBNull(linha[("SOCIAL")]) == false) objNf.SOCIAL = linha[("SOCIAL")].ToString();
                    if (Convert.IsDBNull(linha[("MULTA")]) == false) objNf.MULTA = linha[("MULTA")].ToString();
                    if (Convert.IsDBNull(linha[("DATAPRAZO")]) == false) objNf.DATAPRAZO = Convert.ToDateTime(linha[("DATAPRAZO")]);
                    if (Convert.IsDBNull(linha[("DIAS")]) == false) objNf.DIAS = linha[("DIAS")].ToString();
                    if (Convert.IsDBNull(linha[("VALORLIQ")]) == false) objNf.VALORLIQ = Convert.ToDouble(linha[("VALORLIQ")]);
                    if (Convert.IsDBNull(linha[("NSU")]) == false) objNf.NSU = Convert.ToInt32(linha[("NSU")]);
                    if (Convert.IsDBNull(linha[("CODBARRA")]) == false) objNf.CODBARRA = linha[("CODBARRA")].ToString();
                    if (Convert.IsDBNull(linha[("DVCODBARRA")]) == false) objNf.DVCODBARRA = linha[("DVCODBARRA")].ToString();
                    if (Convert.IsDBNull(linha[("AGRUPA")]) == false) objNf.AGRUPA = Convert.ToInt32(linha[("AGRUPA")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_ROTA")]) == false) objNf.AGRUPA_ROTA = linha[("AGRUPA_ROTA")].ToString();
                    if (Convert.IsDBNull(linha[("ITENSIMP")]) == false) objNf.ITENSIMP = linha[("ITENSIMP")].ToString();
                    if (Convert.IsDBNull(linha[("SGDENVIO")]) == false) objNf.SGDENVIO = linha[("SGDENVIO")].ToString();
                    if (Convert.IsDBNull(linha[("MOTIVOPGTO")]) == false) objNf.MOTIVOPGTO = linha[("MOTIVOPGTO")].ToString();
                    if (Convert.IsDBNull(linha[("MOTIVOSEGVIA")]) == false) objNf.MOTIVOSEGVIA = linha[("MOTIVOSEGVIA")].ToString();
                    if (Convert.IsDBNull(linha[("USUARIOSEGVIA")]) == false) objNf.USUARIOSEGVIA = linha[("USUARIOSEGVIA")].ToString();
                    if (Convert.IsDBNull(linha[("DATASEGVIA")]) == false) objNf.DATASEGVIA = Convert.ToDateTime(linha[("DATASEGVIA")]);
                    if (Convert.IsDBNull(linha[("CPF_CNPJ")]) == false) objNf.CPF_CNPJ = linha[("CPF_CNPJ")].ToString();
                    if (Convert.IsDBNull(linha[("PARCIALMENTE_CATIVO")]) == false) objNf.PARCIALMENTE_CATIVO = Convert.ToInt32(linha[("PARCIALMENTE_CATIVO")]);
                    if (Convert.IsDBNull(linha[("LIVREESPECIAL")]) == false) objNf.LIVREESPECIAL = Convert.ToInt32(linha[("LIVREESPECIAL")]);
                    if (Convert.IsDBNull(linha[("PERIODO_TESTE")]) == false) objNf.PERIODO_TESTE = Convert.ToInt32(linha[("PERIODO_TESTE")]);
                    if (Convert.IsDBNull(linha[("MENSAGEM_BANDEIRA")]) == false) objNf.MENSAGEM_BANDEIRA = linha[("MENSAGEM_BANDEIRA")].ToString();
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO")]) == false) objNf.MICRO_GERACAO = Convert.ToInt32(linha[("MICRO_GERACAO")]);
                    if (Convert.IsDBNull(linha[("IRRIGACAO_AQUICULTURA")]) == false) objNf.IRRIGACAO_AQUICULTURA = Convert.ToInt32(linha[("IRRIGACAO_AQUICULTURA")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_CADERNO")]) == false) objNf.AGRUPA_CADERNO = Convert.ToDouble(linha[("AGRUPA_CADERNO")]);
                    if (Convert.IsDBNull(linha[("AGRUPA_SEQUENCIA")]) == false) objNf.AGRUPA_SEQUENCIA = Convert.ToDouble(linha[("AGRUPA_SEQUENCIA")]);
                    if (Convert.IsDBNull(linha[("CADERNO")]) == false) objNf.CADERNO = Convert.ToDouble(linha[("CADERNO")]);
                    if (Convert.IsDBNull(linha[("CADERNO_SEQUENCIA")]) == false) objNf.CADERNO_SEQUENCIA = Convert.ToDouble(linha[("CADERNO_SEQUENCIA")]);
                    if (Convert.IsDBNull(linha[("ROTA_QUATRO")]) == false) objNf.ROTA_QUATRO = linha[("ROTA_QUATRO")].ToString();
                    if (Convert.IsDBNull(linha[("AGENCIA")]) == false) objNf.AGENCIA = linha[("AGENCIA")].ToString();
                    if (Convert.IsDBNull(linha[("CONTA_CORRENTE")]) == false) objNf.CONTA_CORRENTE = linha[("CONTA_CORRENTE")].ToString();
                    if (Convert.IsDBNull(linha[("LIVRE_VERDE")]) == false) objNf.LIVRE_VERDE = Convert.ToInt32(linha[("LIVRE_VERDE")]);
                    if (Convert.IsDBNull(linha[("CANCELADA_MESANO")]) == false) objNf.CANCELADA_MESANO = linha[("CANCELADA_MESANO")].ToString();
                    if (Convert.IsDBNull(linha[("CANCELADA_NUMNF")]) == false) objNf.CANCELADA_NUMNF = Convert.ToDouble(linha[("CANCELADA_NUMNF")]);
                    if (Convert.IsDBNull(linha[("ENVIO_BCO")]) == false) objNf.ENVIO_BCO = linha[("ENVIO_BCO")].ToString();
                    if (Convert.IsDBNull(linha[("FATURA_FINAL")]) == false) objNf.FATURA_FINAL = Convert.ToInt32(linha[("FATURA_FINAL")]);
                    if (Convert.IsDBNull(linha[("PAG_GOV")]) == false) objNf.PAG_GOV = linha[("PAG_GOV")].ToString();
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO_DISTRIBUIDA")]) == false) objNf.MICRO_GERACAO_DISTRIBUIDA = Convert.ToInt32(linha[("MICRO_GERACAO_DISTRIBUIDA")]);
                    if (Convert.IsDBNull(linha[("USINA")]) == false) objNf.USINA = Convert.ToInt32(linha[("USINA")]);
                    if (Convert.IsDBNull(linha[("SUPRIMENTO")]) == false) objNf.SUPRIMENTO = Convert.ToInt32(linha[("SUPRIMENTO")]);
                    if (Convert.IsDBNull(linha[("BAIXA_NFV")]) == false) objNf.BAIXA_NFV = Convert.ToInt32(linha[("BAIXA_NFV")]);
                    if (Convert.IsDBNull(linha[("SITE_ENVIO")]) == false) objNf.SITE_ENVIO = Convert.ToInt32(linha[("SITE_ENVIO")]);
                    if (Convert.IsDBNull(linha[("TARIFA_BRANCA")]) == false) objNf.TARIFA_BRANCA = Convert.ToInt32(linha[("TARIFA_BRANCA")]);
                    if (Convert.IsDBNull(linha[("MICRO_GERACAO_CONVENIO_SEFAZ")]) == false) objNf.MICRO_GERACAO_CONVENIO_SEFAZ = Convert.ToInt32(linha[("MICRO_GERACAO_CONVENIO_SEFAZ")]);
                    if (Convert.IsDBNull(linha[("REGIAO")]) == false) objNf.REGIAO = linha[("REGIAO")].ToString();
                    // This is the last mapped column, as in Select. New columns must be added to
                    // both loops to be visible through either method.
                    if (Convert.IsDBNull(linha[("FATURA_COMPLEMENTAR")]) == false) objNf.FATURA_COMPLEMENTAR = Convert.ToInt32(linha[("FATURA_COMPLEMENTAR")]);

                    // Entities are appended in row order, with no filtering. A row whose columns
                    // are all NULL still adds an entity holding only defaults.
                    _entidadeNfs.Add(objNf);
                }

                // The returned list is a new List each call. Nothing is cached, so calling again
                // re-queries the data layer.
                return _entidadeNfs;

            }
            catch (System.Exception)
            {
                // Rethrows conversion, missing-column and data-layer exceptions alike. Callers
                // receive either the complete list or an exception, never a partial result.
                throw;
            }
        }
    }
}
