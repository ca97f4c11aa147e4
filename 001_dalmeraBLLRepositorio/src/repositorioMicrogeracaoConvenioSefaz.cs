/*
 * Passes entidadeMicrogeracaoConvenioSefaz objects between callers and
 * dalMicrogeracaoConvenioSefaz, the data-access class that receives every call. Insert, Update,
 * Update_1 and Delete create a new data-access object for each call and hand it the entity
 * unchanged. Nothing is kept between calls, so no call order is required. Select and SelectMax
 * turn the DataTable returned by the data-access layer into a list of entities, copying columns by
 * name. Every method rethrows any exception with `throw;`, so errors reach the caller with their
 * original stack trace.
 */
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioMicrogeracaoConvenioSefaz
    {
        /// <summary>
        /// Checks nothing itself, so the entity must already be complete when it is passed in. The
        /// data-access Insert receives it exactly as given.
        /// </summary>
        public void Insert(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                objDal.Insert(objMicrogeracaoConvenioSefaz);
            }
            catch (Exception)
            {
                // `throw;` keeps the original stack trace; `throw ex;` would reset it to this line
                // and hide where the failure started.
                throw;
            }
        }

        /// <summary>
        /// Forwards to the data-access Update; how the target row is matched from the entity's
        /// values is decided by that method, not here.
        /// </summary>
        public void Update(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                objDal.Update(objMicrogeracaoConvenioSefaz);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as Update but calls the data-access Update_1. This layer adds no difference
        /// between the two, so the choice rests entirely on what each data-access method writes.
        /// </summary>
        public void Update_1(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                objDal.Update_1(objMicrogeracaoConvenioSefaz);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                objDal.Delete(objMicrogeracaoConvenioSefaz);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The passed entity serves only as the argument to the data-access Select. After that
        /// call, the parameter variable is reused for each row entity, which does not alter the
        /// caller's object because only the local reference is reassigned.
        /// </summary>
        public IList<entidadeMicrogeracaoConvenioSefaz> Select(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;
            // The list is created before the query, so a result with no rows returns an empty list
            // rather than null.
            List<entidadeMicrogeracaoConvenioSefaz> lstObjMicrogeracaoConvenioSefaz = new List<entidadeMicrogeracaoConvenioSefaz>();
            DataTable dtbMicrogeracaoConvenioSefaz = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                dtbMicrogeracaoConvenioSefaz = objDal.Select(objMicrogeracaoConvenioSefaz);

                foreach (DataRow dtrMicrogeracaoConvenioSefaz in dtbMicrogeracaoConvenioSefaz.Rows)
                {
                    // A new instance per row is required; reusing one object would make every list
                    // entry the same entity holding the last row's values.
                    objMicrogeracaoConvenioSefaz = new entidadeMicrogeracaoConvenioSefaz();

                    // Each column is copied only when it is not DBNull, so a NULL column leaves
                    // that property at the value the new entity starts with. For example, a row
                    // with ID 7 and a NULL VIGENCIA_FIM gives ID = 7 and leaves VIGENCIA_FIM
                    // untouched. Column names must match the result set exactly, since a missing
                    // column makes the DataRow indexer throw ArgumentException.
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["ID"])) objMicrogeracaoConvenioSefaz.ID = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["ID"]); 
                    // Text columns go through ToString(), so whatever type the database returns is
                    // accepted as a string.
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["NUMERO_CONCESSAO"])) objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO = dtrMicrogeracaoConvenioSefaz["NUMERO_CONCESSAO"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["NUMERO_BENEFICIO"])) objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["NUMERO_BENEFICIO"]); 
                    // Convert.ToDateTime passes a DateTime value through as is, but a text value
                    // would be parsed with the current culture.
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["DATA_PEDIDO"])) objMicrogeracaoConvenioSefaz.DATA_PEDIDO = Convert.ToDateTime(dtrMicrogeracaoConvenioSefaz["DATA_PEDIDO"]); 
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["VIGENCIA_INICIO"])) objMicrogeracaoConvenioSefaz.VIGENCIA_INICIO = Convert.ToDateTime(dtrMicrogeracaoConvenioSefaz["VIGENCIA_INICIO"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["VIGENCIA_FIM"])) objMicrogeracaoConvenioSefaz.VIGENCIA_FIM = Convert.ToDateTime(dtrMicrogeracaoConvenioSefaz["VIGENCIA_FIM"]); 
                    // ATIVO arrives as an int, so a stored flag such as 1 or 0 is kept as a
                    // number, not a bool.
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["ATIVO"])) objMicrogeracaoConvenioSefaz.ATIVO = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["ATIVO"]); 
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["UNIDADE_CONSUMIDORA_SEFAZ"])) objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ = dtrMicrogeracaoConvenioSefaz["UNIDADE_CONSUMIDORA_SEFAZ"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["GRUPO"])) objMicrogeracaoConvenioSefaz.GRUPO = dtrMicrogeracaoConvenioSefaz["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["UNID_ID"])) objMicrogeracaoConvenioSefaz.UNID_ID = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["UNID_ID"]); 
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["ZONA"])) objMicrogeracaoConvenioSefaz.ZONA = dtrMicrogeracaoConvenioSefaz["ZONA"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["LIVRO"])) objMicrogeracaoConvenioSefaz.LIVRO = dtrMicrogeracaoConvenioSefaz["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["CONTA"])) objMicrogeracaoConvenioSefaz.CONTA = dtrMicrogeracaoConvenioSefaz["CONTA"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["IDUSUARIOS"])) objMicrogeracaoConvenioSefaz.IDUSUARIOS = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["IDUSUARIOS"]); 

                    lstObjMicrogeracaoConvenioSefaz.Add(objMicrogeracaoConvenioSefaz);
                }

                return lstObjMicrogeracaoConvenioSefaz;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds entities from the ID column alone; every other property stays at its initial
        /// value, so only ID is meaningful in these items. A table with no rows gives an empty
        /// list.
        /// </summary>
        public IList<entidadeMicrogeracaoConvenioSefaz> SelectMax(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            dalMicrogeracaoConvenioSefaz objDal = null;
            List<entidadeMicrogeracaoConvenioSefaz> lstObjMicrogeracaoConvenioSefaz = new List<entidadeMicrogeracaoConvenioSefaz>();
            DataTable dtbMicrogeracaoConvenioSefaz = null;

            try
            {
                objDal = new dalMicrogeracaoConvenioSefaz();
                dtbMicrogeracaoConvenioSefaz = objDal.SelectMax(objMicrogeracaoConvenioSefaz);

                foreach (DataRow dtrMicrogeracaoConvenioSefaz in dtbMicrogeracaoConvenioSefaz.Rows)
                {
                    objMicrogeracaoConvenioSefaz = new entidadeMicrogeracaoConvenioSefaz();

                    if (!Convert.IsDBNull(dtrMicrogeracaoConvenioSefaz["ID"])) objMicrogeracaoConvenioSefaz.ID = Convert.ToInt32(dtrMicrogeracaoConvenioSefaz["ID"]); 

                    lstObjMicrogeracaoConvenioSefaz.Add(objMicrogeracaoConvenioSefaz);
                }

                return lstObjMicrogeracaoConvenioSefaz;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
