using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeDevolucao
    /// </summary>
    public class repositorioDevolucao
    {
        #region[Insert]
        /// <summary>
        /// Metodo de insert na entidade entidadeDevolucao
        /// </summary>
        public void Insert(entidadeDevolucao objDevolucao)
        {
            try
            {
                dalDevolucao objdalDevolucao = new dalDevolucao();

                // The entity goes to the DAL as given; no field is checked or defaulted at this
                // layer.
                objdalDevolucao.Insert(objDevolucao);
            }
            catch (Exception)
            {
                // Bare throw keeps the stack trace.
                throw;
            }
        }
        #endregion
    }
}
