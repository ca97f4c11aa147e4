/*
 * Bridges entidadeClasse and dalClasse. Insert, Update and Delete forward the entity unchanged,
 * and each query turns the returned DataTable into a list of new entities, one per row. Select
 * copies four columns, while Select_1 and SelectOthersTables copy only CODIGO and DESCRICAO and
 * leave the other properties at their defaults. Every method creates its own dalClasse, so no
 * state is kept between calls, and every catch rethrows unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioClasse
    {
         /// <summary>
         /// objClasse reaches dalClasse.Insert exactly as given; no checks happen here.
         /// </summary>
         public void Insert(entidadeClasse objClasse)
        {
                dalClasse dalClasse = null;

            try
            {
                dalClasse = new dalClasse();
                dalClasse.Insert(objClasse);
                          
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }  
        }
        public void Update(entidadeClasse objClasse)
        {
            dalClasse dalClasse = null;
          
            try
            {
               dalClasse = new dalClasse();
               dalClasse.Update(objClasse);      
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public void Delete(entidadeClasse objClasse)
        {
            dalClasse dalClasse = null;
           
            try
            {
                dalClasse = new dalClasse();
                dalClasse.Delete(objClasse);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Rows are mapped in table order and an empty table gives an empty list. Reassigning
        /// objClasse in the loop does not change the caller's object.
        /// </summary>
        public IList<entidadeClasse> Select(entidadeClasse objClasse)
        {
            dalClasse dalClasse = null;
            List<entidadeClasse> lstClasse = new List<entidadeClasse>();
            DataTable dtClasse = null;
          
            try
            {
                dalClasse = new dalClasse();
                dtClasse = dalClasse.Select(objClasse);

                foreach (DataRow dr in dtClasse.Rows)
                {
                    objClasse = new entidadeClasse();
                    // CODIGO is read with ToString, so a numeric column value becomes text (7
                    // becomes "7"). NULL values are skipped, and a column missing from the table
                    // makes the indexer throw ArgumentException.
                    if (!Convert.IsDBNull(dr["CODIGO"])) objClasse.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objClasse.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA_FATURAMENTO"])) objClasse.CONTA_FATURAMENTO = dr["CONTA_FATURAMENTO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA_FATURAMENTO_PARC"])) objClasse.CONTA_FATURAMENTO_PARC = dr["CONTA_FATURAMENTO_PARC"].ToString();
                    lstClasse.Add(objClasse);
                }

                return lstClasse;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Copies only CODIGO and DESCRICAO, so CONTA_FATURAMENTO and CONTA_FATURAMENTO_PARC stay
        /// at their defaults on every returned entity.
        /// </summary>
        public IList<entidadeClasse> Select_1(entidadeClasse objClasse)
        {
            dalClasse dalClasse = null;
            List<entidadeClasse> dtClasse = new List<entidadeClasse>();
            DataTable objDataTable_Select = null;
          
            try
            {
                dalClasse = new dalClasse();
                objDataTable_Select = dalClasse.Select_1(objClasse);

                foreach (DataRow dr in objDataTable_Select.Rows)
                {
                    objClasse = new entidadeClasse();
                    if (!Convert.IsDBNull(dr["CODIGO"])) objClasse.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objClasse.DESCRICAO = dr["DESCRICAO"].ToString();
                    dtClasse.Add(objClasse);
                }

                return dtClasse;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same two-column mapping as Select_1, fed by dalClasse.SelectOthersTables.
        /// </summary>
        public IList<entidadeClasse> SelectOthersTables(entidadeClasse objClasse)
        {
            dalClasse dalClasse = null;
            List<entidadeClasse> lstClasse = new List<entidadeClasse>();
            DataTable dtClasse = null;
          
            try
            {
                dalClasse = new dalClasse();
                dtClasse = dalClasse.SelectOthersTables(objClasse);

                foreach (DataRow dr in dtClasse.Rows)
                {
                    // A new entity per row is required because the list holds references; reusing
                    // one would make all entries show the last row.
                    objClasse = new entidadeClasse();
                    if (!Convert.IsDBNull(dr["CODIGO"])) objClasse.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objClasse.DESCRICAO = dr["DESCRICAO"].ToString();
                    lstClasse.Add(objClasse);
                }

                return lstClasse;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
