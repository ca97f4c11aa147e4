/*
 * Wraps dalConsumiPalm for entidadeConsumiPalm. Insert and Delete pass the entity straight to the
 * DAL. Select and Select_1 return the DAL table turned into a list by
 * regraNegocioGlobal.ConvertDataTable, and Select_2 returns the DAL table itself. Each method
 * builds its own dalConsumiPalm, the class keeps no state, and no call order is required. Any
 * exception from the DAL or the conversion is rethrown unchanged.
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
    /// Classe que implementa as operacoes do banco de dados para classe entidadeConsumiPalm
    /// </summary>
    public class repositorioConsumiPalm
    {
        #region[Insert]
        /// <summary>
        /// Metodo de insert na entidade entidadeConsumiPalm
        /// </summary>
        public void Insert(entidadeConsumiPalm objConsumiPalm)
        {
            try
            {
                // The entity goes to the DAL unchanged and nothing is checked here, so a null or
                // partly filled entity reaches dalConsumiPalm.Insert as given.
                dalConsumiPalm objdalConsumiPalm = new dalConsumiPalm();

                objdalConsumiPalm.Insert(objConsumiPalm);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumiPalm
        /// </summary>
        public IList<entidadeConsumiPalm> Select(entidadeConsumiPalm objConsumiPalm)
        {
            try
            {
                dalConsumiPalm objdalConsumiPalm = new dalConsumiPalm();
                List<entidadeConsumiPalm> lstConsumiPalm = new List<entidadeConsumiPalm>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                // Uses the DAL's Select query; Select_1 below differs only in calling
                // dalConsumiPalm.Select_1.
                DataTable dtConsumiPalm = objdalConsumiPalm.Select(objConsumiPalm);

                objregraNegocioGlobal = new regraNegocioGlobal();

                lstConsumiPalm = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumiPalm>(dtConsumiPalm);

                return lstConsumiPalm;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_1]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumiPalm
        /// </summary>
        public IList<entidadeConsumiPalm> Select_1(entidadeConsumiPalm objConsumiPalm)
        {
            try
            {
                dalConsumiPalm objdalConsumiPalm = new dalConsumiPalm();
                List<entidadeConsumiPalm> lstConsumiPalm = new List<entidadeConsumiPalm>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                // Select_2 runs this same DAL query, so both methods return the same rows, one as
                // entities and one as a DataTable.
                DataTable dtConsumiPalm = objdalConsumiPalm.Select_1(objConsumiPalm);

                objregraNegocioGlobal = new regraNegocioGlobal();

                lstConsumiPalm = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumiPalm>(dtConsumiPalm);

                return lstConsumiPalm;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_2]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumiPalm
        /// </summary>
        public DataTable Select_2(entidadeConsumiPalm objConsumiPalm)
        {
            try
            {
                dalConsumiPalm objdalConsumiPalm = new dalConsumiPalm();
                DataTable dtConsumiPalm = new DataTable();

                // Calls dalConsumiPalm.Select_1, so the rows match Select_1's and only the return
                // type differs: callers get the raw columns with no conversion, and a change to
                // that DAL query changes both methods.
                dtConsumiPalm = objdalConsumiPalm.Select_1(objConsumiPalm);

                return dtConsumiPalm;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Delete]
        /// <summary>
        /// Metodo de delete na entidade entidadeConsumiPalm
        /// </summary>
        public void Delete(entidadeConsumiPalm objConsumiPalm)
        {
            try
            {
                dalConsumiPalm objdalConsumiPalm = new dalConsumiPalm();

                // Deletion goes straight through and returns nothing, so the caller gets no row
                // count or confirmation, only an exception on failure.
                objdalConsumiPalm.Delete(objConsumiPalm);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
