/*
 * Passes entidadeTipoBandeira objects between callers and dalTipoBandeira. The write methods hand
 * the entity straight to the matching DAL method. The read methods take the DataTable the DAL
 * returns and turn each row into a new entity in a list. No state is kept between calls, because
 * each method builds its own dalTipoBandeira, so calls can come in any order. Each try/catch
 * rethrows with a bare throw, so DAL errors reach the caller unchanged and nothing is logged or
 * wrapped here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTipoBandeira
    {
        /// <summary>
        /// Inserts by delegating to dalTipoBandeira.Insert. Which fields must be filled is decided
        /// by the DAL, not checked here.
        /// </summary>
        public void Insert(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            try
            {
                objSql = new dalTipoBandeira();
                objSql.Insert(objTipoBandeira);
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and its stack trace. Writing throw ex
                // instead would reset the trace to this line.
                throw;
            }
        }

        public void Update(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            try
            {
                objSql = new dalTipoBandeira();
                objSql.Update(objTipoBandeira);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Update, but calls the DAL's Update_1, so any difference between the two
        /// updates lives entirely in dalTipoBandeira.
        /// </summary>
        public void Update_1(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            try
            {
                objSql = new dalTipoBandeira();
                objSql.Update_1(objTipoBandeira);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes through dalTipoBandeira.Delete and passes the entity on unchanged.
        /// </summary>
        public void Delete(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;

            try
            {
                objSql = new dalTipoBandeira();
                objSql.Delete(objTipoBandeira);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one entity per row of the DAL result, mapping ID, DESCRICAO, SITUACAO and
        /// IDUSUARIOS. A result with no rows gives an empty list, never null.
        /// </summary>
        public IList<entidadeTipoBandeira> Select(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            List<entidadeTipoBandeira> listTipoBandeira = new List<entidadeTipoBandeira>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoBandeira();
                dataTable = objSql.Select(objTipoBandeira);

                // Every mapped column must exist in the result, because the DataRow indexer throws
                // ArgumentException for an unknown column name.
                foreach (DataRow linha in dataTable.Rows)
                {
                    // Reusing the parameter name only rebinds the local reference: the caller's
                    // filter object is left as it was, and each row gets its own instance.
                    objTipoBandeira = new entidadeTipoBandeira();
                    // DBNull columns are skipped, so the property keeps the entity's default; a
                    // row with ID 7 and DESCRICAO NULL yields ID 7 and an unset DESCRICAO. Text
                    // that is not numeric makes Convert.ToInt32 throw FormatException.
                    if (!Convert.IsDBNull(linha["ID"])) objTipoBandeira.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoBandeira.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoBandeira.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoBandeira.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoBandeira.Add(objTipoBandeira);
                }

                return listTipoBandeira;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps rows exactly like Select, but reads them from the DAL's Select_1.
        /// </summary>
        public IList<entidadeTipoBandeira> Select_1(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            List<entidadeTipoBandeira> listTipoBandeira = new List<entidadeTipoBandeira>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoBandeira();
                dataTable = objSql.Select_1(objTipoBandeira);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoBandeira = new entidadeTipoBandeira();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoBandeira.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTipoBandeira.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTipoBandeira.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTipoBandeira.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTipoBandeira.Add(objTipoBandeira);
                }

                return listTipoBandeira;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads only the ID column of each row. DESCRICAO, SITUACAO and IDUSUARIOS stay at their
        /// defaults in the returned entities, so the DAL result needs nothing but an ID column.
        /// </summary>
        public IList<entidadeTipoBandeira> SelectMax(entidadeTipoBandeira objTipoBandeira)
        {
            dalTipoBandeira objSql = null;
            List<entidadeTipoBandeira> listTipoBandeira = new List<entidadeTipoBandeira>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTipoBandeira();
                dataTable = objSql.SelectMax(objTipoBandeira);

                foreach (DataRow linha in dataTable.Rows)
                {
                    objTipoBandeira = new entidadeTipoBandeira();
                    if (!Convert.IsDBNull(linha["ID"])) objTipoBandeira.ID = Convert.ToInt32(linha["ID"]);

                    listTipoBandeira.Add(objTipoBandeira);
                }

                return listTipoBandeira;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
