/*
 * Exposes several read-only queries from dalConsultaAlteracoes that return table and column
 * metadata rather than business records. Select, Select_2, Select_3 and Select_4 each copy a
 * different subset of columns into entidadeConsultaAlteracoes objects, so an entity holds only the
 * properties its query mapped. Select_1 hands back the raw DataTable instead. Every method creates
 * its own DAL object and shares nothing, and every mapped value, numeric ones included, is stored
 * as a string.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConsultaAlteracoes
    {
        /// <summary>
        /// Maps only TABLE_NAME, one entity per returned row. A row whose TABLE_NAME is DBNull is
        /// still added, with the property left unset.
        /// </summary>
        public IList<entidadeConsultaAlteracoes> Select(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            dalConsultaAlteracoes objdalConsultaAlteracoes = null;
            List<entidadeConsultaAlteracoes> lstConsultaAlteracoes = new List<entidadeConsultaAlteracoes>();
            DataTable tbConsultaAlteracoes = null;
            try
            {
                objdalConsultaAlteracoes = new dalConsultaAlteracoes();
                tbConsultaAlteracoes = objdalConsultaAlteracoes.Select(objConsultaAlteracoes);

                foreach (DataRow dr in tbConsultaAlteracoes.Rows)
                {
                    objConsultaAlteracoes = new entidadeConsultaAlteracoes();
                    if (!Convert.IsDBNull(dr["TABLE_NAME"]))
                        objConsultaAlteracoes.TABLE_NAME = dr["TABLE_NAME"].ToString();
                    lstConsultaAlteracoes.Add(objConsultaAlteracoes);
                }
                return lstConsultaAlteracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the DAL's DataTable as it is, with no DBNull handling. The caller reads the
        /// columns by name itself and gets back whatever table the DAL produced.
        /// </summary>
        public DataTable Select_1(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            dalConsultaAlteracoes objdalConsultaAlteracoes = null;
            DataTable tbConsultaAlteracoes = null;
            try
            {
                objdalConsultaAlteracoes = new dalConsultaAlteracoes();
                tbConsultaAlteracoes = objdalConsultaAlteracoes.Select_1(objConsultaAlteracoes);

                return tbConsultaAlteracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads only TABLE_COMMENT, so TABLE_NAME is not set on these entities. A caller that
        /// needs both values has to combine this result with another query.
        /// </summary>
        public IList<entidadeConsultaAlteracoes> Select_2(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            dalConsultaAlteracoes objdalConsultaAlteracoes = null;
            List<entidadeConsultaAlteracoes> lstConsultaAlteracoes = new List<entidadeConsultaAlteracoes>();
            DataTable tbConsultaAlteracoes = null;
            try
            {
                objdalConsultaAlteracoes = new dalConsultaAlteracoes();
                tbConsultaAlteracoes = objdalConsultaAlteracoes.Select_2(objConsultaAlteracoes);

                foreach (DataRow dr in tbConsultaAlteracoes.Rows)
                {
                    objConsultaAlteracoes = new entidadeConsultaAlteracoes();
                    if (!Convert.IsDBNull(dr["TABLE_COMMENT"]))
                        objConsultaAlteracoes.TABLE_COMMENT = dr["TABLE_COMMENT"].ToString();
                    lstConsultaAlteracoes.Add(objConsultaAlteracoes);
                }
                return lstConsultaAlteracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps column metadata with the numeric sizes stored as text: a precision of 10 and a
        /// scale of 2 become "10" and "2". A DBNull length leaves CHARACTER_MAXIMUM_LENGTH unset
        /// rather than turning it into an empty string.
        /// </summary>
        public IList<entidadeConsultaAlteracoes> Select_3(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            dalConsultaAlteracoes objdalConsultaAlteracoes = null;
            List<entidadeConsultaAlteracoes> lstConsultaAlteracoes = new List<entidadeConsultaAlteracoes>();
            DataTable tbConsultaAlteracoes = null;
            try
            {
                objdalConsultaAlteracoes = new dalConsultaAlteracoes();
                tbConsultaAlteracoes = objdalConsultaAlteracoes.Select_3(objConsultaAlteracoes);

                foreach (DataRow dr in tbConsultaAlteracoes.Rows)
                {
                    objConsultaAlteracoes = new entidadeConsultaAlteracoes();
                    if (!Convert.IsDBNull(dr["COLUMN_NAME"]))
                        objConsultaAlteracoes.COLUMN_NAME = dr["COLUMN_NAME"].ToString();
                    // ToString on a numeric cell uses the current culture, though integer values
                    // such as 255 format the same in every culture.
                    if (!Convert.IsDBNull(dr["CHARACTER_MAXIMUM_LENGTH"]))
                        objConsultaAlteracoes.CHARACTER_MAXIMUM_LENGTH = dr["CHARACTER_MAXIMUM_LENGTH"].ToString();
                    if (!Convert.IsDBNull(dr["NUMERIC_PRECISION"]))
                        objConsultaAlteracoes.NUMERIC_PRECISION = dr["NUMERIC_PRECISION"].ToString();
                    if (!Convert.IsDBNull(dr["NUMERIC_SCALE"]))
                        objConsultaAlteracoes.NUMERIC_SCALE = dr["NUMERIC_SCALE"].ToString();
                    if (!Convert.IsDBNull(dr["COLUMN_COMMENT"]))
                        objConsultaAlteracoes.COLUMN_COMMENT = dr["COLUMN_COMMENT"].ToString();
                    lstConsultaAlteracoes.Add(objConsultaAlteracoes);
                }
                return lstConsultaAlteracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns table-and-column pairs, one entity per row, with only TABLE_NAME and COLUMN_NAME
        /// set. Duplicate pairs are kept as the DAL returns them.
        /// </summary>
        public IList<entidadeConsultaAlteracoes> Select_4(entidadeConsultaAlteracoes objConsultaAlteracoes)
        {
            dalConsultaAlteracoes objdalConsultaAlteracoes = null;
            List<entidadeConsultaAlteracoes> lstConsultaAlteracoes = new List<entidadeConsultaAlteracoes>();
            DataTable tbConsultaAlteracoes = null;
            try
            {
                objdalConsultaAlteracoes = new dalConsultaAlteracoes();
                tbConsultaAlteracoes = objdalConsultaAlteracoes.Select_4(objConsultaAlteracoes);

                foreach (DataRow dr in tbConsultaAlteracoes.Rows)
                {
                    objConsultaAlteracoes = new entidadeConsultaAlteracoes();
                    if (!Convert.IsDBNull(dr["TABLE_NAME"]))
                        objConsultaAlteracoes.TABLE_NAME = dr["TABLE_NAME"].ToString();
                    if (!Convert.IsDBNull(dr["COLUMN_NAME"]))
                        objConsultaAlteracoes.COLUMN_NAME = dr["COLUMN_NAME"].ToString();
                    lstConsultaAlteracoes.Add(objConsultaAlteracoes);
                }
                return lstConsultaAlteracoes;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
