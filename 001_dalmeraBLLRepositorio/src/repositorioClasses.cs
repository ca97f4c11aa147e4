/*
 * Passes entidadeClasses records between callers and the dalClasses data layer. The three write
 * methods hand the entity straight to the matching dalClasses method. The two reads take the
 * DataTable that dalClasses returns and build one new entidadeClasses per row. Every method
 * creates its own dalClasses instance, so the repository keeps no state and calls may come in any
 * order. Exceptions from the data layer reach the caller unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioClasses
    {
        public void Insert(entidadeClasses objClasses)
        {
            dalClasses objDAlClasses = null;
            
            try
            {
                objDAlClasses = new dalClasses();

                objDAlClasses.Insert(objClasses);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // failures from dalClasses, including its constructor, reach the caller as they
                // were raised.
                throw;
            }
        }

        public void Update(entidadeClasses objClasses)
        {
            dalClasses objDAlClasses = null;

            try
            {
                objDAlClasses = new dalClasses();

                objDAlClasses.Update(objClasses);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeClasses objClasses)
        {
            dalClasses objDAlClasses = null;

            try
            {
                objDAlClasses = new dalClasses();

                objDAlClasses.Delete(objClasses);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeClasses> Select(entidadeClasses objClasses)
        {
            dalClasses objDAlClasses = null;
            IList<entidadeClasses> listaClasses = new List<entidadeClasses>();
            
            DataTable dtClasses = null;
            
            try
            {
                objDAlClasses = new dalClasses();

                // The incoming entity serves only as the query argument. After this call the
                // parameter variable is reused for each row, which does not alter the caller's
                // object.
                dtClasses = objDAlClasses.Select(objClasses);
                
                // An empty table yields an empty list, not null. The table itself must be non-null
                // for the loop to run.
                foreach (DataRow linha in dtClasses.Rows)
                {
                    objClasses = new entidadeClasses();
                    // Every column read by name must exist in the returned table, or the DataRow
                    // indexer throws ArgumentException. A DBNull value is skipped, leaving that
                    // property as a new entidadeClasses has it.
                    if (!Convert.IsDBNull(linha["ID"])) objClasses.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objClasses.DESCRICAO = linha["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(linha["CONTROLE"])) objClasses.CONTROLE = linha["CONTROLE"].ToString();
                    // If a column holds a fractional number, Convert.ToInt32 rounds to the nearest
                    // integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
                    if (!Convert.IsDBNull(linha["ORD_CTA"])) objClasses.ORD_CTA = Convert.ToInt32(linha["ORD_CTA"]);
                    if (!Convert.IsDBNull(linha["IDPRODIST_MOD06_TCLA_SUBCLA"])) objClasses.IDPRODIST_MOD06_TCLA_SUBCLA = Convert.ToInt32(linha["IDPRODIST_MOD06_TCLA_SUBCLA"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objClasses.SITUACAO = linha["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(linha["EXTRAS"])) objClasses.EXTRAS = linha["EXTRAS"].ToString();
                    if (!Convert.IsDBNull(linha["IDUSUARIO"])) objClasses.IDUSUARIO = Convert.ToInt32(linha["IDUSUARIO"]);
                    if (!Convert.IsDBNull(linha["DATAINCLUSAO"])) objClasses.DATAINCLUSAO = Convert.ToDateTime(linha["DATAINCLUSAO"]);

                    listaClasses.Add(objClasses);
                }
                return listaClasses;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeClasses> Select_1(entidadeClasses objClasses)
        {
            dalClasses objDAlClasses = null;
            IList<entidadeClasses> listaClasses = new List<entidadeClasses>();

            DataTable dtClasses = null;

            try
            {
                objDAlClasses = new dalClasses();

                dtClasses = objDAlClasses.Select_1(objClasses);

                foreach (DataRow linha in dtClasses.Rows)
                {
                    objClasses = new entidadeClasses();
                    // Only ID is read from each row, so the other properties of the returned
                    // entities keep their defaults. The table needs an ID column but may carry
                    // others.
                    if (!Convert.IsDBNull(linha["ID"])) objClasses.ID = Convert.ToInt32(linha["ID"]);

                    listaClasses.Add(objClasses);
                }
                return listaClasses;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
