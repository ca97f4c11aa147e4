/*
 * Passes an entidadeConfiguracaoEmpresaSistema to dalConfiguracaoEmpresaSistema.Execute and
 * returns the DataTable it gives back, without mapping. A new data-layer instance is made on each
 * call, and exceptions are rethrown unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConfiguracaoEmpresaSistema
    {
        public DataTable Execute(entidadeConfiguracaoEmpresaSistema objConfiguracaoEmpresaSistema)
        {
            dalConfiguracaoEmpresaSistema objDAlConfiguracaoEmpresaSistema = null;
            
            DataTable dt = null;
            
            try
            {
                objDAlConfiguracaoEmpresaSistema = new dalConfiguracaoEmpresaSistema();

                dt = objDAlConfiguracaoEmpresaSistema.Execute(objConfiguracaoEmpresaSistema);

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
