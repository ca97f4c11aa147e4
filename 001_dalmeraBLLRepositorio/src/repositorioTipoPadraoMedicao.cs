/*
 * Exposes entidadeTipoPadraoMedicao persistence to callers by delegating to dalTipoPadraoMedicao.
 * Writes hand the entity over unchanged. Reads turn the returned DataTable into a list, creating
 * one entity per row and copying only the columns each query uses. No field or cache is kept,
 * since every method constructs its own DAL object. Failures are caught only to be rethrown with a
 * bare throw, so callers see the original exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTipoPadraoMedicao
    {
        /// <summary>
        /// Delegates to dalTipoPadraoMedicao.Insert; validation, if any, happens below this layer.
        /// </summary>
        public void Insert(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            try
            {
                objSql = new dalTipoPadraoMedicao();
                objSql.Insert(objTipoPadraoMedicao);
            }
            catch (Exception)
            {
                // A bare throw preserves the exception type and stack trace from the DAL.
                throw;
            }
        }

        public void Update(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            try
            {
                objSql = new dalTipoPadraoMedicao();
                objSql.Update(objTipoPadraoMedicao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Update but calls the DAL's Update_1, so the two differ only in what the DAL
        /// does.
        /// </summary>
        public void Update_1(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            try
            {
                objSql = new dalTipoPadraoMedicao();
                objSql.Update_1(objTipoPadraoMedicao);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes via dalTipoPadraoMedicao.Delete, passing the entity through as given.
        /// </summary>
        public void Delete(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;

            try
            {
                objSql = new dalTipoPadraoMedicao();
                objSql.Delete(objTipoPadraoMedicao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills one entity per row from ID, DESCRICAO, SITUACAO and IDUSUARIOS; if the DAL returns
        /// no rows the caller gets an empty list, not null.
        /// </summary>
        public IList<entidadeTipoPadraoMedicao> Select(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            List<entidadeTipoPadraoMedicao> listTipoPadraoMedicao = new List<entidadeTipoPadraoMedicao>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoPadraoMedicao();
                dataTable = objSql.Select(objTipoPadraoMedicao);

                foreach (DataRow linha in dataTable.Rows)
                {
                    // Each row gets a new entity, so the caller's filter argument is never
                    // modified and list entries share no state.
                    objTipoPadraoMedicao = new entidadeTipoPadraoMedicao();
                    // Columns holding DBNull are skipped. A row with ID 4, DESCRICAO text and
                    // IDUSUARIOS NULL gives ID 4, that text, and IDUSUARIOS at its default.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoPadraoMedicao.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoPadraoMedicao.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoPadraoMedicao.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoPadraoMedicao.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoPadraoMedicao.Add(objTipoPadraoMedicao);
                }

                return listTipoPadraoMedicao;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads only ID from each row of the DAL's SelectMax result; the other properties stay at
        /// their defaults.
        /// </summary>
        public IList<entidadeTipoPadraoMedicao> SelectMax(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            List<entidadeTipoPadraoMedicao> listTipoPadraoMedicao = new List<entidadeTipoPadraoMedicao>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoPadraoMedicao();
                dataTable = objSql.SelectMax(objTipoPadraoMedicao);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoPadraoMedicao = new entidadeTipoPadraoMedicao();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoPadraoMedicao.ID = Convert.ToInt32(linha["ID"]);

                    listTipoPadraoMedicao.Add(objTipoPadraoMedicao);
                }

                return listTipoPadraoMedicao;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads from the DAL's SelectOthersTables and keeps only ID and DESCRICAO, leaving
        /// SITUACAO and IDUSUARIOS unset.
        /// </summary>
        public IList<entidadeTipoPadraoMedicao> SelectOthersTables(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            dalTipoPadraoMedicao objSql = null;
            List<entidadeTipoPadraoMedicao> listTipoPadraoMedicao = new List<entidadeTipoPadraoMedicao>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoPadraoMedicao();
                dataTable = objSql.SelectOthersTables(objTipoPadraoMedicao);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoPadraoMedicao = new entidadeTipoPadraoMedicao();
                    // The result must contain both an ID and a DESCRICAO column, because the
                    // DataRow indexer throws ArgumentException for a missing name.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoPadraoMedicao.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoPadraoMedicao.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);

                    listTipoPadraoMedicao.Add(objTipoPadraoMedicao);
                }

                return listTipoPadraoMedicao;
            }
            catch (Exception)
            {
                // Any mapping or DAL failure aborts the call and is rethrown unchanged; no partial
                // list is returned.
                throw;
            }
        }
    }
}
