/*
 * Reads company records through a new dalEmpresa on each call and returns them as lists of
 * entidadeEmpresa. Select and SelectOthersTables copy named columns by hand and skip DBNull
 * values. Select_1 instead hands the whole table to regraNegocioGlobal.ConvertDataTable.
 * Exceptions are rethrown unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioEmpresa
    {
        /// <summary>
        /// The argument serves only as the filter for the DAL; each row gets a new entity, and an
        /// empty table returns an empty list.
        /// </summary>
        public IList<entidadeEmpresa> Select(entidadeEmpresa objEmpresa)
        {
            dalEmpresa dalEmpresa = null;

            List<entidadeEmpresa> ListEmpresa = new List<entidadeEmpresa>();

            DataTable dt = null;

            try
            {
                dalEmpresa = new dalEmpresa();

                dt = dalEmpresa.Select(objEmpresa);

                foreach (DataRow row in dt.Rows)
                {
                    objEmpresa = new entidadeEmpresa();

                    // ID_EMPRESA is read with Convert.ToInt64, so values beyond the Int32 range
                    // still fit in CODIGO.
                    if (!Convert.IsDBNull(row["ID_EMPRESA"])) objEmpresa.CODIGO = Convert.ToInt64(row["ID_EMPRESA"]);

                    if (!Convert.IsDBNull(row["RAZAO_SOCIAL"])) objEmpresa.NOME = row["RAZAO_SOCIAL"].ToString();

                    // The cast expects the column to hold a byte array; any other type throws
                    // InvalidCastException, which is rethrown.
                    if (!Convert.IsDBNull(row["LOGOTIPO"])) objEmpresa.LOGOTIPO = (byte[])row["LOGOTIPO"];

                    ListEmpresa.Add(objEmpresa);
                }
                return ListEmpresa;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Mapping from columns to properties is delegated to ConvertDataTable, so the rules for
        /// column names and types are set by that method and not here; the list created above is
        /// replaced by its result.
        /// </summary>
        public IList<entidadeEmpresa> Select_1(entidadeEmpresa objEmpresa)
        {
            dalEmpresa dalEmpresa = null;

            List<entidadeEmpresa> ListEmpresa = new List<entidadeEmpresa>();

            regraNegocioGlobal regraNegocioGlobal = null;

            DataTable dt = null;

            try
            {
                dalEmpresa = new dalEmpresa();

                dt = dalEmpresa.Select_1(objEmpresa);

                regraNegocioGlobal = new regraNegocioGlobal();

                ListEmpresa = regraNegocioGlobal.ConvertDataTable<entidadeEmpresa>(dt);

                return ListEmpresa;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Copies only SCHEMA_NAME into NOME, so each entry carries just a name and CODIGO and
        /// LOGOTIPO stay at their defaults.
        /// </summary>
        public IList<entidadeEmpresa> SelectOthersTables(entidadeEmpresa objEmpresa)
        {
            dalEmpresa dalEmpresa = null;

            List<entidadeEmpresa> ListEmpresa = new List<entidadeEmpresa>();

            DataTable dt = null;

            try
            {
                dalEmpresa = new dalEmpresa();

                dt = dalEmpresa.SelectOthersTables(objEmpresa);

                foreach (DataRow row in dt.Rows)
                {
                    objEmpresa = new entidadeEmpresa();

                    if (!Convert.IsDBNull(row["SCHEMA_NAME"])) objEmpresa.NOME = row["SCHEMA_NAME"].ToString();

                    ListEmpresa.Add(objEmpresa);
                }
                return ListEmpresa;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
