/*
 * Reads and writes entidadeTempOcorrencias records through dalTempOcorrencias, creating a new DAL
 * object on every call. Select, Select_1 and Select_4 turn the DAL's DataTable into a typed list
 * with regraNegocioGlobal.ConvertDataTable. Select_2 hands the raw DataTable back, while Insert,
 * Delete and Execute return nothing. No state is shared between calls, and exceptions from the DAL
 * or from the conversion are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempOcorrencias
	{
		public IList<entidadeTempOcorrencias> Select(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			// The empty list set here is replaced by the conversion result before the return. The
			// caller therefore receives whatever ConvertDataTable produces for the table.
			IList<entidadeTempOcorrencias> result = new List<entidadeTempOcorrencias>();
			regraNegocioGlobal regraNegocioGlobal = null;
			DataTable dt = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dt = dalTempOcorrencias.Select(objTempOcorrencias);
				regraNegocioGlobal = new regraNegocioGlobal();
				// Conversion runs only after the DAL call has returned. An exception in either
				// step skips the return and is rethrown below.
				result = regraNegocioGlobal.ConvertDataTable<entidadeTempOcorrencias>(dt);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public IList<entidadeTempOcorrencias> Select_1(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			IList<entidadeTempOcorrencias> result = new List<entidadeTempOcorrencias>();
			regraNegocioGlobal regraNegocioGlobal = null;
			DataTable dt = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dt = dalTempOcorrencias.Select_1(objTempOcorrencias);
				regraNegocioGlobal = new regraNegocioGlobal();
				result = regraNegocioGlobal.ConvertDataTable<entidadeTempOcorrencias>(dt);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Unlike the other selects, Select_2 skips the conversion and returns the DAL's DataTable
		/// untouched. Its columns therefore need not match the properties of
		/// entidadeTempOcorrencias.
		/// </summary>
		public DataTable Select_2(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			DataTable result = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				result = dalTempOcorrencias.Select_2(objTempOcorrencias);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public IList<entidadeTempOcorrencias> Select_4(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			IList<entidadeTempOcorrencias> result = new List<entidadeTempOcorrencias>();
			regraNegocioGlobal regraNegocioGlobal = null;
			DataTable dt = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dt = dalTempOcorrencias.Select_4(objTempOcorrencias);
				regraNegocioGlobal = new regraNegocioGlobal();
				// Select_4 follows the same two steps as Select: query through the DAL, then
				// convert the rows to entities.
				result = regraNegocioGlobal.ConvertDataTable<entidadeTempOcorrencias>(dt);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Insert, Delete and Execute pass the entity through unchanged and report failure only by
		/// exception.
		/// </summary>
		public void Insert(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dalTempOcorrencias.Insert(objTempOcorrencias);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Delete(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dalTempOcorrencias.Delete(objTempOcorrencias);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute(entidadeTempOcorrencias objTempOcorrencias)
		{
			dalTempOcorrencias dalTempOcorrencias = null;
			try
			{
				dalTempOcorrencias = new dalTempOcorrencias();
				dalTempOcorrencias.Execute(objTempOcorrencias);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
