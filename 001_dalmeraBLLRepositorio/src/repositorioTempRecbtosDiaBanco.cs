/*
 * Hands entidadeTempRecbtosDiaBanco entities to a fresh dalTempRecbtosDiaBanco per call. Execute
 * and Execute_1 return nothing, and Execute_2 returns a DataTable. No state is held between calls,
 * and DAL exceptions reach the caller unchanged.
 */
using System;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTempRecbtosDiaBanco
	{
		public void Execute(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
		{
			dalTempRecbtosDiaBanco dalTempRecbtosDiaBanco = null;
			try
			{
				dalTempRecbtosDiaBanco = new dalTempRecbtosDiaBanco();
				dalTempRecbtosDiaBanco.Execute(objTempRecbtosDiaBanco);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Execute_1(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
		{
			dalTempRecbtosDiaBanco dalTempRecbtosDiaBanco = null;
			try
			{
				dalTempRecbtosDiaBanco = new dalTempRecbtosDiaBanco();
				dalTempRecbtosDiaBanco.Execute_1(objTempRecbtosDiaBanco);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// This is the only method here that returns data. The DataTable comes straight from the
		/// DAL, unchanged.
		/// </summary>
		public DataTable Execute_2(entidadeTempRecbtosDiaBanco objTempRecbtosDiaBanco)
		{
			dalTempRecbtosDiaBanco dalTempRecbtosDiaBanco = null;
			DataTable result = null;
			try
			{
				dalTempRecbtosDiaBanco = new dalTempRecbtosDiaBanco();
				result = dalTempRecbtosDiaBanco.Execute_2(objTempRecbtosDiaBanco);
				return result;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
