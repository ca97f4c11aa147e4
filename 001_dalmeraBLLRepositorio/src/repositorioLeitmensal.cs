/*
 * Passes monthly reading records (entidadeLeitmensal) between callers and the data layer,
 * dalLeitmensal. Every method creates its own dalLeitmensal, calls the DAL method of the same name
 * and rethrows any failure unchanged, so no state is shared between calls and they can run in any
 * order. The write methods (Insert, Update and Delete variants) return nothing. The read methods
 * differ only in how they shape the DataTable the DAL returns. Select, Select_1, Select_2 and
 * SelectOthersTables_1 copy named columns by hand, skipping DB nulls. Most other Select methods
 * hand the table to regraNegocioGlobal.ConvertDataTable, and Select_8, Select_9 and SelectCount
 * return the raw table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Holds no fields, so an instance carries no state and any number of callers can use one
    /// instance or make their own. Which rows a call reads or changes is set by the matching
    /// dalLeitmensal method, not here.
    /// </summary>
    public class repositorioLeitmensal
    {
        /// <summary>
        /// Adds no validation or defaults of its own: the entity goes to the DAL exactly as the
        /// caller filled it.
        /// </summary>
        public void Insert(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            // The bare throw rethrows the original exception with its stack trace intact, so
            // callers see the DAL's error exactly as it was raised; this block adds no recovery,
            // logging or wrapping.
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Insert(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same pass-through as Insert but routed to the DAL's Insert_1, so any difference between
        /// the two inserts lies wholly in the data layer.
        /// </summary>
        public void Insert_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Insert_1(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Forwards the entity to dalLeitmensal.Update; which properties must be set for the update
        /// to hit the intended row is decided by the DAL.
        /// </summary>
        public void Update(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Routes to Update_1 in the DAL. The numbered update variants share an identical body
        /// here, so choosing between them means reading the DAL methods.
        /// </summary>
        public void Update_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_1(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Pass-through to the DAL's Update_2; an exception from the data layer reaches the caller
        /// unchanged.
        /// </summary>
        public void Update_2(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_2(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to the DAL's Update_3, with the same create, call and rethrow shape as the
        /// other writers.
        /// </summary>
        public void Update_3(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_3(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to the DAL's Update_4; nothing is returned, so the caller cannot learn here
        /// how many rows changed.
        /// </summary>
        public void Update_4(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_4(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Pass-through to the DAL's Update_5.
        /// </summary>
        public void Update_5(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_5(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// The only method in this class that takes an entidadeAgenciaVirtual rather than an
        /// entidadeLeitmensal; the object goes to the DAL untouched.
        /// </summary>
        public void UpdateLeituraAtualAPP(entidadeAgenciaVirtual objAgenciaVirtual)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.UpdateLeituraAtualAPP(objAgenciaVirtual);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Pass-through to the DAL's Update_7, built the same way as the other numbered updates.
        /// </summary>
        public void Update_7(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Update_7(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads rows through the DAL's Select and copies a fixed set of current-reading,
        /// consumption and kWh columns into new entities, one per row. Other entity properties keep
        /// their defaults.
        /// </summary>
        public IList<entidadeLeitmensal> Select(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            // Starts empty, so a query that matches no rows yields an empty list rather than null.
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                // The result is used without a null check, so the DAL must always return a table,
                // even an empty one.
                dt = objdalLeitmensal.Select(objLeitmensal);
                foreach (DataRow dr in dt.Rows)
                {
                    // Reassigning the parameter only changes this local reference; the caller's
                    // filter object is neither changed nor returned, and each row gets its own
                    // fresh instance.
                    objLeitmensal = new entidadeLeitmensal();

                    // Each guard leaves the property at its default when the column holds DB null.
                    // Indexing a column name absent from the result throws ArgumentException, so
                    // the DAL query must return every column named in this loop.
                    if (!Convert.IsDBNull(dr["LEIT_ATUAL"])) objLeitmensal.LEIT_ATUAL = dr["LEIT_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_PONTA"])) objLeitmensal.LEITURA_ATUAL_PONTA = dr["LEITURA_ATUAL_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_INTERMEDIARIO"])) objLeitmensal.LEITURA_ATUAL_INTERMEDIARIO = dr["LEITURA_ATUAL_INTERMEDIARIO"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_FORA_PONTA"])) objLeitmensal.LEITURA_ATUAL_FORA_PONTA = dr["LEITURA_ATUAL_FORA_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_REVERSO_ATUAL"])) objLeitmensal.LEIT_REVERSO_ATUAL = dr["LEIT_REVERSO_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_IRRIGANTE_ATUAL"])) objLeitmensal.LEIT_IRRIGANTE_ATUAL = dr["LEIT_IRRIGANTE_ATUAL"].ToString();
                    // A non-null value that cannot be converted throws here. The list built so far
                    // is then discarded and the exception rethrown, so the caller gets either all
                    // rows or none.
                    if (!Convert.IsDBNull(dr["CONSUMO"])) objLeitmensal.CONSUMO = Convert.ToDouble(dr["CONSUMO"]);
                    if (!Convert.IsDBNull(dr["OCORRENC"])) objLeitmensal.OCORRENC = dr["OCORRENC"].ToString();
                    if (!Convert.IsDBNull(dr["MEDIA"])) objLeitmensal.MEDIA = dr["MEDIA"].ToString();
                    // If the stored value is fractional, Convert.ToInt32 rounds to the nearest
                    // even integer, for example 2.5 gives 2 and 3.5 gives 4, rather than
                    // truncating.
                    if (!Convert.IsDBNull(dr["KVARHATUAL"])) objLeitmensal.KVARHATUAL = Convert.ToInt32(dr["KVARHATUAL"]);
                    if (!Convert.IsDBNull(dr["KVARH"])) objLeitmensal.KVARH = Convert.ToInt32(dr["KVARH"]);

                    if (!Convert.IsDBNull(dr["KWH_PONTA"])) objLeitmensal.KWH_PONTA = Convert.ToDouble(dr["KWH_PONTA"]);
                    if (!Convert.IsDBNull(dr["KWH_PONTA"])) objLeitmensal.KWH_PONTA = Convert.ToDouble(dr["KWH_PONTA"]);
                    if (!Convert.IsDBNull(dr["KWH_INTERMEDIARIO"])) objLeitmensal.KWH_INTERMEDIARIO = Convert.ToDouble(dr["KWH_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["KWH_FORA_PONTA"])) objLeitmensal.KWH_FORA_PONTA = Convert.ToDouble(dr["KWH_FORA_PONTA"]);

                    // The list keeps the row order of the DataTable, so any ordering comes from
                    // the DAL query.
                    Lista.Add(objLeitmensal);
                }
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Gives the fullest mapping in the class, covering identity and location columns, previous
        /// and current readings, residues, the split periods, the reverse periods, flags, meters
        /// and dates. The query behind the DAL's Select_1 must therefore return all of these
        /// columns, or the first missing one throws.
        /// </summary>
        public IList<entidadeLeitmensal> Select_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_1(objLeitmensal);
                foreach (DataRow dr in dt.Rows)
                {
                    // As in Select, a new entity per row; the incoming filter object is not
                    // modified.
                    objLeitmensal = new entidadeLeitmensal();


                    // STATUS and UNID_ID become integers, while ZONA, LIVRO and CONTA stay
                    // strings. If ZONA, LIVRO or CONTA hold numbers in the database, ToString
                    // formats them with the current culture.
                    if (!Convert.IsDBNull(dr["STATUS"])) objLeitmensal.STATUS = Convert.ToInt32(dr["STATUS"]);
                    if (!Convert.IsDBNull(dr["UNID_ID"])) objLeitmensal.UNID_ID = Convert.ToInt32(dr["UNID_ID"]);
                    if (!Convert.IsDBNull(dr["ZONA"])) objLeitmensal.ZONA = dr["ZONA"].ToString();
                    if (!Convert.IsDBNull(dr["LIVRO"])) objLeitmensal.LIVRO = dr["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA"])) objLeitmensal.CONTA = dr["CONTA"].ToString();
                    // Readings such as LEIT_ANT and LEIT_ATUAL are carried as strings. Any
                    // arithmetic on them must parse them first, unlike the double-typed
                    // consumption and residue columns.
                    if (!Convert.IsDBNull(dr["LEIT_ANT"])) objLeitmensal.LEIT_ANT = dr["LEIT_ANT"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_ATUAL"])) objLeitmensal.LEIT_ATUAL = dr["LEIT_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["KVARH"])) objLeitmensal.KVARH = Convert.ToInt32(dr["KVARH"]);
                    if (!Convert.IsDBNull(dr["KVARHATUAL"])) objLeitmensal.KVARHATUAL = Convert.ToInt32(dr["KVARHATUAL"]);
                    if (!Convert.IsDBNull(dr["OCORRENC"])) objLeitmensal.OCORRENC = dr["OCORRENC"].ToString();
                    if (!Convert.IsDBNull(dr["MEDIA"])) objLeitmensal.MEDIA = dr["MEDIA"].ToString();
                    // RESIDUO and CONSUMO are numeric doubles. A DB null leaves them at 0, which
                    // is indistinguishable from a stored zero.
                    if (!Convert.IsDBNull(dr["RESIDUO"])) objLeitmensal.RESIDUO = Convert.ToDouble(dr["RESIDUO"]);
                    if (!Convert.IsDBNull(dr["CONSUMO"])) objLeitmensal.CONSUMO = Convert.ToDouble(dr["CONSUMO"]);
                    if (!Convert.IsDBNull(dr["LEIT_REVERSO_ANT"])) objLeitmensal.LEIT_REVERSO_ANT = dr["LEIT_REVERSO_ANT"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_REVERSO_ATUAL"])) objLeitmensal.LEIT_REVERSO_ATUAL = dr["LEIT_REVERSO_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["KWH_REVERSO"])) objLeitmensal.KWH_REVERSO = Convert.ToDouble(dr["KWH_REVERSO"]);
                    if (!Convert.IsDBNull(dr["KWH_REVERSO_RES"])) objLeitmensal.KWH_REVERSO_RES = Convert.ToDouble(dr["KWH_REVERSO_RES"]);
                    if (!Convert.IsDBNull(dr["LEIT_IRRIGANTE_ANT"])) objLeitmensal.LEIT_IRRIGANTE_ANT = dr["LEIT_IRRIGANTE_ANT"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_IRRIGANTE_ATUAL"])) objLeitmensal.LEIT_IRRIGANTE_ATUAL = dr["LEIT_IRRIGANTE_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["KWH_IRRIGANTE"])) objLeitmensal.KWH_IRRIGANTE = Convert.ToDouble(dr["KWH_IRRIGANTE"]);
                    if (!Convert.IsDBNull(dr["KWH_IRRIGANTE_RES"])) objLeitmensal.KWH_IRRIGANTE_RES = Convert.ToDouble(dr["KWH_IRRIGANTE_RES"]);
                    if (!Convert.IsDBNull(dr["LEITURA_ANT_PONTA"])) objLeitmensal.LEITURA_ANT_PONTA = dr["LEITURA_ANT_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_PONTA"])) objLeitmensal.LEITURA_ATUAL_PONTA = dr["LEITURA_ATUAL_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ANT_INTERMEDIARIO"])) objLeitmensal.LEITURA_ANT_INTERMEDIARIO = dr["LEITURA_ANT_INTERMEDIARIO"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_INTERMEDIARIO"])) objLeitmensal.LEITURA_ATUAL_INTERMEDIARIO = dr["LEITURA_ATUAL_INTERMEDIARIO"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ANT_FORA_PONTA"])) objLeitmensal.LEITURA_ANT_FORA_PONTA = dr["LEITURA_ANT_FORA_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["LEITURA_ATUAL_FORA_PONTA"])) objLeitmensal.LEITURA_ATUAL_FORA_PONTA = dr["LEITURA_ATUAL_FORA_PONTA"].ToString();
                    if (!Convert.IsDBNull(dr["KWH_PONTA"])) objLeitmensal.KWH_PONTA = Convert.ToDouble(dr["KWH_PONTA"]);
                    if (!Convert.IsDBNull(dr["KWH_INTERMEDIARIO"])) objLeitmensal.KWH_INTERMEDIARIO = Convert.ToDouble(dr["KWH_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["KWH_FORA_PONTA"])) objLeitmensal.KWH_FORA_PONTA = Convert.ToDouble(dr["KWH_FORA_PONTA"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_PONTA"])) objLeitmensal.RESIDUO_PONTA = Convert.ToDouble(dr["RESIDUO_PONTA"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_INTERMEDIARIO"])) objLeitmensal.RESIDUO_INTERMEDIARIO = Convert.ToDouble(dr["RESIDUO_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_FORA_PONTA"])) objLeitmensal.RESIDUO_FORA_PONTA = Convert.ToDouble(dr["RESIDUO_FORA_PONTA"]);
                    // For a numeric column Convert.ToBoolean yields true for any nonzero value,
                    // for example 1 becomes true and 0 becomes false. A string column must read
                    // True or False, or it throws.
                    if (!Convert.IsDBNull(dr["VERIFICADO"])) objLeitmensal.VERIFICADO = Convert.ToBoolean(dr["VERIFICADO"]);
                    if (!Convert.IsDBNull(dr["MEDIA_CRITICA"])) objLeitmensal.MEDIA_CRITICA = Convert.ToBoolean(dr["MEDIA_CRITICA"]);
                    // FOTO_EVIDENCIA is read as an integer, not a boolean, so callers compare it
                    // to numbers.
                    if (!Convert.IsDBNull(dr["FOTO_EVIDENCIA"])) objLeitmensal.FOTO_EVIDENCIA = Convert.ToInt32(dr["FOTO_EVIDENCIA"]);
                    if (!Convert.IsDBNull(dr["MEDIDOR"])) objLeitmensal.MEDIDOR = dr["MEDIDOR"].ToString();
                    if (!Convert.IsDBNull(dr["MEDKVARH"])) objLeitmensal.MEDKVARH = dr["MEDKVARH"].ToString();
                    // A date stored as text is parsed with the current culture. The same string
                    // can therefore give different dates, or fail, on machines with different
                    // regional settings.
                    if (!Convert.IsDBNull(dr["DT_LEIT"])) objLeitmensal.DT_LEIT = Convert.ToDateTime(dr["DT_LEIT"]);
                    if (!Convert.IsDBNull(dr["DT_LEITANT"])) objLeitmensal.DT_LEITANT = Convert.ToDateTime(dr["DT_LEITANT"]);
                    if (!Convert.IsDBNull(dr["INT_MICRO_GERACAO"])) objLeitmensal.INT_MICRO_GERACAO = Convert.ToInt32(dr["INT_MICRO_GERACAO"]);
                    // The split reverse readings are doubles while the plain reverse readings
                    // above are strings, so the entity's property types must stay in step with
                    // these conversions.
                    if (!Convert.IsDBNull(dr["LEIT_ANTERIOR_REVERSO_PONTA"])) objLeitmensal.LEIT_ANTERIOR_REVERSO_PONTA = Convert.ToDouble(dr["LEIT_ANTERIOR_REVERSO_PONTA"]);
                    if (!Convert.IsDBNull(dr["LEIT_ATUAL_REVERSO_PONTA"])) objLeitmensal.LEIT_ATUAL_REVERSO_PONTA = Convert.ToDouble(dr["LEIT_ATUAL_REVERSO_PONTA"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_REVERSO_PONTA"])) objLeitmensal.RESIDUO_REVERSO_PONTA = Convert.ToDouble(dr["RESIDUO_REVERSO_PONTA"]);
                    if (!Convert.IsDBNull(dr["KWH_REVERSO_PONTA"])) objLeitmensal.KWH_REVERSO_PONTA = Convert.ToDouble(dr["KWH_REVERSO_PONTA"]);
                    if (!Convert.IsDBNull(dr["LEIT_ANTERIOR_REVERSO_INTERMEDIARIO"])) objLeitmensal.LEIT_ANTERIOR_REVERSO_INTERMEDIARIO = Convert.ToDouble(dr["LEIT_ANTERIOR_REVERSO_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["LEIT_ATUAL_REVERSO_INTERMEDIARIO"])) objLeitmensal.LEIT_ATUAL_REVERSO_INTERMEDIARIO = Convert.ToDouble(dr["LEIT_ATUAL_REVERSO_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_REVERSO_INTERMEDIARIO"])) objLeitmensal.RESIDUO_REVERSO_INTERMEDIARIO = Convert.ToDouble(dr["RESIDUO_REVERSO_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["KWH_REVERSO_INTERMEDIARIO"])) objLeitmensal.KWH_REVERSO_INTERMEDIARIO = Convert.ToDouble(dr["KWH_REVERSO_INTERMEDIARIO"]);
                    if (!Convert.IsDBNull(dr["LEIT_ANTERIOR_REVERSO_FORA_PONTA"])) objLeitmensal.LEIT_ANTERIOR_REVERSO_FORA_PONTA = Convert.ToDouble(dr["LEIT_ANTERIOR_REVERSO_FORA_PONTA"]);
                    if (!Convert.IsDBNull(dr["LEIT_ATUAL_REVERSO_FORA_PONTA"])) objLeitmensal.LEIT_ATUAL_REVERSO_FORA_PONTA = Convert.ToDouble(dr["LEIT_ATUAL_REVERSO_FORA_PONTA"]);
                    if (!Convert.IsDBNull(dr["RESIDUO_REVERSO_FORA_PONTA"])) objLeitmensal.RESIDUO_REVERSO_FORA_PONTA = Convert.ToDouble(dr["RESIDUO_REVERSO_FORA_PONTA"]);
                    if (!Convert.IsDBNull(dr["KWH_REVERSO_FORA_PONTA"])) objLeitmensal.KWH_REVERSO_FORA_PONTA = Convert.ToDouble(dr["KWH_REVERSO_FORA_PONTA"]);
                    // Adds the entity only after every column has been read, so a conversion
                    // failure never leaves a half-filled entry in the list.
                    Lista.Add(objLeitmensal);
                }
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Copies only LEIT_ATUAL and LEIT_AJUST; every other property of the returned entities
        /// stays at its default, whatever columns the DAL query returns.
        /// </summary>
        public IList<entidadeLeitmensal> Select_2(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_2(objLeitmensal);
                foreach (DataRow dr in dt.Rows)
                {
                    objLeitmensal = new entidadeLeitmensal();

                    if (!Convert.IsDBNull(dr["LEIT_ATUAL"])) objLeitmensal.LEIT_ATUAL = dr["LEIT_ATUAL"].ToString();
                    if (!Convert.IsDBNull(dr["LEIT_AJUST"])) objLeitmensal.LEIT_AJUST = dr["LEIT_AJUST"].ToString();
                    Lista.Add(objLeitmensal);

                }
                return Lista;
            }
            catch (Exception ex)
            {

                // Rethrows unchanged, so an empty list is returned only when the query succeeds
                // with no rows.
                throw;
            }
        }

        /// <summary>
        /// Leaves the mapping of rows to entities to regraNegocioGlobal.ConvertDataTable. Which
        /// columns reach which properties, and how nulls and type mismatches are treated, is
        /// decided there, not here.
        /// </summary>
        public IList<entidadeLeitmensal> Select_3(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_3(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                // The converter's list replaces the empty list allocated above, so the result is
                // whatever ConvertDataTable returns for this table.
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Select_3, reading through the DAL's Select_4 and converting with
        /// ConvertDataTable.
        /// </summary>
        public IList<entidadeLeitmensal> Select_4(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_4(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Select_3, reading through the DAL's Select_5.
        /// </summary>
        public IList<entidadeLeitmensal> Select_5(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_5(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Select_3, reading through the DAL's Select_6.
        /// </summary>
        public IList<entidadeLeitmensal> Select_6(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_6(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Select_3, reading through the DAL's Select_7.
        /// </summary>
        public IList<entidadeLeitmensal> Select_7(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_7(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the DAL's table as is, with no mapping, so the caller reads columns by name and
        /// handles DB null itself.
        /// </summary>
        public DataTable Select_8(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_8(objLeitmensal);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Like Select_8, the raw DataTable from the DAL's Select_9 goes straight back to the
        /// caller.
        /// </summary>
        public DataTable Select_9(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_9(objLeitmensal);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads through the DAL's Select_10 and converts the table generically with
        /// ConvertDataTable.
        /// </summary>
        public IList<entidadeLeitmensal> Select_10(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_10(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads through the DAL's Select_10_1; the result shape is whatever ConvertDataTable
        /// produces for that query.
        /// </summary>
        public IList<entidadeLeitmensal> Select_10_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_10_1(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads through the DAL's Select_11 and converts generically.
        /// </summary>
        public IList<entidadeLeitmensal> Select_11(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_11(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads through the DAL's Select_12 and converts generically.
        /// </summary>
        public IList<entidadeLeitmensal> Select_12(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.Select_12(objLeitmensal);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the DAL's SelectCount result untouched. Its columns, and whether it holds one
        /// row or several, are defined by the DAL query.
        /// </summary>
        public DataTable SelectCount(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.SelectCount(objLeitmensal);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Although the parameter is named objRota, it is an entidadeLeitmensal like the others.
        /// The counts come back as entidadeLeitmensal entities, so they only appear on properties
        /// that ConvertDataTable can match.
        /// </summary>
        public IList<entidadeLeitmensal> SelectCountRota(entidadeLeitmensal objRota)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.SelectCountRota(objRota);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same shape as SelectCountRota but reads through the DAL's SelectCountRotaRecebida.
        /// </summary>
        public IList<entidadeLeitmensal> SelectCountRotaRecebida(entidadeLeitmensal objRota)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            regraNegocioGlobal objRegraNegocio = null;
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.SelectCountRotaRecebida(objRota);
                objRegraNegocio = new regraNegocioGlobal();
                Lista = regraNegocioGlobal.ConvertDataTable<entidadeLeitmensal>(dt);
                return Lista;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies only the two date columns, DT_LEITANT and DT_LEIT, per row. All other entity
        /// properties remain at their defaults.
        /// </summary>
        public IList<entidadeLeitmensal> SelectOthersTables_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            List<entidadeLeitmensal> Lista = new List<entidadeLeitmensal>();
            DataTable dt = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                dt = objdalLeitmensal.SelectOthersTables_1(objLeitmensal);
                foreach (DataRow dr in dt.Rows)
                {
                    objLeitmensal = new entidadeLeitmensal();

                    // Dates stored as text are parsed with the current culture, and a DB null
                    // leaves the property at its default value.
                    if (!Convert.IsDBNull(dr["DT_LEITANT"])) objLeitmensal.DT_LEITANT = Convert.ToDateTime(dr["DT_LEITANT"]);
                    if (!Convert.IsDBNull(dr["DT_LEIT"])) objLeitmensal.DT_LEIT = Convert.ToDateTime(dr["DT_LEIT"]);
                    Lista.Add(objLeitmensal);
                }
                return Lista;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Forwards the entity to the DAL's Delete; which rows are removed depends on the
        /// properties that method reads.
        /// </summary>
        public void Delete(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Delete(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Pass-through to the DAL's Delete_1; nothing is returned, so success is signalled only by
        /// the absence of an exception.
        /// </summary>
        public void Delete_1(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Delete_1(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Pass-through to the DAL's Delete_2, with the same create, call and rethrow shape as the
        /// other writers.
        /// </summary>
        public void Delete_2(entidadeLeitmensal objLeitmensal)
        {
            dalLeitmensal objdalLeitmensal = null;
            try
            {
                objdalLeitmensal = new dalLeitmensal();
                objdalLeitmensal.Delete_2(objLeitmensal);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
