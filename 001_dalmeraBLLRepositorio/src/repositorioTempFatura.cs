/*
 * Exposes an insert, three update variants, a delete and two query variants for
 * entidadeTempFatura. Each method passes the entity unchanged to the dalTempFatura method of the
 * same name. Every method builds its own dalTempFatura, so the class holds no fields, keeps no
 * state between calls and needs no call order. No method checks or alters its argument, so a null
 * entity reaches the DAL as it is. Each catch rethrows with a bare throw, so the caller sees the
 * DAL's exception with its original stack trace.
 */
using System;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Repositorio para lidar com as tabelas temporárias das funções externas 
    /// </summary>
    public class repositorioTempFatura
    {
        /// <summary>
        /// The DAL object is created inside the try, so a failure in its constructor also passes
        /// through the rethrow to the caller.
        /// </summary>
        public void Insert(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;

            try {
                objDaTempFatura = new dalTempFatura();
                objDaTempFatura.Insert(objTempFatura);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update builds a fresh DAL object just as Insert does, so calling Insert and then Update
        /// uses two separate dalTempFatura instances.
        /// </summary>
        public void Update(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;

            try {
                objDaTempFatura = new dalTempFatura();
                objDaTempFatura.Update(objTempFatura);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Update_1 and Update_2 differ from Update only in which dalTempFatura method they call;
        /// the repository adds no logic to tell them apart.
        /// </summary>
        public void Update_1(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;

            try {
                objDaTempFatura = new dalTempFatura();
                objDaTempFatura.Update_1(objTempFatura);
            } catch (Exception) {
                throw;
            }
        }

        public void Update_2(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;

            try {
                objDaTempFatura = new dalTempFatura();
                objDaTempFatura.Update_2(objTempFatura);
            } catch (Exception) {
                throw;
            }
        }

        public void Delete(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;

            try {
                objDaTempFatura = new dalTempFatura();
                objDaTempFatura.Delete(objTempFatura);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The DataTable is returned just as dalTempFatura built it; no rows or columns are
        /// filtered, reshaped or copied here.
        /// </summary>
        public DataTable SelectOthersTables(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFatura = new dalTempFatura();
                dtbRetorno = objDaTempFatura.SelectOthersTables(objTempFatura);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// SelectOthersTables_1 follows the same steps as SelectOthersTables and differs only in
        /// the DAL query it runs.
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeTempFatura objTempFatura) {
            dalTempFatura objDaTempFatura = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFatura = new dalTempFatura();
                dtbRetorno = objDaTempFatura.SelectOthersTables_1(objTempFatura);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempFatura
}
