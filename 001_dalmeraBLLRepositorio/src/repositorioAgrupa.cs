/*
 * Reads rows through dalAgrupa.SelectOthersTables and copies each row's CODIGO and DESCRICAO into
 * a new entidadeAgrupa, returning them as a list. The incoming entity only serves as the query
 * argument, and a data layer failure leaves through the rethrow unchanged.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioAgrupa
    {
        public IList<entidadeAgrupa> SelectOthersTables(entidadeAgrupa objAgrupa)
        {
            dalAgrupa objDALAgrupa = null;
            var objlstAgrupa = new List<entidadeAgrupa>();
            DataTable dt = null;

            try
            {
                objDALAgrupa = new dalAgrupa();
                dt = objDALAgrupa.SelectOthersTables(objAgrupa);

                foreach (DataRow dr in dt.Rows)
                {
                    // The parameter is reused as the per-row entity, so the caller's own object is
                    // never filled; only the local reference changes.
                    objAgrupa = new entidadeAgrupa();

                    if (!Convert.IsDBNull(dr["CODIGO"])) objAgrupa.CODIGO = Convert.ToInt32(dr["CODIGO"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objAgrupa.DESCRICAO = dr["DESCRICAO"].ToString();
                    objlstAgrupa.Add(objAgrupa);
                }

                return objlstAgrupa;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
