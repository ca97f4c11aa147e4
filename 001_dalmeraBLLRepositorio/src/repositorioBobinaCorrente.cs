/*
 * Forwards insert, Update, Update_1 and delete of entidadeBobinaCorrente to dalBobinaCorrente, and
 * maps the DAL's query results into entity lists: Select fills ID, DESCRICAO, SITUACAO and
 * IDUSUARIOS, and SelectMax fills ID only. Each method creates a DAL object for that call alone
 * and rethrows failures unchanged, so no state carries between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioBobinaCorrente
    {
        /// <summary>
        /// The entity goes to the DAL as received; this method adds no checks of its own.
        /// </summary>
        public void Insert(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                objConDAL.Insert(objBobinaCorrente);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                objConDAL.Update(objBobinaCorrente);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the DAL's Update_1 rather than Update with the same entity; the two differ only
        /// inside the DAL.
        /// </summary>
        public void Update_1(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                objConDAL.Update_1(objBobinaCorrente);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                objConDAL.Delete(objBobinaCorrente);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The argument is used only as the DAL query criteria; results arrive in a new list, empty
        /// when the table has no rows.
        /// </summary>
        public IList<entidadeBobinaCorrente> Select(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;
            var objlstBobinaCorrente = new List<entidadeBobinaCorrente>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                dt = objConDAL.Select(objBobinaCorrente);

                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh entity per row; reassigning the parameter leaves the caller's object
                    // as it was.
                    objBobinaCorrente = new entidadeBobinaCorrente();

                    // DBNull leaves a property at its default; numeric columns pass through
                    // Convert.ToInt32, which rounds half to even (3.5 becomes 4) and throws
                    // OverflowException past the Int32 range.
                    if (!Convert.IsDBNull(dr["ID"])) objBobinaCorrente.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objBobinaCorrente.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objBobinaCorrente.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objBobinaCorrente.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    objlstBobinaCorrente.Add(objBobinaCorrente);
                }

                return objlstBobinaCorrente;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Maps only ID from the DAL's SelectMax rows; DESCRICAO, SITUACAO and IDUSUARIOS stay at
        /// their defaults.
        /// </summary>
        public IList<entidadeBobinaCorrente> SelectMax(entidadeBobinaCorrente objBobinaCorrente)
        {
            dalBobinaCorrente objConDAL = null;
            var objlstBobinaCorrente = new List<entidadeBobinaCorrente>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalBobinaCorrente();
                dt = objConDAL.SelectMax(objBobinaCorrente);

                foreach (DataRow dr in dt.Rows)
                {
                    objBobinaCorrente = new entidadeBobinaCorrente();

                    if (!Convert.IsDBNull(dr["ID"])) objBobinaCorrente.ID = Convert.ToInt32(dr["ID"]);
                    objlstBobinaCorrente.Add(objBobinaCorrente);
                }

                return objlstBobinaCorrente;
            }
            catch (Exception ex)
            {
                // throw rethrows with the original stack trace intact.
                throw;
            }
        }
    }
}
