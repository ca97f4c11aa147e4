/*
 * Passes entidadeControleUtrpDevol objects to dalControleUtrpDevol for inserts, updates and
 * deletes, and builds entities from the rows of its query. Each method uses a new data-access
 * object and keeps no state. Select spreads each row over two objects: DESCRI goes to a nested
 * entidadeCodigo, and the other columns go to the outer entity. Exceptions are rethrown unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioControleUtrpDevol
    {
        /// <summary>
        /// Insert, Update and Delete forward the entity to the dalControleUtrpDevol method of the
        /// same name without reading it.
        /// </summary>
        public void Insert(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            dalControleUtrpDevol _dalControleUtrpDevol = null;

            try
            {
                _dalControleUtrpDevol = new dalControleUtrpDevol();
                _dalControleUtrpDevol.Insert(objControleUtrpDevol);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            dalControleUtrpDevol _dalControleUtrpDevol = null;

            try
            {
                _dalControleUtrpDevol = new dalControleUtrpDevol();
                _dalControleUtrpDevol.Update(objControleUtrpDevol);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            dalControleUtrpDevol _dalControleUtrpDevol = null;

            try
            {
                _dalControleUtrpDevol = new dalControleUtrpDevol();
                _dalControleUtrpDevol.Delete(objControleUtrpDevol);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps REFERENCIA, CODIGO, VALOR, UNID_ID and CONS_ID onto the entity and DESCRI onto its
        /// entidadeCODIGO. An empty result gives an empty list, and a missing column throws
        /// ArgumentException.
        /// </summary>
        public IList<entidadeControleUtrpDevol> Select(entidadeControleUtrpDevol objControleUtrpDevol)
        {
            dalControleUtrpDevol _dalControleUtrpDevol = null;
            List<entidadeControleUtrpDevol> _listEntidadeControleUtrpDevol = new List<entidadeControleUtrpDevol>();
            DataTable _DataTable = null;

            try
            {
                _dalControleUtrpDevol = new dalControleUtrpDevol();
                _DataTable = _dalControleUtrpDevol.Select(objControleUtrpDevol);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objControleUtrpDevol = new entidadeControleUtrpDevol();
                    // A new nested entidadeCodigo for each row gives the DESCRI assignment below
                    // an object to write into, and keeps rows from sharing one description holder.
                    objControleUtrpDevol.entidadeCODIGO = new entidadeCodigo();

                    if (!Convert.IsDBNull(item["REFERENCIA"])) objControleUtrpDevol.REFERENCIA = Convert.ToDateTime(item["REFERENCIA"]);
                    if (!Convert.IsDBNull(item["CODIGO"])) objControleUtrpDevol.CODIGO = (item["CODIGO"]).ToString();
                    if (!Convert.IsDBNull(item["DESCRI"])) objControleUtrpDevol.entidadeCODIGO.DESCRI = (item["DESCRI"]).ToString();
                    if (!Convert.IsDBNull(item["VALOR"])) objControleUtrpDevol.VALOR = Convert.ToDouble(item["VALOR"]);
                    // UNID_ID and CONS_ID go through Convert.ToInt32, which throws on non-numeric
                    // text or values outside the int range and ends the whole call.
                    if (!Convert.IsDBNull(item["UNID_ID"])) objControleUtrpDevol.UNID_ID = Convert.ToInt32(item["UNID_ID"]);
                    if (!Convert.IsDBNull(item["CONS_ID"])) objControleUtrpDevol.CONS_ID = Convert.ToInt32(item["CONS_ID"]);

                    _listEntidadeControleUtrpDevol.Add(objControleUtrpDevol);
                }

                return _listEntidadeControleUtrpDevol;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
