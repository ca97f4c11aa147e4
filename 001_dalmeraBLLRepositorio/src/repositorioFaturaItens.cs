/*
 * Reads FaturaItens rows and inserts FaturaItens entities, creating a new dalFaturaItens inside
 * each method so that no state is kept between calls. Select passes the filter entity to the data
 * layer. It then copies each returned DataRow, column by column, into a fresh entity, skipping
 * database nulls so those properties keep their defaults.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioFaturaItens
    {

        #region Select - Consulta

        /// <summary>
        /// The filter object reaches the data layer before the loop reuses the parameter variable
        /// for each row's new entity, so the caller's object is never modified. A row with NOME
        /// null and VALOR 12.5 yields an entity whose NOME keeps its default and whose VALOR is
        /// 12.5. An empty table yields an empty list.
        /// </summary>
        public IList<entidadeFaturaItens> Select(entidadeFaturaItens objFaturaItens)
        {
            dalFaturaItens objdalFaturaItens = null;
            List<entidadeFaturaItens> selectFaturaItens = new List<entidadeFaturaItens>();
            DataTable dtFaturaItens = null;

            try
            {
                objdalFaturaItens = new dalFaturaItens();
                dtFaturaItens = objdalFaturaItens.Select(objFaturaItens);

                foreach (DataRow row in dtFaturaItens.Rows)
                {
                    objFaturaItens = new entidadeFaturaItens();

                    if (!Convert.IsDBNull(row["CODIGO"]))
                        objFaturaItens.CODIGO = row["CODIGO"].ToString();
                    if (!Convert.IsDBNull(row["NOME"]))
                        objFaturaItens.NOME = row["NOME"].ToString();
                    if (!Convert.IsDBNull(row["VALOR"]))
                        objFaturaItens.VALOR = Convert.ToDouble(row["VALOR"]);
                    if (!Convert.IsDBNull(row["GRUPO"]))
                        objFaturaItens.GRUPO = row["GRUPO"].ToString();
                    if (!Convert.IsDBNull(row["ZONA"]))
                        objFaturaItens.ZONA = row["ZONA"].ToString();
                    if (!Convert.IsDBNull(row["IDUSUARIO"]))
                        objFaturaItens.IDUSUARIO = Convert.ToInt32((row["IDUSUARIO"]));

                    selectFaturaItens.Add(objFaturaItens);
                }
                return selectFaturaItens;
            }
            catch (Exception)
            {

                throw;
            }
        }



        #endregion

        #region Inserir

        public void Insert(entidadeFaturaItens objFaturaItens)
        {
            dalFaturaItens objdalFaturaItens = null;

            try
            {
                objdalFaturaItens = new dalFaturaItens();

                objdalFaturaItens.Insert(objFaturaItens);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
