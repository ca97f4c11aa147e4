/*
 * Passes bairro writes and reads from the business layer to dalBairro and turns the DataTables it
 * returns into entidadeBairro lists. Every method creates its own dalBairro, so the class keeps no
 * state between calls and the methods can be called in any order. Write methods hand the entity to
 * the DAL unchanged. Read methods pass the same entity as the query filter, then build a new
 * entity for each returned row, copying only columns that are not DBNull. Exceptions from the data
 * layer reach the caller unchanged.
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
    /// Has no fields, so one instance can be reused for any number of calls.
    /// </summary>
    public class repositorioBairro
    {
        /// <summary>
        /// Hands the entity to dalBairro.Insert as it is; any checks or key handling are left to
        /// the data layer.
        /// </summary>
        public void Insert(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;
            try
            {
                objdalBairro = new dalBairro();
                objdalBairro.Insert(objBairro);
            }
            catch (Exception) 
            {
                // A bare throw; rethrows the caught exception with its original stack trace, so
                // callers see the data layer's error exactly as it was raised.
                throw;
            }
        }
        /// <summary>
        /// The same pass-through as Insert, routed to dalBairro.Insert2, whose statement decides
        /// which columns are written.
        /// </summary>
        public void Insert2(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;
            try
            {
                objdalBairro = new dalBairro();
                objdalBairro.Insert2(objBairro);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public void Update(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;
            try
            {
                objdalBairro = new dalBairro();
                objdalBairro.Update(objBairro);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The entity is passed whole; which of its fields identify the row to delete is decided
        /// inside dalBairro.Delete.
        /// </summary>
        public void Delete(entidadeBairro objBairro)
        { 
            dalBairro objdalBairro = null;
            try
            {
                objdalBairro = new dalBairro();
                objdalBairro.Delete(objBairro); 
            }
            catch (Exception)
            {
                throw;
            }
        }       
       
        /// <summary>
        /// Returns an empty list, not null, when the query gives no rows.
        /// </summary>
        public IList<entidadeBairro> Select(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;          

            IList<entidadeBairro> ilstBairro = new List<entidadeBairro>();
            DataTable dtbBairro = null;

            try
            {
                objdalBairro = new dalBairro();
                // The caller's entity is used only as the filter here; after this call the
                // parameter variable is reused for each row and the caller's object is not
                // changed.
                dtbBairro = objdalBairro.Select(objBairro);

                foreach (DataRow dtrBairro in dtbBairro.Rows)
                {
                    // A new entity for each row keeps list items apart; reusing one instance would
                    // make every element the same object holding the last row.
                    objBairro = new entidadeBairro();
                    // The three nested entities are created before any column is read, so they are
                    // never null in the result, even when every related column is DBNull.
                    objBairro.entidadeMUNIC = new entidadeMunic(); objBairro.entidadeUF = new entidadeUf(); objBairro.entidadeDISTRITO = new entidadeDistrito();

                    // Each column is copied only if it is not DBNull, otherwise the property keeps
                    // the value a new entity starts with. Example: CODEND "0012", NOMBAI "Centro",
                    // IDBAI 7 and IDDIS DBNull give COD "0012", NOME "Centro", CODNUM 7 and a
                    // district CODNUM left untouched.
                    if (!Convert.IsDBNull(dtrBairro["CODEND"]))
                        objBairro.COD = dtrBairro["CODEND"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["NOMBAI"]))
                        objBairro.NOME = dtrBairro["NOMBAI"].ToString();
                    // Convert.ToInt32 throws on text that is not a number and on values outside
                    // the Int32 range; a decimal value is rounded to the nearest even, so 6.5
                    // becomes 6.
                    if (!Convert.IsDBNull(dtrBairro["IDBAI"]))
                        objBairro.CODNUM = Convert.ToInt32(dtrBairro["IDBAI"]);
                    if (!Convert.IsDBNull(dtrBairro["NOMDIS"]))
                        objBairro.entidadeDISTRITO.NOME = dtrBairro["NOMDIS"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["IDDIS"]))
                        objBairro.entidadeDISTRITO.CODNUM = Convert.ToInt32(dtrBairro["IDDIS"]);
                    if (!Convert.IsDBNull(dtrBairro["NOMCID"]))
                        objBairro.entidadeMUNIC.NOME = dtrBairro["NOMCID"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["IDCID"]))
                        objBairro.entidadeMUNIC.CODNUM = Convert.ToInt32(dtrBairro["IDCID"]);
                    if (!Convert.IsDBNull(dtrBairro["NOMUF"]))
                        objBairro.entidadeUF.UF = dtrBairro["NOMUF"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["IDUF"]))
                        objBairro.entidadeUF.CODNUM = Convert.ToInt32(dtrBairro["IDUF"]);

                    ilstBairro.Add(objBairro);
                }
                return ilstBairro;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the DAL's table as it is; no columns are mapped here, so callers read the count
        /// from the table themselves.
        /// </summary>
        public DataTable SelectCount(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;             
            DataTable dataTable = null;

            try
            {
                objdalBairro = new dalBairro();                
                dataTable = objdalBairro.SelectCount(objBairro);
                return dataTable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Maps only CODNUM and NOME, so the query behind it must return columns with exactly those
        /// names, or the row indexer throws.
        /// </summary>
        public IList<entidadeBairro> SelectOthersTables(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;          

            IList<entidadeBairro> ilstBairro = new List<entidadeBairro>();
            DataTable dtbBairro = null;

            try
            {
                objdalBairro = new dalBairro();
                dtbBairro = objdalBairro.SelectOthersTables(objBairro);

                foreach (DataRow dtrBairro in dtbBairro.Rows)
                {
                    objBairro = new entidadeBairro();                    
                    if (!Convert.IsDBNull(dtrBairro["CODNUM"]))
                        objBairro.CODNUM = Convert.ToInt32(dtrBairro["CODNUM"]);
                    if (!Convert.IsDBNull(dtrBairro["NOME"]))
                        objBairro.NOME = dtrBairro["NOME"].ToString();

                    ilstBairro.Add(objBairro);
                }
                return ilstBairro;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Works like SelectOthersTables but reads the string column COD instead of the numeric
        /// CODNUM.
        /// </summary>
        public IList<entidadeBairro> SelectOthersTables_1(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;          

            IList<entidadeBairro> ilstBairro = new List<entidadeBairro>();
            DataTable dtbBairro = null;

            try
            {
                objdalBairro = new dalBairro();
                dtbBairro = objdalBairro.SelectOthersTables_1(objBairro);

                foreach (DataRow dtrBairro in dtbBairro.Rows)
                {
                    objBairro = new entidadeBairro();                    
                    if (!Convert.IsDBNull(dtrBairro["COD"]))
                        objBairro.COD = dtrBairro["COD"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["NOME"]))
                        objBairro.NOME = dtrBairro["NOME"].ToString();

                    ilstBairro.Add(objBairro);
                }
                return ilstBairro;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same COD and NOME mapping as SelectOthersTables_1, applied to the rows from
        /// dalBairro.SelectOthersTables_2.
        /// </summary>
        public IList<entidadeBairro> SelectOthersTables_2(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;          

            IList<entidadeBairro> ilstBairro = new List<entidadeBairro>();
            DataTable dtbBairro = null;

            try
            {
                objdalBairro = new dalBairro();
                dtbBairro = objdalBairro.SelectOthersTables_2(objBairro);

                foreach (DataRow dtrBairro in dtbBairro.Rows)
                {
                    objBairro = new entidadeBairro();
                    if (!Convert.IsDBNull(dtrBairro["COD"]))
                        objBairro.COD = dtrBairro["COD"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["NOME"]))
                        objBairro.NOME = dtrBairro["NOME"].ToString();

                    ilstBairro.Add(objBairro);
                }
                return ilstBairro;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same COD and NOME mapping, applied to the rows from dalBairro.SelectOthersTables_3.
        /// </summary>
        public IList<entidadeBairro> SelectOthersTables_3(entidadeBairro objBairro)
        {
            dalBairro objdalBairro = null;          

            IList<entidadeBairro> ilstBairro = new List<entidadeBairro>();
            DataTable dtbBairro = null;

            try
            {
                objdalBairro = new dalBairro();
                dtbBairro = objdalBairro.SelectOthersTables_3(objBairro);

                foreach (DataRow dtrBairro in dtbBairro.Rows)
                {
                    objBairro = new entidadeBairro();
                    if (!Convert.IsDBNull(dtrBairro["COD"]))
                        objBairro.COD = dtrBairro["COD"].ToString();
                    if (!Convert.IsDBNull(dtrBairro["NOME"]))
                        objBairro.NOME = dtrBairro["NOME"].ToString();

                    ilstBairro.Add(objBairro);
                }
                return ilstBairro;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
