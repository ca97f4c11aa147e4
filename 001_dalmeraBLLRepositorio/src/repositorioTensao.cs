/*
 * Writes entidadeTensao records through dalTensao and reads them back as typed lists. Insert,
 * Update and Delete forward the entity unchanged. The three selects run a DAL query, then copy
 * each DataRow into a new entidadeTensao, skipping DBNull columns. Select fills ID, DESCRICAO,
 * SIGLA and VALOR; Select_1 and Select_2 also fill KEI, KEI1 and KEI2, so their queries must
 * return those columns. Each call uses its own DAL object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
	public class repositorioTensao
	{
		public void Insert(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			try
			{
				dalTensao = new dalTensao();
				dalTensao.Insert(objTensao);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Update(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			try
			{
				dalTensao = new dalTensao();
				dalTensao.Update(objTensao);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void Delete(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			try
			{
				dalTensao = new dalTensao();
				dalTensao.Delete(objTensao);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public IList<entidadeTensao> Select(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			// An empty table yields this empty list. Rows are appended in table order.
			IList<entidadeTensao> list = new List<entidadeTensao>();
			try
			{
				dalTensao = new dalTensao();
				// Every column read below must exist in the table. The DataRow string indexer
				// throws ArgumentException for a missing name, and that exception is rethrown.
				DataTable dataTable = dalTensao.Select(objTensao);
				foreach (DataRow row in dataTable.Rows)
				{
					// Assigning each row's new entity to the parameter leaves the caller's object
					// untouched. Each list element is a separate instance.
					objTensao = new entidadeTensao();
					// A DBNull column is skipped, leaving the property at its entidadeTensao
					// default. For example, a row with ID 7, SIGLA null and VALOR 15 yields ID 7,
					// SIGLA unset and VALOR 15.
					if (!row["ID"].Equals(DBNull.Value))
					{
						// Convert.ToInt32 parses strings and rounds fractional numbers to the
						// nearest even integer, so a stored 2.5 becomes 2. Values outside the int
						// range throw OverflowException.
						objTensao.ID = Convert.ToInt32(row["ID"]);
					}
					if (!row["DESCRICAO"].Equals(DBNull.Value))
					{
						objTensao.DESCRICAO = row["DESCRICAO"].ToString();
					}
					if (!row["SIGLA"].Equals(DBNull.Value))
					{
						objTensao.SIGLA = row["SIGLA"].ToString();
					}
					if (!row["VALOR"].Equals(DBNull.Value))
					{
						objTensao.VALOR = Convert.ToInt32(row["VALOR"]);
					}
					list.Add(objTensao);
				}
				return list;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Uses the same mapping as Select plus KEI, KEI1 and KEI2. A table missing any of the
		/// seven columns throws rather than being skipped.
		/// </summary>
		public IList<entidadeTensao> Select_1(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			IList<entidadeTensao> list = new List<entidadeTensao>();
			try
			{
				dalTensao = new dalTensao();
				DataTable dataTable = dalTensao.Select_1(objTensao);
				foreach (DataRow row in dataTable.Rows)
				{
					objTensao = new entidadeTensao();
					if (!row["ID"].Equals(DBNull.Value))
					{
						objTensao.ID = Convert.ToInt32(row["ID"]);
					}
					if (!row["DESCRICAO"].Equals(DBNull.Value))
					{
						objTensao.DESCRICAO = row["DESCRICAO"].ToString();
					}
					if (!row["SIGLA"].Equals(DBNull.Value))
					{
						objTensao.SIGLA = row["SIGLA"].ToString();
					}
					if (!row["KEI"].Equals(DBNull.Value))
					{
						objTensao.KEI = Convert.ToInt32(row["KEI"]);
					}
					if (!row["KEI1"].Equals(DBNull.Value))
					{
						objTensao.KEI1 = Convert.ToInt32(row["KEI1"]);
					}
					if (!row["KEI2"].Equals(DBNull.Value))
					{
						objTensao.KEI2 = Convert.ToInt32(row["KEI2"]);
					}
					if (!row["VALOR"].Equals(DBNull.Value))
					{
						objTensao.VALOR = Convert.ToInt32(row["VALOR"]);
					}
					list.Add(objTensao);
				}
				return list;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Uses the same mapping as Select_1; only the DAL query differs, so both queries must
		/// return the same column set.
		/// </summary>
		public IList<entidadeTensao> Select_2(entidadeTensao objTensao)
		{
			dalTensao dalTensao = null;
			IList<entidadeTensao> list = new List<entidadeTensao>();
			try
			{
				dalTensao = new dalTensao();
				DataTable dataTable = dalTensao.Select_2(objTensao);
				foreach (DataRow row in dataTable.Rows)
				{
					objTensao = new entidadeTensao();
					if (!row["ID"].Equals(DBNull.Value))
					{
						objTensao.ID = Convert.ToInt32(row["ID"]);
					}
					if (!row["DESCRICAO"].Equals(DBNull.Value))
					{
						objTensao.DESCRICAO = row["DESCRICAO"].ToString();
					}
					if (!row["SIGLA"].Equals(DBNull.Value))
					{
						objTensao.SIGLA = row["SIGLA"].ToString();
					}
					if (!row["KEI"].Equals(DBNull.Value))
					{
						objTensao.KEI = Convert.ToInt32(row["KEI"]);
					}
					if (!row["KEI1"].Equals(DBNull.Value))
					{
						objTensao.KEI1 = Convert.ToInt32(row["KEI1"]);
					}
					if (!row["KEI2"].Equals(DBNull.Value))
					{
						objTensao.KEI2 = Convert.ToInt32(row["KEI2"]);
					}
					if (!row["VALOR"].Equals(DBNull.Value))
					{
						objTensao.VALOR = Convert.ToInt32(row["VALOR"]);
					}
					list.Add(objTensao);
				}
				return list;
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}
}
