/*
 * Passes executor records between callers and a new dalExecutor built for each call. Insert,
 * Update and Delete forward the entity unchanged. Select turns each returned row into a new
 * entidadeExecutor. Any exception is rethrown as is.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioExecutor
    {
        /// <summary>
        /// Forwards the entity to the DAL's Insert without checking its fields.
        /// </summary>
        public void Insert(entidadeExecutor objExecutor)
        {
            dalExecutor dalExecutor = null;

            try
            {
                dalExecutor = new dalExecutor();

                dalExecutor.Insert(objExecutor);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeExecutor objExecutor)
        {
            dalExecutor dalExecutor = null;

            try
            {
                dalExecutor = new dalExecutor();

                dalExecutor.Update(objExecutor);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete(entidadeExecutor objExecutor)
        {
            dalExecutor dalExecutor = null;

            try
            {
                dalExecutor = new dalExecutor();

                dalExecutor.Delete(objExecutor);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The argument is the DAL filter only; an empty result gives an empty list, never null.
        /// </summary>
        public IList<entidadeExecutor> Select(entidadeExecutor objExecutor)
        {
            dalExecutor dalExecutor = null;

            List<entidadeExecutor> ListExecutor = new List<entidadeExecutor>();

            DataTable dt = null;

            try
            {
                dalExecutor = new dalExecutor();

                dt = dalExecutor.Select(objExecutor);

                foreach (DataRow row in dt.Rows)
                {
                    objExecutor = new entidadeExecutor();

                    // COD and MATRICULA go through Convert.ToInt32, so a numeric string such as
                    // "105" becomes 105 and a non-numeric one throws FormatException, which is
                    // rethrown; DBNull columns are skipped and keep their defaults.
                    if (!Convert.IsDBNull(row["COD"])) objExecutor.COD = Convert.ToInt32(row["COD"]);

                    if (!Convert.IsDBNull(row["MATRICULA"])) objExecutor.MATRICULA = Convert.ToInt32(row["MATRICULA"]);

                    if (!Convert.IsDBNull(row["DESCRICAO"])) objExecutor.DESCRICAO = row["DESCRICAO"].ToString();

                    ListExecutor.Add(objExecutor);
                }
                return ListExecutor;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
