/*
 * Wraps dalAtendComClaDet for insert, two update variants, delete and two queries on
 * entidadeAtendComClaDet records. Write methods forward the entity unchanged to the same-named DAL
 * method; Select maps every column of each result row into a new entity, while SelectMax reads
 * back only ID. Every method builds its own DAL object, so no connection or state is held here
 * between calls, and every catch rethrows so callers receive the data layer's exception.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioAtendComClaDet
    {
        /// <summary>
        /// Passes the whole entity to the DAL; which fields are written is decided there, not here.
        /// </summary>
        public void Insert(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                objConDAL.Insert(objAtendComClaDet);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Update(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                objConDAL.Update(objAtendComClaDet);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards to dalAtendComClaDet.Update_1 instead of Update; both take the same entity, and
        /// what separates them lies in the DAL.
        /// </summary>
        public void Update_1(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                objConDAL.Update_1(objAtendComClaDet);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete receives the full entity; the DAL chooses which fields identify the row.
        /// </summary>
        public void Delete(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                objConDAL.Delete(objAtendComClaDet);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The given entity serves only as the query argument to dalAtendComClaDet.Select; the
        /// result is a new list, empty when no rows come back.
        /// </summary>
        public IList<entidadeAtendComClaDet> Select(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;
            var objlstAtendComClaDet = new List<entidadeAtendComClaDet>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                dt = objConDAL.Select(objAtendComClaDet);

                foreach (DataRow dr in dt.Rows)
                {
                    // A new entity per row replaces the local reference, so the caller's argument
                    // keeps its values and list entries share nothing.
                    objAtendComClaDet = new entidadeAtendComClaDet();

                    // Every column follows the same rule: DBNull skips the assignment and leaves
                    // the property's default, while a column absent from the table makes the
                    // DataRow indexer throw ArgumentException.
                    if (!Convert.IsDBNull(dr["ID"])) objAtendComClaDet.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["IDATEND_COM_CLA_GRU"]))
                        objAtendComClaDet.IDATEND_COM_CLA_GRU = Convert.ToInt32(dr["IDATEND_COM_CLA_GRU"]);
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objAtendComClaDet.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["PRAZO_HORAS_URBANO"]))
                        objAtendComClaDet.PRAZO_HORAS_URBANO = Convert.ToDouble(dr["PRAZO_HORAS_URBANO"]);
                    if (!Convert.IsDBNull(dr["PRAZO_HORAS_NAO_URBANO"]))
                        objAtendComClaDet.PRAZO_HORAS_NAO_URBANO = Convert.ToDouble(dr["PRAZO_HORAS_NAO_URBANO"]);
                    if (!Convert.IsDBNull(dr["PRAZO_HORAS_URGENTE_URBANO"]))
                        objAtendComClaDet.PRAZO_HORAS_URGENTE_URBANO =
                            Convert.ToDouble(dr["PRAZO_HORAS_URGENTE_URBANO"]);
                    if (!Convert.IsDBNull(dr["PRAZO_HORAS_URGENTE_NAO_URBANO"]))
                        objAtendComClaDet.PRAZO_HORAS_URGENTE_NAO_URBANO =
                            Convert.ToDouble(dr["PRAZO_HORAS_URGENTE_NAO_URBANO"]);
                    // Convert.ToInt32 rounds half to even, so a numeric 2.5 becomes 2 and 3.5
                    // becomes 4; values beyond the Int32 range throw OverflowException.
                    if (!Convert.IsDBNull(dr["DIAS_HORAS_UTEIS"]))
                        objAtendComClaDet.DIAS_HORAS_UTEIS = Convert.ToInt32(dr["DIAS_HORAS_UTEIS"]);
                    if (!Convert.IsDBNull(dr["NIVEL_GRAVIDADE"]))
                        objAtendComClaDet.NIVEL_GRAVIDADE = Convert.ToInt32(dr["NIVEL_GRAVIDADE"]);
                    // REGRA_SITUACAO and REGRA_PROCESSO are kept as text via ToString, unlike the
                    // other REGRA columns, which are converted to integers.
                    if (!Convert.IsDBNull(dr["REGRA_SITUACAO"]))
                        objAtendComClaDet.REGRA_SITUACAO = dr["REGRA_SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["REGRA_PROCESSO"]))
                        objAtendComClaDet.REGRA_PROCESSO = dr["REGRA_PROCESSO"].ToString();
                    if (!Convert.IsDBNull(dr["REGRA_CROQUI"]))
                        objAtendComClaDet.REGRA_CROQUI = Convert.ToInt32(dr["REGRA_CROQUI"]);
                    if (!Convert.IsDBNull(dr["REGRA_MEDIDOR"]))
                        objAtendComClaDet.REGRA_MEDIDOR = Convert.ToInt32(dr["REGRA_MEDIDOR"]);
                    if (!Convert.IsDBNull(dr["REGRA_RAMAL"]))
                        objAtendComClaDet.REGRA_RAMAL = Convert.ToInt32(dr["REGRA_RAMAL"]);
                    if (!Convert.IsDBNull(dr["REGRA_VERIFICAMEDIDOR"]))
                        objAtendComClaDet.REGRA_VERIFICAMEDIDOR = Convert.ToInt32(dr["REGRA_VERIFICAMEDIDOR"]);
                    if (!Convert.IsDBNull(dr["REGRA_ATENDIMENTO"]))
                        objAtendComClaDet.REGRA_ATENDIMENTO = Convert.ToInt32(dr["REGRA_ATENDIMENTO"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"])) objAtendComClaDet.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"])) objAtendComClaDet.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    objlstAtendComClaDet.Add(objAtendComClaDet);
                }

                return objlstAtendComClaDet;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Runs the DAL's SelectMax and keeps only the ID column of each row; every other property
        /// of the returned entities stays at its default.
        /// </summary>
        public IList<entidadeAtendComClaDet> SelectMax(entidadeAtendComClaDet objAtendComClaDet)
        {
            dalAtendComClaDet objConDAL = null;
            var objlstAtendComClaDet = new List<entidadeAtendComClaDet>();
            DataTable dt = null;

            try
            {
                objConDAL = new dalAtendComClaDet();
                dt = objConDAL.SelectMax(objAtendComClaDet);

                foreach (DataRow dr in dt.Rows)
                {
                    objAtendComClaDet = new entidadeAtendComClaDet();

                    if (!Convert.IsDBNull(dr["ID"])) objAtendComClaDet.ID = Convert.ToInt32(dr["ID"]);
                    objlstAtendComClaDet.Add(objAtendComClaDet);
                }


                return objlstAtendComClaDet;
            }
            catch (Exception ex)
            {
                // throw without an argument keeps the original stack trace, so the failing DAL
                // frame stays visible to the caller.
                throw;
            }
        }
    }
}
