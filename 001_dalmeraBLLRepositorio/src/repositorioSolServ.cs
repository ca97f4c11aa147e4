/*
 * Returns the result of dalSolServ.SelectCount for a given entidadeSolServ as a raw DataTable,
 * without mapping it to entities. Each call builds a new dalSolServ, and any exception is rethrown
 * unchanged.
 */
using System;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioSolServ
    {
        public DataTable SelectCount(entidadeSolServ objSolServ)
        {


            dalSolServ objDALSolServ = null;
            DataTable dtSolServ = null;

            try
            {

                objDALSolServ = new dalSolServ();

                dtSolServ = objDALSolServ.SelectCount(objSolServ);

                return dtSolServ;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
