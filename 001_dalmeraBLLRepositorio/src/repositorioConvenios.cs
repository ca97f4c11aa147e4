/*
 * Forwards convenios writes and reads from the business layer to dalConvenios, with a fresh DAL
 * instance for each call, so calls share no state and need no set order. Insert, Delete and the
 * numbered Insert_n and Update_n variants pass the entity unchanged to the DAL method of the same
 * name, which decides what is written. The SelectCount variants return the raw DataTable. Select
 * maps each row column by column and skips DBNull values, while Select_1 to Select_3 hand the
 * row-to-entity mapping to regraNegocioGlobal.ConvertDataTable. Exceptions reach the caller
 * unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Has no fields; each method works only through the dalConvenios it creates.
    /// </summary>
    public class repositorioConvenios
    {
        /// <summary>
        /// Sends the whole entity to dalConvenios.Insert; which properties are stored is set by
        /// that method's statement.
        /// </summary>
        public void Insert(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Insert(objConvenios);
            }
            catch (Exception) 
            {
                // A bare throw; keeps the original stack trace, so the data layer's error reaches
                // the caller as raised.
                throw;
            }
        }
        /// <summary>
        /// The entity is passed whole; the DAL picks the fields that identify the row.
        /// </summary>
        public void Delete(entidadeConvenios objConvenios)
        { 
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Delete(objConvenios); 
            }
            catch (Exception)
            {
                throw;
            }
        }     
        /// <summary>
        /// Insert_1 to Insert_4 differ only in which dalConvenios method they call; the caller
        /// chooses the variant that matches the write it needs.
        /// </summary>
        public void Insert_1(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Insert_1(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Insert_2(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Insert_2(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Insert_3(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Insert_3(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Insert_4(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Insert_4(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Update and Update_1 to Update_6 are the same pass-through, each bound to the DAL method
        /// with the matching name, so a new variant needs a matching DAL method.
        /// </summary>
        public void Update(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_1(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_1(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_2(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_2(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_3(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_3(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_4(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_4(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_5(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_5(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update_6(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            try
            {
                objdalConvenios = new dalConvenios();
                objdalConvenios.Update_6(objConvenios);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the DAL's table unmapped; callers read the count column from it directly.
        /// </summary>
        public DataTable SelectCount(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            DataTable dataTable = null;
            try
            {
                objdalConvenios = new dalConvenios();
                dataTable = objdalConvenios.SelectCount(objConvenios);
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// SelectCount_1 to SelectCount_3 follow the same pattern, each calling the DAL count query
        /// with the same suffix.
        /// </summary>
        public DataTable SelectCount_1(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            DataTable dataTable = null;
            try
            {
                objdalConvenios = new dalConvenios();
                dataTable = objdalConvenios.SelectCount_1(objConvenios);
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataTable SelectCount_2(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            DataTable dataTable = null;
            try
            {
                objdalConvenios = new dalConvenios();
                dataTable = objdalConvenios.SelectCount_2(objConvenios);
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataTable SelectCount_3(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            DataTable dataTable = null;
            try
            {
                objdalConvenios = new dalConvenios();
                dataTable = objdalConvenios.SelectCount_3(objConvenios);
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns an empty list, not null, when the query gives no rows.
        /// </summary>
        public IList<entidadeConvenios> Select(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;          

            IList<entidadeConvenios> ilstConvenios = new List<entidadeConvenios>();
            DataTable dtbConvenios = null;

            try
            {
                objdalConvenios = new dalConvenios();
                // The caller's entity serves only as the filter; the parameter variable is then
                // reused for each row without changing the caller's object.
                dtbConvenios = objdalConvenios.Select(objConvenios);

                foreach (DataRow dtrConvenios in dtbConvenios.Rows)
                {
                    // A new entity for each row keeps list items apart, so no element shares
                    // another row's values.
                    objConvenios = new entidadeConvenios();
                    // Each column is copied only when it is not DBNull; a null column leaves the
                    // property at the value a new entity starts with. Every column named here must
                    // exist in the result, or the row indexer throws.
                    if (!Convert.IsDBNull(dtrConvenios["ID"]))
                        objConvenios.ID = Convert.ToInt32(dtrConvenios["ID"]);
                    if (!Convert.IsDBNull(dtrConvenios["ZONA"]))
                        objConvenios.ZONA = dtrConvenios["ZONA"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["LIVRO"]))
                        objConvenios.LIVRO = dtrConvenios["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["CONTA"]))
                        objConvenios.CONTA = dtrConvenios["CONTA"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["CONS_ID"]))
                        objConvenios.CONS_ID = Convert.ToInt32(dtrConvenios["CONS_ID"]);
                    if (!Convert.IsDBNull(dtrConvenios["UNID_ID"]))
                        objConvenios.UNID_ID = Convert.ToInt32(dtrConvenios["UNID_ID"]);
                    if (!Convert.IsDBNull(dtrConvenios["CONVENIO"]))
                        objConvenios.CONVENIO = dtrConvenios["CONVENIO"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["VALOR"]))
                        objConvenios.VALOR = Convert.ToDouble(dtrConvenios["VALOR"]);
                    // Convert.ToDateTime passes DateTime values through; a text value would be
                    // parsed with the current culture and throw if it does not parse.
                    if (!Convert.IsDBNull(dtrConvenios["DT_INI"]))
                        objConvenios.DT_INI = Convert.ToDateTime(dtrConvenios["DT_INI"]);
                    if (!Convert.IsDBNull(dtrConvenios["DT_FIM"]))
                        objConvenios.DT_FIM = Convert.ToDateTime(dtrConvenios["DT_FIM"]);
                    if (!Convert.IsDBNull(dtrConvenios["REF"]))
                        objConvenios.REF = dtrConvenios["REF"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["SIT"]))
                        objConvenios.SIT = dtrConvenios["SIT"].ToString();
                    if (!Convert.IsDBNull(dtrConvenios["DT_CADASTRO"]))
                        objConvenios.DT_CADASTRO = Convert.ToDateTime(dtrConvenios["DT_CADASTRO"]);
                    if (!Convert.IsDBNull(dtrConvenios["DT_ALTERACAO"]))
                        objConvenios.DT_ALTERACAO = Convert.ToDateTime(dtrConvenios["DT_ALTERACAO"]);
                    // A DBNull DT_CANCELADO or DT_REMOVIDO leaves the property unset, so a missing
                    // date can only be told apart from a real one by comparing with what a new
                    // entity holds.
                    if (!Convert.IsDBNull(dtrConvenios["DT_CANCELADO"]))
                        objConvenios.DT_CANCELADO = Convert.ToDateTime(dtrConvenios["DT_CANCELADO"]);
                    if (!Convert.IsDBNull(dtrConvenios["DT_REMOVIDO"]))
                        objConvenios.DT_REMOVIDO = Convert.ToDateTime(dtrConvenios["DT_REMOVIDO"]);
                    if (!Convert.IsDBNull(dtrConvenios["MOTIVO"]))
                        objConvenios.MOTIVO = dtrConvenios["MOTIVO"].ToString();

                    // Rows are added in the order the DAL table returns them; no sorting happens
                    // here.
                    ilstConvenios.Add(objConvenios);
                }
                return ilstConvenios;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Unlike Select, the mapping from columns to properties is done by
        /// regraNegocioGlobal.ConvertDataTable, so the result columns of dalConvenios.Select_1
        /// decide which properties are filled.
        /// </summary>
        public IList<entidadeConvenios> Select_1(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            regraNegocioGlobal rnGlobal = null;

            IList<entidadeConvenios> ilstConvenios = new List<entidadeConvenios>();
            DataTable dtbConvenios = null;

            try
            {
                objdalConvenios = new dalConvenios();
                dtbConvenios = objdalConvenios.Select_1(objConvenios);

                rnGlobal = new regraNegocioGlobal();
                // The empty list built above is replaced by the list returned from the static
                // ConvertDataTable call.
                ilstConvenios = regraNegocioGlobal.ConvertDataTable<entidadeConvenios>(dtbConvenios);

                return ilstConvenios;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same shape as Select_1 but backed by dalConvenios.Select_3.
        /// </summary>
        public IList<entidadeConvenios> Select_3(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            regraNegocioGlobal rnGlobal = null;

            IList<entidadeConvenios> ilstConvenios = new List<entidadeConvenios>();
            DataTable dtbConvenios = null;

            try
            {
                objdalConvenios = new dalConvenios();
                dtbConvenios = objdalConvenios.Select_3(objConvenios);

                rnGlobal = new regraNegocioGlobal();
                ilstConvenios = regraNegocioGlobal.ConvertDataTable<entidadeConvenios>(dtbConvenios);

                return ilstConvenios;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same shape as Select_1 but backed by dalConvenios.Select_2.
        /// </summary>
        public IList<entidadeConvenios> Select_2(entidadeConvenios objConvenios)
        {
            dalConvenios objdalConvenios = null;
            regraNegocioGlobal rnGlobal = null;

            IList<entidadeConvenios> ilstConvenios = new List<entidadeConvenios>();
            DataTable dtbConvenios = null;

            try
            {
                objdalConvenios = new dalConvenios();
                dtbConvenios = objdalConvenios.Select_2(objConvenios);

                rnGlobal = new regraNegocioGlobal();
                ilstConvenios = regraNegocioGlobal.ConvertDataTable<entidadeConvenios>(dtbConvenios);

                return ilstConvenios;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
