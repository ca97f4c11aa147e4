/*
 * Connects entidadeCargaEquipamento to dalCargaEquipamento. Insert, Update and Delete pass the
 * entity straight to the DAL. Both queries turn the returned DataTable into a list, copying
 * COD_EQUIPAMENTO, EQUIPAMENTO and CARGA from each row into a new entity. Every method creates its
 * own DAL object and the class keeps no state, so calls can happen in any order. Each catch
 * rethrows the exception unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCargaEquipamento
    {
         /// <summary>
         /// The entity is passed to dalCargaEquipamento.Insert without any check here, including
         /// when it is null.
         /// </summary>
         public void Insert(entidadeCargaEquipamento objCargaEquipamento)
        {
                dalCargaEquipamento dalCargaEquipamento = null;

            try
            {
                dalCargaEquipamento = new dalCargaEquipamento();
                dalCargaEquipamento.Insert(objCargaEquipamento);
                          
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }  
        }
        public void Update(entidadeCargaEquipamento objCargaEquipamento)
        {
            dalCargaEquipamento dalCargaEquipamento = null;
          
            try
            {
               dalCargaEquipamento = new dalCargaEquipamento();
               dalCargaEquipamento.Update(objCargaEquipamento);      
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public void Delete(entidadeCargaEquipamento objCargaEquipamento)
        {
            dalCargaEquipamento dalCargaEquipamento = null;
           
            try
            {
                dalCargaEquipamento = new dalCargaEquipamento();
                dalCargaEquipamento.Delete(objCargaEquipamento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Adds one new entity per row in table order, and zero rows give an empty list. Assigning
        /// objCargaEquipamento in the loop changes only the local parameter, not the caller's
        /// object.
        /// </summary>
        public IList<entidadeCargaEquipamento> Select(entidadeCargaEquipamento objCargaEquipamento)
        {
            dalCargaEquipamento dalCargaEquipamento = null;
            List<entidadeCargaEquipamento> lstCargaEquipamento = new List<entidadeCargaEquipamento>();
            DataTable dtCargaEquipamento = null;
          
            try
            {
                dalCargaEquipamento = new dalCargaEquipamento();
                dtCargaEquipamento = dalCargaEquipamento.Select(objCargaEquipamento);

                foreach (DataRow dr in dtCargaEquipamento.Rows)
                {
                    objCargaEquipamento = new entidadeCargaEquipamento();
                    // A NULL column is skipped and the property keeps its default. A column
                    // missing from the table makes the DataRow indexer throw ArgumentException.
                    // Convert.ToInt32 rounds halves to even (2.5 gives 2) and throws
                    // OverflowException outside the Int32 range.
                    if (!Convert.IsDBNull(dr["COD_EQUIPAMENTO"])) objCargaEquipamento.COD_EQUIPAMENTO = Convert.ToInt32(dr["COD_EQUIPAMENTO"]);
                    if (!Convert.IsDBNull(dr["EQUIPAMENTO"])) objCargaEquipamento.EQUIPAMENTO = dr["EQUIPAMENTO"].ToString();
                    if (!Convert.IsDBNull(dr["CARGA"])) objCargaEquipamento.CARGA = Convert.ToDouble(dr["CARGA"]);
                    lstCargaEquipamento.Add(objCargaEquipamento);
                }

                return lstCargaEquipamento;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Identical column mapping to Select; the only difference is that the rows come from
        /// dalCargaEquipamento.Select_1.
        /// </summary>
        public IList<entidadeCargaEquipamento> Select_1(entidadeCargaEquipamento objCargaEquipamento)
        {
            dalCargaEquipamento dalCargaEquipamento = null;
            List<entidadeCargaEquipamento> dtCargaEquipamento = new List<entidadeCargaEquipamento>();
            DataTable objDataTable_Select = null;
          
            try
            {
                dalCargaEquipamento = new dalCargaEquipamento();
                objDataTable_Select = dalCargaEquipamento.Select_1(objCargaEquipamento);

                foreach (DataRow dr in objDataTable_Select.Rows)
                {
                    objCargaEquipamento = new entidadeCargaEquipamento();
                    if (!Convert.IsDBNull(dr["COD_EQUIPAMENTO"])) objCargaEquipamento.COD_EQUIPAMENTO = Convert.ToInt32(dr["COD_EQUIPAMENTO"]);
                    if (!Convert.IsDBNull(dr["EQUIPAMENTO"])) objCargaEquipamento.EQUIPAMENTO = dr["EQUIPAMENTO"].ToString();
                    if (!Convert.IsDBNull(dr["CARGA"])) objCargaEquipamento.CARGA = Convert.ToDouble(dr["CARGA"]);
                    dtCargaEquipamento.Add(objCargaEquipamento);
                }

                return dtCargaEquipamento;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
