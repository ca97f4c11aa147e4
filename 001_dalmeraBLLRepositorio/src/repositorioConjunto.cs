/*
 * Fetches set rows through dalConjunto's SelectOthersTables and returns entidadeConjunto objects
 * with just ID_CONJUNTO and NOME filled in.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioConjunto
    {
        /// <summary>
        /// A row whose ID_CONJUNTO is DBNull still produces an entity, with that property left at
        /// its default. Callers may therefore get entries without a usable key.
        /// </summary>
        public IList<entidadeConjunto> SelectOthersTables(entidadeConjunto objConjunto)
        {
            dalConjunto objdalConjunto = null;
            List<entidadeConjunto> lstConjunto = new List<entidadeConjunto>();
            DataTable tbConjunto = null;
            try
            {
                objdalConjunto = new dalConjunto();
                tbConjunto = objdalConjunto.SelectOthersTables(objConjunto);

                foreach (DataRow dr in tbConjunto.Rows)
                {
                    objConjunto = new entidadeConjunto();
                    if (!Convert.IsDBNull(dr["ID_CONJUNTO"]))
                        objConjunto.ID_CONJUNTO = Convert.ToInt32(dr["ID_CONJUNTO"]);
                    if (!Convert.IsDBNull(dr["NOME"]))
                        objConjunto.NOME = dr["NOME"].ToString();
                    lstConjunto.Add(objConjunto);
                }
                return lstConjunto;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
