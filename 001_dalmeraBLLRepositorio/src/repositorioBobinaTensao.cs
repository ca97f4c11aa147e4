/*
 * Passes bobina-tension entities from callers to dalBobinaTensao and turns the DataTables it
 * returns into typed lists. Each public method builds its own DAL instance, so the repository
 * keeps no connection or state between calls and the methods can be called in any order. Writes
 * forward the entity unchanged. Reads copy each row into a fresh entity and skip DBNull columns.
 * Any exception from the DAL or from a conversion is rethrown with `throw;`, which keeps its
 * original stack trace.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioBobinaTensao
    {
        /// <summary>
        /// Hands the entity to the DAL as it is; this layer does no validation or defaulting of
        /// fields.
        /// </summary>
        public void Insert(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                objdalBobinaTensao.Insert(objBobinaTensao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                objdalBobinaTensao.Update(objBobinaTensao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has the same shape as Update but goes to the DAL's Update_1, so which columns get
        /// written depends entirely on that DAL method.
        /// </summary>
        public void Update_1(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                objdalBobinaTensao.Update_1(objBobinaTensao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                objdalBobinaTensao.Delete(objBobinaTensao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The argument serves as the filter for the DAL query. After that call the parameter
        /// variable is reused for each new row object, which does not change the caller's
        /// reference. An empty table gives an empty list, not null.
        /// </summary>
        public IList<entidadeBobinaTensao> Select(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            List<entidadeBobinaTensao> lstBobinaTensao = new List<entidadeBobinaTensao>();
            DataTable tbBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                tbBobinaTensao = objdalBobinaTensao.Select(objBobinaTensao);

                foreach (DataRow dr in tbBobinaTensao.Rows)
                {
                    objBobinaTensao = new entidadeBobinaTensao();
                    // A DBNull column is skipped, which leaves the property at whatever the entity
                    // initialises it to. Converting DBNull.Value with Convert.ToInt32 would throw
                    // InvalidCastException instead.
                    if (!Convert.IsDBNull(dr["ID"]))
                        objBobinaTensao.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objBobinaTensao.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"]))
                        objBobinaTensao.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"]))
                        objBobinaTensao.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    lstBobinaTensao.Add(objBobinaTensao);
                }
                return lstBobinaTensao;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only ID is mapped from each row, so every other property of the returned entities stays
        /// at its default. The list holds one entity for each row the DAL returns.
        /// </summary>
        public IList<entidadeBobinaTensao> SelectMax(entidadeBobinaTensao objBobinaTensao)
        {
            dalBobinaTensao objdalBobinaTensao = null;
            List<entidadeBobinaTensao> lstBobinaTensao = new List<entidadeBobinaTensao>();
            DataTable tbBobinaTensao = null;
            try
            {
                objdalBobinaTensao = new dalBobinaTensao();
                tbBobinaTensao = objdalBobinaTensao.SelectMax(objBobinaTensao);

                foreach (DataRow dr in tbBobinaTensao.Rows)
                {
                    objBobinaTensao = new entidadeBobinaTensao();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objBobinaTensao.ID = Convert.ToInt32(dr["ID"]);
                    lstBobinaTensao.Add(objBobinaTensao);
                }
                return lstBobinaTensao;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
