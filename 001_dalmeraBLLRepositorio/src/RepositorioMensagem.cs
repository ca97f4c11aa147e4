/*
 * Passes message entities (day, month, title, description) between the business layer and
 * dalMensagem. Insert, Update and Delete forward the entity unchanged. Select and Select_1 send it
 * as a filter and then map each returned row into a new entidadeMensagem, skipping DBNull columns.
 * The two selects share the same mapping and differ only in which DAL query they run. There is no
 * state between calls.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioMensagem
    {
        #region Método Insert (3)
        /// <summary>
        /// No validation happens here. Rules on DIA, MES or TITULO are left to the DAL and the
        /// database.
        /// </summary>
        public void Insert(entidadeMensagem objMensagem)
        {
            dalMensagem dalMensagems = null;  //DAL salva os dados no BD

            try
            {
                dalMensagems = new dalMensagem();
                dalMensagems.Insert(objMensagem);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Update (3)
        public void Update(entidadeMensagem objMensagem)
        {
            dalMensagem dalMensagems = null;  //DAL salva os dados no BD

            try
            {
                dalMensagems = new dalMensagem();
                dalMensagems.Update(objMensagem);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Delete (3)
        public void Delete(entidadeMensagem objMensagem)
        {
            dalMensagem dalMensagems = null;

            try
            {
                dalMensagems = new dalMensagem();
                dalMensagems.Delete(objMensagem);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Select (1)
        /// <summary>
        /// Returns one entity per row of dalMensagem.Select, so an empty table gives an empty list.
        /// The parameter is overwritten only after the DAL call, so the caller's filter object is
        /// unchanged.
        /// </summary>
        public IList<entidadeMensagem> Select(entidadeMensagem objMensagem)
        {
            //instanciação da variavel de conexção com o DAL
            dalMensagem objdalMensagens = null;
            //instanciação da lista da entidade
            List<entidadeMensagem> lstMensagens = new List<entidadeMensagem>();
            //instanciação do datatable 
            DataTable dt = null;
            try
            {
                //Abertura de conexção com o DAL
                objdalMensagens = new dalMensagem();
                //instanciação do método
                dt = objdalMensagens.Select(objMensagem);

                foreach (DataRow dr in dt.Rows)
                {
                    //nova instancia 
                    objMensagem = new entidadeMensagem();

                    if (!Convert.IsDBNull(dr["ID"]))
                        objMensagem.ID = Convert.ToInt32(dr["ID"]);

                    // DIA is converted to int but MES is kept as text. Sorting or comparing months
                    // therefore works on strings unless the caller converts them.
                    if (!Convert.IsDBNull(dr["DIA"]))
                        objMensagem.DIA = Convert.ToInt32(dr["DIA"]);

                    if (!Convert.IsDBNull(dr["MES"]))
                        objMensagem.MES = dr["MES"].ToString();
                    if (!Convert.IsDBNull(dr["TITULO"]))
                        objMensagem.TITULO = dr["TITULO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objMensagem.DESCRICAO = dr["DESCRICAO"].ToString();

                    //Aqui ele vai preenchendo a lista
                    lstMensagens.Add(objMensagem);

                }
                return lstMensagens;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Select_1 (1)
        /// <summary>
        /// Same mapping as Select. The rows come from dalMensagem.Select_1 instead, so any change
        /// to the column list must be made in both methods.
        /// </summary>
        public IList<entidadeMensagem> Select_1(entidadeMensagem objMensagem)
        {
            //instanciação da variavel de conexção com o DAL
            dalMensagem objdalMensagens = null;
            //instanciação da lista da entidade
            List<entidadeMensagem> lstMensagens = new List<entidadeMensagem>();
            //instanciação do datatable 
            DataTable dt = null;
            try
            {
                //Abertura de conexção com o DAL
                objdalMensagens = new dalMensagem();
                //instanciação do método
                dt = objdalMensagens.Select_1(objMensagem);

                foreach (DataRow dr in dt.Rows)
                {
                    //nova instancia 
                    objMensagem = new entidadeMensagem();

                    if (!Convert.IsDBNull(dr["ID"]))
                        objMensagem.ID = Convert.ToInt32(dr["ID"]);

                    if (!Convert.IsDBNull(dr["DIA"]))
                        objMensagem.DIA = Convert.ToInt32(dr["DIA"]);

                    if (!Convert.IsDBNull(dr["MES"]))
                        objMensagem.MES = dr["MES"].ToString();
                    if (!Convert.IsDBNull(dr["TITULO"]))
                        objMensagem.TITULO = dr["TITULO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objMensagem.DESCRICAO = dr["DESCRICAO"].ToString();

                    //Aqui ele vai preenchendo a lista
                    lstMensagens.Add(objMensagem);

                }
                // Returns the filled list, which is empty if Select_1 produced no rows.
                return lstMensagens;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
