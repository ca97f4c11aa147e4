/*
 * Reads modality lookup rows through dalCegModalidade and returns them as entidadeCegModalidade
 * objects, one per row. A new DAL instance is created for each call.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCegModalidade
    {
        /// <summary>
        /// Null-valued columns are skipped, so their properties keep their defaults. An empty
        /// result table gives an empty list, and any conversion error propagates unchanged.
        /// </summary>
        public IList<entidadeCegModalidade> Select(entidadeCegModalidade objCegModalidade)
        {
            dalCegModalidade objdalCegModalidade = null;
            List<entidadeCegModalidade> lstCegModalidade = new List<entidadeCegModalidade>();
            DataTable tbCegModalidade = null;
            try
            {
                objdalCegModalidade = new dalCegModalidade();
                tbCegModalidade = objdalCegModalidade.Select(objCegModalidade);

                foreach (DataRow dr in tbCegModalidade.Rows)
                {
                    objCegModalidade = new entidadeCegModalidade();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCegModalidade.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["SIGLA"]))
                        objCegModalidade.SIGLA = dr["SIGLA"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCegModalidade.DESCRICAO = dr["DESCRICAO"].ToString();
                    // Convert.ToBoolean turns ATIVO into a bool: a numeric 1 gives true and 0
                    // gives false. A string value must read True or False, or the conversion
                    // throws.
                    if (!Convert.IsDBNull(dr["ATIVO"]))
                        objCegModalidade.ATIVO = Convert.ToBoolean(dr["ATIVO"]);
                    lstCegModalidade.Add(objCegModalidade);
                }
                return lstCegModalidade;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
