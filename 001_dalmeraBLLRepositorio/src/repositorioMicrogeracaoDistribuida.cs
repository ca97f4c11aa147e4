/*
 * Connects callers to dalMicrogeracaoDistribuida, turning entidadeMicrogeracaoDistribuida objects
 * into data-access calls and turning query results back into entity lists. Insert and Delete pass
 * the entity straight through. Each method creates its own data-access object, and the class keeps
 * no state between calls. Select maps each result column by hand, while Select_1 hands the whole
 * DataTable to regraNegocioGlobal.ConvertDataTable. Exceptions from any step are rethrown with
 * `throw;`, which leaves the original stack trace intact.
 */
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioMicrogeracaoDistribuida
    {
        /// <summary>
        /// Validates nothing; the entity reaches the data-access Insert exactly as the caller built
        /// it.
        /// </summary>
        public void Insert(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            dalMicrogeracaoDistribuida objDal = null;

            try
            {
                objDal = new dalMicrogeracaoDistribuida();
                objDal.Insert(objMicrogeracaoDistribuida);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards the entity to the data-access Delete; which rows it removes depends on the
        /// values that method reads from the entity.
        /// </summary>
        public void Delete(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            dalMicrogeracaoDistribuida objDal = null;

            try
            {
                objDal = new dalMicrogeracaoDistribuida();
                objDal.Delete(objMicrogeracaoDistribuida);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads two parallel sets of fields per row: plain columns and their _D counterparts, such
        /// as CONTA and CONTA_D or CONS_ID and CONS_ID_D. The query behind objDal.Select must
        /// return every column named below, or the DataRow indexer throws ArgumentException for the
        /// first one that is missing.
        /// </summary>
        public IList<entidadeMicrogeracaoDistribuida> Select(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            dalMicrogeracaoDistribuida objDal = null;
            List<entidadeMicrogeracaoDistribuida> lstObjMicrogeracaoDistribuida = new List<entidadeMicrogeracaoDistribuida>();
            DataTable dtbMicrogeracaoDistribuida = null;

            try
            {
                objDal = new dalMicrogeracaoDistribuida();
                // The filter entity is used only here; from the loop on, the variable holds row
                // entities instead.
                dtbMicrogeracaoDistribuida = objDal.Select(objMicrogeracaoDistribuida);

                foreach (DataRow dtrMicrogeracaoDistribuida in dtbMicrogeracaoDistribuida.Rows)
                {
                    // A fresh entity per row keeps list items independent. Reassigning the
                    // parameter changes only the local reference, so the caller's object is left
                    // untouched.
                    objMicrogeracaoDistribuida = new entidadeMicrogeracaoDistribuida();

                    // NULL columns are skipped, so the property keeps whatever the new entity
                    // starts with. Non-null values go through Convert, which throws if, for
                    // example, CONS_ID holds text that is not a number.
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["CONS_ID"])) objMicrogeracaoDistribuida.CONS_ID = Convert.ToInt32(dtrMicrogeracaoDistribuida["CONS_ID"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["UNID_ID"])) objMicrogeracaoDistribuida.UNID_ID = Convert.ToInt32(dtrMicrogeracaoDistribuida["UNID_ID"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["ZONA"])) objMicrogeracaoDistribuida.ZONA = dtrMicrogeracaoDistribuida["ZONA"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["LIVRO"])) objMicrogeracaoDistribuida.LIVRO = dtrMicrogeracaoDistribuida["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["CONTA"])) objMicrogeracaoDistribuida.CONTA = dtrMicrogeracaoDistribuida["CONTA"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["GRUPO"])) objMicrogeracaoDistribuida.GRUPO = dtrMicrogeracaoDistribuida["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["NOME"])) objMicrogeracaoDistribuida.NOME = dtrMicrogeracaoDistribuida["NOME"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["ID_CLASSE"])) objMicrogeracaoDistribuida.ID_CLASSE = Convert.ToInt32(dtrMicrogeracaoDistribuida["ID_CLASSE"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["DESCRICAO_CLASSE"])) objMicrogeracaoDistribuida.DESCRICAO_CLASSE = dtrMicrogeracaoDistribuida["DESCRICAO_CLASSE"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["SEQUENCIA_D"])) objMicrogeracaoDistribuida.SEQUENCIA_D = Convert.ToInt32(dtrMicrogeracaoDistribuida["SEQUENCIA_D"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["ZONA_D"])) objMicrogeracaoDistribuida.ZONA_D = dtrMicrogeracaoDistribuida["ZONA_D"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["LIVRO_D"])) objMicrogeracaoDistribuida.LIVRO_D = dtrMicrogeracaoDistribuida["LIVRO_D"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["CONTA_D"])) objMicrogeracaoDistribuida.CONTA_D = dtrMicrogeracaoDistribuida["CONTA_D"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["CONS_ID_D"])) objMicrogeracaoDistribuida.CONS_ID_D = Convert.ToInt32(dtrMicrogeracaoDistribuida["CONS_ID_D"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["UNID_ID_D"])) objMicrogeracaoDistribuida.UNID_ID_D = Convert.ToInt32(dtrMicrogeracaoDistribuida["UNID_ID_D"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["GRUPO_D"])) objMicrogeracaoDistribuida.GRUPO_D = dtrMicrogeracaoDistribuida["GRUPO_D"].ToString();
                    // Convert.ToDecimal keeps a database decimal such as 123.45 exact; a double
                    // column would be converted from its binary value instead.
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["VALOR"])) objMicrogeracaoDistribuida.VALOR = Convert.ToDecimal(dtrMicrogeracaoDistribuida["VALOR"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["NOME_D"])) objMicrogeracaoDistribuida.NOME_D = dtrMicrogeracaoDistribuida["NOME_D"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["ID_CLASSE_D"])) objMicrogeracaoDistribuida.ID_CLASSE_D = Convert.ToInt32(dtrMicrogeracaoDistribuida["ID_CLASSE_D"]);
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["DESCRICAO_CLASSE_D"])) objMicrogeracaoDistribuida.DESCRICAO_CLASSE_D = dtrMicrogeracaoDistribuida["DESCRICAO_CLASSE_D"].ToString();
                    if (!Convert.IsDBNull(dtrMicrogeracaoDistribuida["SUPRIDORA"])) objMicrogeracaoDistribuida.SUPRIDORA = dtrMicrogeracaoDistribuida["SUPRIDORA"].ToString();

                    lstObjMicrogeracaoDistribuida.Add(objMicrogeracaoDistribuida);
                }

                // An empty result table yields an empty list, because the list was created before
                // the query ran.
                return lstObjMicrogeracaoDistribuida;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike Select, this method names no columns. Matching columns to properties is done
        /// entirely by the static regraNegocioGlobal.ConvertDataTable, so any rules about names,
        /// types and NULLs live there, not here.
        /// </summary>
        public IList<entidadeMicrogeracaoDistribuida> Select_1(entidadeMicrogeracaoDistribuida objMicrogeracaoDistribuida)
        {
            dalMicrogeracaoDistribuida objDal = null;
            List<entidadeMicrogeracaoDistribuida> lstObjMicrogeracaoDistribuida = new List<entidadeMicrogeracaoDistribuida>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dtbMicrogeracaoDistribuida = null;

            try
            {
                objDal = new dalMicrogeracaoDistribuida();
                dtbMicrogeracaoDistribuida = objDal.Select_1(objMicrogeracaoDistribuida);
                objRegraNegocioGlobal = new regraNegocioGlobal();
                // The list created at declaration is replaced by the converter's result, so the
                // value returned for an empty table depends on ConvertDataTable.
                lstObjMicrogeracaoDistribuida = regraNegocioGlobal.ConvertDataTable<entidadeMicrogeracaoDistribuida>(dtbMicrogeracaoDistribuida);

                return lstObjMicrogeracaoDistribuida;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
