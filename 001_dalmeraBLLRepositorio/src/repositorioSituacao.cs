/*
 * Forwards entidadeSituacao objects to dalSituacao and maps its query results back. The four write
 * methods pass the entity through unchanged. Select copies ID, DESCRICAO, SITUACAO and IDUSUARIOS
 * from each row, and SelectMax copies only ID. Each method makes a new dalSituacao, so no state is
 * shared. Caught exceptions are rethrown as they are.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioSituacao
    {
        /// <summary>
        /// Nothing is checked before the insert; any rejection comes from dalSituacao.Insert and
        /// passes through the rethrow.
        /// </summary>
        public void Insert(entidadeSituacao objSituacao)
        {
                   
            dalSituacao objDALSituacao = null;
            
            try
            {
                                
                objDALSituacao = new dalSituacao();

                objDALSituacao.Insert(objSituacao);

            }
            catch (Exception ex)
            {                
                throw;
            }
                      
        }

        public void Update(entidadeSituacao objSituacao)
        {


            dalSituacao objDALSituacao = null;

            try
            {

                objDALSituacao = new dalSituacao();

                objDALSituacao.Update(objSituacao);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Same flow as Update but calls dalSituacao.Update_1. Which fields each update writes is
        /// set in the data layer.
        /// </summary>
        public void Update_1(entidadeSituacao objSituacao)
        {


            dalSituacao objDALSituacao = null;

            try
            {

                objDALSituacao = new dalSituacao();

                objDALSituacao.Update_1(objSituacao);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public void Delete(entidadeSituacao objSituacao)
        {


            dalSituacao objDALSituacao = null;

            try
            {

                objDALSituacao = new dalSituacao();

                objDALSituacao.Delete(objSituacao);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Queries with the given entity, then creates one new entity per returned row. The
        /// caller's object is left as it was. No rows means an empty list, not null.
        /// </summary>
        public IList<entidadeSituacao> Select(entidadeSituacao objSituacao)
        {


            dalSituacao objDALSituacao = null;
            List<entidadeSituacao> listEntidadeSituacao = new List<entidadeSituacao>();
            DataTable dtSituacao = null;

            try
            {

                objDALSituacao = new dalSituacao();

                dtSituacao = objDALSituacao.Select(objSituacao);

                foreach (DataRow dr in dtSituacao.Rows)
                {
                    objSituacao = new entidadeSituacao();

                    // Columns holding DBNull are skipped, leaving the entity's default. A column
                    // missing from the result table throws ArgumentException from the row indexer.
                    if (!Convert.IsDBNull(dr["ID"])) objSituacao.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objSituacao.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objSituacao.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objSituacao.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);

                    listEntidadeSituacao.Add(objSituacao);
                }

                return listEntidadeSituacao;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Maps only ID into each result entity. Other properties keep their defaults, and the
        /// number of rows depends on the dalSituacao.SelectMax query.
        /// </summary>
        public IList<entidadeSituacao> SelectMax(entidadeSituacao objSituacao)
        {


            dalSituacao objDALSituacao = null;
            List<entidadeSituacao> listEntidadeSituacao = new List<entidadeSituacao>();
            DataTable dtSituacao = null;

            try
            {

                objDALSituacao = new dalSituacao();

                dtSituacao = objDALSituacao.SelectMax(objSituacao);

                foreach (DataRow dr in dtSituacao.Rows)
                {
                    objSituacao = new entidadeSituacao();

                    if (!Convert.IsDBNull(dr["ID"])) objSituacao.ID = Convert.ToInt32(dr["ID"]);

                    listEntidadeSituacao.Add(objSituacao);
                }

                return listEntidadeSituacao;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
