/*
 * Forwards entidadeTempFaturaNF3EB entities to dalTempFaturaNF3EB for an insert, four update
 * variants, two delete variants and eight queries. The write methods and Select pass the entity
 * through unchanged. The numbered Select methods also convert the DAL's DataTable into a list of
 * entidadeTempFaturaNF3EB through regraNegocioGlobal.ConvertDataTable before returning it. Each
 * method creates its own DAL object, so no state is shared and calls can come in any order.
 * Nothing is handled in the catch blocks; every exception is rethrown with its stack trace.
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
    public class repositorioTempFaturaNF3EB
    {
        /// <summary>
        /// No check on the entity happens here; a null or partly filled entity reaches
        /// dalTempFaturaNF3EB.Insert as given.
        /// </summary>
        public void Insert(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Insert(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update and its numbered variants all take the same entity type, so the caller chooses
        /// which DAL statement runs purely by the method it calls.
        /// </summary>
        public void Update(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Update(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update_1 forwards to dalTempFaturaNF3EB.Update_1; no variant calls another, so each one
        /// issues exactly one DAL call.
        /// </summary>
        public void Update_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Update_1(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update_2 has the same shape as Update_1, with only the DAL method name changed.
        /// </summary>
        public void Update_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Update_2(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update_3 is the fourth update path and likewise adds no logic of its own beyond creating
        /// the DAL object.
        /// </summary>
        public void Update_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Update_3(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Delete passes the whole entity rather than a key, so whichever fields the DAL reads from
        /// it must be set by the caller.
        /// </summary>
        public void Delete(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Delete(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Delete_1 calls dalTempFaturaNF3EB.Delete_1; how its effect differs from Delete is
        /// decided in the DAL.
        /// </summary>
        public void Delete_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                objDaTempFaturaNF3EB.Delete_1(objTempFaturaNF3EB);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select returns the DAL's DataTable untouched, unlike the numbered queries, which return
        /// typed entities.
        /// </summary>
        public DataTable Select(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select(objTempFaturaNF3EB);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_1 runs dalTempFaturaNF3EB.Select_1 and then maps the resulting table to entities
        /// with the generic ConvertDataTable.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_1(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                // The query runs before the conversion, so a DAL failure throws here and no
                // conversion is attempted.
                dtbRetorno = objDaTempFaturaNF3EB.Select_1(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                // The converter's list replaces the empty list created at declaration; that list
                // is what the caller receives through IList.
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_2 repeats Select_1's steps with the DAL's Select_2 query.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_2(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_2(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_3 keeps the same query-then-convert order; an exception from either step ends the
        /// method without returning a list.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_3(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_3(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_4 calls dalTempFaturaNF3EB.Select_4 and converts the table in the same way as
        /// Select_1.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_4(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_4(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        public IList<entidadeTempFaturaNF3EB> Select_5(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_4(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_6 calls dalTempFaturaNF3EB.Select_6 and converts its rows into
        /// entidadeTempFaturaNF3EB entities.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_6(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_6(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_7 is the last typed query; like the others it builds a new DAL object and exposes
        /// only the IList interface over the converter's list.
        /// </summary>
        public IList<entidadeTempFaturaNF3EB> Select_7(entidadeTempFaturaNF3EB objTempFaturaNF3EB) {
            dalTempFaturaNF3EB objDaTempFaturaNF3EB = null;
            List<entidadeTempFaturaNF3EB> listEntidadeTempFaturaNF3EB = new List<entidadeTempFaturaNF3EB>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaNF3EB = new dalTempFaturaNF3EB();
                dtbRetorno = objDaTempFaturaNF3EB.Select_7(objTempFaturaNF3EB);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempFaturaNF3EB = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaNF3EB>(dtbRetorno);
                return listEntidadeTempFaturaNF3EB;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempFaturaNF3EB
}
