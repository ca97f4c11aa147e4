/*
 * Forwards holiday records to a new dalFeriado built on each call. There are two insert methods,
 * two delete methods and two count queries, each a separate DAL call, plus one update. The count
 * methods return the DAL's DataTable as is, while Select copies each row into a new
 * entidadeFeriado and skips DBNull columns. Every exception is rethrown unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioFeriado
    {
        public void Insert(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            try
            {
                dalFeriado = new dalFeriado();

                dalFeriado.Insert(objFeriado);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the DAL's Insert_1 in place of Insert; this method passes the same entity and adds
        /// no checks, so the difference lies in the DAL.
        /// </summary>
        public void Insert_1(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            try
            {
                dalFeriado = new dalFeriado();

                dalFeriado.Insert_1(objFeriado);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            try
            {
                dalFeriado = new dalFeriado();

                dalFeriado.Update(objFeriado);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            try
            {
                dalFeriado = new dalFeriado();

                dalFeriado.Delete(objFeriado);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the DAL's Delete2; whether it removes the same rows as Delete depends on that
        /// method, not on code here.
        /// </summary>
        public void Delete2(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            try
            {
                dalFeriado = new dalFeriado();

                dalFeriado.Delete2(objFeriado);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the DAL's table without reading it, so callers pick the count out of its columns
        /// themselves.
        /// </summary>
        public DataTable SelectCount(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            DataTable dataTable = null;

            try
            {
                dalFeriado = new dalFeriado();

                dataTable = dalFeriado.SelectCount(objFeriado);

                return dataTable;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same pass-through as SelectCount, for the DAL's SelectCount_1 query.
        /// </summary>
        public DataTable SelectCount_1(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            DataTable dataTable = null;

            try
            {
                dalFeriado = new dalFeriado();

                dataTable = dalFeriado.SelectCount_1(objFeriado);

                return dataTable;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// The argument is the DAL filter only; each row becomes a new entity, and an empty table
        /// returns an empty list.
        /// </summary>
        public IList<entidadeFeriado> Select(entidadeFeriado objFeriado)
        {
            dalFeriado dalFeriado = null;

            List<entidadeFeriado> ListFeriado = new List<entidadeFeriado>();

            DataTable dt = null;

            try
            {
                dalFeriado = new dalFeriado();

                dt = dalFeriado.Select(objFeriado);

                foreach (DataRow row in dt.Rows)
                {
                    objFeriado = new entidadeFeriado();

                    if (!Convert.IsDBNull(row["COD"])) objFeriado.COD = Convert.ToInt32(row["COD"]);

                    // Convert.ToDateTime accepts a DateTime value or a parsable string; a string
                    // that cannot be parsed throws FormatException, which is rethrown.
                    if (!Convert.IsDBNull(row["DATA"])) objFeriado.DATA = Convert.ToDateTime(row["DATA"]);

                    if (!Convert.IsDBNull(row["DESCRICAO"])) objFeriado.DESCRICAO = row["DESCRICAO"].ToString();

                    if (!Convert.IsDBNull(row["TIPO"])) objFeriado.TIPO = row["TIPO"].ToString();

                    if (!Convert.IsDBNull(row["MUNICIPIO"])) objFeriado.MUNICIPIO = Convert.ToInt32(row["MUNICIPIO"]);

                    ListFeriado.Add(objFeriado);
                }
                return ListFeriado;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
