/*
 * Passes disjuntor writes from the business layer to dalDisjuntor and maps its query results into
 * entidadeDisjuntor lists, with a new DAL instance for each call, so no state is shared and calls
 * need no set order. Insert, Update, Update_1 and Delete hand the entity over unchanged. Select
 * copies four columns for each row and SelectMax copies only ID, both skipping DBNull values.
 * Exceptions reach the caller unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioDisjuntor
    {
        public void Insert(entidadeDisjuntor objDisjuntor)
        {
            dalDisjuntor objdalDisjuntor = null;
            try
            {
                objdalDisjuntor = new dalDisjuntor();
                objdalDisjuntor.Insert(objDisjuntor);
            }
            catch (Exception) 
            {
                // A bare throw; keeps the original stack trace for the caller.
                throw;
            }
        }
        public void Update(entidadeDisjuntor objDisjuntor)
        {
            dalDisjuntor objdalDisjuntor = null;
            try
            {
                objdalDisjuntor = new dalDisjuntor();
                objdalDisjuntor.Update(objDisjuntor);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calls dalDisjuntor.Update_1 instead of Update; which columns each variant changes is
        /// decided by its DAL statement.
        /// </summary>
        public void Update_1(entidadeDisjuntor objDisjuntor)
        { 
            dalDisjuntor objdalDisjuntor = null;
            try
            {
                objdalDisjuntor = new dalDisjuntor();
                objdalDisjuntor.Update_1(objDisjuntor); 
            }
            catch (Exception)
            {
                throw;
            }
        }                
        /// <summary>
        /// The entity is passed whole; dalDisjuntor.Delete picks the fields that identify the row.
        /// </summary>
        public void Delete(entidadeDisjuntor objDisjuntor)
        { 
            dalDisjuntor objdalDisjuntor = null;
            try
            {
                objdalDisjuntor = new dalDisjuntor();
                objdalDisjuntor.Delete(objDisjuntor); 
            }
            catch (Exception)
            {
                throw;
            }
        }       
        /// <summary>
        /// Returns an empty list, not null, when no rows match; the caller's entity is used only as
        /// the filter.
        /// </summary>
        public IList<entidadeDisjuntor> Select(entidadeDisjuntor objDisjuntor)
        {
            dalDisjuntor objdalDisjuntor = null;          

            IList<entidadeDisjuntor> ilstDisjuntor = new List<entidadeDisjuntor>();
            DataTable dtbDisjuntor = null;

            try
            {
                objdalDisjuntor = new dalDisjuntor();
                dtbDisjuntor = objdalDisjuntor.Select(objDisjuntor);

                foreach (DataRow dtrDisjuntor in dtbDisjuntor.Rows)
                {
                    objDisjuntor = new entidadeDisjuntor();
                    // Each column is copied only when it is not DBNull; a row with SITUACAO DBNull
                    // keeps that property at its starting value, while ID, DESCRICAO and
                    // IDUSUARIOS are still filled if present.
                    if (!Convert.IsDBNull(dtrDisjuntor["ID"]))
                        objDisjuntor.ID = Convert.ToInt32(dtrDisjuntor["ID"]);
                    if (!Convert.IsDBNull(dtrDisjuntor["DESCRICAO"]))
                        objDisjuntor.DESCRICAO = dtrDisjuntor["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dtrDisjuntor["SITUACAO"]))
                        objDisjuntor.SITUACAO = dtrDisjuntor["SITUACAO"].ToString();
                    // Convert.ToInt32 throws on values that are not numeric or do not fit in
                    // Int32.
                    if (!Convert.IsDBNull(dtrDisjuntor["IDUSUARIOS"]))
                        objDisjuntor.IDUSUARIOS = Convert.ToInt32(dtrDisjuntor["IDUSUARIOS"]);

                    ilstDisjuntor.Add(objDisjuntor);
                }
                return ilstDisjuntor;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads only the ID column, so every other property of the returned entities keeps its
        /// starting value. Example: a result of one row with ID 42 gives a list of one entity with
        /// ID 42.
        /// </summary>
        public IList<entidadeDisjuntor> SelectMax(entidadeDisjuntor objDisjuntor)
        {
            dalDisjuntor objdalDisjuntor = null;          

            IList<entidadeDisjuntor> ilstDisjuntor = new List<entidadeDisjuntor>();
            DataTable dtbDisjuntor = null;

            try
            {
                objdalDisjuntor = new dalDisjuntor();
                dtbDisjuntor = objdalDisjuntor.SelectMax(objDisjuntor);

                foreach (DataRow dtrDisjuntor in dtbDisjuntor.Rows)
                {
                    objDisjuntor = new entidadeDisjuntor();
                    // If the table holds one row whose ID is DBNull, the list still holds one
                    // entity, with ID left at its starting value; an empty table gives an empty
                    // list.
                    if (!Convert.IsDBNull(dtrDisjuntor["ID"]))
                        objDisjuntor.ID = Convert.ToInt32(dtrDisjuntor["ID"]);

                    ilstDisjuntor.Add(objDisjuntor);
                }
                return ilstDisjuntor;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
