/*
 * Passes entidadeAtualizaBancoDados requests straight to dalAtualizaBancoDados: three Execute
 * variants for commands, a scalar read returned as long, and four Consultar variants that hand
 * back the DAL's DataTable without mapping. Only Verifica_UCs_LinkCenter_Sem_Rota converts its
 * table, delegating to regraNegocioGlobal.ConvertDataTable to produce entidadeUCFaturamento
 * objects. Every method creates its own DAL object and rethrows any exception unchanged.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioAtualizaBancoDados
    {
        public void Execute(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;

            try
            {
                objConDAL = new dalAtualizaBancoDados();
                objConDAL.Execute(objAtualizaBancoDados);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the long produced by dalAtualizaBancoDados.ExecuteScalar as is; no conversion or
        /// null handling happens here.
        /// </summary>
        public long ExecuteScalar(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;

            try
            {
                objConDAL = new dalAtualizaBancoDados();
                return objConDAL.ExecuteScalar(objAtualizaBancoDados);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same shape as Execute but calls the DAL's Execute2; what differs between them is decided
        /// in the DAL.
        /// </summary>
        public void Execute2(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;

            try
            {
                objConDAL = new dalAtualizaBancoDados();
                objConDAL.Execute2(objAtualizaBancoDados);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Routes to the DAL's Execute_AgenciaVirtual, passing the entity through untouched.
        /// </summary>
        public void Execute_AgenciaVirtual(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;

            try
            {
                objConDAL = new dalAtualizaBancoDados();
                objConDAL.Execute_AgenciaVirtual(objAtualizaBancoDados);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the DAL's DataTable reference directly, so callers read columns by name
        /// themselves and hold the same table instance the DAL produced.
        /// </summary>
        public DataTable Consultar(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;
            DataTable dt = null;
            try
            {
                objConDAL = new dalAtualizaBancoDados();
                dt = objConDAL.Consultar(objAtualizaBancoDados);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as Consultar but backed by the DAL's Consultar_AgenciaVirtual.
        /// </summary>
        public DataTable Consultar_AgenciaVirtual(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;
            DataTable dt = null;
            try
            {
                objConDAL = new dalAtualizaBancoDados();
                dt = objConDAL.Consultar_AgenciaVirtual(objAtualizaBancoDados);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Backed by Consultar2 in the DAL; the result is returned unmapped.
        /// </summary>
        public DataTable Consultar2(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;
            DataTable dt = null;
            try
            {
                objConDAL = new dalAtualizaBancoDados();
                dt = objConDAL.Consultar2(objAtualizaBancoDados);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Backed by the DAL's Consultar_TimeOut; any difference from Consultar lies in the DAL.
        /// </summary>
        public DataTable Consultar_TimeOut(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;
            DataTable dt = null;
            try
            {
                objConDAL = new dalAtualizaBancoDados();
                dt = objConDAL.Consultar_TimeOut(objAtualizaBancoDados);
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the Consultar methods, this one maps the DAL table into a typed list before
        /// returning it.
        /// </summary>
        public IList<entidadeUCFaturamento> Verifica_UCs_LinkCenter_Sem_Rota(entidadeAtualizaBancoDados objAtualizaBancoDados)
        {
            dalAtualizaBancoDados objConDAL = null;
            DataTable dt = null;
            var objlstUCFaturamento = new List<entidadeUCFaturamento>();

            try
            {
                objConDAL = new dalAtualizaBancoDados();
                dt = objConDAL.Verifica_UCs_LinkCenter_Sem_Rota(objAtualizaBancoDados);
                var objregraNegocioGlobal = new regraNegocioGlobal();
                // The static generic ConvertDataTable builds the entidadeUCFaturamento list from
                // the table; how columns are matched to properties is decided inside it.
                objlstUCFaturamento = regraNegocioGlobal.ConvertDataTable<entidadeUCFaturamento>(dt);
                return objlstUCFaturamento;
            }
            catch (Exception ex)
            {
                // throw preserves the original stack trace for the caller.
                throw;
            }
        }
    }
}
