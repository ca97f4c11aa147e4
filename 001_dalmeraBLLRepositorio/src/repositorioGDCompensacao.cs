/*
 * Exposes insert, update and query operations for GDCompensacao records as thin pass-throughs to a
 * dalGDCompensacao created fresh inside each method, so no connection or state is shared between
 * calls. Each numbered variant (Insert_2, Update_1, Update_2, Select_1, Select_2) calls the
 * data-layer method of the same name. The typed Select methods turn the returned DataTable into
 * entities through regraNegocioGlobal.ConvertDataTable. SelectBase, UpdateBase and SelectCount
 * hand the raw DataTable back to the caller.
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
    public class repositorioGDCompensacao
    {
        #region Inserir

        /// <summary>
        /// This method does no checks of its own on the entity, so a null or incomplete entity
        /// reaches the data layer exactly as given.
        /// </summary>
        public void Insert(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();

                objdalGDCompensacao.Insert(objGDCompensacao);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so callers see the data layer's
                // exception rather than one raised here.
                throw;
            }
        }


        /// <summary>
        /// Same pass-through as Insert, but routed to the data layer's Insert_2. Nothing in this
        /// class distinguishes the two, so the difference lies only in those data-layer methods.
        /// </summary>
        public void Insert_2(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();

                objdalGDCompensacao.Insert_2(objGDCompensacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion 

        #region Atualizar

        /// <summary>
        /// Forwards the whole entity to dalGDCompensacao.Update; Update_1 and Update_2 below follow
        /// the same pattern against their namesakes.
        /// </summary>
        public void Update(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();

                objdalGDCompensacao.Update(objGDCompensacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        public void Update_1(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();

                objdalGDCompensacao.Update_1(objGDCompensacao);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_2(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();

                objdalGDCompensacao.Update_2(objGDCompensacao);
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion



        #region Select - Consulta

        public IList<entidadeGDCompensacao> Select(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;
            List<entidadeGDCompensacao> selectGDCompensacao = new List<entidadeGDCompensacao>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dt = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.Select(objGDCompensacao);

                objRegraNegocioGlobal = new regraNegocioGlobal();
                // The cast needs ConvertDataTable to return an actual List<entidadeGDCompensacao>
                // at run time. Any other IList implementation would throw InvalidCastException
                // here, and the catch rethrows it to the caller.
                selectGDCompensacao = (List<entidadeGDCompensacao>)regraNegocioGlobal.ConvertDataTable<entidadeGDCompensacao>(dt);


                return selectGDCompensacao;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Differs from Select only in calling the data layer's Select_1, with the same conversion
        /// and the same cast.
        /// </summary>
        public IList<entidadeGDCompensacao> Select_1(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;
            List<entidadeGDCompensacao> selectGDCompensacao = new List<entidadeGDCompensacao>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dt = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.Select_1(objGDCompensacao);

                objRegraNegocioGlobal = new regraNegocioGlobal();
                selectGDCompensacao = (List<entidadeGDCompensacao>)regraNegocioGlobal.ConvertDataTable<entidadeGDCompensacao>(dt);

                return selectGDCompensacao;
            }
            catch (Exception)
            {

                throw;
            }
            
        }

        public IList<entidadeGDCompensacao> Select_2(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;
            List<entidadeGDCompensacao> selectGDCompensacao = new List<entidadeGDCompensacao>();
            regraNegocioGlobal objRegraNegocioGlobal = null;
            DataTable dt = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.Select_2(objGDCompensacao);

                objRegraNegocioGlobal = new regraNegocioGlobal();
                selectGDCompensacao = (List<entidadeGDCompensacao>)regraNegocioGlobal.ConvertDataTable<entidadeGDCompensacao>(dt);

                return selectGDCompensacao;
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// campos and regras default to null and are passed through unchanged, so the data layer
        /// alone decides what null means for each. The DataTable comes back without any conversion
        /// to entities.
        /// </summary>
        public DataTable SelectBase(entidadeGDCompensacao objGDCompensacao, List<string> campos = null, List<string> regras = null)
        {
            DataTable dt = null;

            try
            {
                dalGDCompensacao objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.SelectBase(objGDCompensacao, campos, regras);

                return dt;
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Although this is an update, it returns the DataTable produced by the data layer's
        /// UpdateBase, passing campos and regras straight through.
        /// </summary>
        public DataTable UpdateBase(entidadeGDCompensacao objGDCompensacao, List<string> campos = null, List<string> regras = null)
        {
            DataTable dt = null;

            try
            {
                dalGDCompensacao objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.UpdateBase(objGDCompensacao, campos, regras);

                return dt;
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Returns the data layer's DataTable as it is; reading the count out of it is left to the
        /// caller.
        /// </summary>
        public DataTable SelectCount(entidadeGDCompensacao objGDCompensacao)
        {
            dalGDCompensacao objdalGDCompensacao = null;
            DataTable dt = null;

            try
            {
                objdalGDCompensacao = new dalGDCompensacao();
                dt = objdalGDCompensacao.SelectCount(objGDCompensacao);

                return dt;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion
    }
}
