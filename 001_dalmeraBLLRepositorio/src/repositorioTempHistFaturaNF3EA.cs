/*
 * Gives access to dalTempHistFaturaNF3EA for entidadeTempHistFaturaNF3EA through four pass-through
 * methods. Delete and Execute forward the entity, Select returns the DAL's DataTable as it is, and
 * Select_1 converts the DAL's table into a list of entities with
 * regraNegocioGlobal.ConvertDataTable. Each method makes its own DAL object, so nothing carries
 * over between calls. Exceptions from the DAL or the converter are rethrown unchanged to the
 * caller.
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
    public class repositorioTempHistFaturaNF3EA
    {
        /// <summary>
        /// Delete forwards the whole entity, so any fields the DAL uses to pick its target must be
        /// filled before the call.
        /// </summary>
        public void Delete(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA) {
            dalTempHistFaturaNF3EA objDaTempHistFaturaNF3EA = null;

            try {
                objDaTempHistFaturaNF3EA = new dalTempHistFaturaNF3EA();
                objDaTempHistFaturaNF3EA.Delete(objTempHistFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Execute forwards to dalTempHistFaturaNF3EA.Execute and returns nothing, so this layer
        /// reports no outcome other than success or the rethrown exception.
        /// </summary>
        public void Execute(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA) {
            dalTempHistFaturaNF3EA objDaTempHistFaturaNF3EA = null;

            try {
                objDaTempHistFaturaNF3EA = new dalTempHistFaturaNF3EA();
                objDaTempHistFaturaNF3EA.Execute(objTempHistFaturaNF3EA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select returns the DAL's DataTable without changing it; callers that want typed entities
        /// use Select_1 instead.
        /// </summary>
        public DataTable Select(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA) {
            dalTempHistFaturaNF3EA objDaTempHistFaturaNF3EA = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempHistFaturaNF3EA = new dalTempHistFaturaNF3EA();
                dtbRetorno = objDaTempHistFaturaNF3EA.Select(objTempHistFaturaNF3EA);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select_1 runs the DAL's Select_1 first and converts only after it succeeds; the list it
        /// returns is the converter's, which replaces the empty one made at declaration.
        /// </summary>
        public IList<entidadeTempHistFaturaNF3EA> Select_1(entidadeTempHistFaturaNF3EA objTempHistFaturaNF3EA) {
            dalTempHistFaturaNF3EA objDaTempHistFaturaNF3EA = null;
            List<entidadeTempHistFaturaNF3EA> listEntidadeTempHistFaturaNF3EA = new List<entidadeTempHistFaturaNF3EA>();
            regraNegocioGlobal objregraNegocioGlobal = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempHistFaturaNF3EA = new dalTempHistFaturaNF3EA();
                dtbRetorno = objDaTempHistFaturaNF3EA.Select_1(objTempHistFaturaNF3EA);
                objregraNegocioGlobal = new regraNegocioGlobal();
                listEntidadeTempHistFaturaNF3EA = regraNegocioGlobal.ConvertDataTable<entidadeTempHistFaturaNF3EA>(dtbRetorno);
                return listEntidadeTempHistFaturaNF3EA;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempHistFaturaNF3EA
}
