/*
 * Loads situation lookup rows through dalCegSituacao and maps each one into a new
 * entidadeCegSituacao. The DAL object is created inside the call, so nothing is shared between
 * calls.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCegSituacao
    {
        /// <summary>
        /// The parameter serves only as the filter passed to the DAL. Afterwards the variable is
        /// reassigned for each row, which leaves the caller's object untouched.
        /// </summary>
        public IList<entidadeCegSituacao> Select(entidadeCegSituacao objCegSituacao)
        {
            dalCegSituacao objdalCegSituacao = null;
            List<entidadeCegSituacao> lstCegSituacao = new List<entidadeCegSituacao>();
            DataTable tbCegSituacao = null;
            try
            {
                objdalCegSituacao = new dalCegSituacao();
                tbCegSituacao = objdalCegSituacao.Select(objCegSituacao);

                foreach (DataRow dr in tbCegSituacao.Rows)
                {
                    objCegSituacao = new entidadeCegSituacao();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCegSituacao.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["SIGLA"]))
                        objCegSituacao.SIGLA = dr["SIGLA"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCegSituacao.DESCRICAO = dr["DESCRICAO"].ToString();
                    // Convert.ToBoolean maps nonzero numbers to true and zero to false. Any string
                    // other than True or False throws and ends the whole read.
                    if (!Convert.IsDBNull(dr["ATIVO"]))
                        objCegSituacao.ATIVO = Convert.ToBoolean(dr["ATIVO"]);
                    lstCegSituacao.Add(objCegSituacao);
                }
                return lstCegSituacao;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
