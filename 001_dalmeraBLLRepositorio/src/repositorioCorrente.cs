/*
 * Reads entidadeCorrente rows through a fresh dalCorrente and maps each row's ID and DESCRICAO
 * into a new entity, skipping DBNull values; the class keeps no state and rethrows any data-layer
 * exception unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCorrente
    {
        public IList<entidadeCorrente> SelectOthersTables(entidadeCorrente objCorrente)
        {
            dalCorrente objdalCorrente = null;          

            IList<entidadeCorrente> ilstCorrente = new List<entidadeCorrente>();
            DataTable dtbCorrente = null;

            try
            {
                objdalCorrente = new dalCorrente();
                dtbCorrente = objdalCorrente.SelectOthersTables(objCorrente);

                foreach (DataRow dtrCorrente in dtbCorrente.Rows)
                {
                    // A new entity for each row; an empty table gives an empty list, and a DBNull
                    // ID leaves ID at its starting value.
                    objCorrente = new entidadeCorrente();
                    if (!Convert.IsDBNull(dtrCorrente["ID"]))
                        objCorrente.ID = Convert.ToInt32(dtrCorrente["ID"]);
                    if (!Convert.IsDBNull(dtrCorrente["DESCRICAO"]))
                        objCorrente.DESCRICAO = dtrCorrente["DESCRICAO"].ToString();

                    ilstCorrente.Add(objCorrente);
                }
                return ilstCorrente;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
