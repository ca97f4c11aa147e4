/*
 * Hands entidadeTempRecbtos entities to a new dalTempRecbtos on each call for two executes that
 * return nothing and a third that returns a DataTable. No state links the calls, so their order is
 * left to the caller.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempRecbtos
	{
		public void Execute(entidadeTempRecbtos objTempRecbtos)
		{
			dalTempRecbtos dalTempRecbtos = null;
			try
			{
				dalTempRecbtos = new dalTempRecbtos();
				dalTempRecbtos.Execute(objTempRecbtos);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute_1(entidadeTempRecbtos objTempRecbtos)
		{
			dalTempRecbtos dalTempRecbtos = null;
			try
			{
				dalTempRecbtos = new dalTempRecbtos();
				dalTempRecbtos.Execute_1(objTempRecbtos);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Only Execute_2 returns data: the DataTable from the DAL, passed back as is.
		/// </summary>
		public DataTable Execute_2(entidadeTempRecbtos objTempRecbtos)
		{
			dalTempRecbtos dalTempRecbtos = null;
			DataTable result = null;
			try
			{
				dalTempRecbtos = new dalTempRecbtos();
				result = dalTempRecbtos.Execute_2(objTempRecbtos);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
