/*
 * Forwards entidadeTempItemFatura entities to a fresh dalTempItemFatura for a count, two selects,
 * an execute and a delete. Nothing is held between calls. Each method creates its DAL object,
 * passes the entity through untouched, and returns the DAL's DataTable, if there is one, as is.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempItemFatura
	{
		/// <summary>
		/// The count comes back as a DataTable, not a scalar. How the count is laid out in that
		/// table is decided by the DAL.
		/// </summary>
		public DataTable SelectCount(entidadeTempItemFatura objTempItemFatura)
		{
			dalTempItemFatura dalTempItemFatura = null;
			DataTable result = null;
			try
			{
				dalTempItemFatura = new dalTempItemFatura();
				result = dalTempItemFatura.SelectCount(objTempItemFatura);
				return result;
			}
			catch (Exception ex)
			{
				// Rethrowing with a bare throw keeps the DAL's stack trace. No method here wraps
				// or logs the exception, so callers must handle DAL errors themselves.
				throw;
			}
		}

		public void Execute(entidadeTempItemFatura objTempItemFatura)
		{
			dalTempItemFatura dalTempItemFatura = null;
			try
			{
				dalTempItemFatura = new dalTempItemFatura();
				dalTempItemFatura.Execute(objTempItemFatura);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select(entidadeTempItemFatura objTempItemFatura)
		{
			dalTempItemFatura dalTempItemFatura = null;
			DataTable result = null;
			try
			{
				dalTempItemFatura = new dalTempItemFatura();
				result = dalTempItemFatura.Select(objTempItemFatura);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select_1(entidadeTempItemFatura objTempItemFatura)
		{
			dalTempItemFatura dalTempItemFatura = null;
			DataTable result = null;
			try
			{
				dalTempItemFatura = new dalTempItemFatura();
				result = dalTempItemFatura.Select_1(objTempItemFatura);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Delete(entidadeTempItemFatura objTempItemFatura)
		{
			dalTempItemFatura dalTempItemFatura = null;
			try
			{
				dalTempItemFatura = new dalTempItemFatura();
				dalTempItemFatura.Delete(objTempItemFatura);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
