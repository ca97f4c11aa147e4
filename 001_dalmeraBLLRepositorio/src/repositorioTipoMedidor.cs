/*
 * Moves entidadeTipoMedidor objects between callers and dalTipoMedidor. Write methods forward the
 * entity to the DAL method of the same name. The three query methods differ in the DAL call they
 * make and in which columns they copy from the returned DataTable. Select copies four columns,
 * SelectMax copies only ID, and SelectOthersTables copies ID and DESCRICAO. Each method uses a
 * fresh DAL object and rethrows any exception untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTipoMedidor
    {
        /// <summary>
        /// Delegates to dalTipoMedidor.Insert without checking the entity first.
        /// </summary>
        public void Insert(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            try
            {
                objSql = new dalTipoMedidor();
                objSql.Insert(objTipoMedidor);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            try
            {
                objSql = new dalTipoMedidor();
                objSql.Update(objTipoMedidor);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Like Update, but calls dalTipoMedidor.Update_1; the two differ only in the DAL.
        /// </summary>
        public void Update_1(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            try
            {
                objSql = new dalTipoMedidor();
                objSql.Update_1(objTipoMedidor);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;

            try
            {
                objSql = new dalTipoMedidor();
                objSql.Delete(objTipoMedidor);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one entity per row of the DAL's Select result, or an empty list when there are
        /// no rows.
        /// </summary>
        public IList<entidadeTipoMedidor> Select(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            List<entidadeTipoMedidor> listTipoMedidor = new List<entidadeTipoMedidor>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoMedidor();
                dataTable = objSql.Select(objTipoMedidor);

                foreach (DataRow linha in dataTable.Rows)
                {
                    // Reassigning the parameter creates a separate object per row and does not
                    // alter the instance the caller passed in.
                    objTipoMedidor = new entidadeTipoMedidor();
                    // A NULL column is skipped, so the property keeps its default. For example, a
                    // row with ID 12 and SITUACAO NULL gives ID 12 with SITUACAO unset.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoMedidor.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoMedidor.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoMedidor.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoMedidor.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoMedidor.Add(objTipoMedidor);
                }

                return listTipoMedidor;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only the ID column is mapped, so the returned entities carry nothing else.
        /// </summary>
        public IList<entidadeTipoMedidor> SelectMax(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            List<entidadeTipoMedidor> listTipoMedidor = new List<entidadeTipoMedidor>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoMedidor();
                dataTable = objSql.SelectMax(objTipoMedidor);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoMedidor = new entidadeTipoMedidor();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoMedidor.ID = Convert.ToInt32(linha["ID"]);

                    listTipoMedidor.Add(objTipoMedidor);
                }

                return listTipoMedidor;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps only ID and DESCRICAO from the DAL's SelectOthersTables result; SITUACAO and
        /// IDUSUARIOS stay unset.
        /// </summary>
        public IList<entidadeTipoMedidor> SelectOthersTables(entidadeTipoMedidor objTipoMedidor)
        {
            dalTipoMedidor objSql = null;
            List<entidadeTipoMedidor> listTipoMedidor = new List<entidadeTipoMedidor>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoMedidor();
                dataTable = objSql.SelectOthersTables(objTipoMedidor);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoMedidor = new entidadeTipoMedidor();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoMedidor.ID = Convert.ToInt32(linha["ID"]);
                    // DESCRICAO is converted with Convert.ToString, so any non-null column type is
                    // accepted as text.
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoMedidor.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);

                    listTipoMedidor.Add(objTipoMedidor);
                }

                return listTipoMedidor;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure in the DAL query or in row mapping reaches the
                // caller with its original stack trace.
                throw;
            }
        }
    }
}
