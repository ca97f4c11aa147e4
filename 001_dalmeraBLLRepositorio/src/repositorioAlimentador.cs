/*
 * Queries dalAlimentador.SelectOthersTables with the given entity and maps every returned row into
 * a new entidadeAlimentador holding ID and DESCRICAO. A DAL object is created for this one call,
 * and any exception is rethrown as it arrived.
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
    public class repositorioAlimentador
    {
        public IList<entidadeAlimentador> SelectOthersTables(entidadeAlimentador objAlimentador)
        {
            dalAlimentador objDALAlimentador = null;
            var objlstAlimentador = new List<entidadeAlimentador>();
            DataTable dt = null;

            try
            {
                objDALAlimentador = new dalAlimentador();
                dt = objDALAlimentador.SelectOthersTables(objAlimentador);

                foreach (DataRow dr in dt.Rows)
                {
                    objAlimentador = new entidadeAlimentador();

                    // A NULL in either column leaves that property at its default; a result with
                    // no rows returns an empty list, not null.
                    if (!Convert.IsDBNull(dr["ID"])) objAlimentador.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objAlimentador.DESCRICAO = dr["DESCRICAO"].ToString();
                    objlstAlimentador.Add(objAlimentador);
                }

                return objlstAlimentador;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
