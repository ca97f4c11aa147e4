/*
 * Returns the Boolean from dalGlobal.ConnectionGlobal, using a new instance on each call and
 * rethrowing any exception unchanged.
 */
using dalmera.DAL.Persistencia;
using System;

namespace dalmera.BLL.Repositorio
{
    public class repositorioGlobal
    {
        public Boolean ConnectionGlobal()
        {
            dalGlobal dalGlobal = null;

            try
            {
                dalGlobal = new dalGlobal();

                return dalGlobal.ConnectionGlobal(); 
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
