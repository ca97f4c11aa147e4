/*
 * Forwards entidadeTipoFase objects to a new dalTipoFase per call for insert, update, delete and
 * queries. Query results come back as DataTables and are copied row by row into new entities.
 * Errors are rethrown with a bare throw, so they surface with their original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTipoFase
    {
        /// <summary>
        /// Delegates to dalTipoFase.Insert; no checks are made on the entity before the call.
        /// </summary>
        public void Insert(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;
            try
            {
                objSql = new dalTipoFase();
                objSql.Insert(objTipoFase);
            }
            catch (Exception)
            {
                // Rethrowing with throw alone preserves the DAL exception exactly as raised.
                throw;
            }
        }

        public void Update(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;
            try
            {
                objSql = new dalTipoFase();
                objSql.Update(objTipoFase);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Differs from Update only in calling dalTipoFase.Update_1.
        /// </summary>
        public void Update_1(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;
            try
            {
                objSql = new dalTipoFase();
                objSql.Update_1(objTipoFase);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;

            try
            {
                objSql = new dalTipoFase();
                objSql.Delete(objTipoFase);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the result from the DataTable returned by dalTipoFase.Select; zero rows gives an
        /// empty list rather than null.
        /// </summary>
        public IList<entidadeTipoFase> Select(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;
            List<entidadeTipoFase> listTipoFase = new List<entidadeTipoFase>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoFase();
                dataTable = objSql.Select(objTipoFase);

                foreach (DataRow linha in dataTable.Rows)
                {
                    // A new instance per row keeps the list entries independent and leaves the
                    // caller's argument untouched.
                    objTipoFase = new entidadeTipoFase();
                    // A NULL in a column leaves that property at its default. For example,
                    // IDUSUARIOS NULL with ID 3 gives an entity with ID 3 and an unset IDUSUARIOS.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoFase.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoFase.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoFase.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoFase.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoFase.Add(objTipoFase);
                }

                return listTipoFase;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only ID is copied from each row, so the other properties of the returned entities are
        /// never filled.
        /// </summary>
        public IList<entidadeTipoFase> SelectMax(entidadeTipoFase objTipoFase)
        {
            dalTipoFase objSql = null;
            List<entidadeTipoFase> listTipoFase = new List<entidadeTipoFase>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoFase();
                dataTable = objSql.SelectMax(objTipoFase);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoFase = new entidadeTipoFase();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoFase.ID = Convert.ToInt32(linha["ID"]);

                    listTipoFase.Add(objTipoFase);
                }

                return listTipoFase;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
