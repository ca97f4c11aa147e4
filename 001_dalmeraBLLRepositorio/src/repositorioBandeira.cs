/*
 * Wraps the dalBandeira data layer for entidadeBandeira records. Each method creates its own
 * dalBandeira and passes the entity to the DAL call of the same name; for queries, it converts the
 * returned DataTable into a list. The class has no fields, so calls keep no state between them.
 * Select, Select_1, Select_2 and SelectMax map columns by hand into new entities, while Select_3
 * and Select_4 leave the mapping to regraNegocioGlobal.ConvertDataTable. Exceptions are caught
 * only to be rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioBandeira
    {
         /// <summary>
         /// No validation happens here; objBandeira goes to dalBandeira.Insert as received.
         /// </summary>
         public void Insert(entidadeBandeira objBandeira)
        {
                dalBandeira dalBandeira = null;

            try
            {
                dalBandeira = new dalBandeira();
                dalBandeira.Insert(objBandeira);
                          
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }  
        }
        public void Update(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
          
            try
            {
               dalBandeira = new dalBandeira();
               dalBandeira.Update(objBandeira);      
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// A second update path: this method differs from Update only in calling
        /// dalBandeira.Update_1, so what it changes is decided in that DAL method.
        /// </summary>
        public void Update_1(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
          
            try
            {
               dalBandeira = new dalBandeira();
               dalBandeira.Update_1(objBandeira);      
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public void Delete(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
           
            try
            {
                dalBandeira = new dalBandeira();
                dalBandeira.Delete(objBandeira);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds one new entity per returned row, in row order; an empty table gives an empty
        /// list. Reassigning objBandeira in the loop affects only the local parameter, not the
        /// caller's object.
        /// </summary>
        public IList<entidadeBandeira> Select(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> dtBandeira = new List<entidadeBandeira>();
            DataTable objDataTable_Select = null;
          
            try
            {
                dalBandeira = new dalBandeira();
                objDataTable_Select = dalBandeira.Select(objBandeira);

                foreach (DataRow dr in objDataTable_Select.Rows)
                {
                    objBandeira = new entidadeBandeira();
                    // NULL columns are skipped, leaving the property at a fresh entidadeBandeira's
                    // default. Every column named here must be in the table, or the DataRow
                    // indexer throws ArgumentException, which is then rethrown.
                    if (!Convert.IsDBNull(dr["ID"])) objBandeira.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDTIPO_BANDEIRA"])) objBandeira.IDTIPO_BANDEIRA = Convert.ToInt32(dr["IDTIPO_BANDEIRA"]);
                    // Convert.ToDateTime returns a DateTime value directly, but a string value
                    // would be parsed with the current culture's date format.
                    if (!Convert.IsDBNull(dr["VIGENCIA"])) objBandeira.VIGENCIA = Convert.ToDateTime(dr["VIGENCIA"]);
                    if (!Convert.IsDBNull(dr["VALOR"])) objBandeira.VALOR = Convert.ToDouble(dr["VALOR"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objBandeira.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objBandeira.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    dtBandeira.Add(objBandeira);
                }

                return dtBandeira;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Maps the same six columns as Select; only the DAL query, dalBandeira.Select_1, differs.
        /// </summary>
        public IList<entidadeBandeira> Select_1(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> dtBandeira = new List<entidadeBandeira>();
            DataTable objDataTable_Select = null;
          
            try
            {
                dalBandeira = new dalBandeira();
                objDataTable_Select = dalBandeira.Select_1(objBandeira);

                foreach (DataRow dr in objDataTable_Select.Rows)
                {
                    objBandeira = new entidadeBandeira();
                    if (!Convert.IsDBNull(dr["ID"])) objBandeira.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDTIPO_BANDEIRA"])) objBandeira.IDTIPO_BANDEIRA = Convert.ToInt32(dr["IDTIPO_BANDEIRA"]);
                    if (!Convert.IsDBNull(dr["VIGENCIA"])) objBandeira.VIGENCIA = Convert.ToDateTime(dr["VIGENCIA"]);
                    if (!Convert.IsDBNull(dr["VALOR"])) objBandeira.VALOR = Convert.ToDouble(dr["VALOR"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objBandeira.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objBandeira.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    dtBandeira.Add(objBandeira);
                }

                return dtBandeira;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same six-column mapping again, fed by dalBandeira.Select_2.
        /// </summary>
        public IList<entidadeBandeira> Select_2(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> dtBandeira = new List<entidadeBandeira>();
            DataTable objDataTable_Select = null;
          
            try
            {
                dalBandeira = new dalBandeira();
                objDataTable_Select = dalBandeira.Select_2(objBandeira);

                foreach (DataRow dr in objDataTable_Select.Rows)
                {
                    objBandeira = new entidadeBandeira();
                    if (!Convert.IsDBNull(dr["ID"])) objBandeira.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDTIPO_BANDEIRA"])) objBandeira.IDTIPO_BANDEIRA = Convert.ToInt32(dr["IDTIPO_BANDEIRA"]);
                    if (!Convert.IsDBNull(dr["VIGENCIA"])) objBandeira.VIGENCIA = Convert.ToDateTime(dr["VIGENCIA"]);
                    if (!Convert.IsDBNull(dr["VALOR"])) objBandeira.VALOR = Convert.ToDouble(dr["VALOR"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objBandeira.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objBandeira.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    dtBandeira.Add(objBandeira);
                }

                return dtBandeira;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeBandeira> Select_3(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> lstBandeira = new List<entidadeBandeira>();
            regraNegocioGlobal RN = null;
            DataTable dtBandeira = null;

            try
            {
                dalBandeira = new dalBandeira();
                dtBandeira = dalBandeira.Select_3(objBandeira);
                RN = new regraNegocioGlobal();
                // ConvertDataTable does the mapping here; its returned list replaces the empty
                // list created above.
                lstBandeira = regraNegocioGlobal.ConvertDataTable<entidadeBandeira>(dtBandeira);
            
                return lstBandeira;
              
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeBandeira> Select_4(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> lstBandeira = new List<entidadeBandeira>();
            regraNegocioGlobal RN = null;
            DataTable dtBandeira = null;

            try
            {
                dalBandeira = new dalBandeira();
                // Same flow as Select_3, using the rows from dalBandeira.Select_4.
                dtBandeira = dalBandeira.Select_4(objBandeira);
                RN = new regraNegocioGlobal();
                lstBandeira = regraNegocioGlobal.ConvertDataTable<entidadeBandeira>(dtBandeira);
            
                return lstBandeira;
              
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads only the ID column, so each returned entity has just ID set and every other
        /// property at its default. A NULL ID is skipped, which still adds an entity holding the
        /// default ID. An empty table gives an empty list.
        /// </summary>
        public IList<entidadeBandeira> SelectMax(entidadeBandeira objBandeira)
        {
            dalBandeira dalBandeira = null;
            List<entidadeBandeira> lstBandeira = new List<entidadeBandeira>();
            DataTable dtBandeira = null;
          
            try
            {
                dalBandeira = new dalBandeira();
                dtBandeira = dalBandeira.SelectMax(objBandeira);

                foreach (DataRow dr in dtBandeira.Rows)
                {
                    objBandeira = new entidadeBandeira();
                    if (!Convert.IsDBNull(dr["ID"])) objBandeira.ID = Convert.ToInt32(dr["ID"]);
                    lstBandeira.Add(objBandeira);
                }

                return lstBandeira;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
