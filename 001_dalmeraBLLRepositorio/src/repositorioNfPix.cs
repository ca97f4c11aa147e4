/*
 * Passes Pix entity operations to a new dalNfPix on each call. Insert, Update and Delete forward
 * the entity and return nothing, while Select turns the returned DataTable into a typed list
 * through regraNegocioGlobal.ConvertDataTable. Every catch rethrows unchanged, so failures reach
 * the caller with their original stack trace.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioNfPix
    {
        public void Insert(entidadeNfPix objNfPix)
        {
            dalNfPix dal = null;
            try
            {
                dal = new dalNfPix();
                dal.Insert(objNfPix);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void Update(entidadeNfPix objNfPix)
        {
            dalNfPix dal = null;
            try
            {
                dal = new dalNfPix();
                dal.Update(objNfPix);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeNfPix objNfPix)
        {
            dalNfPix dal = null;
            try
            {
                dal = new dalNfPix();
                dal.Delete(objNfPix);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The list comes from ConvertDataTable&lt;entidadeNfPix&gt;, so that method decides how
        /// columns map to properties and what an empty table produces.
        /// </summary>
        public IList<entidadeNfPix> Select(entidadeNfPix objNfPix)
        {
            dalNfPix dal = null;
            List<entidadeNfPix> lista = new List<entidadeNfPix>();
            regraNegocioGlobal hlp = null;
            DataTable dt = null;
            try
            {
                dal = new dalNfPix();
                dt = dal.Select(objNfPix);
                hlp = new regraNegocioGlobal();
                lista = regraNegocioGlobal.ConvertDataTable<entidadeNfPix>(dt);

                return lista;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
