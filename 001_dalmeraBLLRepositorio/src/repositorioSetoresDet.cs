/*
 * Passes entidadeSetoresDet objects between callers and the data layer. Insert, Update, Update_1
 * and Delete hand the entity unchanged to a newly built dalSetoresDet. Select and SelectMax take
 * the DataTable that dalSetoresDet returns and copy each row into a new entity. Each call creates
 * its own data-layer object, so the class holds no state and its methods can be called in any
 * order. Every catch block rethrows with a bare throw, so callers get the data layer's own
 * exception and stack trace.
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
    public class repositorioSetoresDet
    {
        /// <summary>
        /// Any check on the entity happens inside dalSetoresDet.Insert; this method adds no
        /// validation of its own.
        /// </summary>
        public void Insert(entidadeSetoresDet objSetoresDet)
        {
                   
            dalSetoresDet objDALSetoresDet = null;
            
            try
            {
                                
                objDALSetoresDet = new dalSetoresDet();

                objDALSetoresDet.Insert(objSetoresDet);

            }
            catch (Exception ex)
            {                
                // A bare throw rethrows the caught exception without resetting its stack trace, so
                // the failure still points into the data layer.
                throw;
            }
                      
        }

        public void Update(entidadeSetoresDet objSetoresDet)
        {


            dalSetoresDet objDALSetoresDet = null;

            try
            {

                objDALSetoresDet = new dalSetoresDet();

                objDALSetoresDet.Update(objSetoresDet);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Follows the same path as Update but calls the data layer's Update_1. Which columns or
        /// keys each variant writes is decided in dalSetoresDet, not here.
        /// </summary>
        public void Update_1(entidadeSetoresDet objSetoresDet)
        {


            dalSetoresDet objDALSetoresDet = null;

            try
            {

                objDALSetoresDet = new dalSetoresDet();

                objDALSetoresDet.Update_1(objSetoresDet);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public void Delete(entidadeSetoresDet objSetoresDet)
        {


            dalSetoresDet objDALSetoresDet = null;

            try
            {

                objDALSetoresDet = new dalSetoresDet();

                objDALSetoresDet.Delete(objSetoresDet);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// The argument is used only as input to the data-layer query. The local name is then
        /// reused for each row's new entity, so this method does not change the caller's object. A
        /// table with no rows gives an empty list, not null.
        /// </summary>
        public IList<entidadeSetoresDet> Select(entidadeSetoresDet objSetoresDet)
        {


            dalSetoresDet objDALSetoresDet = null;
            List<entidadeSetoresDet> listEntidadeSetoresDet = new List<entidadeSetoresDet>();
            DataTable dtSetoresDet = null;

            try
            {

                objDALSetoresDet = new dalSetoresDet();

                dtSetoresDet = objDALSetoresDet.Select(objSetoresDet);

                foreach (DataRow dr in dtSetoresDet.Rows)
                {
                    objSetoresDet = new entidadeSetoresDet();

                    // Each column is copied only when it is not DBNull, so a null value leaves the
                    // new entity's default in place. A column name absent from the table makes the
                    // row indexer throw ArgumentException. Convert.ToInt32 rounds a fractional
                    // value to the nearest even integer, for example 2.5 becomes 2.
                    if (!Convert.IsDBNull(dr["ID"])) objSetoresDet.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDSETORES_GRU"])) objSetoresDet.IDSETORES_GRU = Convert.ToInt32(dr["IDSETORES_GRU"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objSetoresDet.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objSetoresDet.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objSetoresDet.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);

                    listEntidadeSetoresDet.Add(objSetoresDet);
                }

                return listEntidadeSetoresDet;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Reads only the ID column of each row, so every other property of the returned entities
        /// keeps its default. How many rows come back depends on the dalSetoresDet.SelectMax query.
        /// </summary>
        public IList<entidadeSetoresDet> SelectMax(entidadeSetoresDet objSetoresDet)
        {


            dalSetoresDet objDALSetoresDet = null;
            List<entidadeSetoresDet> listEntidadeSetoresDet = new List<entidadeSetoresDet>();
            DataTable dtSetoresDet = null;

            try
            {

                objDALSetoresDet = new dalSetoresDet();

                dtSetoresDet = objDALSetoresDet.SelectMax(objSetoresDet);

                foreach (DataRow dr in dtSetoresDet.Rows)
                {
                    objSetoresDet = new entidadeSetoresDet();

                    if (!Convert.IsDBNull(dr["ID"])) objSetoresDet.ID = Convert.ToInt32(dr["ID"]);

                    listEntidadeSetoresDet.Add(objSetoresDet);
                }

                return listEntidadeSetoresDet;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
