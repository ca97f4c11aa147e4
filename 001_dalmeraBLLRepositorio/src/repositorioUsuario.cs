/*
 * Forwards user writes (insert, two update variants and delete) to dalUsuario and maps its query
 * results into entidadeUsuario lists. Select and Select_1 call different DAL queries but copy the
 * same seven columns for each row. Both result sets must therefore expose ID, NOME, LOGIN, SENHA,
 * ADMINISTRADOR, ULTIMO_ACESSO and PERFIL_MENU, while SelectCount reads only ID. Each call creates
 * its own DAL object, keeps nothing afterwards and lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUsuario
    {
        public void Insert(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            try
            {
                objDALUsuario = new dalUsuario();
                objDALUsuario.Insert(objUsuario);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Passes the entity to dalUsuario.Update, which decides which fields are written and which
        /// row is matched.
        /// </summary>
        public void Update(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            try
            {
                objDALUsuario = new dalUsuario();
                objDALUsuario.Update(objUsuario);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same entity as Update but a different DAL method, so the caller has to choose the
        /// variant whose DAL behaviour fits the change.
        /// </summary>
        public void Update_1(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            try
            {
                objDALUsuario = new dalUsuario();
                objDALUsuario.Update_1(objUsuario);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            try
            {
                objDALUsuario = new dalUsuario();
                objDALUsuario.Delete(objUsuario);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one new entity per row with the non-null columns copied. The caller's object is
        /// used only as the DAL filter before the loop reassigns the parameter.
        /// </summary>
        public IList<entidadeUsuario> Select(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            List<entidadeUsuario> objListaUsuario = new List<entidadeUsuario>();
            DataTable dt = null;
            try
            {
                objDALUsuario = new dalUsuario();
                dt = objDALUsuario.Select(objUsuario);
                foreach (DataRow item in dt.Rows)
                {
                    objUsuario = new entidadeUsuario();
                    if (!Convert.IsDBNull(item["ID"])) objUsuario.ID = Convert.ToInt32(item["ID"]);
                    if (!Convert.IsDBNull(item["NOME"])) objUsuario.NOME = item["NOME"].ToString();
                    if (!Convert.IsDBNull(item["LOGIN"])) objUsuario.LOGIN = item["LOGIN"].ToString();
                    // SENHA is copied exactly as the column holds it, with no conversion or
                    // processing in this layer.
                    if (!Convert.IsDBNull(item["SENHA"])) objUsuario.SENHA = item["SENHA"].ToString();
                    // ADMINISTRADOR and PERFIL_MENU are read as integers, so a bit column becomes
                    // 1 or 0 and a value outside the Int32 range throws OverflowException.
                    if (!Convert.IsDBNull(item["ADMINISTRADOR"])) objUsuario.ADMINISTRADOR = Convert.ToInt32(item["ADMINISTRADOR"]);
                    if (!Convert.IsDBNull(item["ULTIMO_ACESSO"])) objUsuario.ULTIMO_ACESSO = Convert.ToDateTime(item["ULTIMO_ACESSO"]);
                    if (!Convert.IsDBNull(item["PERFIL_MENU"])) objUsuario.PERFIL_MENU = Convert.ToInt32(item["PERFIL_MENU"]);
                    objListaUsuario.Add(objUsuario);
                }
                return objListaUsuario;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The mapping is identical to Select and only the DAL query differs. A column added to one
        /// result set has to be mapped in both methods to reach the entities.
        /// </summary>
        public IList<entidadeUsuario> Select_1(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            List<entidadeUsuario> objListaUsuario = new List<entidadeUsuario>();
            DataTable dt = null;
            try
            {
                objDALUsuario = new dalUsuario();
                dt = objDALUsuario.Select_1(objUsuario);
                foreach (DataRow item in dt.Rows)
                {
                    objUsuario = new entidadeUsuario();
                    if (!Convert.IsDBNull(item["ID"])) objUsuario.ID = Convert.ToInt32(item["ID"]);
                    if (!Convert.IsDBNull(item["NOME"])) objUsuario.NOME = item["NOME"].ToString();
                    if (!Convert.IsDBNull(item["LOGIN"])) objUsuario.LOGIN = item["LOGIN"].ToString();
                    if (!Convert.IsDBNull(item["SENHA"])) objUsuario.SENHA = item["SENHA"].ToString();
                    if (!Convert.IsDBNull(item["ADMINISTRADOR"])) objUsuario.ADMINISTRADOR = Convert.ToInt32(item["ADMINISTRADOR"]);
                    if (!Convert.IsDBNull(item["ULTIMO_ACESSO"])) objUsuario.ULTIMO_ACESSO = Convert.ToDateTime(item["ULTIMO_ACESSO"]);
                    if (!Convert.IsDBNull(item["PERFIL_MENU"])) objUsuario.PERFIL_MENU = Convert.ToInt32(item["PERFIL_MENU"]);
                    objListaUsuario.Add(objUsuario);
                }
                return objListaUsuario;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only the ID column is read, one entity per row. For example, a result with a single row
        /// whose ID is 5 gives a one-element list with ID = 5 and every other property unset.
        /// </summary>
        public IList<entidadeUsuario> SelectCount(entidadeUsuario objUsuario)
        {
            dalUsuario objDALUsuario = null;
            List<entidadeUsuario> objListaUsuario = new List<entidadeUsuario>();
            DataTable dt = null;
            try
            {
                objDALUsuario = new dalUsuario();
                dt = objDALUsuario.SelectCount(objUsuario);
                foreach (DataRow item in dt.Rows)
                {
                    objUsuario = new entidadeUsuario();
                    if (!Convert.IsDBNull(item["ID"])) objUsuario.ID = Convert.ToInt32(item["ID"]);
                    objListaUsuario.Add(objUsuario);
                }
                return objListaUsuario;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the caller sees the DAL or conversion
                // error as it was raised.
                throw;
            }
        }
    }
}
