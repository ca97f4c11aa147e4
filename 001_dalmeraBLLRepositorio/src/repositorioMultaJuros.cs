/*
 * Routes entidadeMultaJuros queries and changes to dalMultaJuros, creating a new data-access
 * object for each call and keeping no state. Select and Select_1 convert their DataTable results
 * into entity lists through regraNegocioGlobal.ConvertDataTable. SelectCount and SelectCount_1
 * return the raw DataTable, so the caller reads the count columns itself. Update, Delete and
 * Delete_1 forward the entity unchanged, and every method rethrows failures as they arrive.
 */
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioMultaJuros
    {
        /// <summary>
        /// The entity acts as the filter for the data-access Select; the converter's list replaces
        /// the one created at declaration.
        /// </summary>
        public IList<entidadeMultaJuros> Select(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;
            List<entidadeMultaJuros> lstObjMultaJuros = new List<entidadeMultaJuros>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dtbMultaJuros = null;

            try
            {
                objDal = new dalMultaJuros();
                dtbMultaJuros = objDal.Select(objMultaJuros);
                objRegraNegocioGlobal = new regraNegocioGlobal();
                lstObjMultaJuros = regraNegocioGlobal.ConvertDataTable<entidadeMultaJuros>(dtbMultaJuros);

                return lstObjMultaJuros;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same conversion as Select but over the data-access Select_1 result, so the two differ
        /// only in the query that method runs.
        /// </summary>
        public IList<entidadeMultaJuros> Select_1(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;
            List<entidadeMultaJuros> lstObjMultaJuros = new List<entidadeMultaJuros>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dtbMultaJuros = null;

            try
            {
                objDal = new dalMultaJuros();
                dtbMultaJuros = objDal.Select_1(objMultaJuros);
                objRegraNegocioGlobal = new regraNegocioGlobal();
                lstObjMultaJuros = regraNegocioGlobal.ConvertDataTable<entidadeMultaJuros>(dtbMultaJuros);

                return lstObjMultaJuros;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the data-access table as is; callers must know its column layout, since nothing
        /// here maps it to entities.
        /// </summary>
        public DataTable SelectCount(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;
            DataTable dtbMultaJuros = null;

            try
            {
                objDal = new dalMultaJuros();
                dtbMultaJuros = objDal.SelectCount(objMultaJuros);

                return dtbMultaJuros;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Like SelectCount, but forwards to the data-access SelectCount_1 and returns that table
        /// untouched.
        /// </summary>
        public DataTable SelectCount_1(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;
            DataTable dtbMultaJuros = null;

            try
            {
                objDal = new dalMultaJuros();
                dtbMultaJuros = objDal.SelectCount_1(objMultaJuros);

                return dtbMultaJuros;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards to the data-access Update and returns nothing, so success is signalled only by
        /// the absence of an exception.
        /// </summary>
        public void Update(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;

            try
            {
                objDal = new dalMultaJuros();
                objDal.Update(objMultaJuros);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;

            try
            {
                objDal = new dalMultaJuros();
                objDal.Delete(objMultaJuros);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the data-access Delete, not a Delete_1, so it runs the same operation as Delete
        /// above.
        /// </summary>
        public void Delete_1(entidadeMultaJuros objMultaJuros)
        {
            dalMultaJuros objDal = null;

            try
            {
                objDal = new dalMultaJuros();
                objDal.Delete(objMultaJuros);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
