using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeDeclaracaoDebito
    /// </summary>
    public class repositorioDeclaracaoDebito
    {
        #region[SelectCount]
        /// <summary>
        /// Metodo de consulta de entidade entidadeDeclaracaoDebito
        /// </summary>
        public DataTable SelectCount(entidadeDeclaracaoDebito objDeclaracaoDebito)
        {
            try
            {
                dalDeclaracaoDebito objdalDeclaracaoDebito = new dalDeclaracaoDebito();
                DataTable dtDeclaracaoDebito = new DataTable();

                // Despite the name, the whole DataTable from the DAL is returned; no single value
                // is extracted from it here.
                dtDeclaracaoDebito = objdalDeclaracaoDebito.SelectCount(objDeclaracaoDebito);

                return dtDeclaracaoDebito;
            }
            catch (Exception)
            {
                // Bare throw keeps the original stack trace.
                throw;
            }
        }
        #endregion
    }
}
