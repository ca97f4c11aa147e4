/*
 * Relays entidadeTempItemFaturaA_NF3e entities to dalTempItemFaturaA_NF3e for a count, two
 * selects, an execute and a delete. Each call constructs a new DAL object and holds nothing
 * afterwards, so calls are independent of each other and of their order. Returned DataTables are
 * the DAL's own objects, and exceptions pass through unchanged.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempItemFaturaA_NF3e
	{
		/// <summary>
		/// The result is a DataTable rather than an int; callers must read the count from whatever
		/// shape the DAL gives it.
		/// </summary>
		public DataTable SelectCount(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
		{
			dalTempItemFaturaA_NF3e dalTempItemFaturaA_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaA_NF3e = new dalTempItemFaturaA_NF3e();
				result = dalTempItemFaturaA_NF3e.SelectCount(objTempItemFaturaA_NF3e);
				return result;
			}
			catch (Exception ex)
			{
				// A bare throw preserves the original exception and stack trace; every method
				// below does the same.
				throw;
			}
		}

		public void Execute(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
		{
			dalTempItemFaturaA_NF3e dalTempItemFaturaA_NF3e = null;
			try
			{
				dalTempItemFaturaA_NF3e = new dalTempItemFaturaA_NF3e();
				dalTempItemFaturaA_NF3e.Execute(objTempItemFaturaA_NF3e);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
		{
			dalTempItemFaturaA_NF3e dalTempItemFaturaA_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaA_NF3e = new dalTempItemFaturaA_NF3e();
				result = dalTempItemFaturaA_NF3e.Select(objTempItemFaturaA_NF3e);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select_1(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
		{
			dalTempItemFaturaA_NF3e dalTempItemFaturaA_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaA_NF3e = new dalTempItemFaturaA_NF3e();
				result = dalTempItemFaturaA_NF3e.Select_1(objTempItemFaturaA_NF3e);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Execute and Delete return nothing, so a failure shows up only as an exception from the
		/// DAL.
		/// </summary>
		public void Delete(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
		{
			dalTempItemFaturaA_NF3e dalTempItemFaturaA_NF3e = null;
			try
			{
				dalTempItemFaturaA_NF3e = new dalTempItemFaturaA_NF3e();
				dalTempItemFaturaA_NF3e.Delete(objTempItemFaturaA_NF3e);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
