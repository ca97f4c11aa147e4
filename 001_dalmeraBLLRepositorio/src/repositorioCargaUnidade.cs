/*
 * Connects load-per-unit entities with dalCargaUnidade. Insert and Delete pass the entity straight
 * through, while Select turns the returned DataTable into a list of new entities. A fresh DAL
 * object is created inside every method, so calls share no state. Exceptions are rethrown
 * unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCargaUnidade
    {
        public void Insert(entidadeCargaUnidade objCargaUnidade)
        {
            dalCargaUnidade objdalCargaUnidade = null;
            try
            {
                objdalCargaUnidade = new dalCargaUnidade();
                objdalCargaUnidade.Insert(objCargaUnidade);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeCargaUnidade objCargaUnidade)
        {
            dalCargaUnidade objdalCargaUnidade = null;
            try
            {
                objdalCargaUnidade = new dalCargaUnidade();
                objdalCargaUnidade.Delete(objCargaUnidade);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per row. The numeric columns UNID_ID, COD_EQUIPAMENTO and QTD go
        /// through Convert.ToInt32. That call throws on values that cannot become an integer: for
        /// example, a QTD held as the text "abc" raises FormatException and aborts the whole list.
        /// </summary>
        public IList<entidadeCargaUnidade> Select(entidadeCargaUnidade objCargaUnidade)
        {
            dalCargaUnidade objdalCargaUnidade = null;
            List<entidadeCargaUnidade> lstCargaUnidade = new List<entidadeCargaUnidade>();
            DataTable tbCargaUnidade = null;
            try
            {
                objdalCargaUnidade = new dalCargaUnidade();
                tbCargaUnidade = objdalCargaUnidade.Select(objCargaUnidade);

                foreach (DataRow dr in tbCargaUnidade.Rows)
                {
                    objCargaUnidade = new entidadeCargaUnidade();
                    // A column holding DBNull is left unset rather than converted, because
                    // Convert.ToInt32 on DBNull.Value throws.
                    if (!Convert.IsDBNull(dr["UNID_ID"]))
                        objCargaUnidade.UNID_ID = Convert.ToInt32(dr["UNID_ID"]);
                    if (!Convert.IsDBNull(dr["GRUPO"]))
                        objCargaUnidade.GRUPO = dr["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dr["COD_EQUIPAMENTO"]))
                        objCargaUnidade.COD_EQUIPAMENTO = Convert.ToInt32(dr["COD_EQUIPAMENTO"]);
                    if (!Convert.IsDBNull(dr["QTD"]))
                        objCargaUnidade.QTD = Convert.ToInt32(dr["QTD"]);
                    lstCargaUnidade.Add(objCargaUnidade);
                }
                return lstCargaUnidade;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
