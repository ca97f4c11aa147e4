/*
 * Exposes insert, update, delete and select for entidadeTempFaturaAImagePixBarras by passing the
 * entity to a new dalTempFaturaAImagePixBarras on every call. Nothing is cached on this class, so
 * each operation stands alone and the caller decides their sequence. Select returns the data
 * layer's DataTable directly instead of mapping it to entities. Exceptions from the data layer are
 * rethrown unchanged.
 */
using System;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTempFaturaAImagePixBarras
    {
        /// <summary>
        /// No validation happens here; the entity goes straight to the data layer's Insert.
        /// </summary>
        public void Insert(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            dalTempFaturaAImagePixBarras objdalTempFaturaAImagePixBarras = null;

            try
            {
                objdalTempFaturaAImagePixBarras = new dalTempFaturaAImagePixBarras();
                objdalTempFaturaAImagePixBarras.Insert(objTempFaturaAImagePixBarras);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Update and Delete repeat Insert's pattern, each handing the whole entity to the matching
        /// data-layer method.
        /// </summary>
        public void Update(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            dalTempFaturaAImagePixBarras objdalTempFaturaAImagePixBarras = null;

            try
            {
                objdalTempFaturaAImagePixBarras = new dalTempFaturaAImagePixBarras();
                objdalTempFaturaAImagePixBarras.Update(objTempFaturaAImagePixBarras);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Delete(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            dalTempFaturaAImagePixBarras objdalTempFaturaAImagePixBarras = null;

            try
            {
                objdalTempFaturaAImagePixBarras = new dalTempFaturaAImagePixBarras();
                objdalTempFaturaAImagePixBarras.Delete(objTempFaturaAImagePixBarras);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns the DataTable untouched, including a null if the data layer yields one, so
        /// callers that need entities must convert it themselves.
        /// </summary>
        public DataTable Select(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            dalTempFaturaAImagePixBarras objdalTempFaturaAImagePixBarras = null;
            DataTable dtbl = null;

            try
            {
                objdalTempFaturaAImagePixBarras = new dalTempFaturaAImagePixBarras();
                dtbl = objdalTempFaturaAImagePixBarras.Select(objTempFaturaAImagePixBarras);
                return dtbl;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
