using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeEnvioEmailFaturas
    /// </summary>
    public class repositorioEnvioEmailFaturas
    {
        #region[Insert]
        /// <summary>
        /// Metodo de insert na entidade entidadeEnvioEmailFaturas
        /// </summary>
        public void Insert(entidadeEnvioEmailFaturas objEnvioEmailFaturas)
        {
            try
            {
                dalEnvioEmailFaturas objdalEnvioEmailFaturas = new dalEnvioEmailFaturas();

                // The entity is passed to the DAL as given; this layer checks no field first.
                objdalEnvioEmailFaturas.Insert(objEnvioEmailFaturas);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeEnvioEmailFaturas
        /// </summary>
        public DataTable Select(entidadeEnvioEmailFaturas objEnvioEmailFaturas)
        {
            try
            {
                dalEnvioEmailFaturas objdalEnvioEmailFaturas = new dalEnvioEmailFaturas();
                DataTable dtEnvioEmailFaturas = new DataTable();

                // Returns the DAL's DataTable unconverted; the columns are whatever the DAL query
                // selects.
                dtEnvioEmailFaturas = objdalEnvioEmailFaturas.Select(objEnvioEmailFaturas);

                return dtEnvioEmailFaturas;
            }
            catch (Exception)
            {
                // Bare throw rethrows with the original stack trace, so DAL errors reach the
                // caller unchanged.
                throw;
            }
        }
        #endregion
    }
}
