/*
 * Passes entidadeTempEstatis requests to the data-layer class dalTempEstatis, with one public
 * method for each data-layer method of the same name. Each call builds its own dalTempEstatis, so
 * this class holds no connection or state between calls and sets no order on them. The Execute
 * methods return nothing, except Execute_2, which hands back the raw DataTable. The Select methods
 * turn the returned DataTable into a list of entities through regraNegocioGlobal.ConvertDataTable.
 * Exceptions from either layer reach the caller unchanged, because every catch only rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTempEstatis
    {
        /// <summary>
        /// Forwards the entity as-is to dalTempEstatis.Execute on a new data-layer instance, so the
        /// caller must set any field the data layer reads beforehand.
        /// </summary>
        public void Execute(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                objdalTempEstatis.Execute(objTempEstatis);
            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace, so callers see the data
                // layer's exception exactly as it was raised.
                throw;
            }
        }

        /// <summary>
        /// Same forwarding pattern as Execute, but it calls Execute_1 on the data layer.
        /// </summary>
        public void Execute_1(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                objdalTempEstatis.Execute_1(objTempEstatis);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Unlike the Select methods, this returns the data layer's DataTable without converting
        /// it, so callers get the columns exactly as the data layer produced them, and a null from
        /// the data layer is passed straight through.
        /// </summary>
        public DataTable Execute_2(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            DataTable dt = null;
            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dt = objdalTempEstatis.Execute_2(objTempEstatis);
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards to the data layer's Execute_Dif; the two method names differ only in casing.
        /// </summary>
        public void Execute_dif(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                objdalTempEstatis.Execute_Dif(objTempEstatis);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Fetches a DataTable from dalTempEstatis.Select and maps its rows to entidadeTempEstatis
        /// objects with the static ConvertDataTable, so the returned list is the one that method
        /// builds.
        /// </summary>
        public IList<entidadeTempEstatis> Select(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            List<entidadeTempEstatis> lresult = new List<entidadeTempEstatis>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbl = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dtbl = objdalTempEstatis.Select(objTempEstatis);
                objregraNegocioGlobal = new regraNegocioGlobal();
                // How rows or columns that do not fit the entity are handled depends on
                // ConvertDataTable, not on this class.
                lresult = regraNegocioGlobal.ConvertDataTable<entidadeTempEstatis>(dtbl);
                return lresult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Select_1 through Select_4 repeat Select's fetch-then-convert steps, each against the
        /// data-layer method of the same name.
        /// </summary>
        public IList<entidadeTempEstatis> Select_1(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            List<entidadeTempEstatis> lresult = new List<entidadeTempEstatis>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbl = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dtbl = objdalTempEstatis.Select_1(objTempEstatis);
                objregraNegocioGlobal = new regraNegocioGlobal();
                lresult = regraNegocioGlobal.ConvertDataTable<entidadeTempEstatis>(dtbl);
                return lresult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeTempEstatis> Select_2(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            List<entidadeTempEstatis> lresult = new List<entidadeTempEstatis>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbl = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dtbl = objdalTempEstatis.Select_2(objTempEstatis);
                objregraNegocioGlobal = new regraNegocioGlobal();
                lresult = regraNegocioGlobal.ConvertDataTable<entidadeTempEstatis>(dtbl);
                return lresult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeTempEstatis> Select_3(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            List<entidadeTempEstatis> lresult = new List<entidadeTempEstatis>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbl = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dtbl = objdalTempEstatis.Select_3(objTempEstatis);
                objregraNegocioGlobal = new regraNegocioGlobal();
                lresult = regraNegocioGlobal.ConvertDataTable<entidadeTempEstatis>(dtbl);
                return lresult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeTempEstatis> Select_4(entidadeTempEstatis objTempEstatis)
        {
            dalTempEstatis objdalTempEstatis = null;
            List<entidadeTempEstatis> lresult = new List<entidadeTempEstatis>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbl = null;

            try
            {
                objdalTempEstatis = new dalTempEstatis();
                dtbl = objdalTempEstatis.Select_4(objTempEstatis);
                objregraNegocioGlobal = new regraNegocioGlobal();
                lresult = regraNegocioGlobal.ConvertDataTable<entidadeTempEstatis>(dtbl);
                return lresult;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
