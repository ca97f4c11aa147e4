/*
 * Moves entidadeConsum objects between callers and dalConsum: writes go straight through, and each
 * query's DataTable comes back as a list of entities. Every method creates its own dalConsum, so
 * the class holds no state and calls need no order. Select uses the generic ConvertDataTable
 * helper. SelectOthersTables, its numbered forms and SelectMax copy named columns by hand, each
 * filling a different subset of properties. Catch blocks rethrow with a bare throw, leaving
 * data-layer exceptions unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConsum
    {
        /// <summary>
        /// Insert, Update and Update_1 hand the entity to the dalConsum method of the same name and
        /// read none of its fields.
        /// </summary>
        public void Insert(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;

            try
            {
                _dalConsum = new dalConsum();
                _dalConsum.Insert(objConsum);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;

            try
            {
                _dalConsum = new dalConsum();
                _dalConsum.Update(objConsum);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_1(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;

            try
            {
                _dalConsum = new dalConsum();
                _dalConsum.Update_1(objConsum);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns ConvertDataTable's list for dalConsum.Select's table; the empty list created
        /// above is replaced by that assignment.
        /// </summary>
        public IList<entidadeConsum> Select(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;
            List<entidadeConsum> _listEntidadeConsum = new List<entidadeConsum>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalConsum = new dalConsum();
                _DataTable = _dalConsum.Select(objConsum);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeConsum = regraNegocioGlobal.ConvertDataTable<entidadeConsum>(_DataTable);

                return _listEntidadeConsum;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns entities with only CONSREG set, one per row. A row with CONSREG 17 becomes an
        /// entity whose CONSREG is 17, and a DBNull CONSREG leaves the property as a new entity has
        /// it.
        /// </summary>
        public IList<entidadeConsum> SelectOthersTables(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;
            List<entidadeConsum> _listEntidadeConsum = new List<entidadeConsum>();
            DataTable _DataTable = null;

            try
            {
                _dalConsum = new dalConsum();
                _DataTable = _dalConsum.SelectOthersTables(objConsum);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objConsum = new entidadeConsum();
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException for a value outside the int range. Such an error aborts
                    // the whole call, so no partial list is returned.
                    if (!Convert.IsDBNull(item["CONSREG"])) objConsum.CONSREG = Convert.ToInt32(item["CONSREG"]);

                    _listEntidadeConsum.Add(objConsum);
                }

                return _listEntidadeConsum;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the full record of each row: CONSREG and MATRICULA as int, DT_NASCTO as DateTime,
        /// and the contact, document, address and parent fields as strings. All 23 columns must
        /// exist in the result, because the row indexer throws ArgumentException for a missing name
        /// even when its value would have been null.
        /// </summary>
        public IList<entidadeConsum> SelectOthersTables_1(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;
            List<entidadeConsum> _listEntidadeConsum = new List<entidadeConsum>();
            DataTable _DataTable = null;

            try
            {
                _dalConsum = new dalConsum();
                _DataTable = _dalConsum.SelectOthersTables_1(objConsum);

                foreach (DataRow item in _DataTable.Rows)
                {
                    // A new entity per row means no two list elements share state. Reassigning the
                    // parameter does not touch the caller's object, which was already passed to
                    // the query.
                    objConsum = new entidadeConsum();
                    if (!Convert.IsDBNull(item["CONSREG"])) objConsum.CONSREG = Convert.ToInt32(item["CONSREG"]);
                    if (!Convert.IsDBNull(item["MATRICULA"])) objConsum.MATRICULA = Convert.ToInt32(item["MATRICULA"]);
                    // Convert.ToDateTime returns a DateTime column value as it is. A string value
                    // is parsed with the current culture and throws FormatException if it is not a
                    // date.
                    if (!Convert.IsDBNull(item["DT_NASCTO"])) objConsum.DT_NASCTO = Convert.ToDateTime(item["DT_NASCTO"]);
                    if (!Convert.IsDBNull(item["TELEFONE"])) objConsum.TELEFONE = (item["TELEFONE"]).ToString();
                    if (!Convert.IsDBNull(item["CEL"])) objConsum.CEL = (item["CEL"]).ToString();
                    if (!Convert.IsDBNull(item["TELCONTATO"])) objConsum.TELCONTATO = (item["TELCONTATO"]).ToString();
                    if (!Convert.IsDBNull(item["RG"])) objConsum.RG = (item["RG"]).ToString();
                    if (!Convert.IsDBNull(item["INSC"])) objConsum.INSC = (item["INSC"]).ToString();
                    if (!Convert.IsDBNull(item["NOME"])) objConsum.NOME = (item["NOME"]).ToString();
                    if (!Convert.IsDBNull(item["UF"])) objConsum.UF = (item["UF"]).ToString();
                    if (!Convert.IsDBNull(item["CIDADE"])) objConsum.CIDADE = (item["CIDADE"]).ToString();
                    if (!Convert.IsDBNull(item["DISTRITO"])) objConsum.DISTRITO = (item["DISTRITO"]).ToString();
                    if (!Convert.IsDBNull(item["CEP"])) objConsum.CEP = (item["CEP"]).ToString();
                    if (!Convert.IsDBNull(item["END"])) objConsum.END = (item["END"]).ToString();
                    if (!Convert.IsDBNull(item["NUMERO"])) objConsum.NUMERO = (item["NUMERO"]).ToString();
                    if (!Convert.IsDBNull(item["COMPLEMENT"])) objConsum.COMPLEMENT = (item["COMPLEMENT"]).ToString();
                    if (!Convert.IsDBNull(item["QUADRA"])) objConsum.QUADRA = (item["QUADRA"]).ToString();
                    if (!Convert.IsDBNull(item["LOTE"])) objConsum.LOTE = (item["LOTE"]).ToString();
                    if (!Convert.IsDBNull(item["BAIRRO"])) objConsum.BAIRRO = (item["BAIRRO"]).ToString();
                    if (!Convert.IsDBNull(item["NOMEPAI"])) objConsum.NOMEPAI = (item["NOMEPAI"]).ToString();
                    if (!Convert.IsDBNull(item["NOMEMAE"])) objConsum.NOMEMAE = (item["NOMEMAE"]).ToString();
                    if (!Convert.IsDBNull(item["NOMECONTATO"])) objConsum.NOMECONTATO = (item["NOMECONTATO"]).ToString();
                    if (!Convert.IsDBNull(item["FAX"])) objConsum.FAX = (item["FAX"]).ToString();

                    _listEntidadeConsum.Add(objConsum);
                }

                return _listEntidadeConsum;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the NOMEUC column of each row and stores it in BAIRRO. Callers of this method
        /// therefore find the NOMEUC text in BAIRRO, with every other property left as a new entity
        /// has it.
        /// </summary>
        public IList<entidadeConsum> SelectOthersTables_2(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;
            List<entidadeConsum> _listEntidadeConsum = new List<entidadeConsum>();
            DataTable _DataTable = null;

            try
            {
                _dalConsum = new dalConsum();
                _DataTable = _dalConsum.SelectOthersTables_2(objConsum);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objConsum = new entidadeConsum();
                    if (!Convert.IsDBNull(item["NOMEUC"])) objConsum.BAIRRO = (item["NOMEUC"]).ToString();

                    _listEntidadeConsum.Add(objConsum);
                }

                return _listEntidadeConsum;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the CONSREG values from dalConsum.SelectMax's rows, mapped the same way as
        /// SelectOthersTables. An empty result gives an empty list, so a caller reading the first
        /// element must check the count first.
        /// </summary>
        public IList<entidadeConsum> SelectMax(entidadeConsum objConsum)
        {
            dalConsum _dalConsum = null;
            List<entidadeConsum> _listEntidadeConsum = new List<entidadeConsum>();
            DataTable _DataTable = null;

            try
            {
                _dalConsum = new dalConsum();
                _DataTable = _dalConsum.SelectMax(objConsum);

                foreach (DataRow item in _DataTable.Rows)
                {
                    objConsum = new entidadeConsum();
                    if (!Convert.IsDBNull(item["CONSREG"])) objConsum.CONSREG = Convert.ToInt32(item["CONSREG"]);

                    _listEntidadeConsum.Add(objConsum);
                }

                return _listEntidadeConsum;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
