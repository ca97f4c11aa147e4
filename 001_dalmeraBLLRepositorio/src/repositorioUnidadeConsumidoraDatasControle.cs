/*
 * Passes insert and delete requests for entidadeUnidadeConsumidoraDatasControle records straight
 * to dalUnidadeConsumidoraDatasControle and maps the DAL's query results back into entities.
 * Select hands the caller's entity to the DAL as a filter, then copies each non-null column of
 * every returned row into a new entity and collects them into a list. A new DAL object is created
 * on each call, and exceptions are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUnidadeConsumidoraDatasControle
    {
        /// <summary>
        /// The only write operations this class exposes are Insert and Delete, and both forward the
        /// entity untouched to the DAL.
        /// </summary>
        public void Insert(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
        {
            dalUnidadeConsumidoraDatasControle objDALUnidadeConsumidoraDatasControle = null;
            try
            {
                objDALUnidadeConsumidoraDatasControle = new dalUnidadeConsumidoraDatasControle();
                objDALUnidadeConsumidoraDatasControle.Insert(objUnidadeConsumidoraDatasControle);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void Delete(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
        {
            dalUnidadeConsumidoraDatasControle objDALUnidadeConsumidoraDatasControle = null;
            try
            {
                objDALUnidadeConsumidoraDatasControle = new dalUnidadeConsumidoraDatasControle();
                objDALUnidadeConsumidoraDatasControle.Delete(objUnidadeConsumidoraDatasControle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Every row yields a new entity, so list entries share no state. SQL NULL columns are
        /// skipped and leave the entity's starting value.
        /// </summary>
        public IList<entidadeUnidadeConsumidoraDatasControle> Select(entidadeUnidadeConsumidoraDatasControle objUnidadeConsumidoraDatasControle)
        {
            dalUnidadeConsumidoraDatasControle objDALUnidadeConsumidoraDatasControle = null;
            List<entidadeUnidadeConsumidoraDatasControle> objListaUnidadeConsumidoraDatasControle = new List<entidadeUnidadeConsumidoraDatasControle>();
            DataTable dt = null;
            try
            {
                objDALUnidadeConsumidoraDatasControle = new dalUnidadeConsumidoraDatasControle();
                // This call comes before the loop because the loop reuses the parameter variable
                // for each mapped row.
                dt = objDALUnidadeConsumidoraDatasControle.Select(objUnidadeConsumidoraDatasControle);
                foreach (DataRow item in dt.Rows)
                {
                    objUnidadeConsumidoraDatasControle = new entidadeUnidadeConsumidoraDatasControle();
                    if (!Convert.IsDBNull(item["GRUPO"])) objUnidadeConsumidoraDatasControle.GRUPO = item["GRUPO"].ToString();
                    if (!Convert.IsDBNull(item["CONS_ID"])) objUnidadeConsumidoraDatasControle.CONS_ID = Convert.ToInt32(item["CONS_ID"]);
                    if (!Convert.IsDBNull(item["UNID_ID"])) objUnidadeConsumidoraDatasControle.UNID_ID = Convert.ToInt32(item["UNID_ID"]);
                    // Each code column is paired with a description column, as ID_TIPOS with
                    // DS_TIPOS and ID_VIGENCIA with DS_VIGENCIA. The codes are converted to int
                    // while the descriptions stay text.
                    if (!Convert.IsDBNull(item["ID_TIPOS"])) objUnidadeConsumidoraDatasControle.ID_TIPOS = Convert.ToInt32(item["ID_TIPOS"]);
                    if (!Convert.IsDBNull(item["DS_TIPOS"])) objUnidadeConsumidoraDatasControle.DS_TIPOS = item["DS_TIPOS"].ToString();
                    if (!Convert.IsDBNull(item["ID_VIGENCIA"])) objUnidadeConsumidoraDatasControle.ID_VIGENCIA = Convert.ToInt32(item["ID_VIGENCIA"]);
                    if (!Convert.IsDBNull(item["DS_VIGENCIA"])) objUnidadeConsumidoraDatasControle.DS_VIGENCIA = item["DS_VIGENCIA"].ToString();
                    if (!Convert.IsDBNull(item["DT_MOVTO"])) objUnidadeConsumidoraDatasControle.DT_MOVTO = Convert.ToDateTime(item["DT_MOVTO"]);
                    if (!Convert.IsDBNull(item["ZONA"])) objUnidadeConsumidoraDatasControle.ZONA = item["ZONA"].ToString();
                    if (!Convert.IsDBNull(item["LIVRO"])) objUnidadeConsumidoraDatasControle.LIVRO = item["LIVRO"].ToString();
                    if (!Convert.IsDBNull(item["CONTA"])) objUnidadeConsumidoraDatasControle.CONTA = item["CONTA"].ToString();
                    if (!Convert.IsDBNull(item["TA"])) objUnidadeConsumidoraDatasControle.TA = item["TA"].ToString();
                    // ID_CLASSE is taken through ToString rather than Convert.ToInt32, so a
                    // numeric value such as 3 becomes the text "3".
                    if (!Convert.IsDBNull(item["ID_CLASSE"])) objUnidadeConsumidoraDatasControle.ID_CLASSE = item["ID_CLASSE"].ToString();
                    if (!Convert.IsDBNull(item["DS_CLASSE"])) objUnidadeConsumidoraDatasControle.DS_CLASSE = item["DS_CLASSE"].ToString();
                    objListaUnidadeConsumidoraDatasControle.Add(objUnidadeConsumidoraDatasControle);
                }
                return objListaUnidadeConsumidoraDatasControle;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
