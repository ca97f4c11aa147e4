/*
 * Reads entidadeDeclaracaoDebitoFaturas rows through dalDeclaracaoDebitoFaturas and maps each
 * DataRow by hand into a new entity, one per row in table order. Database nulls are skipped,
 * leaving that property as a new entity has it, and any exception is rethrown unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeDeclaracaoDebitoFaturas
    /// </summary>
    public class repositorioDeclaracaoDebitoFaturas
    {
        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeDeclaracaoDebitoFaturas
        /// </summary>
        public IList<entidadeDeclaracaoDebitoFaturas> Select(entidadeDeclaracaoDebitoFaturas objDeclaracaoDebitoFaturas)
        {
            try
            {
                dalDeclaracaoDebitoFaturas objdalDeclaracaoDebitoFaturas = new dalDeclaracaoDebitoFaturas();
                List<entidadeDeclaracaoDebitoFaturas> lstDeclaracaoDebitoFaturas = new List<entidadeDeclaracaoDebitoFaturas>();
                DataTable dtDeclaracaoDebitoFaturas = new DataTable();
                // The parameter serves only as the query filter. It is reassigned inside the loop,
                // which does not change the caller's object because the reference is passed by
                // value.
                dtDeclaracaoDebitoFaturas = objdalDeclaracaoDebitoFaturas.Select(objDeclaracaoDebitoFaturas);

                foreach (DataRow dr in dtDeclaracaoDebitoFaturas.Rows)
                {
                    objDeclaracaoDebitoFaturas = new entidadeDeclaracaoDebitoFaturas();
                    // The indexer throws ArgumentException if the query lacks a column, and
                    // Convert.ToInt32 throws on values it cannot convert or that exceed Int32.
                    if (!Convert.IsDBNull(dr["ANO"])) objDeclaracaoDebitoFaturas.ANO = Convert.ToInt32(dr["ANO"]);
                    if (!Convert.IsDBNull(dr["CONS_ID"])) objDeclaracaoDebitoFaturas.CONS_ID = Convert.ToInt32(dr["CONS_ID"]);
                    if (!Convert.IsDBNull(dr["ZONA"])) objDeclaracaoDebitoFaturas.ZONA = dr["ZONA"].ToString();
                    if (!Convert.IsDBNull(dr["LIVRO"])) objDeclaracaoDebitoFaturas.LIVRO = dr["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA"])) objDeclaracaoDebitoFaturas.CONTA = dr["CONTA"].ToString();
                    // The two date columns land in differently named properties: MENOR_MES fills
                    // DATAVENC and MAIOR_MES fills DATAPAG.
                    if (!Convert.IsDBNull(dr["MENOR_MES"])) objDeclaracaoDebitoFaturas.DATAVENC = Convert.ToDateTime(dr["MENOR_MES"]);
                    if (!Convert.IsDBNull(dr["MAIOR_MES"])) objDeclaracaoDebitoFaturas.DATAPAG = Convert.ToDateTime(dr["MAIOR_MES"]);
                    lstDeclaracaoDebitoFaturas.Add(objDeclaracaoDebitoFaturas);
                }

                // A table with no rows gives an empty list, never null.
                return lstDeclaracaoDebitoFaturas;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
