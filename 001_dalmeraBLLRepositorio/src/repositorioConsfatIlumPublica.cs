/*
 * Fetches entidadeConsfatIlumPublica records. Select hands the filter entity to a new
 * dalConsfatIlumPublica, takes back a DataTable, and returns the list that
 * regraNegocioGlobal.ConvertDataTable builds from it. The class holds no fields, so each call
 * stands alone.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeConsfatIlumPublica
    /// </summary>
    public class repositorioConsfatIlumPublica
    {
        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsfatIlumPublica
        /// </summary>
        public IList<entidadeConsfatIlumPublica> Select(entidadeConsfatIlumPublica objConsfatIlumPublica)
        {
            try
            {
                dalConsfatIlumPublica objdalConsfatIlumPublica = new dalConsfatIlumPublica();
                List<entidadeConsfatIlumPublica> lstConsfatIlumPublica = new List<entidadeConsfatIlumPublica>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                DataTable dtConsfatIlumPublica = objdalConsfatIlumPublica.Select(objConsfatIlumPublica);

                objregraNegocioGlobal = new regraNegocioGlobal();

                // ConvertDataTable is static and called through the type name, and its list goes
                // back to the caller without further filtering or sorting.
                lstConsfatIlumPublica = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsfatIlumPublica>(dtConsfatIlumPublica);

                return lstConsfatIlumPublica;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace intact, so callers
                // see DAL failures exactly as they were raised.
                throw;
            }

        }
        #endregion
    }
}
