/*
 * Forwards user-company records to dalUsuarioEmpresa: Insert and Delete pass the entity straight
 * through, and Select turns the returned DataTable into a list of entities. Each call creates its
 * own dalUsuarioEmpresa and rethrows any exception unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUsuarioEmpresa
    {
        public void Insert(entidadeUsuarioEmpresa objUsuarioEmpresa)
        {
            dalUsuarioEmpresa dalRepositorioUsuarioEmpresa = null;

            try
            {
                dalRepositorioUsuarioEmpresa = new dalUsuarioEmpresa();

                dalRepositorioUsuarioEmpresa.Insert(objUsuarioEmpresa);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeUsuarioEmpresa objUsuarioEmpresa)
        {
            dalUsuarioEmpresa dalRepositorioUsuarioEmpresa = null;

            try
            {
                dalRepositorioUsuarioEmpresa= new dalUsuarioEmpresa();

                dalRepositorioUsuarioEmpresa.Delete(objUsuarioEmpresa);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeUsuarioEmpresa> Select(entidadeUsuarioEmpresa objUsuarioEmpresa)
        {
            dalUsuarioEmpresa dalRepositorioUsuarioEmpresa = null;
            // The list is created before the query, so a table with no rows returns an empty list
            // rather than null.
            IList<entidadeUsuarioEmpresa> lstUsuarioEmpresa = new List<entidadeUsuarioEmpresa>();
            DataTable dtbUsuarioEmpresa = null;

            try
            {
                dalRepositorioUsuarioEmpresa = new dalUsuarioEmpresa();

                dtbUsuarioEmpresa = dalRepositorioUsuarioEmpresa.Select(objUsuarioEmpresa);

                // The rows are expected to have EMPRESA and ID_PERMISSAO columns. A missing column
                // makes the DataRow indexer throw ArgumentException.
                foreach (DataRow dtrUsuarioEmpresa in dtbUsuarioEmpresa.Rows)
                {
                    // The parameter variable is reused for each new row entity. This does not
                    // change the filter object the caller passed in, since only the local
                    // reference is replaced.
                    objUsuarioEmpresa = new entidadeUsuarioEmpresa();

                    // DBNull columns are skipped and keep the entity's defaults. ID_PERMISSAO goes
                    // through Convert.ToInt32, so a value that cannot convert throws.
                    if (!Convert.IsDBNull(dtrUsuarioEmpresa["EMPRESA"])) objUsuarioEmpresa.EMPRESA = dtrUsuarioEmpresa["EMPRESA"].ToString();
                    if (!Convert.IsDBNull(dtrUsuarioEmpresa["ID_PERMISSAO"])) objUsuarioEmpresa.ID_PERMISSAO = Convert.ToInt32(dtrUsuarioEmpresa["ID_PERMISSAO"]);

                    lstUsuarioEmpresa.Add(objUsuarioEmpresa);
                }

                return lstUsuarioEmpresa;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
