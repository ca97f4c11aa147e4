/*
 * Four query methods each create a new dalUf, pass the given entidadeUf to its same-named
 * SelectOthersTables method, and either return the resulting DataTable as is or map each row into
 * a new entidadeUf list. Nothing is shared between calls, since each call builds its own DAL
 * object. Caught exceptions are rethrown with a bare throw, which keeps the original stack trace.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUf
    {
        public IList<entidadeUf> SelectOthersTables(entidadeUf objUf)
        {
            DAL.Persistencia.dalUf dalUf = null;
            IList<entidadeUf> lstCollection = new List<entidadeUf>();
            DataTable dataResult = null;

            try
            {
                dalUf = new DAL.Persistencia.dalUf();

                dataResult = dalUf.SelectOthersTables(objUf);

                foreach (DataRow rowFetch in dataResult.Rows)
                {
                    // The objUf variable is reused for each row, so the caller's object serves
                    // only as the query argument and is never written to by the mapping.
                    objUf = new entidadeUf();

                    // Each column is checked for DBNull first, so a NULL column leaves that
                    // property at its default instead of becoming an empty string.
                    if (!Convert.IsDBNull(rowFetch["COD"]))
                        objUf.COD = rowFetch["COD"].ToString();

                    if (!Convert.IsDBNull(rowFetch["UF"]))
                        objUf.UF = rowFetch["UF"].ToString();

                    if (!Convert.IsDBNull(rowFetch["DESCR"]))
                        objUf.DESCR = rowFetch["DESCR"].ToString();

                    if (!Convert.IsDBNull(rowFetch["CODNUM"]))
                        objUf.CODNUM = Convert.ToInt32(rowFetch["CODNUM"]);

                    lstCollection.Add(objUf);
                }

                return lstCollection;
            }

            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeUf> SelectOthersTables_1(entidadeUf objUf)
        {
            DAL.Persistencia.dalUf dalUf = null;
            IList<entidadeUf> lstCollection = new List<entidadeUf>();
            DataTable dataResult = null;

            try
            {
                dalUf = new DAL.Persistencia.dalUf();

                dataResult = dalUf.SelectOthersTables_1(objUf);

                foreach (DataRow rowFetch in dataResult.Rows)
                {
                    // Unlike SelectOthersTables, CODNUM is not read here, so the returned entities
                    // keep CODNUM at its default value.
                    objUf = new entidadeUf();

                    if (!Convert.IsDBNull(rowFetch["COD"]))
                        objUf.COD = rowFetch["COD"].ToString();

                    if (!Convert.IsDBNull(rowFetch["UF"]))
                        objUf.UF = rowFetch["UF"].ToString();

                    if (!Convert.IsDBNull(rowFetch["DESCR"]))
                        objUf.DESCR = rowFetch["DESCR"].ToString();

                    lstCollection.Add(objUf);
                }

                return lstCollection;
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The rows are returned unmapped, so callers read columns from the DataTable by name
        /// themselves.
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeUf objUf)
        {
            DAL.Persistencia.dalUf dalUf = null;
            DataTable dataResult = null;

            try
            {
                dalUf = new DAL.Persistencia.dalUf();

                dataResult = dalUf.SelectOthersTables_2(objUf);

                return dataResult;
            }

            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Works like SelectOthersTables_2 but calls SelectOthersTables_3 on the DAL.
        /// </summary>
        public DataTable SelectOthersTables_3(entidadeUf objUf)
        {
            DAL.Persistencia.dalUf dalUf = null;
            DataTable dataResult = null;

            try
            {
                dalUf = new DAL.Persistencia.dalUf();

                dataResult = dalUf.SelectOthersTables_3(objUf);

                return dataResult;
            }

            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
