/*
 * Sends an officialized-report entity to dalRelatorioOficializado.Insert through a new data-layer
 * object on each call and rethrows any exception unchanged, so all storage rules live in the data
 * layer.
 */
using System;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioRelatorioOficializado
    {
        /// <summary>
        /// Grava as informações Relatório Oficializado.
        /// </summary>
        /// <param name="objRelatorioOficializado"></param>
        public void Insert(entidadeRelatorioOficializado objRelatorioOficializado)
        {
            dalRelatorioOficializado relatorioOficializadoDAL = null;

            try
            {
                relatorioOficializadoDAL = new dalRelatorioOficializado();
                // The entity is passed as is, without checks.
                relatorioOficializadoDAL.Insert(objRelatorioOficializado);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
