/*
 * Reads CNAE classification rows through dalCnae and maps them into entidadeCnae lists. It has two
 * entry points that differ only in which DAL query runs. Both copy the same twelve columns: ID,
 * IDCLASSES and IDUSUARIOS are converted to int, and the others, including SECAO through
 * SUBCLASSE, are kept as text. A new DAL object is made on each call and nothing is cached, so
 * each repeated call queries again.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    public class repositorioCnae
    {
        /// <summary>
        /// The entity argument is handed to the DAL as the query filter and is not returned; every
        /// row becomes a fresh entity.
        /// </summary>
        public IList<entidadeCnae> Select(entidadeCnae objCnae)
        {
            dalCnae objdalCnae = null;
            List<entidadeCnae> lstCnae = new List<entidadeCnae>();
            DataTable tbCnae = null;
            try
            {
                objdalCnae = new dalCnae();
                tbCnae = objdalCnae.Select(objCnae);

                foreach (DataRow dr in tbCnae.Rows)
                {
                    objCnae = new entidadeCnae();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCnae.ID = Convert.ToInt32(dr["ID"]);
                    // CODIGO is copied as text with ToString and is never parsed here.
                    if (!Convert.IsDBNull(dr["CODIGO"]))
                        objCnae.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCnae.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SECAO"]))
                        objCnae.SECAO = dr["SECAO"].ToString();
                    if (!Convert.IsDBNull(dr["DIVISAO"]))
                        objCnae.DIVISAO = dr["DIVISAO"].ToString();
                    if (!Convert.IsDBNull(dr["GRUPO"]))
                        objCnae.GRUPO = dr["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dr["CLASSE"]))
                        objCnae.CLASSE = dr["CLASSE"].ToString();
                    if (!Convert.IsDBNull(dr["SUBCLASSE"]))
                        objCnae.SUBCLASSE = dr["SUBCLASSE"].ToString();
                    if (!Convert.IsDBNull(dr["CONTROLE"]))
                        objCnae.CONTROLE = dr["CONTROLE"].ToString();
                    // IDCLASSES must hold a value that converts to int. A non-numeric value, or an
                    // out-of-range one such as 3000000000, throws (the latter an
                    // OverflowException), and the whole Select fails without returning a partial
                    // list.
                    if (!Convert.IsDBNull(dr["IDCLASSES"]))
                        objCnae.IDCLASSES = Convert.ToInt32(dr["IDCLASSES"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"]))
                        objCnae.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"]))
                        objCnae.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    lstCnae.Add(objCnae);
                }
                return lstCnae;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Select column for column; only the DAL method differs. Any change to the mapping
        /// has to be made in both methods, or the two lists will differ.
        /// </summary>
        public IList<entidadeCnae> Select_1(entidadeCnae objCnae)
        {
            dalCnae objdalCnae = null;
            List<entidadeCnae> lstCnae = new List<entidadeCnae>();
            DataTable tbCnae = null;
            try
            {
                objdalCnae = new dalCnae();
                tbCnae = objdalCnae.Select_1(objCnae);

                foreach (DataRow dr in tbCnae.Rows)
                {
                    // Because the mapping is repeated here, a column that is absent from the
                    // Select_1 result makes dr[...] throw ArgumentException, even if Select works.
                    objCnae = new entidadeCnae();
                    if (!Convert.IsDBNull(dr["ID"]))
                        objCnae.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["CODIGO"]))
                        objCnae.CODIGO = dr["CODIGO"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"]))
                        objCnae.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["SECAO"]))
                        objCnae.SECAO = dr["SECAO"].ToString();
                    if (!Convert.IsDBNull(dr["DIVISAO"]))
                        objCnae.DIVISAO = dr["DIVISAO"].ToString();
                    if (!Convert.IsDBNull(dr["GRUPO"]))
                        objCnae.GRUPO = dr["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dr["CLASSE"]))
                        objCnae.CLASSE = dr["CLASSE"].ToString();
                    if (!Convert.IsDBNull(dr["SUBCLASSE"]))
                        objCnae.SUBCLASSE = dr["SUBCLASSE"].ToString();
                    if (!Convert.IsDBNull(dr["CONTROLE"]))
                        objCnae.CONTROLE = dr["CONTROLE"].ToString();
                    if (!Convert.IsDBNull(dr["IDCLASSES"]))
                        objCnae.IDCLASSES = Convert.ToInt32(dr["IDCLASSES"]);
                    if (!Convert.IsDBNull(dr["SITUACAO"]))
                        objCnae.SITUACAO = dr["SITUACAO"].ToString();
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"]))
                        objCnae.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    lstCnae.Add(objCnae);
                }
                return lstCnae;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
