/*
 * Forwards insert, update, count and delete requests for GDMovimentacao entities to a
 * dalGDMovimentacao created anew in each method, so calls share no state and can run in any order.
 * No method inspects or changes the entity, and each rethrows any exception with its original
 * stack trace.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Data;


namespace dalmera.BLL.Repositorio
{
    public class repositorioGDMovimentacao
    {
        #region Inserir

        public void Insert(entidadeGDMovimentacao objGDMovimentacao)
        {
            dalGDMovimentacao objdalGDMovimentacao = null;

            try
            {
                objdalGDMovimentacao = new dalGDMovimentacao();

                objdalGDMovimentacao.Insert(objGDMovimentacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion

        #region Atualizar

        public void Update(entidadeGDMovimentacao objGDMovimentacao)
        {
            dalGDMovimentacao objdalGDMovimentacao = null;

            try
            {
                objdalGDMovimentacao = new dalGDMovimentacao();

                objdalGDMovimentacao.Update(objGDMovimentacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion



        #region Select - Consulta

        /// <summary>
        /// Gives back the DataTable from the data layer without reading it, so the caller extracts
        /// the count itself.
        /// </summary>
        public DataTable SelectCount(entidadeGDMovimentacao objGDMovimentacao)
        {
            dalGDMovimentacao objdalGDMovimentacao = null;
            DataTable dt = null;

            try
            {
                objdalGDMovimentacao = new dalGDMovimentacao();
                dt = objdalGDMovimentacao.SelectCount(objGDMovimentacao);

                return dt;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region Deletar

        /// <summary>
        /// Passes the entity straight to the data layer's Delete with no check beforehand, so which
        /// rows are removed depends only on what dalGDMovimentacao does with the entity.
        /// </summary>
        public void Delete(entidadeGDMovimentacao objGDMovimentacao)
        {
            dalGDMovimentacao objdalGDMovimentacao = null;

            try
            {
                objdalGDMovimentacao = new dalGDMovimentacao();

                objdalGDMovimentacao.Delete(objGDMovimentacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion 
    }
}
