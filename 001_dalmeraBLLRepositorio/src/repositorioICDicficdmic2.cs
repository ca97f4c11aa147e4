/*
 * Reads ICDicficdmic2 data through five query methods. Each creates its own dalICDicficdmic2,
 * calls the data-layer method of the same name and maps the returned rows by hand into new
 * entities. Select copies nine columns, while Select_1 through Select_4 each read a single column
 * (DICRI_MENSAL, DIC_MENSAL, FIC_MENSAL, DMIC_MENSAL) and leave every other property at its
 * default. A column holding a database null is skipped rather than converted.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioICDicficdmic2
    {     

        #region Select - Consulta

        /// <summary>
        /// The filter entity reaches the data layer before the parameter variable is reused for
        /// each row's new entity, so the caller's object is left as it was. An empty table returns
        /// an empty list.
        /// </summary>
        public IList<entidadeICDicficdmic2> Select(entidadeICDicficdmic2 objICDicficdmic2)
        {
            dalICDicficdmic2 objdalICDicficdmic2 = null;
            List<entidadeICDicficdmic2> selectICDicficdmic2 = new List<entidadeICDicficdmic2>();
            DataTable dtICDicficdmic2 = null;

            try
            {
                objdalICDicficdmic2 = new dalICDicficdmic2();
                dtICDicficdmic2 = objdalICDicficdmic2.Select(objICDicficdmic2);

                foreach (DataRow row in dtICDicficdmic2.Rows)
                {
                    objICDicficdmic2 = new entidadeICDicficdmic2();

                    // Convert.ToInt32 rounds a fractional value to the nearest even integer (2.5
                    // becomes 2, 3.5 becomes 4). It throws OverflowException for values outside
                    // the int range, and the catch below rethrows that exception.
                    if (!Convert.IsDBNull(row["ID"]))
                        objICDicficdmic2.ID = Convert.ToInt32((row["ID"]));
                    if (!Convert.IsDBNull(row["ID_CODIGO"]))
                        objICDicficdmic2.ID_CODIGO = Convert.ToInt32((row["ID_CODIGO"]));
                    // Each numeric column is guarded separately, so a row where DIC_ANUAL is null
                    // but DIC_MENSAL is 3.2 yields DIC_ANUAL at its default and DIC_MENSAL at 3.2.
                    if (!Convert.IsDBNull(row["DIC_ANUAL"]))
                        objICDicficdmic2.DIC_ANUAL = Convert.ToDouble(row["DIC_ANUAL"]);
                    if (!Convert.IsDBNull(row["DIC_TRIMESTRAL"]))
                        objICDicficdmic2.DIC_TRIMESTRAL = Convert.ToDouble(row["DIC_TRIMESTRAL"]);
                    if (!Convert.IsDBNull(row["DIC_MENSAL"]))
                        objICDicficdmic2.DIC_MENSAL = Convert.ToDouble(row["DIC_MENSAL"]);
                    if (!Convert.IsDBNull(row["FIC_ANUAL"]))
                        objICDicficdmic2.FIC_ANUAL = Convert.ToDouble(row["FIC_ANUAL"]);
                    if (!Convert.IsDBNull(row["FIC_TRIMESTRAL"]))
                        objICDicficdmic2.FIC_TRIMESTRAL = Convert.ToDouble(row["FIC_TRIMESTRAL"]);
                    if (!Convert.IsDBNull(row["FIC_MENSAL"]))
                        objICDicficdmic2.FIC_MENSAL = Convert.ToDouble(row["FIC_MENSAL"]);
                    if (!Convert.IsDBNull(row["DMIC_MENSAL"]))
                        objICDicficdmic2.DMIC_MENSAL = Convert.ToDouble(row["DMIC_MENSAL"]);
                    

                    // Every row adds an entity, even when all its columns are null, so the list
                    // length always equals the table's row count.
                    selectICDicficdmic2.Add(objICDicficdmic2);
                }
                return selectICDicficdmic2;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Only DICRI_MENSAL is read, so every entity in the result has its other properties at
        /// their defaults. The DataRow indexer throws ArgumentException if the data layer's table
        /// lacks that column.
        /// </summary>
        public IList<entidadeICDicficdmic2> Select_1(entidadeICDicficdmic2 objICDicficdmic2)
        {
            dalICDicficdmic2 objdalICDicficdmic2 = null;
            List<entidadeICDicficdmic2> selectICDicficdmic2 = new List<entidadeICDicficdmic2>();
            DataTable dtICDicficdmic2 = null;

            try
            {
                objdalICDicficdmic2 = new dalICDicficdmic2();
                dtICDicficdmic2 = objdalICDicficdmic2.Select_1(objICDicficdmic2);

                foreach (DataRow row in dtICDicficdmic2.Rows)
                {
                    objICDicficdmic2 = new entidadeICDicficdmic2();

                    if (!Convert.IsDBNull(row["DICRI_MENSAL"]))
                        objICDicficdmic2.DICRI_MENSAL = Convert.ToDouble(row["DICRI_MENSAL"]);


                    selectICDicficdmic2.Add(objICDicficdmic2);
                }
                return selectICDicficdmic2;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Mirrors Select_1 but fills only DIC_MENSAL, taken from the data layer's Select_2 result.
        /// </summary>
        public IList<entidadeICDicficdmic2> Select_2(entidadeICDicficdmic2 objICDicficdmic2)
        {
            dalICDicficdmic2 objdalICDicficdmic2 = null;
            List<entidadeICDicficdmic2> selectICDicficdmic2 = new List<entidadeICDicficdmic2>();
            DataTable dtICDicficdmic2 = null;

            try
            {
                objdalICDicficdmic2 = new dalICDicficdmic2();
                dtICDicficdmic2 = objdalICDicficdmic2.Select_2(objICDicficdmic2);

                foreach (DataRow row in dtICDicficdmic2.Rows)
                {
                    objICDicficdmic2 = new entidadeICDicficdmic2();

                    if (!Convert.IsDBNull(row["DIC_MENSAL"]))
                        objICDicficdmic2.DIC_MENSAL = Convert.ToDouble(row["DIC_MENSAL"]);


                    selectICDicficdmic2.Add(objICDicficdmic2);
                }
                return selectICDicficdmic2;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Mirrors Select_1 but fills only FIC_MENSAL, taken from the data layer's Select_3 result.
        /// </summary>
        public IList<entidadeICDicficdmic2> Select_3(entidadeICDicficdmic2 objICDicficdmic2)
        {
            dalICDicficdmic2 objdalICDicficdmic2 = null;
            List<entidadeICDicficdmic2> selectICDicficdmic2 = new List<entidadeICDicficdmic2>();
            DataTable dtICDicficdmic2 = null;
            try
            {
                objdalICDicficdmic2 = new dalICDicficdmic2();
                dtICDicficdmic2 = objdalICDicficdmic2.Select_3(objICDicficdmic2);

                foreach (DataRow row in dtICDicficdmic2.Rows)
                {
                    objICDicficdmic2 = new entidadeICDicficdmic2();

                    if (!Convert.IsDBNull(row["FIC_MENSAL"]))
                        objICDicficdmic2.FIC_MENSAL = Convert.ToDouble(row["FIC_MENSAL"]);


                    selectICDicficdmic2.Add(objICDicficdmic2);
                }
                return selectICDicficdmic2;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Mirrors Select_1 but fills only DMIC_MENSAL, taken from the data layer's Select_4
        /// result. A null value leaves DMIC_MENSAL at its default while the entity is still added
        /// to the list.
        /// </summary>
        public IList<entidadeICDicficdmic2> Select_4(entidadeICDicficdmic2 objICDicficdmic2)
        {
            dalICDicficdmic2 objdalICDicficdmic2 = null;
            List<entidadeICDicficdmic2> selectICDicficdmic2 = new List<entidadeICDicficdmic2>();
            DataTable dtICDicficdmic2 = null;
            try
            {
                objdalICDicficdmic2 = new dalICDicficdmic2();
                dtICDicficdmic2 = objdalICDicficdmic2.Select_4(objICDicficdmic2);

                foreach (DataRow row in dtICDicficdmic2.Rows)
                {
                    objICDicficdmic2 = new entidadeICDicficdmic2();

                    if (!Convert.IsDBNull(row["DMIC_MENSAL"]))
                        objICDicficdmic2.DMIC_MENSAL = Convert.ToDouble(row["DMIC_MENSAL"]);


                    selectICDicficdmic2.Add(objICDicficdmic2);
                }
                return selectICDicficdmic2;

            }
            catch (Exception)
            {

                // Rethrows with the original stack trace intact, as every catch in this class
                // does.
                throw;
            }
        }



        #endregion
    }
}
