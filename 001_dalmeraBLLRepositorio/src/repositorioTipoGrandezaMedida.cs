/*
 * Connects callers to dalTipoGrandezaMedida for entidadeTipoGrandezaMedida records. Insert,
 * Update, Update_1 and Delete pass the entity through unchanged. Select and SelectMax convert the
 * DataTable the DAL returns into a list of freshly created entities. Each call creates its own DAL
 * object, so no state is shared between calls. Exceptions are caught only to be rethrown as they
 * are.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTipoGrandezaMedida
    {
        /// <summary>
        /// Delegates to dalTipoGrandezaMedida.Insert; this layer adds no validation.
        /// </summary>
        public void Insert(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;
            try
            {
                objSql = new dalTipoGrandezaMedida();
                objSql.Insert(objTipoGrandezaMedida);
            }
            catch (Exception)
            {
                // The bare throw lets the DAL's exception reach the caller with its original stack
                // trace.
                throw;
            }
        }

        public void Update(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;
            try
            {
                objSql = new dalTipoGrandezaMedida();
                objSql.Update(objTipoGrandezaMedida);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same flow as Update, but routed to the DAL's Update_1.
        /// </summary>
        public void Update_1(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;
            try
            {
                objSql = new dalTipoGrandezaMedida();
                objSql.Update_1(objTipoGrandezaMedida);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the record through dalTipoGrandezaMedida.Delete, passing the entity as given.
        /// </summary>
        public void Delete(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;

            try
            {
                objSql = new dalTipoGrandezaMedida();
                objSql.Delete(objTipoGrandezaMedida);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Produces a list with one entity per returned row, filled from ID, DESCRICAO, SITUACAO
        /// and IDUSUARIOS; an empty result table yields an empty list.
        /// </summary>
        public IList<entidadeTipoGrandezaMedida> Select(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;
            List<entidadeTipoGrandezaMedida> listTipoGrandezaMedida = new List<entidadeTipoGrandezaMedida>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoGrandezaMedida();
                dataTable = objSql.Select(objTipoGrandezaMedida);

                // Each row is read by column name, so a result missing any of the four columns
                // throws ArgumentException.
                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoGrandezaMedida = new entidadeTipoGrandezaMedida();
                    // DBNull values are skipped, leaving the property at the entity's default; a
                    // value outside the Int32 range makes Convert.ToInt32 throw OverflowException.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoGrandezaMedida.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoGrandezaMedida.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoGrandezaMedida.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoGrandezaMedida.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoGrandezaMedida.Add(objTipoGrandezaMedida);
                }

                // The list is returned only after every row has been mapped, so one bad row aborts
                // the whole call with no partial list.
                return listTipoGrandezaMedida;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies just the ID column into each new entity; all other properties remain unset.
        /// </summary>
        public IList<entidadeTipoGrandezaMedida> SelectMax(entidadeTipoGrandezaMedida objTipoGrandezaMedida)
        {
            dalTipoGrandezaMedida objSql = null;
            List<entidadeTipoGrandezaMedida> listTipoGrandezaMedida = new List<entidadeTipoGrandezaMedida>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoGrandezaMedida();
                dataTable = objSql.SelectMax(objTipoGrandezaMedida);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoGrandezaMedida = new entidadeTipoGrandezaMedida();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoGrandezaMedida.ID = Convert.ToInt32(linha["ID"]);

                    listTipoGrandezaMedida.Add(objTipoGrandezaMedida);
                }

                return listTipoGrandezaMedida;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
