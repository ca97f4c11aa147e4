/*
 * Relays entidadeTempItemFaturaB_NF3e entities to dalTempItemFaturaB_NF3e for a count, two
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
	public class repositorioTempItemFaturaB_NF3e
	{
		/// <summary>
		/// The result is a DataTable rather than an int; callers must read the count from whatever
		/// shape the DAL gives it.
		/// </summary>
		public DataTable SelectCount(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
		{
			dalTempItemFaturaB_NF3e dalTempItemFaturaB_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB_NF3e = new dalTempItemFaturaB_NF3e();
				result = dalTempItemFaturaB_NF3e.SelectCount(objTempItemFaturaB_NF3e);
				return result;
			}
			catch (Exception ex)
			{
				// A bare throw preserves the original exception and stack trace; every method
				// below does the same.
				throw;
			}
		}

		public void Execute(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
		{
			dalTempItemFaturaB_NF3e dalTempItemFaturaB_NF3e = null;
			try
			{
				dalTempItemFaturaB_NF3e = new dalTempItemFaturaB_NF3e();
				dalTempItemFaturaB_NF3e.Execute(objTempItemFaturaB_NF3e);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
		{
			dalTempItemFaturaB_NF3e dalTempItemFaturaB_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB_NF3e = new dalTempItemFaturaB_NF3e();
				result = dalTempItemFaturaB_NF3e.Select(objTempItemFaturaB_NF3e);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select_1(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
		{
			dalTempItemFaturaB_NF3e dalTempItemFaturaB_NF3e = null;
			DataTable result = null;
			try
			{
				dalTempItemFaturaB_NF3e = new dalTempItemFaturaB_NF3e();
				result = dalTempItemFaturaB_NF3e.Select_1(objTempItemFaturaB_NF3e);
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
		public void Delete(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
		{
			dalTempItemFaturaB_NF3e dalTempItemFaturaB_NF3e = null;
			try
			{
				dalTempItemFaturaB_NF3e = new dalTempItemFaturaB_NF3e();
				dalTempItemFaturaB_NF3e.Delete(objTempItemFaturaB_NF3e);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
