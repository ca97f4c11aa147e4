/*
 * Fetches entidadeUsuarioAPI records from dalUsuarioAPI and turns the returned DataTable into a
 * list with the generic regraNegocioGlobal.ConvertDataTable helper rather than mapping columns by
 * hand. Any exception is rethrown unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUsuarioAPI
    {
        public IList<entidadeUsuarioAPI> Select(entidadeUsuarioAPI objUsuarioAPI)
        {
            dalUsuarioAPI objDALUsuarioAPI = null;
            List<entidadeUsuarioAPI> objListaUsuarioAPI = new List<entidadeUsuarioAPI>();
            regraNegocioGlobal objRNGlobal = null;

            DataTable dt = null;
            try
            {
                objDALUsuarioAPI = new dalUsuarioAPI();
                dt = objDALUsuarioAPI.Select(objUsuarioAPI);
                objRNGlobal = new regraNegocioGlobal();
                // The static generic helper does the mapping, so the rules for turning rows into
                // properties live there rather than in this class.
                objListaUsuarioAPI = regraNegocioGlobal.ConvertDataTable<entidadeUsuarioAPI>(dt);

                return objListaUsuarioAPI;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
