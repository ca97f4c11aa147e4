/*
 * Forwards insert, Update, Update_1 and delete requests for entidadeAtendComClaGru to
 * dalAtendComClaGru and turns the DAL's query tables into entity lists. Select maps ID, DESCRICAO,
 * SITUACAO and IDUSUARIOS per row; SelectMax maps ID alone. A new DAL object is made inside every
 * method, and each failure is rethrown as it arrived.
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
    public class repositorioAtendComClaGru
    {
        public void Insert(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                objConDAL.Insert(objAtendComClaGru);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                objConDAL.Update(objAtendComClaGru);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same entity as Update but routed to the DAL's Update_1; the difference between the two
        /// lives in the DAL.
        /// </summary>
        public void Update_1(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                objConDAL.Update_1(objAtendComClaGru);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                objConDAL.Delete(objAtendComClaGru);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The argument only feeds dalAtendComClaGru.Select as criteria; rows come back as new
        /// entities in a fresh list, empty when nothing matches.
        /// </summary>
        public IList<entidadeAtendComClaGru> Select(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;
            var objlstAtendComClaGru = new List<entidadeAtendComClaGru>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                dt = objConDAL.Select(objAtendComClaGru);

                foreach (DataRow dr in dt.Rows)
                {
                    // Reassigning the parameter here leaves the caller's object untouched and
                    // gives each list entry its own instance.
                    objAtendComClaGru = new entidadeAtendComClaGru();

                    // A DBNull column leaves its property at the default, and a missing column
                    // makes the indexer throw. ID and IDUSUARIOS pass through Convert.ToInt32,
                    // which rounds a fractional value half to even, e.g. 2.5 to 2.
                    if (!Convert.IsDBNull(dr["ID"])) objAtendComClaGru.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objAtendComClaGru.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objAtendComClaGru.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objAtendComClaGru.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    objlstAtendComClaGru.Add(objAtendComClaGru);
                }

                return objlstAtendComClaGru;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Same loop as Select but reads only ID; the other properties of the returned entities
        /// stay at their defaults.
        /// </summary>
        public IList<entidadeAtendComClaGru> SelectMax(entidadeAtendComClaGru objAtendComClaGru)
        {
            dalAtendComClaGru objConDAL = null;
            var objlstAtendComClaGru = new List<entidadeAtendComClaGru>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalAtendComClaGru();
                dt = objConDAL.SelectMax(objAtendComClaGru);

                foreach (DataRow dr in dt.Rows)
                {
                    objAtendComClaGru = new entidadeAtendComClaGru();

                    if (!Convert.IsDBNull(dr["ID"])) objAtendComClaGru.ID = Convert.ToInt32(dr["ID"]);
                    objlstAtendComClaGru.Add(objAtendComClaGru);
                }

                return objlstAtendComClaGru;
            }
            catch (Exception ex)
            {
                // throw keeps the original stack trace of the DAL exception.
                throw;
            }
        }
    }
}
