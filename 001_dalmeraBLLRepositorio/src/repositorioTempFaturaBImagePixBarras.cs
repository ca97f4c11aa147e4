/*
 * Wraps dalTempFaturaBImagePixBarras for entidadeTempFaturaBImagePixBarras records with four
 * pass-through operations: insert, update, delete and a query that returns a DataTable. Each
 * operation creates its own DAL object and calls the method of the same name with the entity
 * unchanged, so the class keeps no state between calls. Errors are not handled here; the bare
 * rethrow lets them reach the caller exactly as thrown.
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
    public class repositorioTempFaturaBImagePixBarras
    {
        /// <summary>
        /// Unlike the other temporary invoice repositories here, this one has a single Update and a
        /// single Select, with no numbered variants.
        /// </summary>
        public void Insert(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras) {
            dalTempFaturaBImagePixBarras objDaTempFaturaBImagePixBarras = null;

            try {
                objDaTempFaturaBImagePixBarras = new dalTempFaturaBImagePixBarras();
                objDaTempFaturaBImagePixBarras.Insert(objTempFaturaBImagePixBarras);
            } catch (Exception) {
                throw;
            }
        }

        public void Update(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras) {
            dalTempFaturaBImagePixBarras objDaTempFaturaBImagePixBarras = null;

            try {
                objDaTempFaturaBImagePixBarras = new dalTempFaturaBImagePixBarras();
                objDaTempFaturaBImagePixBarras.Update(objTempFaturaBImagePixBarras);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Delete passes the whole entity, not a key, so whichever fields the DAL reads from it
        /// must be filled by the caller.
        /// </summary>
        public void Delete(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras) {
            dalTempFaturaBImagePixBarras objDaTempFaturaBImagePixBarras = null;

            try {
                objDaTempFaturaBImagePixBarras = new dalTempFaturaBImagePixBarras();
                objDaTempFaturaBImagePixBarras.Delete(objTempFaturaBImagePixBarras);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// dtbRetorno starts as null but is returned only after the DAL call completes, so a
        /// failing query throws rather than returning null.
        /// </summary>
        public DataTable Select(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras) {
            dalTempFaturaBImagePixBarras objDaTempFaturaBImagePixBarras = null;
            DataTable dtbRetorno = null;

            try {
                objDaTempFaturaBImagePixBarras = new dalTempFaturaBImagePixBarras();
                dtbRetorno = objDaTempFaturaBImagePixBarras.Select(objTempFaturaBImagePixBarras);
                return dtbRetorno;
            } catch (Exception) {
                throw;
            }
        }
    }//FINAL CLASS repositorioTempFaturaBImagePixBarras
}
