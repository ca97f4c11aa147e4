/*
 * Moves entidadeSetoresUsu data between callers and dalSetoresUsu. Insert, Update, Update_1 and
 * Delete forward the entity as it is. Select and SelectMax convert each DataTable row into a new
 * entity. Each method creates its own dalSetoresUsu, so nothing carries over between calls and
 * they can run in any order. Exceptions are caught only to be rethrown, which keeps the original
 * stack trace.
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
    public class repositorioSetoresUsu
    {
        /// <summary>
        /// The entity goes to the data layer exactly as received; this method does no validation
        /// and no mapping.
        /// </summary>
        public void Insert(entidadeSetoresUsu objSetoresUsu)
        {
                   
            dalSetoresUsu objDALSetoresUsu = null;
            
            try
            {
                                
                objDALSetoresUsu = new dalSetoresUsu();

                objDALSetoresUsu.Insert(objSetoresUsu);

            }
            catch (Exception ex)
            {                
                throw;
            }
                      
        }

        public void Update(entidadeSetoresUsu objSetoresUsu)
        {


            dalSetoresUsu objDALSetoresUsu = null;

            try
            {

                objDALSetoresUsu = new dalSetoresUsu();

                objDALSetoresUsu.Update(objSetoresUsu);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Same pattern as Update, routed to dalSetoresUsu.Update_1. How it differs from Update
        /// depends entirely on the data layer.
        /// </summary>
        public void Update_1(entidadeSetoresUsu objSetoresUsu)
        {


            dalSetoresUsu objDALSetoresUsu = null;

            try
            {

                objDALSetoresUsu = new dalSetoresUsu();

                objDALSetoresUsu.Update_1(objSetoresUsu);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public void Delete(entidadeSetoresUsu objSetoresUsu)
        {


            dalSetoresUsu objDALSetoresUsu = null;

            try
            {

                objDALSetoresUsu = new dalSetoresUsu();

                objDALSetoresUsu.Delete(objSetoresUsu);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// The caller's entity serves only as query input. Results come back as newly created
        /// entities, one per row, in the table's row order. An empty table gives an empty list.
        /// </summary>
        public IList<entidadeSetoresUsu> Select(entidadeSetoresUsu objSetoresUsu)
        {


            dalSetoresUsu objDALSetoresUsu = null;
            List<entidadeSetoresUsu> listEntidadeSetoresUsu = new List<entidadeSetoresUsu>();
            DataTable dtSetoresUsu = null;

            try
            {

                objDALSetoresUsu = new dalSetoresUsu();

                dtSetoresUsu = objDALSetoresUsu.Select(objSetoresUsu);

                foreach (DataRow dr in dtSetoresUsu.Rows)
                {
                    objSetoresUsu = new entidadeSetoresUsu();

                    // Rows carry two link columns, IDSETORES_DET and IDUSUARIOS_SET, besides the
                    // IDUSUARIOS column. Each is converted with Convert.ToInt32 only when it is
                    // not DBNull. A non-numeric string value throws FormatException, which the
                    // catch rethrows.
                    if (!Convert.IsDBNull(dr["ID"])) objSetoresUsu.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDSETORES_DET"])) objSetoresUsu.IDSETORES_DET = Convert.ToInt32(dr["IDSETORES_DET"]);
                    if (!Convert.IsDBNull(dr["IDUSUARIOS_SET"])) objSetoresUsu.IDUSUARIOS_SET = Convert.ToInt32(dr["IDUSUARIOS_SET"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objSetoresUsu.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objSetoresUsu.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objSetoresUsu.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);

                    listEntidadeSetoresUsu.Add(objSetoresUsu);
                }

                return listEntidadeSetoresUsu;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Builds entities holding just the ID column. Every other property keeps its default, so
        /// callers should read only ID from these results.
        /// </summary>
        public IList<entidadeSetoresUsu> SelectMax(entidadeSetoresUsu objSetoresUsu)
        {


            dalSetoresUsu objDALSetoresUsu = null;
            List<entidadeSetoresUsu> listEntidadeSetoresUsu = new List<entidadeSetoresUsu>();
            DataTable dtSetoresUsu = null;

            try
            {

                objDALSetoresUsu = new dalSetoresUsu();

                dtSetoresUsu = objDALSetoresUsu.SelectMax(objSetoresUsu);

                foreach (DataRow dr in dtSetoresUsu.Rows)
                {
                    objSetoresUsu = new entidadeSetoresUsu();

                    if (!Convert.IsDBNull(dr["ID"])) objSetoresUsu.ID = Convert.ToInt32(dr["ID"]);

                    listEntidadeSetoresUsu.Add(objSetoresUsu);
                }

                return listEntidadeSetoresUsu;
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; any partial list built before the failure is discarded.
                throw;
            }

        }
    }
}
