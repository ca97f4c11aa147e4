/*
 * Forwards manufacturer records to and from a new dalFabricante built on each call. Insert,
 * Update, Update_1 and Delete pass the entity through unchanged. Select maps every returned row to
 * an entidadeFabricante, and SelectMax reads only the ID column. Exceptions from the DAL or from
 * conversion reach the caller unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioFabricante
    {
        public void Insert(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            try
            {
                dalFabricante = new dalFabricante();

                dalFabricante.Insert(objFabricante);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            try
            {
                dalFabricante = new dalFabricante();

                dalFabricante.Update(objFabricante);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as Update but calls the DAL's Update_1; this method adds no checks, so
        /// which columns it changes is decided by dalFabricante.
        /// </summary>
        public void Update_1(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            try
            {
                dalFabricante = new dalFabricante();

                dalFabricante.Update_1(objFabricante);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Delete(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            try
            {
                dalFabricante = new dalFabricante();

                dalFabricante.Delete(objFabricante);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies ID, DESCRICAO, SITUACAO and IDUSUARIOS from each row into a fresh entity,
        /// skipping DBNull values, so a row with a null SITUACAO leaves that property at its
        /// default.
        /// </summary>
        public IList<entidadeFabricante> Select(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            List<entidadeFabricante> ListFabricante = new List<entidadeFabricante>();

            DataTable dt = null;

            try
            {
                dalFabricante = new dalFabricante();

                dt = dalFabricante.Select(objFabricante);

                foreach (DataRow row in dt.Rows)
                {
                    objFabricante = new entidadeFabricante();

                    if (!Convert.IsDBNull(row["ID"])) objFabricante.ID = Convert.ToInt32(row["ID"]);

                    if (!Convert.IsDBNull(row["DESCRICAO"])) objFabricante.DESCRICAO = row["DESCRICAO"].ToString();

                    if (!Convert.IsDBNull(row["SITUACAO"])) objFabricante.SITUACAO = row["SITUACAO"].ToString();

                    if (!Convert.IsDBNull(row["IDUSUARIOS"])) objFabricante.IDUSUARIOS = Convert.ToInt32(row["IDUSUARIOS"]);

                    ListFabricante.Add(objFabricante);
                }
                return ListFabricante;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns a list although only ID is read, so a caller takes the value from an entry; an
        /// empty table gives an empty list with nothing to read.
        /// </summary>
        public IList<entidadeFabricante> SelectMax(entidadeFabricante objFabricante)
        {
            dalFabricante dalFabricante = null;

            List<entidadeFabricante> ListFabricante = new List<entidadeFabricante>();

            DataTable dt = null;

            try
            {
                dalFabricante = new dalFabricante();

                dt = dalFabricante.SelectMax(objFabricante);

                foreach (DataRow row in dt.Rows)
                {
                    objFabricante = new entidadeFabricante();

                    // A DBNull ID is skipped, leaving the entity's ID at its default, so a caller
                    // cannot tell that case apart from a row whose ID equals that default.
                    if (!Convert.IsDBNull(row["ID"])) objFabricante.ID = Convert.ToInt32(row["ID"]);

                    ListFabricante.Add(objFabricante);
                }
                return ListFabricante;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
