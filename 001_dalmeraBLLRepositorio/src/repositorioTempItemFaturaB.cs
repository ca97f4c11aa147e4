/*
 * Forwards entidadeTempItemFaturaB entities to a fresh dalTempItemFaturaB for a count, two
 * selects, an execute and a delete. Nothing is kept between calls. Each method creates its DAL
 * object, passes the entity through untouched, and returns the DAL's DataTable, if any, as is.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempItemFaturaB
	{
		/// <summary>
		/// The count arrives as a DataTable, not a number; its layout is set by the DAL.
		/// </summary>
		public DataTable SelectCount(entidadeTempItemFaturaB objTempItemFaturaB)
		{
			dalTempItemFaturaB dalTempItemFaturaB = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB = new dalTempItemFaturaB();
				result = dalTempItemFaturaB.SelectCount(objTempItemFaturaB);
				return result;
			}
			catch (Exception ex)
			{
				// Rethrowing with a bare throw keeps the DAL's stack trace. No method here wraps
				// or logs the exception, so callers must handle DAL errors themselves.
				throw;
			}
		}

		public void Execute(entidadeTempItemFaturaB objTempItemFaturaB)
		{
			dalTempItemFaturaB dalTempItemFaturaB = null;
			try
			{
				dalTempItemFaturaB = new dalTempItemFaturaB();
				dalTempItemFaturaB.Execute(objTempItemFaturaB);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select(entidadeTempItemFaturaB objTempItemFaturaB)
		{
			dalTempItemFaturaB dalTempItemFaturaB = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB = new dalTempItemFaturaB();
				result = dalTempItemFaturaB.Select(objTempItemFaturaB);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select_1(entidadeTempItemFaturaB objTempItemFaturaB)
		{
			dalTempItemFaturaB dalTempItemFaturaB = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB = new dalTempItemFaturaB();
				result = dalTempItemFaturaB.Select_1(objTempItemFaturaB);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Delete(entidadeTempItemFaturaB objTempItemFaturaB)
		{
			dalTempItemFaturaB dalTempItemFaturaB = null;
			try
			{
				dalTempItemFaturaB = new dalTempItemFaturaB();
				dalTempItemFaturaB.Delete(objTempItemFaturaB);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
