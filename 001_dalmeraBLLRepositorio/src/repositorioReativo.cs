/*
 * Turns query results about reactive data into entity objects and sends new entities on for
 * storage. Select passes the given entity to dalReativo.Select as its filter, then walks the
 * returned DataTable and builds one fresh entidadeReativo per row, copying a column only when it
 * is not DBNull. Insert hands the entity straight to dalReativo.Insert. Each method creates its
 * own dalReativo, so calls share no state and need no set order, and any exception from the data
 * layer reaches the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioReativo
    {
        /// <summary>
        /// Tras as informações do reativo para impressão no relatório oficial
        /// </summary>
        /// <returns></returns>
        public IList<entidadeReativo> Select(entidadeReativo objReativo)
        {
            dalReativo reativoDAL = null;
            List<entidadeReativo> lstReativo = new List<entidadeReativo>();
            DataTable dtResultado = null;

            try
            {
                reativoDAL = new dalReativo();
                // The incoming entity serves only as the query argument; the parameter variable is
                // reassigned for each row below, which leaves the caller's object untouched.
                dtResultado = reativoDAL.Select(objReativo);

                foreach (DataRow dr in dtResultado.Rows)
                {
                    // A new object per row keeps list entries independent; a property whose column
                    // is DBNull keeps whatever value the entity starts with.
                    objReativo = new entidadeReativo();

                    if (Convert.IsDBNull(dr["NOMEMAQUINA"]) == false)
                        objReativo.NOMEMAQUINA = dr["NOMEMAQUINA"].ToString();
                    if (Convert.IsDBNull(dr["CDCLAS"]) == false)
                        objReativo.CDCLAS = dr["CDCLAS"].ToString();
                    if (Convert.IsDBNull(dr["DSCLAS"]) == false)
                        objReativo.DSCLAS = dr["DSCLAS"].ToString();

                    if (Convert.IsDBNull(dr["VLR_CONSUMO_REATIVO_PONTA"]) == false)
                        objReativo.VLR_CONSUMO_REATIVO_PONTA = Convert.ToDouble(dr["VLR_CONSUMO_REATIVO_PONTA"]);
                    if (Convert.IsDBNull(dr["VLR_CONSUMO_REATIVO_FPONTA"]) == false)
                        objReativo.VLR_CONSUMO_REATIVO_FPONTA = Convert.ToDouble(dr["VLR_CONSUMO_REATIVO_FPONTA"]);

                    if (Convert.IsDBNull(dr["VLR_DEMANDA_REATIVO_PONTA"]) == false)
                        objReativo.VLR_DEMANDA_REATIVO_PONTA = Convert.ToDouble(dr["VLR_DEMANDA_REATIVO_PONTA"]);
                    if (Convert.IsDBNull(dr["VLR_DEMANDA_REATIVO_FPONTA"]) == false)
                        objReativo.VLR_DEMANDA_REATIVO_FPONTA = Convert.ToDouble(dr["VLR_DEMANDA_REATIVO_FPONTA"]);

                    // dados da multa
                    if (Convert.IsDBNull(dr["QTD_DEMANDA_ULTRAP_PONTA"]) == false)
                        objReativo.QTD_DEMANDA_ULTRAP_PONTA = Convert.ToDouble(dr["QTD_DEMANDA_ULTRAP_PONTA"]);
                    if (Convert.IsDBNull(dr["QTD_DEMANDA_ULTRAP_FPONTA"]) == false)
                        objReativo.QTD_DEMANDA_ULTRAP_FPONTA = Convert.ToDouble(dr["QTD_DEMANDA_ULTRAP_FPONTA"]);
                    if (Convert.IsDBNull(dr["VLR_DEMANDA_ULTRAP_PONTA"]) == false)
                        objReativo.VLR_DEMANDA_ULTRAP_PONTA = Convert.ToDouble(dr["VLR_DEMANDA_ULTRAP_PONTA"]);
                    if (Convert.IsDBNull(dr["VLR_DEMANDA_ULTRAP_FPONTA"]) == false)
                        objReativo.VLR_DEMANDA_ULTRAP_FPONTA = Convert.ToDouble(dr["VLR_DEMANDA_ULTRAP_FPONTA"]);

                    // ID do usuario
                    if (Convert.IsDBNull(dr["IDUSUARIO"]) == false)
                        objReativo.IDUSUARIO = Convert.ToInt32(dr["IDUSUARIO"]);

                    // An empty result table yields an empty list, never null.
                    lstReativo.Add(objReativo);
                }

                return lstReativo;
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack trace, without wrapping or
                // logging it.
                throw;
            }
        }

        /// <summary>
        /// Grava as informações gerais do reativo.
        /// </summary>
        /// <param name="objReativo"></param>
        public void Insert(entidadeReativo objReativo)
        {
            dalReativo reativoDAL = null;

            try
            {
                reativoDAL = new dalReativo();
                // No checks are made before the entity reaches the data layer.
                reativoDAL.Insert(objReativo);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
