/*
 * Forwards entidadeTempFaturaNF3EA entities to dalTempFaturaNF3EA for an insert, three update
 * variants, two delete variants and six queries. The write methods and Select pass the entity
 * through and return either nothing or the raw DataTable. Select_1 through Select_5 also turn the
 * returned DataTable into a list of entidadeTempFaturaNF3EA with
 * regraNegocioGlobal.ConvertDataTable. Every method builds a new DAL object, so calls share no
 * state and need no order. Exceptions from the DAL or from the conversion reach the caller through
 * a bare throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Data;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Repositorio para lidar com as tabelas temporárias das funções externas 
    /// </summary>
    public class repositorioTempFaturaNF3EA
    {
        /// <summary>
        /// The entity is handed to the DAL as received; no field is validated or defaulted in this
        /// layer.
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Insert(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        public void Update(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Update(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update, Update_1 and Update_2 share one signature and pass the same entity; only the DAL
        /// method differs, so callers pick the variant by name.
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Update_1(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        public void Update_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Update_2(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Delete and Delete_1 each build their own DAL object, so running both in sequence uses
        /// two independent dalTempFaturaNF3EA instances.
        /// </summary>
        public void Delete(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Delete(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Delete_1 calls dalTempFaturaNF3EA.Delete_1; how its effect differs from Delete is set in
        /// the DAL, not in this method.
        /// </summary>
        public void Delete_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                objDaTempFaturaNF3EA.Delete_1(objTempFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select returns the DAL's DataTable directly and leaves column access to the caller,
        /// while the numbered variants below return typed entities.
        /// </summary>
        public DataTable Select(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                dtbRetorno = objDaTempFaturaNF3EA.Select(objTempFaturaNF3EA);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_1 runs dalTempFaturaNF3EA.Select_1 first and then maps the resulting DataTable to
        /// entities with the generic ConvertDataTable.
        /// </summary>
        public IList<entidadeTempFaturaNF3EA> Select_1(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            List<entidadeTempFaturaNF3EA> listEntidadeTempFaturaNF3EA = new List<entidadeTempFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                // The query runs before any conversion, so a DAL failure throws here and
                // ConvertDataTable is never reached.
                dtbRetorno = objDaTempFaturaNF3EA.Select_1(objTempFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                // The converter's list replaces the empty list created at declaration, and that
                // list is what the caller receives through IList.
                listEntidadeTempFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_2 repeats Select_1's steps but calls the DAL's Select_2, then converts the table
        /// in the same way.
        /// </summary>
        public IList<entidadeTempFaturaNF3EA> Select_2(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            List<entidadeTempFaturaNF3EA> listEntidadeTempFaturaNF3EA = new List<entidadeTempFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                dtbRetorno = objDaTempFaturaNF3EA.Select_2(objTempFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_3 keeps the same query-then-convert order; an exception from either step ends the
        /// method without returning a list.
        /// </summary>
        public IList<entidadeTempFaturaNF3EA> Select_3(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            List<entidadeTempFaturaNF3EA> listEntidadeTempFaturaNF3EA = new List<entidadeTempFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                dtbRetorno = objDaTempFaturaNF3EA.Select_3(objTempFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_4 calls dalTempFaturaNF3EA.Select_4 and returns the converted rows typed as
        /// entidadeTempFaturaNF3EA.
        /// </summary>
        public IList<entidadeTempFaturaNF3EA> Select_4(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            List<entidadeTempFaturaNF3EA> listEntidadeTempFaturaNF3EA = new List<entidadeTempFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                dtbRetorno = objDaTempFaturaNF3EA.Select_4(objTempFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_5 is the last typed query; like the others it hands the caller only the IList
        /// interface over the converter's list.
        /// </summary>
        public IList<entidadeTempFaturaNF3EA> Select_5(entidadeTempFaturaNF3EA objTempFaturaNF3EA) {
            dalTempFaturaNF3EA objDaTempFaturaNF3EA = null;
            List<entidadeTempFaturaNF3EA> listEntidadeTempFaturaNF3EA = new List<entidadeTempFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EA = new dalTempFaturaNF3EA();
                dtbRetorno = objDaTempFaturaNF3EA.Select_5(objTempFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempFaturaNF3EA
}
