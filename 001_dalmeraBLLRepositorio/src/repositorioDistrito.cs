/*
 * Each method connects business-layer calls for district records to a new dalDistrito and passes
 * the caller's entidadeDistrito straight through. Insert, Insert2, Update and Delete return
 * nothing; SelectCount returns the DAL's DataTable as is. Select, Select2 and the
 * SelectOthersTables variants turn each returned DataRow into a new entidadeDistrito and copy only
 * columns that are not DBNull. Every method rethrows any exception unchanged, so callers see the
 * DAL or conversion error directly.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic; 
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Has no fields, so each call builds its own dalDistrito and an instance carries no state from
    /// one call to the next; methods can be called in any order.
    /// </summary>
    public class repositorioDistrito
    {
        /// <summary>
        /// Builds a dalDistrito and passes the entity to its Insert unchanged; the bare throw
        /// rethrows any error from construction or the insert with its original stack trace.
        /// </summary>
        public void Insert(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            try
            {
                dalDistrito = new dalDistrito();

                dalDistrito.Insert(objDistrito);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Insert but calls the DAL's Insert2; this method adds no checks of its own,
        /// so any difference between the two comes from dalDistrito.
        /// </summary>
        public void Insert2(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            try
            {
                dalDistrito = new dalDistrito();

                dalDistrito.Insert2(objDistrito);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the entity to the DAL's Update as is; no check here that it identifies an
        /// existing district.
        /// </summary>
        public void Update(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            try
            {
                dalDistrito = new dalDistrito();

                dalDistrito.Update(objDistrito);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the entity to the DAL's Delete as is; errors propagate to the caller unchanged.
        /// </summary>
        public void Delete(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            try
            {
                dalDistrito = new dalDistrito();

                dalDistrito.Delete(objDistrito);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The argument is used only as the DAL filter; the loop then reuses the parameter variable
        /// for new rows, which leaves the caller's reference untouched because it is passed by
        /// value.
        /// </summary>
        public IList<entidadeDistrito> Select(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                // An empty table gives an empty list, never null.
                dt = dalDistrito.Select(objDistrito);
                
                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    // Both nested entities are created before the column checks, so the
                    // municipality and state assignments below have an object to write to even
                    // when their columns are DBNull.
                    objDistrito.entidadeMUNIC = new entidadeMunic();

                    objDistrito.entidadeUF = new entidadeUf();

                    // A column is copied only when it is not DBNull, so a null leaves that
                    // property at its default; a column name absent from the table makes the
                    // DataRow indexer throw ArgumentException, which is rethrown.
                    if (!Convert.IsDBNull(row["CODEND"])) objDistrito.COD = row["CODEND"].ToString();

                    if (!Convert.IsDBNull(row["NOMDIS"])) objDistrito.NOME = row["NOMDIS"].ToString();

                    // Convert.ToInt32 accepts numeric or numeric-string values: "42" becomes 42,
                    // and a decimal 6.5 becomes 6 and 7.5 becomes 8 because it rounds to even; a
                    // non-numeric string throws FormatException.
                    if (!Convert.IsDBNull(row["IDDIS"])) objDistrito.CODNUM = Convert.ToInt32(row["IDDIS"]);

                    if (!Convert.IsDBNull(row["NOMCID"])) objDistrito.entidadeMUNIC.NOME = row["NOMCID"].ToString();

                    if (!Convert.IsDBNull(row["IDCID"])) objDistrito.entidadeMUNIC.CODNUM = Convert.ToInt32(row["IDCID"]);

                    if (!Convert.IsDBNull(row["NOMUF"])) objDistrito.entidadeUF.UF = row["NOMUF"].ToString();

                    if (!Convert.IsDBNull(row["IDUF"])) objDistrito.entidadeUF.CODNUM = Convert.ToInt32(row["IDUF"]);

                    // A fresh object is added on each pass, so list entries stay independent;
                    // reusing one object would make every entry show the last row.
                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Maps rows exactly as Select does and differs only in calling the DAL's Select2, so a
        /// column change in one mapping has to be repeated in the other.
        /// </summary>
        public IList<entidadeDistrito> Select2(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                dt = dalDistrito.Select2(objDistrito);

                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    objDistrito.entidadeMUNIC = new entidadeMunic();

                    objDistrito.entidadeUF = new entidadeUf();

                    if (!Convert.IsDBNull(row["CODEND"])) objDistrito.COD = row["CODEND"].ToString();

                    if (!Convert.IsDBNull(row["NOMDIS"])) objDistrito.NOME = row["NOMDIS"].ToString();

                    if (!Convert.IsDBNull(row["IDDIS"])) objDistrito.CODNUM = Convert.ToInt32(row["IDDIS"]);

                    if (!Convert.IsDBNull(row["NOMCID"])) objDistrito.entidadeMUNIC.NOME = row["NOMCID"].ToString();

                    if (!Convert.IsDBNull(row["IDCID"])) objDistrito.entidadeMUNIC.CODNUM = Convert.ToInt32(row["IDCID"]);

                    if (!Convert.IsDBNull(row["NOMUF"])) objDistrito.entidadeUF.UF = row["NOMUF"].ToString();

                    if (!Convert.IsDBNull(row["IDUF"])) objDistrito.entidadeUF.CODNUM = Convert.ToInt32(row["IDUF"]);

                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns the DAL's table untouched, so callers read the count from its columns
        /// themselves; no mapping or null check happens here.
        /// </summary>
        public DataTable SelectCount(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            DataTable dataTable = null;

            try
            {
                dalDistrito = new dalDistrito();

                dataTable = dalDistrito.SelectCount(objDistrito);

                return dataTable;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Reads only CODNUM and NOME; this method does not create entidadeMUNIC or entidadeUF, so
        /// callers should not rely on them being set on these results.
        /// </summary>
        public IList<entidadeDistrito> SelectOthersTables(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                dt = dalDistrito.SelectOthersTables(objDistrito);

                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    if (!Convert.IsDBNull(row["CODNUM"])) objDistrito.CODNUM = Convert.ToInt32(row["CODNUM"]);

                    if (!Convert.IsDBNull(row["NOME"])) objDistrito.NOME = row["NOME"].ToString();

                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Reads COD as a string in place of CODNUM, so CODNUM is left at its default; a table
        /// without a COD column throws ArgumentException.
        /// </summary>
        public IList<entidadeDistrito> SelectOthersTables_1(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                dt = dalDistrito.SelectOthersTables_1(objDistrito);

                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    if (!Convert.IsDBNull(row["COD"])) objDistrito.COD = row["COD"].ToString();

                    if (!Convert.IsDBNull(row["NOME"])) objDistrito.NOME = row["NOME"].ToString();

                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same COD and NOME mapping as SelectOthersTables_1; only the DAL query differs.
        /// </summary>
        public IList<entidadeDistrito> SelectOthersTables_2(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                dt = dalDistrito.SelectOthersTables_2(objDistrito);

                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    if (!Convert.IsDBNull(row["COD"])) objDistrito.COD = row["COD"].ToString();

                    if (!Convert.IsDBNull(row["NOME"])) objDistrito.NOME = row["NOME"].ToString();

                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same COD and NOME mapping again, for the DAL's SelectOthersTables_3.
        /// </summary>
        public IList<entidadeDistrito> SelectOthersTables_3(entidadeDistrito objDistrito)
        {
            dalDistrito dalDistrito = null;

            List<entidadeDistrito> ListDistrito = new List<entidadeDistrito>();

            DataTable dt = null;

            try
            {
                dalDistrito = new dalDistrito();

                dt = dalDistrito.SelectOthersTables_3(objDistrito);

                foreach (DataRow row in dt.Rows)
                {
                    objDistrito = new entidadeDistrito();

                    if (!Convert.IsDBNull(row["COD"])) objDistrito.COD = row["COD"].ToString();

                    if (!Convert.IsDBNull(row["NOME"])) objDistrito.NOME = row["NOME"].ToString();

                    ListDistrito.Add(objDistrito);
                }
                return ListDistrito;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
