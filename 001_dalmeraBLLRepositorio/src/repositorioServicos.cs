/*
 * Wraps dalServicos for service records with one insert, four update variants, a delete and five
 * reads. Writes pass the entity unchanged to the data-layer method of the same name. Reads get a
 * DataTable from the data layer; four of them turn it into a list of entidadeServicos through the
 * static regraNegocioGlobal.ConvertDataTable helper, while Select_1 returns the table as is. The
 * suffixes of the read methods do not line up with the data-layer methods they call. Each method
 * builds its own dalServicos, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioServicos
    {
        /// <summary>
        /// Grava as informações do serviço.
        /// </summary>
        /// <param name="objServicos"></param>
        public void Insert(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // The entity goes to the data layer without checks; a new dalServicos is created
                // for each call.
                ServicosDAL.Insert(objServicos);
            }
            catch (Exception)
            {
                // Every catch block in this class rethrows with throw;, so the caller sees the
                // original exception and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Atualiza apenas as informações de status do serviço
        /// </summary>
        /// <param name="objServicos"></param>
        public void Update(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Which columns this update touches is decided inside dalServicos.Update; this
                // method only passes the entity on.
                ServicosDAL.Update(objServicos);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza apenas as informações de caminhos do serviço
        /// </summary>
        /// <param name="objServicos"></param>
        public void Update_1(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Calls dalServicos.Update_1; the set of fields written is defined there.
                ServicosDAL.Update_1(objServicos);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza Caminho e Arquivo do serviço durante a execução
        /// RelatorioOficial
        /// </summary>
        /// <param name="objServicos"></param>
        public void Update_2(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Calls dalServicos.Update_2; like the other updates it returns nothing, so the
                // caller gets no count of affected rows.
                ServicosDAL.Update_2(objServicos);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza apenas o Log de erro do servico
        /// </summary>
        /// <param name="objServicos"></param>
        public void Update_Erro(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // An exception thrown here while recording an error is rethrown to the caller like
                // any other, so the caller must handle it.
                ServicosDAL.Update_Erro(objServicos);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui todos serviços.
        /// </summary>
        /// <param name="objServicos"></param>
        public void Delete(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;

            try
            {
                ServicosDAL = new dalServicos();
                // The entity is passed as the delete argument; how many records it removes depends
                // on dalServicos.Delete.
                ServicosDAL.Delete(objServicos);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações do serviço.
        /// </summary>
        /// <param name="objServicos"></param>
        /// <returns></returns>
        public IList<entidadeServicos> Select(entidadeServicos objServicos)
        {
            // Locals start null or empty and are assigned inside try, so a data-layer failure
            // rethrows before anything is returned.
            dalServicos ServicosDAL = null;
            List<entidadeServicos> lstServicos = new List<entidadeServicos>();
            regraNegocioGlobal converteObjeto = null;
            DataTable dtResultado = null;

            try
            {
                ServicosDAL = new dalServicos();
                // The entity is the query argument; the DataTable is then converted by the static
                // helper, whose result replaces the empty list declared above.
                dtResultado = ServicosDAL.Select(objServicos);

                converteObjeto = new regraNegocioGlobal();
                lstServicos = regraNegocioGlobal.ConvertDataTable<entidadeServicos>(dtResultado);

                return lstServicos;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações do serviço.
        /// </summary>
        /// <param name="objServicos"></param>
        /// <returns></returns>
        public DataTable Select_1(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;
            DataTable dtResultado = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Calls the same dalServicos.Select as Select but returns the raw DataTable,
                // leaving column access to the caller.
                dtResultado = ServicosDAL.Select(objServicos);

                return dtResultado;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações do serviço.
        /// </summary>
        /// <param name="objServicos"></param>
        /// <returns></returns>
        public IList<entidadeServicos> Select_2(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;
            List<entidadeServicos> lstServicos = new List<entidadeServicos>();
            regraNegocioGlobal converteObjeto = null;
            DataTable dtResultado = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Uses dalServicos.Select_1, not Select_2; the output is converted to entities as
                // in Select.
                dtResultado = ServicosDAL.Select_1(objServicos);

                converteObjeto = new regraNegocioGlobal();
                lstServicos = regraNegocioGlobal.ConvertDataTable<entidadeServicos>(dtResultado);

                return lstServicos;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações do serviço em execução no periodo selecionado
        /// </summary>
        /// <param name="datainicio"></param>
        /// <param name="datafim"></param>
        /// <returns></returns>
        public IList<entidadeServicos> Select_3(DateTime datainicio, DateTime datafim)
        {
            dalServicos ServicosDAL = null;
            List<entidadeServicos> lstServicos = new List<entidadeServicos>();
            regraNegocioGlobal converteObjeto = null;
            DataTable dtResultado = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Start and end dates are passed to dalServicos.Select_2 in that order, unchanged.
                dtResultado = ServicosDAL.Select_2(datainicio, datafim);

                converteObjeto = new regraNegocioGlobal();
                lstServicos = regraNegocioGlobal.ConvertDataTable<entidadeServicos>(dtResultado);

                return lstServicos;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tras as informações do serviço.
        /// </summary>
        /// <param name="objServicos"></param>
        /// <returns></returns>
        public IList<entidadeServicos> Select_Verifica_Erro(entidadeServicos objServicos)
        {
            dalServicos ServicosDAL = null;
            List<entidadeServicos> lstServicos = new List<entidadeServicos>();
            regraNegocioGlobal converteObjeto = null;
            DataTable dtResultado = null;

            try
            {
                ServicosDAL = new dalServicos();
                // Calls dalServicos.Select_Verifica_Erro with the entity as argument and converts
                // the rows like the other list readers.
                dtResultado = ServicosDAL.Select_Verifica_Erro(objServicos);

                converteObjeto = new regraNegocioGlobal();
                lstServicos = regraNegocioGlobal.ConvertDataTable<entidadeServicos>(dtResultado);

                return lstServicos;
            }
            catch (Exception)
            {
                // throw; rethrows the original exception, keeping its stack trace.
                throw;
            }
        }
    }
}
