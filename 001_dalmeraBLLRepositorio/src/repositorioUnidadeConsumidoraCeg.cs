/*
 * Forwards insert, two update variants, delete and two queries for entidadeUnidadeConsumidoraCeg
 * records to dalUnidadeConsumidoraCeg, creating a new DAL object on every call. The write methods
 * pass the entity straight through and return nothing. The two query methods get a DataTable back
 * and map each row into a new entity: Select copies the full column set and SelectMax copies only
 * ID. No state is held between calls, so the methods can be called in any order, and each one
 * rethrows DAL or conversion failures to the caller.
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
    public class repositorioUnidadeConsumidoraCeg
    {
        /// <summary>
        /// The whole entity is handed to the DAL, which decides which fields it writes and how any
        /// key is produced.
        /// </summary>
        public void Insert(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                objDALUnidadeConsumidoraCeg.Insert(objUnidadeConsumidoraCeg);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void Update(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                objDALUnidadeConsumidoraCeg.Update(objUnidadeConsumidoraCeg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update_1 calls a different DAL method than Update with the same entity type. Which
        /// columns each one changes is set inside the DAL, so the caller has to pick the variant
        /// that matches the intended change.
        /// </summary>
        public void Update_1(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                objDALUnidadeConsumidoraCeg.Update_1(objUnidadeConsumidoraCeg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The DAL decides which properties of the passed entity identify the row to remove.
        /// </summary>
        public void Delete(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                objDALUnidadeConsumidoraCeg.Delete(objUnidadeConsumidoraCeg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps the DAL's DataTable into a list with one new entity per row, copying each column
        /// only when it is not DBNull. An empty table gives an empty list.
        /// </summary>
        public IList<entidadeUnidadeConsumidoraCeg> Select(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            List<entidadeUnidadeConsumidoraCeg> objListaUnidadeConsumidoraCeg = new List<entidadeUnidadeConsumidoraCeg>();
            DataTable dt = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                // The incoming entity is the query filter, so this call must come before the loop
                // reuses the parameter variable for mapped rows.
                dt = objDALUnidadeConsumidoraCeg.Select(objUnidadeConsumidoraCeg);
                foreach (DataRow item in dt.Rows)
                {
                    objUnidadeConsumidoraCeg = new entidadeUnidadeConsumidoraCeg();
                    if (!Convert.IsDBNull(item["ID"])) objUnidadeConsumidoraCeg.ID = Convert.ToInt32(item["ID"]);
                    if (!Convert.IsDBNull(item["GRUPO"])) objUnidadeConsumidoraCeg.GRUPO = item["GRUPO"].ToString();
                    if (!Convert.IsDBNull(item["ZONA"])) objUnidadeConsumidoraCeg.ZONA = item["ZONA"].ToString();
                    if (!Convert.IsDBNull(item["LIVRO"])) objUnidadeConsumidoraCeg.LIVRO = item["LIVRO"].ToString();
                    if (!Convert.IsDBNull(item["CONTA"])) objUnidadeConsumidoraCeg.CONTA = item["CONTA"].ToString();
                    if (!Convert.IsDBNull(item["CONS_ID"])) objUnidadeConsumidoraCeg.CONS_ID = Convert.ToInt32(item["CONS_ID"]);
                    if (!Convert.IsDBNull(item["UNID_ID"])) objUnidadeConsumidoraCeg.UNID_ID = Convert.ToInt32(item["UNID_ID"]);
                    if (!Convert.IsDBNull(item["NOME"])) objUnidadeConsumidoraCeg.NOME = item["NOME"].ToString();
                    if (!Convert.IsDBNull(item["CPF_CNPJ"])) objUnidadeConsumidoraCeg.CPF_CNPJ = item["CPF_CNPJ"].ToString();
                    if (!Convert.IsDBNull(item["TA"])) objUnidadeConsumidoraCeg.TA = item["TA"].ToString();
                    if (!Convert.IsDBNull(item["CLAS"])) objUnidadeConsumidoraCeg.CLAS = item["CLAS"].ToString();
                    if (!Convert.IsDBNull(item["DESCRICAO_CLAS"])) objUnidadeConsumidoraCeg.DESCRICAO_CLAS = item["DESCRICAO_CLAS"].ToString();
                    if (!Convert.IsDBNull(item["CEG"])) objUnidadeConsumidoraCeg.CEG = item["CEG"].ToString();
                    if (!Convert.IsDBNull(item["DT_CONEXAO"])) objUnidadeConsumidoraCeg.DT_CONEXAO = Convert.ToDateTime(item["DT_CONEXAO"]);
                    // POTENCIA is read as decimal, so a value such as 12.50 keeps its exact digits
                    // instead of passing through a binary floating-point type.
                    if (!Convert.IsDBNull(item["POTENCIA"])) objUnidadeConsumidoraCeg.POTENCIA = Convert.ToDecimal(item["POTENCIA"]);
                    // Each of the modalidade, tipos and situacao lookups arrives as three columns:
                    // an ID, a SIGLA and a DESCRICAO. The result set must carry all three for each
                    // lookup, or the row indexer throws.
                    if (!Convert.IsDBNull(item["ID_CEG_MODALIDADE"])) objUnidadeConsumidoraCeg.ID_CEG_MODALIDADE = Convert.ToInt32(item["ID_CEG_MODALIDADE"]);
                    if (!Convert.IsDBNull(item["SIGLA_CEG_MODALIDADE"])) objUnidadeConsumidoraCeg.SIGLA_CEG_MODALIDADE = item["SIGLA_CEG_MODALIDADE"].ToString();
                    if (!Convert.IsDBNull(item["DESCRICAO_CEG_MODALIDADE"])) objUnidadeConsumidoraCeg.DESCRICAO_CEG_MODALIDADE = item["DESCRICAO_CEG_MODALIDADE"].ToString();
                    if (!Convert.IsDBNull(item["ID_CEG_TIPOS"])) objUnidadeConsumidoraCeg.ID_CEG_TIPOS = Convert.ToInt32(item["ID_CEG_TIPOS"]);
                    if (!Convert.IsDBNull(item["SIGLA_CEG_TIPOS"])) objUnidadeConsumidoraCeg.SIGLA_CEG_TIPOS = item["SIGLA_CEG_TIPOS"].ToString();
                    if (!Convert.IsDBNull(item["DESCRICAO_CEG_TIPOS"])) objUnidadeConsumidoraCeg.DESCRICAO_CEG_TIPOS = item["DESCRICAO_CEG_TIPOS"].ToString();
                    if (!Convert.IsDBNull(item["ID_CEG_SITUACAO"])) objUnidadeConsumidoraCeg.ID_CEG_SITUACAO = Convert.ToInt32(item["ID_CEG_SITUACAO"]);
                    if (!Convert.IsDBNull(item["SIGLA_CEG_SITUACAO"])) objUnidadeConsumidoraCeg.SIGLA_CEG_SITUACAO = item["SIGLA_CEG_SITUACAO"].ToString();
                    if (!Convert.IsDBNull(item["DESCRICAO_CEG_SITUACAO"])) objUnidadeConsumidoraCeg.DESCRICAO_CEG_SITUACAO = item["DESCRICAO_CEG_SITUACAO"].ToString();
                    if (!Convert.IsDBNull(item["DT_SITUACAO"])) objUnidadeConsumidoraCeg.DT_SITUACAO = Convert.ToDateTime(item["DT_SITUACAO"]);
                    // Convert.ToBoolean turns a bit value into a bool, a nonzero number into true
                    // and zero into false. It also accepts the text True or False in any letter
                    // case; any other text throws FormatException.
                    if (!Convert.IsDBNull(item["ATIVO"])) objUnidadeConsumidoraCeg.ATIVO = Convert.ToBoolean(item["ATIVO"]);
                    objListaUnidadeConsumidoraCeg.Add(objUnidadeConsumidoraCeg);
                }
                return objListaUnidadeConsumidoraCeg;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps only the ID column of each row, so every other property of the returned entities
        /// stays unset. A caller that reads the first element must check for an empty list first.
        /// </summary>
        public IList<entidadeUnidadeConsumidoraCeg> SelectMax(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            dalUnidadeConsumidoraCeg objDALUnidadeConsumidoraCeg = null;
            List<entidadeUnidadeConsumidoraCeg> objListaUnidadeConsumidoraCeg = new List<entidadeUnidadeConsumidoraCeg>();
            DataTable dt = null;
            try
            {
                objDALUnidadeConsumidoraCeg = new dalUnidadeConsumidoraCeg();
                // The result table must include an ID column, because the indexer runs before the
                // DBNull check does.
                dt = objDALUnidadeConsumidoraCeg.SelectMax(objUnidadeConsumidoraCeg);
                foreach (DataRow item in dt.Rows)
                {
                    objUnidadeConsumidoraCeg = new entidadeUnidadeConsumidoraCeg();
                    if (!Convert.IsDBNull(item["ID"])) objUnidadeConsumidoraCeg.ID = Convert.ToInt32(item["ID"]);
                    objListaUnidadeConsumidoraCeg.Add(objUnidadeConsumidoraCeg);
                }
                return objListaUnidadeConsumidoraCeg;
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
    }
}
