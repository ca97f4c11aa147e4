/*
 * Connects callers of entidadeSetoresGru to dalSetoresGru. The write methods (Insert, Update,
 * Update_1, Delete) pass the entity straight through. Select and SelectMax turn the returned
 * DataTable into a list of new entities, skipping DBNull columns. A fresh dalSetoresGru is built
 * inside every method, so calls share no state. Each catch block rethrows the exception unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioSetoresGru
    {
        /// <summary>
        /// Adds no checks before the insert; anything the data layer rejects surfaces as its
        /// exception through the rethrow below.
        /// </summary>
        public void Insert(entidadeSetoresGru objSetoresGru)
        {
                   
            dalSetoresGru objDALSetoresGru = null;
            
            try
            {
                                
                objDALSetoresGru = new dalSetoresGru();

                objDALSetoresGru.Insert(objSetoresGru);

            }
            catch (Exception ex)
            {                
                throw;
            }
                      
        }

        public void Update(entidadeSetoresGru objSetoresGru)
        {


            dalSetoresGru objDALSetoresGru = null;

            try
            {

                objDALSetoresGru = new dalSetoresGru();

                objDALSetoresGru.Update(objSetoresGru);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Identical to Update except that it calls dalSetoresGru.Update_1. Which fields this
        /// variant writes is defined in the data layer.
        /// </summary>
        public void Update_1(entidadeSetoresGru objSetoresGru)
        {


            dalSetoresGru objDALSetoresGru = null;

            try
            {

                objDALSetoresGru = new dalSetoresGru();

                objDALSetoresGru.Update_1(objSetoresGru);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public void Delete(entidadeSetoresGru objSetoresGru)
        {


            dalSetoresGru objDALSetoresGru = null;

            try
            {

                objDALSetoresGru = new dalSetoresGru();

                objDALSetoresGru.Delete(objSetoresGru);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Sends the given entity to the data layer as the query input, then builds a separate
        /// entity for each returned row. The caller's argument is not modified here. No rows gives
        /// an empty list.
        /// </summary>
        public IList<entidadeSetoresGru> Select(entidadeSetoresGru objSetoresGru)
        {


            dalSetoresGru objDALSetoresGru = null;
            List<entidadeSetoresGru> listEntidadeSetoresGru = new List<entidadeSetoresGru>();
            DataTable dtSetoresGru = null;

            try
            {

                objDALSetoresGru = new dalSetoresGru();

                dtSetoresGru = objDALSetoresGru.Select(objSetoresGru);

                foreach (DataRow dr in dtSetoresGru.Rows)
                {
                    objSetoresGru = new entidadeSetoresGru();

                    // Unlike SetoresDet rows, these rows carry no parent-group column: only ID,
                    // DESCRICAO, SITUACAO and IDUSUARIOS are mapped. A DBNull value leaves the
                    // property at the entity's default. DESCRICAO and SITUACAO are taken through
                    // ToString, so a non-text column is stored as its string form.
                    if (!Convert.IsDBNull(dr["ID"])) objSetoresGru.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objSetoresGru.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objSetoresGru.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objSetoresGru.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);

                    listEntidadeSetoresGru.Add(objSetoresGru);
                }

                return listEntidadeSetoresGru;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Only ID is copied from each row, so the other properties of each entity stay at their
        /// defaults. The row count is whatever dalSetoresGru.SelectMax returns.
        /// </summary>
        public IList<entidadeSetoresGru> SelectMax(entidadeSetoresGru objSetoresGru)
        {


            dalSetoresGru objDALSetoresGru = null;
            List<entidadeSetoresGru> listEntidadeSetoresGru = new List<entidadeSetoresGru>();
            DataTable dtSetoresGru = null;

            try
            {

                objDALSetoresGru = new dalSetoresGru();

                dtSetoresGru = objDALSetoresGru.SelectMax(objSetoresGru);

                foreach (DataRow dr in dtSetoresGru.Rows)
                {
                    objSetoresGru = new entidadeSetoresGru();

                    if (!Convert.IsDBNull(dr["ID"])) objSetoresGru.ID = Convert.ToInt32(dr["ID"]);

                    listEntidadeSetoresGru.Add(objSetoresGru);
                }

                return listEntidadeSetoresGru;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
