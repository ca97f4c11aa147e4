/*
 * Passes entidadeTempHistFaturaA entities straight to a dalTempHistFaturaA for a delete, an
 * execute or one of two selects. Each method builds its own DAL object, so no state is kept
 * between calls and the methods can be called in any order. The entity is handed over untouched,
 * and any DataTable comes back exactly as the DAL built it.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempHistFaturaA
	{
		public void Delete(entidadeTempHistFaturaA objTempHistFaturaA)
		{
			dalTempHistFaturaA dalTempHistFaturaA = null;
			try
			{
				dalTempHistFaturaA = new dalTempHistFaturaA();
				dalTempHistFaturaA.Delete(objTempHistFaturaA);
			}
			catch (Exception ex)
			{
				// A bare throw rethrows the DAL's exception with its original stack trace. The
				// same holds in every method below, so callers see the DAL failure itself.
				throw;
			}
		}

		public void Execute(entidadeTempHistFaturaA objTempHistFaturaA)
		{
			dalTempHistFaturaA dalTempHistFaturaA = null;
			try
			{
				dalTempHistFaturaA = new dalTempHistFaturaA();
				dalTempHistFaturaA.Execute(objTempHistFaturaA);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select(entidadeTempHistFaturaA objTempHistFaturaA)
		{
			dalTempHistFaturaA dalTempHistFaturaA = null;
			DataTable result = null;
			try
			{
				dalTempHistFaturaA = new dalTempHistFaturaA();
				result = dalTempHistFaturaA.Select(objTempHistFaturaA);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public DataTable Select_1(entidadeTempHistFaturaA objTempHistFaturaA)
		{
			dalTempHistFaturaA dalTempHistFaturaA = null;
			DataTable result = null;
			try
			{
				dalTempHistFaturaA = new dalTempHistFaturaA();
				result = dalTempHistFaturaA.Select_1(objTempHistFaturaA);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
