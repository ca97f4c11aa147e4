/*
 * Reads reservation data for the report: Select passes the given entity to dalReserva.Select as
 * its argument and turns the returned DataTable into a list of entidadeReserva; exceptions are
 * rethrown unchanged.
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
    public class repositorioReserva
    {
        /// <summary>
        /// Tras as informações para o relatório oficial
        /// </summary>
        /// <returns></returns>
        public IList<entidadeReserva> Select(entidadeReserva objReserva)
        {
            dalReserva ReservaDAL = null;
            List<entidadeReserva> lstReserva = new List<entidadeReserva>();
            regraNegocioGlobal converteObjeto = null;
            DataTable dtResultado = null;

            try
            {
                ReservaDAL = new dalReserva();
                dtResultado = ReservaDAL.Select(objReserva);

                converteObjeto = new regraNegocioGlobal();
                // Mapping rows to properties is done by the static generic ConvertDataTable call,
                // so this class has no per-column code; its result replaces the empty list created
                // at the start.
                lstReserva = regraNegocioGlobal.ConvertDataTable<entidadeReserva>(dtResultado);

                return lstReserva;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
