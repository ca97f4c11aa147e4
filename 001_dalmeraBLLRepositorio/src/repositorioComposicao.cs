/*
 * Fetches entidadeComposicao records through dalComposicao and turns the resulting DataTable into
 * a list with regraNegocioGlobal.ConvertDataTable. How columns map to properties is decided there,
 * not here. Select and Select_1 differ only in which dalComposicao query they run. Each builds its
 * own data-layer instance and lets exceptions pass through unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioComposicao
    {
        public IList<entidadeComposicao> Select(entidadeComposicao objComposicao)
        {
            dalComposicao objDAlComposicao = null;
            IList<entidadeComposicao> listaComposicao = new List<entidadeComposicao>();
            
            regraNegocioGlobal metodosGlobais = null;
            
            DataTable dtComposicao = null;
            
            try
            {
                objDAlComposicao = new dalComposicao();

                dtComposicao = objDAlComposicao.Select(objComposicao);

                metodosGlobais = new regraNegocioGlobal();

                // The empty list created at declaration is replaced by the converter's result, so
                // what an empty table returns depends on ConvertDataTable.
                listaComposicao = regraNegocioGlobal.ConvertDataTable<entidadeComposicao>(dtComposicao);

                return listaComposicao;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeComposicao> Select_1(entidadeComposicao objComposicao)
        {
            dalComposicao objDAlComposicao = null;
            IList<entidadeComposicao> listaComposicao = new List<entidadeComposicao>();
            
            regraNegocioGlobal metodosGlobais = null;
            
            DataTable dtComposicao = null;
            
            try
            {
                objDAlComposicao = new dalComposicao();

                // This follows the same conversion path as Select; only the query called on the
                // data layer differs.
                dtComposicao = objDAlComposicao.Select_1(objComposicao);

                metodosGlobais = new regraNegocioGlobal();

                listaComposicao = regraNegocioGlobal.ConvertDataTable<entidadeComposicao>(dtComposicao);

                return listaComposicao;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
