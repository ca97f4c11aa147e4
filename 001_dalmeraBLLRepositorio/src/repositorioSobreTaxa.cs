/*
 * Links entidadeSobreTaxa objects to dalSobreTaxa. Insert, Update, Update_1 and Delete forward the
 * entity as received. Select and Select_1 map result rows into entities column by column with
 * DBNull checks. Select_2 and Select_3 instead hand the DataTable to
 * regraNegocioGlobal.ConvertDataTable, so these two lists are shaped by that helper rather than by
 * this file. Every method builds its own dalSobreTaxa and rethrows any exception unchanged.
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
    public class repositorioSobreTaxa
    {
        /// <summary>
        /// The entity reaches dalSobreTaxa.Insert without any checks here; failures come back
        /// through the rethrow.
        /// </summary>
        public void Insert(entidadeSobreTaxa objSobreTaxa)
        {
                   
            dalSobreTaxa objDALSobreTaxa = null;
            
            try
            {
                                
                objDALSobreTaxa = new dalSobreTaxa();

                objDALSobreTaxa.Insert(objSobreTaxa);

            }
            catch (Exception ex)
            {                
                throw;
            }
                      
        }

        public void Update(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                objDALSobreTaxa.Update(objSobreTaxa);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Same path as Update but calls dalSobreTaxa.Update_1; which columns it changes is decided
        /// in the data layer.
        /// </summary>
        public void Update_1(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                objDALSobreTaxa.Update_1(objSobreTaxa);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public void Delete(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                objDALSobreTaxa.Delete(objSobreTaxa);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Uses the argument only as query input and returns new entities, one per row. The
        /// caller's object is left unchanged, and an empty table gives an empty list.
        /// </summary>
        public IList<entidadeSobreTaxa> Select(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;
            List<entidadeSobreTaxa> listEntidadeSobreTaxa = new List<entidadeSobreTaxa>();
            DataTable dtSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                dtSobreTaxa = objDALSobreTaxa.Select(objSobreTaxa);

                foreach (DataRow dr in dtSobreTaxa.Rows)
                {
                    objSobreTaxa = new entidadeSobreTaxa();

                    // CONS_ID and UNID_ID are copied as integers. ZONA, LIVRO, CONTA, CODIGO,
                    // MESANO, REFERENCIA and FLAG are copied as strings through ToString, so a
                    // numeric column is stored in its text form. Any DBNull column is skipped and
                    // keeps the entity's default.
                    if (!Convert.IsDBNull(dr["ID"])) objSobreTaxa.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["CONS_ID"])) objSobreTaxa.CONS_ID = Convert.ToInt32(dr["CONS_ID"]);
                    if (!Convert.IsDBNull(dr["UNID_ID"])) objSobreTaxa.UNID_ID = Convert.ToInt32(dr["UNID_ID"]);
                    if (!Convert.IsDBNull(dr["ZONA"])) objSobreTaxa.ZONA = dr["ZONA"].ToString();
                    if (!Convert.IsDBNull(dr["LIVRO"])) objSobreTaxa.LIVRO = dr["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA"])) objSobreTaxa.CONTA = dr["CONTA"].ToString();
                    if (!Convert.IsDBNull(dr["CODIGO"])) objSobreTaxa.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["VALOR"])) objSobreTaxa.VALOR = Convert.ToDouble(dr["VALOR"]);
                    if (!Convert.IsDBNull(dr["MESANO"])) objSobreTaxa.MESANO = dr["MESANO"].ToString();
                    if (!Convert.IsDBNull(dr["REFERENCIA"])) objSobreTaxa.REFERENCIA = dr["REFERENCIA"].ToString();
                    if (!Convert.IsDBNull(dr["FLAG"])) objSobreTaxa.FLAG = dr["FLAG"].ToString();

                    listEntidadeSobreTaxa.Add(objSobreTaxa);
                }

                return listEntidadeSobreTaxa;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Maps exactly the same columns as Select; the two differ only in which data-layer query
        /// (Select_1) produces the table.
        /// </summary>
        public IList<entidadeSobreTaxa> Select_1(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;
            List<entidadeSobreTaxa> listEntidadeSobreTaxa = new List<entidadeSobreTaxa>();
            DataTable dtSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                dtSobreTaxa = objDALSobreTaxa.Select_1(objSobreTaxa);

                foreach (DataRow dr in dtSobreTaxa.Rows)
                {
                    objSobreTaxa = new entidadeSobreTaxa();

                    if (!Convert.IsDBNull(dr["ID"])) objSobreTaxa.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["CONS_ID"])) objSobreTaxa.CONS_ID = Convert.ToInt32(dr["CONS_ID"]);
                    if (!Convert.IsDBNull(dr["UNID_ID"])) objSobreTaxa.UNID_ID = Convert.ToInt32(dr["UNID_ID"]);
                    if (!Convert.IsDBNull(dr["ZONA"])) objSobreTaxa.ZONA = dr["ZONA"].ToString();
                    if (!Convert.IsDBNull(dr["LIVRO"])) objSobreTaxa.LIVRO = dr["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA"])) objSobreTaxa.CONTA = dr["CONTA"].ToString();
                    if (!Convert.IsDBNull(dr["CODIGO"])) objSobreTaxa.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["VALOR"])) objSobreTaxa.VALOR = Convert.ToDouble(dr["VALOR"]);
                    if (!Convert.IsDBNull(dr["MESANO"])) objSobreTaxa.MESANO = dr["MESANO"].ToString();
                    if (!Convert.IsDBNull(dr["REFERENCIA"])) objSobreTaxa.REFERENCIA = dr["REFERENCIA"].ToString();
                    if (!Convert.IsDBNull(dr["FLAG"])) objSobreTaxa.FLAG = dr["FLAG"].ToString();

                    listEntidadeSobreTaxa.Add(objSobreTaxa);
                }

                return listEntidadeSobreTaxa;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Gets its table from dalSobreTaxa.Select_2 and returns whatever list ConvertDataTable
        /// builds from it.
        /// </summary>
        public IList<entidadeSobreTaxa> Select_2(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;
            List<entidadeSobreTaxa> listEntidadeSobreTaxa = new List<entidadeSobreTaxa>();
            regraNegocioGlobal objQuery2LINQ = null;
            DataTable dtSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                dtSobreTaxa = objDALSobreTaxa.Select_2(objSobreTaxa);

                objQuery2LINQ = new regraNegocioGlobal();
                
                // Columns are matched to properties inside regraNegocioGlobal.ConvertDataTable,
                // not by the DBNull checks used in Select. Any change to column names or types
                // must be checked against that helper for Select_2 and Select_3.
                listEntidadeSobreTaxa = regraNegocioGlobal.ConvertDataTable<entidadeSobreTaxa>(dtSobreTaxa);

                return listEntidadeSobreTaxa;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Same as Select_2 but reads its table from dalSobreTaxa.Select_3.
        /// </summary>
        public IList<entidadeSobreTaxa> Select_3(entidadeSobreTaxa objSobreTaxa)
        {


            dalSobreTaxa objDALSobreTaxa = null;
            List<entidadeSobreTaxa> listEntidadeSobreTaxa = new List<entidadeSobreTaxa>();
            regraNegocioGlobal objQuery2LINQ = null;
            DataTable dtSobreTaxa = null;

            try
            {

                objDALSobreTaxa = new dalSobreTaxa();

                dtSobreTaxa = objDALSobreTaxa.Select_3(objSobreTaxa);

                objQuery2LINQ = new regraNegocioGlobal();
                
                listEntidadeSobreTaxa = regraNegocioGlobal.ConvertDataTable<entidadeSobreTaxa>(dtSobreTaxa);

                return listEntidadeSobreTaxa;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
