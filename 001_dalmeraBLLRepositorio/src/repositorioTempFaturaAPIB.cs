/*
 * Turns a DataTable obtained elsewhere into a list of entidadeTempFaturaAPIB objects by delegating
 * to the static regraNegocioGlobal.ConvertDataTable. No data-layer call is made here, and any
 * conversion exception is rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTempFaturaAPIB
    {
        public IList<entidadeTempFaturaAPIB> ConvertDataTableToEntity(DataTable dt)
        {
            List<entidadeTempFaturaAPIB> llista = new List<entidadeTempFaturaAPIB>();
            regraNegocioGlobal objglobal = null;
            try
            {
                objglobal = new regraNegocioGlobal();
                llista = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaAPIB>(dt);
                return llista;
            }
            catch (Exception)
            {

                throw;
            }
        }    
    }
}
