/*
 * Passes entidadeContrato objects to dalContrato for inserts, updates and deletes, and turns the
 * two query results into lists of entities by copying named columns. Each method creates its own
 * dalContrato and keeps nothing between calls. Select fills REFERENCIA, CODIGO, DESCRI and VALOR,
 * and Select2 also fills CONS_ID and UNID_ID. Exceptions are rethrown unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioContrato
    {
        /// <summary>
        /// Insert, Update and Delete pass the entity to the dalContrato method of the same name;
        /// this class reads none of its fields.
        /// </summary>
        public void Insert(entidadeContrato objContrato)
        {
            dalContrato _dalContrato = null;

            try
            {
                _dalContrato = new dalContrato();
                _dalContrato.Insert(objContrato);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeContrato objContrato)
        {
            dalContrato _dalContrato = null;

            try
            {
                _dalContrato = new dalContrato();
                _dalContrato.Update(objContrato);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeContrato objContrato)
        {
            dalContrato _dalContrato = null;

            try
            {
                _dalContrato = new dalContrato();
                _dalContrato.Delete(objContrato);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeContrato> Select(entidadeContrato objContrato)
        {
            dalContrato _dalContrato = null;
            List<entidadeContrato> _listEntidadeContrato = new List<entidadeContrato>();
            DataTable _DataTable = null;

            try
            {
                _dalContrato = new dalContrato();
                _DataTable = _dalContrato.Select(objContrato);

                // Makes one new entity per row. A DBNull column is skipped, leaving that property
                // as a new entidadeContrato has it, and a missing column throws ArgumentException.
                foreach (DataRow item in _DataTable.Rows)
                {
                    objContrato = new entidadeContrato();
                    // REFERENCIA must convert to DateTime: a stored date is used as it is, and a
                    // string is parsed with the current culture or throws FormatException.
                    if (!Convert.IsDBNull(item["REFERENCIA"])) objContrato.REFERENCIA = Convert.ToDateTime(item["REFERENCIA"]);
                    if (!Convert.IsDBNull(item["CODIGO"])) objContrato.CODIGO = (item["CODIGO"]).ToString();
                    if (!Convert.IsDBNull(item["DESCRI"])) objContrato.DESCRI = (item["DESCRI"]).ToString();
                    // VALOR becomes a double: a decimal 10.25 converts to 10.25, though decimal
                    // values finer than double's precision are rounded.
                    if (!Convert.IsDBNull(item["VALOR"])) objContrato.VALOR = Convert.ToDouble(item["VALOR"]);


                    _listEntidadeContrato.Add(objContrato);
                }

                return _listEntidadeContrato;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same mapping as Select over dalContrato.Select2's rows, plus CONS_ID and
        /// UNID_ID as int, so this query must also return those two columns.
        /// </summary>
        public IList<entidadeContrato> Select2(entidadeContrato objContrato)
        {
            dalContrato _dalContrato = null;
            List<entidadeContrato> _listEntidadeContrato = new List<entidadeContrato>();
            DataTable _DataTable = null;

            try
            {
                _dalContrato = new dalContrato();
                _DataTable = _dalContrato.Select2(objContrato);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objContrato = new entidadeContrato();
                    if (!Convert.IsDBNull(item["REFERENCIA"])) objContrato.REFERENCIA = Convert.ToDateTime(item["REFERENCIA"]);
                    if (!Convert.IsDBNull(item["CODIGO"])) objContrato.CODIGO = (item["CODIGO"]).ToString();
                    if (!Convert.IsDBNull(item["CONS_ID"])) objContrato.CONS_ID = Convert.ToInt32(item["CONS_ID"]);
                    if (!Convert.IsDBNull(item["UNID_ID"])) objContrato.UNID_ID = Convert.ToInt32(item["UNID_ID"]);
                    if (!Convert.IsDBNull(item["DESCRI"])) objContrato.DESCRI = (item["DESCRI"]).ToString();
                    if (!Convert.IsDBNull(item["VALOR"])) objContrato.VALOR = Convert.ToDouble(item["VALOR"]);

                    _listEntidadeContrato.Add(objContrato);
                }

                return _listEntidadeContrato;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
