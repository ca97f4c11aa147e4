/*
 * Forwards entidadeUC objects to a new dalUC for the two update operations, and rethrows any error
 * unchanged.
 */
using System;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUC
    {
        public void Update(entidadeUC objUC)
        {
            dalUC objSql = null;
            try
            {
                objSql = new dalUC();
                objSql.Update(objUC);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as Update, but calls dalUC.Update_1.
        /// </summary>
        public void Update_1(entidadeUC objUC)
        {
            dalUC objSql = null;
            try
            {
                objSql = new dalUC();
                objSql.Update_1(objUC);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
