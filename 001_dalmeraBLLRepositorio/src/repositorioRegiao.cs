/*
 * Offers create, update, delete and two read operations for region entities over dalRegiao. The
 * three write methods pass the entity straight to the matching data-layer method. Both readers ask
 * the data layer for a DataTable, with the given entity as the argument, and build one new
 * entidadeRegiao per row from the ID, DESCRICAO and SIGLA columns, copying a column only when it
 * is not DBNull. Every method creates its own dalRegiao, so no state is shared between calls, and
 * exceptions are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;


namespace dalmera.BLL.Repositorio
{
    public class repositorioRegiao
    {
        /// <summary>
        /// Grava as informações de Regiao.
        /// </summary>
        /// <param name="objRegiao"></param>
        public void Insert(entidadeRegiao objRegiao)
        {
            dalRegiao regiaoDAL = null;

            try
            {
                regiaoDAL = new dalRegiao();
                // No validation happens here; whatever rules apply to the entity are left to
                // dalRegiao.
                regiaoDAL.Insert(objRegiao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza as informações de Regiao.
        /// </summary>
        /// <param name="objRegiao"></param>
        public void Update(entidadeRegiao objRegiao)
        {
            dalRegiao regiaoDAL = null;

            try
            {
                regiaoDAL = new dalRegiao();
                // Same pass-through pattern as Insert, with a fresh data-layer object for each
                // call.
                regiaoDAL.Update(objRegiao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Exclui as informações de Regiao.
        /// </summary>
        /// <param name="objRegiao"></param>
        public void Delete(entidadeRegiao objRegiao)
        {
            dalRegiao regiaoDAL = null;

            try
            {
                regiaoDAL = new dalRegiao();
                regiaoDAL.Delete(objRegiao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações da Regiao para impressão no relatório oficial
        /// </summary>
        /// <returns></returns>
        public IList<entidadeRegiao> Select(entidadeRegiao objRegiao)
        {
            dalRegiao regiaoDAL = null;
            List<entidadeRegiao> lstRegiao = new List<entidadeRegiao>();
            DataTable dtResultado = null;

            try
            {
                regiaoDAL = new dalRegiao();
                // The parameter is used only as the query argument; reassigning it in the loop
                // does not alter the caller's object.
                dtResultado = regiaoDAL.Select(objRegiao);

                foreach (DataRow dr in dtResultado.Rows)
                {
                    objRegiao = new entidadeRegiao();

                    // ID is converted with Convert.ToInt32, so a non-numeric value or one outside
                    // the Int32 range throws; the text columns use ToString.
                    if (Convert.IsDBNull(dr["ID"]) == false)
                        objRegiao.ID = Convert.ToInt32(dr["ID"]);
                    if (Convert.IsDBNull(dr["DESCRICAO"]) == false)
                        objRegiao.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (Convert.IsDBNull(dr["SIGLA"]) == false)
                        objRegiao.SIGLA = dr["SIGLA"].ToString();

                    lstRegiao.Add(objRegiao);
                }

                // With no rows the result is an empty list, not null.
                return lstRegiao;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Tras as informações da Regiao para impressão no relatório oficial
        /// </summary>
        /// <returns></returns>
        public IList<entidadeRegiao> Select_1(entidadeRegiao objRegiao)
        {
            dalRegiao regiaoDAL = null;
            List<entidadeRegiao> lstRegiao = new List<entidadeRegiao>();
            DataTable dtResultado = null;

            try
            {
                regiaoDAL = new dalRegiao();
                // Differs from Select only in calling dalRegiao.Select_1; the row mapping below is
                // the same, so a column change in either query means checking both mappings.
                dtResultado = regiaoDAL.Select_1(objRegiao);

                foreach (DataRow dr in dtResultado.Rows)
                {
                    objRegiao = new entidadeRegiao();

                    if (Convert.IsDBNull(dr["ID"]) == false)
                        objRegiao.ID = Convert.ToInt32(dr["ID"]);
                    if (Convert.IsDBNull(dr["DESCRICAO"]) == false)
                        objRegiao.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (Convert.IsDBNull(dr["SIGLA"]) == false)
                        objRegiao.SIGLA = dr["SIGLA"].ToString();

                    lstRegiao.Add(objRegiao);
                }

                return lstRegiao;
            }
            catch (Exception)
            {
                // throw; keeps the original exception and its stack trace.
                throw;
            }
        }
    }
}
