/*
 * Offers a single read path for entidadeTransformador. It calls dalTransformador.Select and copies
 * each returned row into a new entity, covering the description, situation, user and five
 * IDTRANSFORMADOR/IDPROPRIETARIO/IDSITUACAO/IDALIMENTADOR-style link columns. A new DAL object is
 * created per call, and exceptions are rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;

namespace dalmera.BLL.Repositorio
{
    public class repositorioTransformador
    {
        /// <summary>
        /// Returns one entity per row, or an empty list when the DAL result has no rows.
        /// </summary>
        public IList<entidadeTransformador> Select(entidadeTransformador objTransformador)
        {
            dalTransformador objSql = null;
            List<entidadeTransformador> listTransformador = new List<entidadeTransformador>();
            DataTable dataTable = null;

            try
            {
                objSql = new dalTransformador();
                dataTable = objSql.Select(objTransformador);

                foreach (DataRow linha in dataTable.Rows)
                {
                    // A fresh entity per row keeps the caller's argument unchanged and the list
                    // entries independent.
                    objTransformador = new entidadeTransformador();
                    if (!Convert.IsDBNull(linha["ID"])) objTransformador.ID = Convert.ToInt32(linha["ID"]);
                    if (!Convert.IsDBNull(linha["DESCRICAO"])) objTransformador.DESCRICAO = Convert.ToString(linha["DESCRICAO"]);
                    // Each link ID is copied only when not DBNull, so a NULL IDPROPRIETARIO, for
                    // example, leaves that property at its default while the others are still
                    // filled.
                    if (!Convert.IsDBNull(linha["IDTRANSFORMADOR_TIPO_UNIDADE"])) objTransformador.IDTRANSFORMADOR_TIPO_UNIDADE = Convert.ToInt32(linha["IDTRANSFORMADOR_TIPO_UNIDADE"]);
                    if (!Convert.IsDBNull(linha["IDTRANSFORMADOR_TIPO_POSTO"])) objTransformador.IDTRANSFORMADOR_TIPO_POSTO = Convert.ToInt32(linha["IDTRANSFORMADOR_TIPO_POSTO"]);
                    if (!Convert.IsDBNull(linha["IDPROPRIETARIO"])) objTransformador.IDPROPRIETARIO = Convert.ToInt32(linha["IDPROPRIETARIO"]);
                    if (!Convert.IsDBNull(linha["IDSITUACAO"])) objTransformador.IDSITUACAO = Convert.ToInt32(linha["IDSITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDALIMENTADOR"])) objTransformador.IDALIMENTADOR = Convert.ToInt32(linha["IDALIMENTADOR"]);
                    // SITUACAO is read as text through Convert.ToString, while IDSITUACAO above is
                    // read as an integer; both columns must be present in the result.
                    if (!Convert.IsDBNull(linha["SITUACAO"])) objTransformador.SITUACAO = Convert.ToString(linha["SITUACAO"]);
                    if (!Convert.IsDBNull(linha["IDUSUARIOS"])) objTransformador.IDUSUARIOS = Convert.ToInt32(linha["IDUSUARIOS"]);

                    listTransformador.Add(objTransformador);
                }

                return listTransformador;
            }
            catch (Exception)
            {
                // The bare throw passes DAL or conversion errors on with their original stack
                // trace.
                throw;
            }
        }

    }
}
