/*
 * Relays entidadeConfiguracoes objects between callers and dalConfiguracoes, creating a new
 * data-access object in each method, so the class keeps no state. Inserts and updates return
 * nothing, and SelectCount returns the raw DataTable. Select and Select_2 copy the TIPO and VALOR
 * columns into new entities by hand, while Select_1 uses the generic ConvertDataTable helper.
 * Every catch block rethrows the exception unchanged with a bare throw.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConfiguracoes
    {
        /// <summary>
        /// Insert, Update and Update_1 each pass the entity to the dalConfiguracoes method of the
        /// same name; this class reads none of its fields.
        /// </summary>
        public void Insert(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _dalConfiguracoes.Insert(objConfiguracoes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _dalConfiguracoes.Update(objConfiguracoes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_1(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _dalConfiguracoes.Update_1(objConfiguracoes);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Returns the query's DataTable unmapped, so callers read whatever columns and rows
        /// dalConfiguracoes produced, and a null from the data layer is passed back as null.
        /// </summary>
        public DataTable SelectCount(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;
            DataTable _DataTable = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _DataTable = _dalConfiguracoes.SelectCount(objConfiguracoes);

                return _DataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per row holding only TIPO and VALOR, both as strings; every other
        /// property stays as a newly created entidadeConfiguracoes has it.
        /// </summary>
        public IList<entidadeConfiguracoes> Select(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;
            List<entidadeConfiguracoes> _listEntidadeConfiguracoes = new List<entidadeConfiguracoes>();
            DataTable _DataTable = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _DataTable = _dalConfiguracoes.Select(objConfiguracoes);

                // No rows gives an empty list, and a null table throws NullReferenceException. A
                // result missing the TIPO or VALOR column throws ArgumentException from the row
                // indexer.
                foreach (DataRow item in _DataTable.Rows)
                {
                    // The parameter variable is reused only after the query has taken it, and this
                    // loop does not modify the caller's object.
                    objConfiguracoes = new entidadeConfiguracoes();
                    // DBNull columns are skipped rather than converted; for a non-null value,
                    // ToString stores its text, so an integer 5 becomes "5".
                    if (!Convert.IsDBNull(item["TIPO"])) objConfiguracoes.TIPO = (item["TIPO"]).ToString();
                    if (!Convert.IsDBNull(item["VALOR"])) objConfiguracoes.VALOR = (item["VALOR"]).ToString();

                    _listEntidadeConfiguracoes.Add(objConfiguracoes);
                }

                return _listEntidadeConfiguracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts the whole result with ConvertDataTable instead of naming columns, and returns
        /// that helper's list.
        /// </summary>
        public IList<entidadeConfiguracoes> Select_1(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;
            List<entidadeConfiguracoes> _listEntidadeConfiguracoes = new List<entidadeConfiguracoes>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _DataTable = _dalConfiguracoes.Select_1(objConfiguracoes);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeConfiguracoes = regraNegocioGlobal.ConvertDataTable<entidadeConfiguracoes>(_DataTable);

                return _listEntidadeConfiguracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same TIPO/VALOR mapping as Select but over the rows of
        /// dalConfiguracoes.Select_2, so renaming either column means changing both loops.
        /// </summary>
        public IList<entidadeConfiguracoes> Select_2(entidadeConfiguracoes objConfiguracoes)
        {
            dalConfiguracoes _dalConfiguracoes = null;
            List<entidadeConfiguracoes> _listEntidadeConfiguracoes = new List<entidadeConfiguracoes>();
            DataTable _DataTable = null;

            try
            {
                _dalConfiguracoes = new dalConfiguracoes();
                _DataTable = _dalConfiguracoes.Select_2(objConfiguracoes);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objConfiguracoes = new entidadeConfiguracoes();
                    if (!Convert.IsDBNull(item["TIPO"])) objConfiguracoes.TIPO = (item["TIPO"]).ToString();
                    if (!Convert.IsDBNull(item["VALOR"])) objConfiguracoes.VALOR = (item["VALOR"]).ToString();

                    _listEntidadeConfiguracoes.Add(objConfiguracoes);
                }

                return _listEntidadeConfiguracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
