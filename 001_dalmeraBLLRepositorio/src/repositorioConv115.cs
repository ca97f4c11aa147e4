/*
 * Reads entidadeConv115 records. Select sends the filter entity to a new dalConv115, gets a
 * DataTable back, and returns the list that regraNegocioGlobal.ConvertDataTable makes from it,
 * rethrowing any exception unchanged.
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
    /// Classe que implementa as operacoes do banco de dados para classe entidadeConv115
    /// </summary>
    public class repositorioConv115
    {
        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConv115
        /// </summary>
        public IList<entidadeConv115> Select(entidadeConv115 objConv115)
        {
            try
            {
                dalConv115 objdalConv115 = new dalConv115();
                List<entidadeConv115> lstConv115 = new List<entidadeConv115>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                DataTable dtConv115 = objdalConv115.Select(objConv115);

                objregraNegocioGlobal = new regraNegocioGlobal();

                // This method adds no filtering or sorting on top of what the DAL query and
                // ConvertDataTable produce.
                lstConv115 = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConv115>(dtConv115);

                return lstConv115;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
