/*
 * Routes entidadeTempFatB33 objects to dalTempFatB33 through two insert and two execute
 * operations, each mapped to the data-layer method of the same name and none returning a value.
 * Every call constructs its own dalTempFatB33 and passes the entity untouched, so no state lives
 * on this class. Any exception from the data layer is rethrown to the caller with its original
 * stack trace.
 */
using System;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTempFatB33
    {
        public void Insert(entidadeTempFatB33 objTempFatB33)
        {
            dalTempFatB33 objdalTempFatB33 = null;

            try
            {
                objdalTempFatB33 = new dalTempFatB33();
                objdalTempFatB33.Insert(objTempFatB33);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Differs from Insert only by calling the data layer's Insert_1 instead of Insert.
        /// </summary>
        public void Insert_1(entidadeTempFatB33 objTempFatB33)
        {
            dalTempFatB33 objdalTempFatB33 = null;

            try
            {
                objdalTempFatB33 = new dalTempFatB33();
                objdalTempFatB33.Insert_1(objTempFatB33);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Execute(entidadeTempFatB33 objTempFatB33)
        {
            dalTempFatB33 objdalTempFatB33 = null;

            try
            {
                objdalTempFatB33 = new dalTempFatB33();
                objdalTempFatB33.Execute(objTempFatB33);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Execute_1(entidadeTempFatB33 objTempFatB33)
        {
            dalTempFatB33 objdalTempFatB33 = null;

            try
            {
                objdalTempFatB33 = new dalTempFatB33();
                objdalTempFatB33.Execute_1(objTempFatB33);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
