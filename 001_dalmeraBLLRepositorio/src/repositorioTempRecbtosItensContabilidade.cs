/*
 * Hands entidadeTempRecbtosItensContabilidade entities to a fresh dalTempRecbtoItensContabilidade
 * on each call. Execute and Execute_1 return nothing, and Execute_2 returns a DataTable. The
 * repository holds no state between calls and rethrows DAL exceptions unchanged.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempRecbtosItensContabilidade
	{
		public void Execute(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
		{
			// The DAL type is named dalTempRecbtoItensContabilidade, without the s that this class
			// and the entity carry. It still takes the entidadeTempRecbtosItensContabilidade
			// entity directly.
			dalTempRecbtoItensContabilidade dalTempRecbtoItensContabilidade = null;
			try
			{
				dalTempRecbtoItensContabilidade = new dalTempRecbtoItensContabilidade();
				dalTempRecbtoItensContabilidade.Execute(objTempRecbtosItensContabilidade);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute_1(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
		{
			dalTempRecbtoItensContabilidade dalTempRecbtoItensContabilidade = null;
			try
			{
				dalTempRecbtoItensContabilidade = new dalTempRecbtoItensContabilidade();
				dalTempRecbtoItensContabilidade.Execute_1(objTempRecbtosItensContabilidade);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Execute_2 is the one method that returns data, the DAL's DataTable as is.
		/// </summary>
		public DataTable Execute_2(entidadeTempRecbtosItensContabilidade objTempRecbtosItensContabilidade)
		{
			dalTempRecbtoItensContabilidade dalTempRecbtoItensContabilidade = null;
			DataTable result = null;
			try
			{
				dalTempRecbtoItensContabilidade = new dalTempRecbtoItensContabilidade();
				result = dalTempRecbtoItensContabilidade.Execute_2(objTempRecbtosItensContabilidade);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
