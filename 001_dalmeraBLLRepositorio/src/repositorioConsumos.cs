/*
 * Routes every operation on entidadeConsumos to a new dalConsumos and adds nothing of its own
 * beyond shaping the result. The writes (Insert, Insert_1, Insert_2, Update, Update_1, Delete,
 * Execute) pass the entity through and return nothing. Select and Select_5 return the DAL's
 * DataTable as is, while Select_1 to Select_4 turn it into a list via
 * regraNegocioGlobal.ConvertDataTable. There are no fields, so no call order or shared state ties
 * the methods together, and every exception is rethrown unchanged.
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
    /// Classe que implementa as operacoes do banco de dados para classe entidadeConsumos
    /// </summary>
    public class repositorioConsumos
    {
        #region[Insert]
        /// <summary>
        /// Metodo de insert na entidade entidadeConsumos
        /// </summary>
        public void Insert(entidadeConsumos objConsumos)
        {
            try
            {
                // The numbered insert variants differ only in which DAL method they call: Insert
                // here, then Insert_1 and Insert_2 below. What each one writes is decided in
                // dalConsumos.
                dalConsumos objdalConsumos = new dalConsumos();

                objdalConsumos.Insert(objConsumos);
            }
            catch (Exception)
            {
                // A bare throw leaves the exception and its stack trace as the DAL raised them;
                // the catch block does nothing else.
                throw;
            }
        }
        #endregion

        #region[Insert_1]
        /// <summary>
        /// Metodo de insert na entidade entidadeConsumos
        /// </summary>
        public void Insert_1(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Forwards to dalConsumos.Insert_1. Nothing is set or checked here, so the entity
                // must already carry whatever fields that DAL method reads.
                objdalConsumos.Insert_1(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Insert_2]
        /// <summary>
        /// Metodo de insert na entidade entidadeConsumos
        /// </summary>
        public void Insert_2(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Forwards to dalConsumos.Insert_2 with the entity exactly as received.
                objdalConsumos.Insert_2(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Update]
        /// <summary>
        /// Metodo de update na entidade entidadeConsumos
        /// </summary>
        public void Update(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Update and Update_1 each map one to one onto the DAL method of the same name.
                objdalConsumos.Update(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Update_1]
        /// <summary>
        /// Metodo de update na entidade entidadeConsumos
        /// </summary>
        public void Update_1(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Forwards to dalConsumos.Update_1; which columns change is set by that DAL
                // method, not by this class.
                objdalConsumos.Update_1(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Delete]
        /// <summary>
        /// Metodo de delete na entidade entidadeConsumos
        /// </summary>
        public void Delete(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Forwards the entity to dalConsumos.Delete; no confirmation or row count comes
                // back to the caller.
                objdalConsumos.Delete(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Execute]
        /// <summary>
        /// Metodo de execucao na entidade entidadeConsumos
        /// </summary>
        public void Execute(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();

                // Execute also returns nothing, so any outcome other than an exception is
                // invisible to the caller.
                objdalConsumos.Execute(objConsumos);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public DataTable Select(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                DataTable dtConsumos = new DataTable();

                // Raw DataTable from dalConsumos.Select. Unlike the list-returning selects, no
                // conversion is applied, so column names and types are those of the query.
                dtConsumos = objdalConsumos.Select(objConsumos);

                return dtConsumos;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_1]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public IList<entidadeConsumos> Select_1(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                List<entidadeConsumos> lstConsumos = new List<entidadeConsumos>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                // Select_1 to Select_4 share one shape: call the DAL query with the same suffix,
                // convert the table with ConvertDataTable, and return the list.
                DataTable dtConsumos = objdalConsumos.Select_1(objConsumos);

                objregraNegocioGlobal = new regraNegocioGlobal();

                lstConsumos = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumos>(dtConsumos);

                return lstConsumos;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_2]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public IList<entidadeConsumos> Select_2(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                List<entidadeConsumos> lstConsumos = new List<entidadeConsumos>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                DataTable dtConsumos = objdalConsumos.Select_2(objConsumos);

                objregraNegocioGlobal = new regraNegocioGlobal();

                // Same pattern as Select_1, run against dalConsumos.Select_2.
                lstConsumos = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumos>(dtConsumos);

                return lstConsumos;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_3]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public IList<entidadeConsumos> Select_3(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                List<entidadeConsumos> lstConsumos = new List<entidadeConsumos>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                DataTable dtConsumos = objdalConsumos.Select_3(objConsumos);

                objregraNegocioGlobal = new regraNegocioGlobal();

                // Same pattern, run against dalConsumos.Select_3.
                lstConsumos = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumos>(dtConsumos);

                return lstConsumos;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_4]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public IList<entidadeConsumos> Select_4(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                List<entidadeConsumos> lstConsumos = new List<entidadeConsumos>();
                regraNegocioGlobal objregraNegocioGlobal = null;

                // Select_5 also calls dalConsumos.Select_4, so this list and Select_5's table hold
                // the same rows.
                DataTable dtConsumos = objdalConsumos.Select_4(objConsumos);

                objregraNegocioGlobal = new regraNegocioGlobal();

                lstConsumos = BLL.RegraNegocio.regraNegocioGlobal.ConvertDataTable<entidadeConsumos>(dtConsumos);

                return lstConsumos;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select_5]
        /// <summary>
        /// Metodo de consulta de entidade entidadeConsumos
        /// </summary>
        public DataTable Select_5(entidadeConsumos objConsumos)
        {
            try
            {
                dalConsumos objdalConsumos = new dalConsumos();
                DataTable dtConsumos = new DataTable();

                // Calls dalConsumos.Select_4, giving the raw-table form of Select_4's result, so a
                // change to that DAL query changes both methods.
                dtConsumos = objdalConsumos.Select_4(objConsumos);

                return dtConsumos;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, as in every method of this class.
                throw;
            }
        }
        #endregion
    }
}
