/*
 * Reads consumer-unit records through the data-access layer and turns each returned DataRow into a
 * new entidadeUnidadeConsumidora. The caller's object serves only as the filter handed to
 * dalUnidadeConsumidora.Select. The resulting DataTable is walked row by row, each non-null column
 * is copied into the matching property with a type conversion, and the filled entities come back
 * as a list. Each call builds its own DAL object, table and list, and any exception from the query
 * or a conversion reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioUnidadeConsumidora
    {
        /// <summary>
        /// The list is created before the query runs, so an empty result gives an empty list rather
        /// than null. Reassigning the parameter inside the loop only rebinds the local name, so the
        /// caller's object is left as it was.
        /// </summary>
        public IList<entidadeUnidadeConsumidora> Select(entidadeUnidadeConsumidora objUnidadeConsumidora)
        {
            dalUnidadeConsumidora objDALUnidadeConsumidora = null;
            List<entidadeUnidadeConsumidora> objListaUnidadeConsumidora = new List<entidadeUnidadeConsumidora>();
            DataTable dt = null;
            try
            {
                objDALUnidadeConsumidora = new dalUnidadeConsumidora();
                // This call must stay before the loop, because the loop reassigns the parameter
                // variable. After the loop it would hold the last mapped row instead of the
                // caller's filter.
                dt = objDALUnidadeConsumidora.Select(objUnidadeConsumidora);
                foreach (DataRow item in dt.Rows)
                {
                    // Each row needs its own instance; with one shared object, every list entry
                    // would hold the last row's values.
                    objUnidadeConsumidora = new entidadeUnidadeConsumidora();
                    // The IsDBNull guard means a SQL NULL leaves the property at the new entity's
                    // starting value instead of failing in Convert. Every column named here must
                    // exist in the result set, or the DataRow indexer throws. For example, a row
                    // with ID 7 and a NULL NOME yields ID = 7 and an untouched NOME.
                    if (!Convert.IsDBNull(item["ID"])) objUnidadeConsumidora.ID = Convert.ToInt32(item["ID"]);
                    if (!Convert.IsDBNull(item["GRUPO"])) objUnidadeConsumidora.GRUPO = item["GRUPO"].ToString();
                    if (!Convert.IsDBNull(item["UNID_ID"])) objUnidadeConsumidora.UNID_ID = Convert.ToInt32(item["UNID_ID"]);
                    if (!Convert.IsDBNull(item["CONS_ID"])) objUnidadeConsumidora.CONS_ID = Convert.ToInt32(item["CONS_ID"]);
                    if (!Convert.IsDBNull(item["ZONA"])) objUnidadeConsumidora.ZONA = item["ZONA"].ToString();
                    if (!Convert.IsDBNull(item["LIVRO"])) objUnidadeConsumidora.LIVRO = item["LIVRO"].ToString();
                    if (!Convert.IsDBNull(item["CONTA"])) objUnidadeConsumidora.CONTA = item["CONTA"].ToString();
                    if (!Convert.IsDBNull(item["NOME"])) objUnidadeConsumidora.NOME = item["NOME"].ToString();
                    if (!Convert.IsDBNull(item["CPF_CNPJ"])) objUnidadeConsumidora.CPF_CNPJ = item["CPF_CNPJ"].ToString();
                    if (!Convert.IsDBNull(item["SITUACAO"])) objUnidadeConsumidora.SITUACAO = item["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(item["IDMEDIDOR"])) objUnidadeConsumidora.IDMEDIDOR = Convert.ToInt32(item["IDMEDIDOR"]);
                    if (!Convert.IsDBNull(item["MEDIDOR"])) objUnidadeConsumidora.MEDIDOR = item["MEDIDOR"].ToString();
                    if (!Convert.IsDBNull(item["CODEND"])) objUnidadeConsumidora.CODEND = item["CODEND"].ToString();
                    if (!Convert.IsDBNull(item["UF"])) objUnidadeConsumidora.UF = item["UF"].ToString();
                    if (!Convert.IsDBNull(item["CEP"])) objUnidadeConsumidora.CEP = item["CEP"].ToString();
                    if (!Convert.IsDBNull(item["CIDADE"])) objUnidadeConsumidora.CIDADE = item["CIDADE"].ToString();
                    if (!Convert.IsDBNull(item["DISTRITO"])) objUnidadeConsumidora.DISTRITO = item["DISTRITO"].ToString();
                    if (!Convert.IsDBNull(item["BAIRRO"])) objUnidadeConsumidora.BAIRRO = item["BAIRRO"].ToString();
                    if (!Convert.IsDBNull(item["END"])) objUnidadeConsumidora.END = item["END"].ToString();
                    if (!Convert.IsDBNull(item["NUMERO"])) objUnidadeConsumidora.NUMERO = item["NUMERO"].ToString();
                    if (!Convert.IsDBNull(item["COMPLEMENT"])) objUnidadeConsumidora.COMPLEMENT = item["COMPLEMENT"].ToString();
                    if (!Convert.IsDBNull(item["QUADRA"])) objUnidadeConsumidora.QUADRA = item["QUADRA"].ToString();
                    if (!Convert.IsDBNull(item["LOTE"])) objUnidadeConsumidora.LOTE = item["LOTE"].ToString();
                    if (!Convert.IsDBNull(item["RAMAL"])) objUnidadeConsumidora.RAMAL = item["RAMAL"].ToString();
                    // Convert.ToDateTime passes a DateTime value through unchanged and parses a
                    // string value using the current culture.
                    if (!Convert.IsDBNull(item["DT_CORTE"])) objUnidadeConsumidora.DT_CORTE = Convert.ToDateTime(item["DT_CORTE"]);
                    if (!Convert.IsDBNull(item["DT_DESLIGAMENTO"])) objUnidadeConsumidora.DT_DESLIGAMENTO = Convert.ToDateTime(item["DT_DESLIGAMENTO"]);
                    if (!Convert.IsDBNull(item["DT_ENTRADA"])) objUnidadeConsumidora.DT_ENTRADA = Convert.ToDateTime(item["DT_ENTRADA"]);
                    if (!Convert.IsDBNull(item["DT_LIGACAO"])) objUnidadeConsumidora.DT_LIGACAO = Convert.ToDateTime(item["DT_LIGACAO"]);
                    if (!Convert.IsDBNull(item["DT_RELIGACAO"])) objUnidadeConsumidora.DT_RELIGACAO = Convert.ToDateTime(item["DT_RELIGACAO"]);
                    if (!Convert.IsDBNull(item["DT_RAMAL"])) objUnidadeConsumidora.DT_RAMAL = Convert.ToDateTime(item["DT_RAMAL"]);
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException for values outside the Int32 range.
                    if (!Convert.IsDBNull(item["ROTA_NUMERO"])) objUnidadeConsumidora.ROTA_NUMERO = Convert.ToInt32(item["ROTA_NUMERO"]);
                    if (!Convert.IsDBNull(item["ROTA_SEQUENCIA"])) objUnidadeConsumidora.ROTA_SEQUENCIA = Convert.ToInt32(item["ROTA_SEQUENCIA"]);
                    if (!Convert.IsDBNull(item["DIAVENC"])) objUnidadeConsumidora.DIAVENC = item["DIAVENC"].ToString();
                    if (!Convert.IsDBNull(item["REGIAO"])) objUnidadeConsumidora.REGIAO = item["REGIAO"].ToString();
                    objListaUnidadeConsumidora.Add(objUnidadeConsumidora);
                }
                return objListaUnidadeConsumidora;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }
    }
}
