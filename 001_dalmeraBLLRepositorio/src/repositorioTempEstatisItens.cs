/*
 * Forwards entidadeTempEstatisItens objects to four data-layer operations of dalTempEstatisItens:
 * Execute and Execute_1 through Execute_3, none of which returns a value. Each method creates a
 * fresh data-layer instance for its single call, so nothing is shared between calls and this class
 * imposes no order on them. Exceptions reach the caller unchanged through a bare rethrow.
 */
using System;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTempEstatisItens
    {
        /// <summary>
        /// The caller's entity is handed over unchanged, so it must carry whatever values the
        /// chosen data-layer method reads.
        /// </summary>
        public void Execute(entidadeTempEstatisItens objTempEstatisItens)
        {
            dalTempEstatisItens objdalTempEstatisItens = null;

            try
            {
                objdalTempEstatisItens = new dalTempEstatisItens();
                objdalTempEstatisItens.Execute(objTempEstatisItens);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Execute_1 to Execute_3 differ from Execute only in which dalTempEstatisItens method they
        /// call.
        /// </summary>
        public void Execute_1(entidadeTempEstatisItens objTempEstatisItens)
        {
            dalTempEstatisItens objdalTempEstatisItens = null;

            try
            {
                objdalTempEstatisItens = new dalTempEstatisItens();
                objdalTempEstatisItens.Execute_1(objTempEstatisItens);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Execute_2(entidadeTempEstatisItens objTempEstatisItens)
        {
            dalTempEstatisItens objdalTempEstatisItens = null;

            try
            {
                objdalTempEstatisItens = new dalTempEstatisItens();
                objdalTempEstatisItens.Execute_2(objTempEstatisItens);
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Execute_3(entidadeTempEstatisItens objTempEstatisItens)
        {
            dalTempEstatisItens objdalTempEstatisItens = null;

            try
            {
                objdalTempEstatisItens = new dalTempEstatisItens();
                objdalTempEstatisItens.Execute_3(objTempEstatisItens);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
