/*
 * Moves entidadeConcorte data between callers and dalConcorte. The four update methods each
 * forward the entity to the dalConcorte method of the same name. Select and Select_Alternativo map
 * each returned row by hand into a new entidadeConcorte, Select_1 delegates mapping to
 * regraNegocioGlobal.ConvertDataTable, and SelectCount returns the DataTable untouched. Every
 * method builds a fresh dalConcorte, so the repository holds no state and calls may come in any
 * order. Caught exceptions are rethrown as they are.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConcorte
    {
        public void Update(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;
            
            try
            {
                objDAlConcorte = new dalConcorte();

                // What gets written is decided by dalConcorte.Update. This layer adds no checks,
                // so the entity reaches the data layer exactly as the caller built it.
                objDAlConcorte.Update(objConcorte);
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and stack trace, so any data-layer
                // failure reaches the caller unchanged.
                throw;
            }
        }

        public void Update_1(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;

            try
            {
                objDAlConcorte = new dalConcorte();

                // Update_1, Update_2 and Update_3 follow the same pattern, each calling only the
                // matching numbered dalConcorte method. Choose the variant by the data-layer
                // statement it must run.
                objDAlConcorte.Update_1(objConcorte);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_2(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;

            try
            {
                objDAlConcorte = new dalConcorte();

                objDAlConcorte.Update_2(objConcorte);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_3(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;

            try
            {
                objDAlConcorte = new dalConcorte();

                objDAlConcorte.Update_3(objConcorte);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeConcorte> Select(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;
            IList<entidadeConcorte> listaConcorte = new List<entidadeConcorte>();
            
            DataTable dtConcorte = null;
            
            try
            {
                objDAlConcorte = new dalConcorte();

                // The argument serves only as the query filter. The loop then reuses the parameter
                // variable for each new row entity without altering the caller's object.
                dtConcorte = objDAlConcorte.Select(objConcorte);

                // An empty table gives an empty list, not null. The table must be non-null for the
                // loop to run.
                foreach (DataRow linha in dtConcorte.Rows)
                {
                    objConcorte = new entidadeConcorte();

                    // All thirteen columns must be present in the result, since the name indexer
                    // throws ArgumentException for a missing one. DBNull values are skipped, so
                    // those properties keep a new entity's defaults.
                    if (!Convert.IsDBNull(linha["ZONA"])) objConcorte.ZONA = linha["ZONA"].ToString();
                    if (!Convert.IsDBNull(linha["LIVRO"])) objConcorte.LIVRO = linha["LIVRO"].ToString();
                    if (!Convert.IsDBNull(linha["CONTA"])) objConcorte.CONTA = linha["CONTA"].ToString();
                    if (!Convert.IsDBNull(linha["UNID_ID"])) objConcorte.UNID_ID = Convert.ToInt32(linha["UNID_ID"]);
                    if (!Convert.IsDBNull(linha["CONS_ID"])) objConcorte.CONS_ID = Convert.ToInt32(linha["CONS_ID"]);
                    if (!Convert.IsDBNull(linha["MESANO"])) objConcorte.MESANO = linha["MESANO"].ToString();
                    if (!Convert.IsDBNull(linha["NOME"])) objConcorte.NOME = linha["NOME"].ToString();
                    // NUMNF is read as double and VALOR as decimal. If either comes back as text,
                    // Convert parses it with the current culture, so a value like "1,50" reads as
                    // 1.5 under a comma-decimal culture but as 150 under an invariant one.
                    if (!Convert.IsDBNull(linha["NUMNF"])) objConcorte.NUMNF = Convert.ToDouble(linha["NUMNF"]);
                    if (!Convert.IsDBNull(linha["VALOR"])) objConcorte.VALOR = Convert.ToDecimal(linha["VALOR"]);
                    // PRAZOREAV and DATAVENC go through Convert.ToDateTime, which takes a DateTime
                    // value directly and otherwise parses text with the current culture.
                    if (!Convert.IsDBNull(linha["PRAZOREAV"])) objConcorte.PRAZOREAV = Convert.ToDateTime(linha["PRAZOREAV"]);
                    if (!Convert.IsDBNull(linha["REGNUM"])) objConcorte.REGNUM = Convert.ToInt32(linha["REGNUM"]);
                    if (!Convert.IsDBNull(linha["SIT"])) objConcorte.SIT = linha["SIT"].ToString();
                    if (!Convert.IsDBNull(linha["DATAVENC"])) objConcorte.DATAVENC = Convert.ToDateTime(linha["DATAVENC"]);

                    listaConcorte.Add(objConcorte);
                }
                return listaConcorte;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeConcorte> Select_Alternativo(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;
            IList<entidadeConcorte> listaConcorte = new List<entidadeConcorte>();

            DataTable dtConcorte = null;

            try
            {
                objDAlConcorte = new dalConcorte();

                // Maps the same columns in the same way as Select; only the dalConcorte query
                // differs. Both mappings must change together if the entity or the result columns
                // change.
                dtConcorte = objDAlConcorte.Select_Alternativo(objConcorte);

                foreach (DataRow linha in dtConcorte.Rows)
                {
                    objConcorte = new entidadeConcorte();

                    if (!Convert.IsDBNull(linha["ZONA"])) objConcorte.ZONA = linha["ZONA"].ToString();
                    if (!Convert.IsDBNull(linha["LIVRO"])) objConcorte.LIVRO = linha["LIVRO"].ToString();
                    if (!Convert.IsDBNull(linha["CONTA"])) objConcorte.CONTA = linha["CONTA"].ToString();
                    if (!Convert.IsDBNull(linha["UNID_ID"])) objConcorte.UNID_ID = Convert.ToInt32(linha["UNID_ID"]);
                    if (!Convert.IsDBNull(linha["CONS_ID"])) objConcorte.CONS_ID = Convert.ToInt32(linha["CONS_ID"]);
                    if (!Convert.IsDBNull(linha["MESANO"])) objConcorte.MESANO = linha["MESANO"].ToString();
                    if (!Convert.IsDBNull(linha["NOME"])) objConcorte.NOME = linha["NOME"].ToString();
                    if (!Convert.IsDBNull(linha["NUMNF"])) objConcorte.NUMNF = Convert.ToDouble(linha["NUMNF"]);
                    if (!Convert.IsDBNull(linha["VALOR"])) objConcorte.VALOR = Convert.ToDecimal(linha["VALOR"]);
                    if (!Convert.IsDBNull(linha["PRAZOREAV"])) objConcorte.PRAZOREAV = Convert.ToDateTime(linha["PRAZOREAV"]);
                    if (!Convert.IsDBNull(linha["REGNUM"])) objConcorte.REGNUM = Convert.ToInt32(linha["REGNUM"]);
                    if (!Convert.IsDBNull(linha["SIT"])) objConcorte.SIT = linha["SIT"].ToString();
                    if (!Convert.IsDBNull(linha["DATAVENC"])) objConcorte.DATAVENC = Convert.ToDateTime(linha["DATAVENC"]);

                    listaConcorte.Add(objConcorte);
                }
                return listaConcorte;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeConcorte> Select_1(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;
            IList<entidadeConcorte> listaConcorte = new List<entidadeConcorte>();
            
            regraNegocioGlobal metodosGlobais = null;
            
            DataTable dtConcorte = null;
            
            try
            {
                objDAlConcorte = new dalConcorte();

                dtConcorte = objDAlConcorte.Select_1(objConcorte);

                metodosGlobais = new regraNegocioGlobal();

                // Unlike the two selects above, row-to-entity mapping is left to
                // regraNegocioGlobal.ConvertDataTable. Its column rules apply here rather than the
                // explicit list used there.
                listaConcorte = regraNegocioGlobal.ConvertDataTable<entidadeConcorte>(dtConcorte);

                return listaConcorte;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DataTable SelectCount(entidadeConcorte objConcorte)
        {
            dalConcorte objDAlConcorte = null;
            DataTable dtConcorte = null;

            try
            {
                objDAlConcorte = new dalConcorte();

                // The table is returned as dalConcorte produced it, with no mapping, so callers
                // read its columns directly.
                dtConcorte = objDAlConcorte.SelectCount(objConcorte);

                return dtConcorte;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
