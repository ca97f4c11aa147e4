/*
 * Reads indicator rows through a new dalICDicficdmic on each call and returns them as lists of
 * entidadeICDicficdmic. Select copies all nine columns. The three SelectMax variants each copy one
 * column: DMIC_MENSAL, DIC_MENSAL or FIC_MENSAL. DBNull columns are skipped, and any exception is
 * rethrown unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioICDicficdmic
    {
        /// <summary>
        /// The argument serves only as the DAL filter; each row becomes a new entity, and an empty
        /// table returns an empty list.
        /// </summary>
        public IList<entidadeICDicficdmic> Select(entidadeICDicficdmic objICDicficdmic)
        {
            dalICDicficdmic dalICDicficdmic = null;

            List<entidadeICDicficdmic> ListICDicficdmic = new List<entidadeICDicficdmic>();

            DataTable dt = null;

            try
            {
                dalICDicficdmic = new dalICDicficdmic();

                dt = dalICDicficdmic.Select(objICDicficdmic);

                foreach (DataRow row in dt.Rows)
                {
                    objICDicficdmic = new entidadeICDicficdmic();

                    if (!Convert.IsDBNull(row["ID"])) objICDicficdmic.ID = Convert.ToInt32(row["ID"]);

                    if (!Convert.IsDBNull(row["ID_CODIGO"])) objICDicficdmic.ID_CODIGO = Convert.ToInt32(row["ID_CODIGO"]);

                    if (!Convert.IsDBNull(row["DIC_ANUAL"])) objICDicficdmic.DIC_ANUAL = Convert.ToDouble(row["DIC_ANUAL"]);

                    if (!Convert.IsDBNull(row["DIC_TRIMESTRAL"])) objICDicficdmic.DIC_TRIMESTRAL = Convert.ToDouble(row["DIC_TRIMESTRAL"]);

                    if (!Convert.IsDBNull(row["DIC_MENSAL"])) objICDicficdmic.DIC_MENSAL = Convert.ToDouble(row["DIC_MENSAL"]);

                    if (!Convert.IsDBNull(row["FIC_ANUAL"])) objICDicficdmic.FIC_ANUAL = Convert.ToDouble(row["FIC_ANUAL"]);

                    if (!Convert.IsDBNull(row["FIC_TRIMESTRAL"])) objICDicficdmic.FIC_TRIMESTRAL = Convert.ToDouble(row["FIC_TRIMESTRAL"]);

                    if (!Convert.IsDBNull(row["FIC_MENSAL"])) objICDicficdmic.FIC_MENSAL = Convert.ToDouble(row["FIC_MENSAL"]);

                    if (!Convert.IsDBNull(row["DMIC_MENSAL"])) objICDicficdmic.DMIC_MENSAL = Convert.ToDouble(row["DMIC_MENSAL"]);

                    ListICDicficdmic.Add(objICDicficdmic);
                }
                return ListICDicficdmic;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Only DMIC_MENSAL is copied, so the other properties of each returned entity stay at
        /// their defaults; the caller reads the value from an entry, and an empty table gives an
        /// empty list.
        /// </summary>
        public IList<entidadeICDicficdmic> SelectMax(entidadeICDicficdmic objICDicficdmic)
        {
            dalICDicficdmic dalICDicficdmic = null;

            List<entidadeICDicficdmic> ListICDicficdmic = new List<entidadeICDicficdmic>();

            DataTable dt = null;

            try
            {
                dalICDicficdmic = new dalICDicficdmic();

                dt = dalICDicficdmic.SelectMax(objICDicficdmic);

                foreach (DataRow row in dt.Rows)
                {
                    objICDicficdmic = new entidadeICDicficdmic();

                    // A DBNull here is skipped, leaving the property at its default, which looks
                    // the same to the caller as a row holding that default value.
                    if (!Convert.IsDBNull(row["DMIC_MENSAL"])) objICDicficdmic.DMIC_MENSAL = Convert.ToDouble(row["DMIC_MENSAL"]);

                    ListICDicficdmic.Add(objICDicficdmic);
                }
                return ListICDicficdmic;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same single-column pattern as SelectMax, reading DIC_MENSAL from the DAL's SelectMax_1.
        /// </summary>
        public IList<entidadeICDicficdmic> SelectMax_1(entidadeICDicficdmic objICDicficdmic)
        {
            dalICDicficdmic dalICDicficdmic = null;

            List<entidadeICDicficdmic> ListICDicficdmic = new List<entidadeICDicficdmic>();

            DataTable dt = null;

            try
            {
                dalICDicficdmic = new dalICDicficdmic();

                dt = dalICDicficdmic.SelectMax_1(objICDicficdmic);

                foreach (DataRow row in dt.Rows)
                {
                    objICDicficdmic = new entidadeICDicficdmic();

                    // A table without a DIC_MENSAL column makes the indexer throw
                    // ArgumentException, which is rethrown.
                    if (!Convert.IsDBNull(row["DIC_MENSAL"])) objICDicficdmic.DIC_MENSAL = Convert.ToDouble(row["DIC_MENSAL"]);

                    ListICDicficdmic.Add(objICDicficdmic);
                }
                return ListICDicficdmic;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same single-column pattern again, reading FIC_MENSAL from the DAL's SelectMax_2.
        /// </summary>
        public IList<entidadeICDicficdmic> SelectMax_2(entidadeICDicficdmic objICDicficdmic)
        {
            dalICDicficdmic dalICDicficdmic = null;

            List<entidadeICDicficdmic> ListICDicficdmic = new List<entidadeICDicficdmic>();

            DataTable dt = null;

            try
            {
                dalICDicficdmic = new dalICDicficdmic();

                dt = dalICDicficdmic.SelectMax_2(objICDicficdmic);

                foreach (DataRow row in dt.Rows)
                {
                    objICDicficdmic = new entidadeICDicficdmic();

                    // As in the other SelectMax variants, DBNull is skipped, so the property keeps
                    // its default for that row.
                    if (!Convert.IsDBNull(row["FIC_MENSAL"])) objICDicficdmic.FIC_MENSAL = Convert.ToDouble(row["FIC_MENSAL"]);

                    ListICDicficdmic.Add(objICDicficdmic);
                }
                return ListICDicficdmic;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
