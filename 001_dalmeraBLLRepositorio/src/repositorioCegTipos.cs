/*
 * Maps type lookup rows from dalCegTipos into entidadeCegTipos objects. It reads the same ID,
 * SIGLA, DESCRICAO and ATIVO columns as the modality and situation lookups.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCegTipos
    {
        /// <summary>
        /// Produces one entity per row, in the order the DAL returns them. DBNull columns are
        /// skipped, and exceptions propagate unchanged through `throw;`.
        /// </summary>
        public IList<entidadeCegTipos> Select(entidadeCegTipos objCegTipos)
        {
            dalCegTipos objdalCegTipos = null;
            List<entidadeCegTipos> lstCegTipos = new List<entidadeCegTipos>();
            DataTable tbCegTipos = null;
            try
            {
                objdalCegTipos = new dalCegTipos();
                tbCegTipos = objdalCegTipos.Select(objCegTipos);

                foreach (DataRow dr in tbCegTipos.Rows)
                {
                    objCegTipos = new entidadeCegTipos();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCegTipos.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["SIGLA"]))
                        objCegTipos.SIGLA = dr["SIGLA"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCegTipos.DESCRICAO = dr["DESCRICAO"].ToString();
                    // Converting ATIVO throws if the value is text other than True or False; for
                    // example, "S" would fail.
                    if (!Convert.IsDBNull(dr["ATIVO"]))
                        objCegTipos.ATIVO = Convert.ToBoolean(dr["ATIVO"]);
                    lstCegTipos.Add(objCegTipos);
                }
                return lstCegTipos;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
