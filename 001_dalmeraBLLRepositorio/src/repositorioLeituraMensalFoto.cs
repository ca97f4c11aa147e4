/*
 * Delegates to dalLeitmensalFoto: a parameterless delete, a query by three strings whose table is
 * converted into entidadeAgenciaVirtualFoto objects, and an insert of one such object. A new DAL
 * object is created per call, and exceptions are rethrown unchanged.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioLeituraMensalFoto
    {
        /// <summary>
        /// Takes no arguments, so which rows go is decided entirely by the DAL's Delete.
        /// </summary>
        public void Delete()
        {
            dalLeitmensalFoto objLeitmensalFoto = null;

            try
            {
                objLeitmensalFoto = new dalLeitmensalFoto();
                objLeitmensalFoto.Delete();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The three strings reach the DAL unchanged and in the same order; no trimming or null
        /// check happens here.
        /// </summary>
        public IList<entidadeAgenciaVirtualFoto> Select_Fotos_UC(string unid_id, string tabela_auxiliar, string tabela_auxiliarLm)
        {
            dalLeitmensalFoto objLeitmensalFoto = null;
            List<entidadeAgenciaVirtualFoto> objlstAgenciaVirtualFoto = new List<entidadeAgenciaVirtualFoto>();
            DataTable dt = null;
            try
            {
                objLeitmensalFoto = new dalLeitmensalFoto();
                dt = objLeitmensalFoto.Select_Fotos_UC(unid_id, tabela_auxiliar, tabela_auxiliarLm);
                var objregraNegocioGlobal = new regraNegocioGlobal();
                // The static generic ConvertDataTable turns the DAL table into the typed list;
                // column-to-property matching is defined there.
                objlstAgenciaVirtualFoto = regraNegocioGlobal.ConvertDataTable<entidadeAgenciaVirtualFoto>(dt);
                return objlstAgenciaVirtualFoto;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void InsereImagemDoApp(entidadeAgenciaVirtualFoto objAgenciaVirtualFoto)
        {
            dalLeitmensalFoto objLeitmensalFoto = null;

            try
            {
                objLeitmensalFoto = new dalLeitmensalFoto();
                objLeitmensalFoto.InsereImagemDoApp(objAgenciaVirtualFoto);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
