/*
 * Turns a DataTable obtained elsewhere into a list of entidadeTempFaturaAPIA objects by delegating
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
    public class repositorioTempFaturaAPIA
    {
        public IList<entidadeTempFaturaAPIA> ConvertDataTableToEntity(DataTable dt)
        {
            List<entidadeTempFaturaAPIA> llista = new List<entidadeTempFaturaAPIA>();
            regraNegocioGlobal objglobal = null;
            try
            {
                objglobal = new regraNegocioGlobal();
                llista = regraNegocioGlobal.ConvertDataTable<entidadeTempFaturaAPIA>(dt);
                return llista;
            }
            catch (Exception)
            {

                throw;
            }
        }   
    }
}
