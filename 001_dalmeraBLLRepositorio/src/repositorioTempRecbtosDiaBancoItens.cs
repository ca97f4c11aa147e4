/*
 * Hands entidadeTempRecbtosDiaBancoItens entities to a fresh dalTempRecbtosDiaBancoItens on each
 * call. Execute and Execute_1 return nothing, and Execute_2 returns a DataTable. The repository
 * keeps no state between calls and lets every DAL exception propagate unchanged.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempRecbtosDiaBancoItens
	{
		public void Execute(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
		{
			dalTempRecbtosDiaBancoItens dalTempRecbtosDiaBancoItens = null;
			try
			{
				dalTempRecbtosDiaBancoItens = new dalTempRecbtosDiaBancoItens();
				dalTempRecbtosDiaBancoItens.Execute(objTempRecbtosDiaBancoItens);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute_1(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
		{
			dalTempRecbtosDiaBancoItens dalTempRecbtosDiaBancoItens = null;
			try
			{
				dalTempRecbtosDiaBancoItens = new dalTempRecbtosDiaBancoItens();
				dalTempRecbtosDiaBancoItens.Execute_1(objTempRecbtosDiaBancoItens);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns the DAL's DataTable as is. This is the only method in the class that yields data
		/// rather than reporting success by not throwing.
		/// </summary>
		public DataTable Execute_2(entidadeTempRecbtosDiaBancoItens objTempRecbtosDiaBancoItens)
		{
			dalTempRecbtosDiaBancoItens dalTempRecbtosDiaBancoItens = null;
			DataTable result = null;
			try
			{
				dalTempRecbtosDiaBancoItens = new dalTempRecbtosDiaBancoItens();
				result = dalTempRecbtosDiaBancoItens.Execute_2(objTempRecbtosDiaBancoItens);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
