/*
 * Hands entidadeTempRecbtosItens entities to a fresh dalTempRecbtosItens per call. Execute and
 * Execute_1 return nothing, and Execute_2 returns a DataTable. No state is shared between calls,
 * and DAL exceptions reach the caller unchanged.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempRecbtosItens
	{
		public void Execute(entidadeTempRecbtosItens objTempRecbtosItens)
		{
			dalTempRecbtosItens dalTempRecbtosItens = null;
			try
			{
				dalTempRecbtosItens = new dalTempRecbtosItens();
				dalTempRecbtosItens.Execute(objTempRecbtosItens);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute_1(entidadeTempRecbtosItens objTempRecbtosItens)
		{
			dalTempRecbtosItens dalTempRecbtosItens = null;
			try
			{
				dalTempRecbtosItens = new dalTempRecbtosItens();
				dalTempRecbtosItens.Execute_1(objTempRecbtosItens);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// The DataTable is the DAL's own result, returned without copying or conversion.
		/// </summary>
		public DataTable Execute_2(entidadeTempRecbtosItens objTempRecbtosItens)
		{
			dalTempRecbtosItens dalTempRecbtosItens = null;
			DataTable result = null;
			try
			{
				dalTempRecbtosItens = new dalTempRecbtosItens();
				result = dalTempRecbtosItens.Execute_2(objTempRecbtosItens);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
