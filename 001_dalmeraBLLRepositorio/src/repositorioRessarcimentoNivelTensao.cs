/*
 * Sends an entidadeRessarcimentoNivelTensao to dalRessarcimentoNivelTensao.Insert through a new
 * data-layer object on each call, rethrowing any exception unchanged.
 */
using System;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioRessarcimentoNivelTensao
    {
        /// <summary>
        /// Grava as informações de RessarcimentoNivelTensao.
        /// </summary>
        /// <param name="objRessarcimentoNivelTensao"></param>
        public void Insert(entidadeRessarcimentoNivelTensao objRessarcimentoNivelTensao)
        {
            dalRessarcimentoNivelTensao RessarcimentoNivelTensaoDAL = null;

            try
            {
                RessarcimentoNivelTensaoDAL = new dalRessarcimentoNivelTensao();
                // Nothing is checked or changed before the entity reaches the data layer, so
                // storage rules live there.
                RessarcimentoNivelTensaoDAL.Insert(objRessarcimentoNivelTensao);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
