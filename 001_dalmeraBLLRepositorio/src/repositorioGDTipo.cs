/*
 * Saves GDTipo entities through the data layer's single Insert_Update call and reads them back as
 * a typed list, each method using its own dalGDTipo.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace dalmera.BLL.Repositorio
{
    public class repositorioGDTipo
    {
        #region Insert - Atualizar

        /// <summary>
        /// Sends the entity to dalGDTipo.Insert_Update in one call; nothing here chooses between
        /// inserting and updating.
        /// </summary>
        public void Insert_Update(entidadeGDTipo objGDTipo)
        {
            dalGDTipo objdalGDTipo = null;

            try
            {
                objdalGDTipo = new dalGDTipo();

                objdalGDTipo.Insert_Update(objGDTipo);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion

        #region Select - Consulta

        public IList<entidadeGDTipo> Select(entidadeGDTipo objGDTipo)
        {
            dalGDTipo objdalGDTipo = null;
            List<entidadeGDTipo> selectGDTipo = new List<entidadeGDTipo>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dt = null;

            try
            {
                objdalGDTipo = new dalGDTipo();
                dt = objdalGDTipo.Select(objGDTipo);

                objRegraNegocioGlobal = new regraNegocioGlobal();
                // The cast succeeds only if ConvertDataTable returns an actual
                // List<entidadeGDTipo>; otherwise InvalidCastException is raised and rethrown.
                selectGDTipo = (List<entidadeGDTipo>)regraNegocioGlobal.ConvertDataTable<entidadeGDTipo>(dt);


                return selectGDTipo;
            }
            catch (Exception)
            {

                throw;
            }
        }

        #endregion
    }
}
