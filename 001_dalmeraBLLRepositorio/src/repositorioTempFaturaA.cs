/*
 * Passes entidadeTempFaturaA entities to dalTempFaturaA for an insert, two update variants, a
 * delete and two queries, with one method for each DAL call of the same name. A fresh
 * dalTempFaturaA is created inside every method, so nothing is shared between calls and they can
 * be made in any order. Arguments go through unchecked. Any exception from the DAL, including one
 * from its constructor, is rethrown by a bare throw with its stack trace intact.
 */
using System;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Repositorio para lidar com as tabelas temporárias das funções externas 
    /// </summary>
    public class repositorioTempFaturaA
    {
        /// <summary>
        /// The entity reaches dalTempFaturaA.Insert as received; no field is validated or defaulted
        /// in this layer.
        /// </summary>
        public void Insert(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                objDaTempFaturaA.Insert(objTempFaturaA);
            } catch (Exception) {
                throw;
            }
        }

        public void Update(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                objDaTempFaturaA.Update(objTempFaturaA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update_1 forwards to dalTempFaturaA.Update_1 rather than Update; what each one changes
        /// is decided in the DAL, not here.
        /// </summary>
        public void Update_1(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                objDaTempFaturaA.Update_1(objTempFaturaA);
            } catch (Exception) {
                throw;
            }
        }

        public void Delete(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                objDaTempFaturaA.Delete(objTempFaturaA);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Select and SelectOthersTables both return the DAL's DataTable unchanged; the only
        /// difference between them is which DAL query runs.
        /// </summary>
        public DataTable Select(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                dtbRetorno = objDaTempFaturaA.Select(objTempFaturaA);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// dtbRetorno is returned only after the DAL call completes, so a failing query throws
        /// instead of returning the initial null.
        /// </summary>
        public DataTable SelectOthersTables(entidadeTempFaturaA objTempFaturaA) {
            dalTempFaturaA objDaTempFaturaA = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaA = new dalTempFaturaA();
                dtbRetorno = objDaTempFaturaA.SelectOthersTables(objTempFaturaA);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempFaturaA
}
