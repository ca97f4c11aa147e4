/*
 * Fetches conductor rows through dalCondutor's SelectOthersTables and returns them as
 * entidadeCondutor objects that carry only ID and DESCRICAO.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCondutor
    {
        /// <summary>
        /// Only two columns are read, so any other entity properties stay at their defaults. A new
        /// DAL object is created for each call, and exceptions pass through unchanged.
        /// </summary>
        public IList<entidadeCondutor> SelectOthersTables(entidadeCondutor objCondutor)
        {
            dalCondutor objdalCondutor = null;
            List<entidadeCondutor> lstCondutor = new List<entidadeCondutor>();
            DataTable tbCondutor = null;
            try
            {
                objdalCondutor = new dalCondutor();
                tbCondutor = objdalCondutor.SelectOthersTables(objCondutor);

                foreach (DataRow dr in tbCondutor.Rows)
                {
                    objCondutor = new entidadeCondutor();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCondutor.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCondutor.DESCRICAO = dr["DESCRICAO"].ToString();
                    lstCondutor.Add(objCondutor);
                }
                return lstCondutor;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
