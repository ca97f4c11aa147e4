/*
 * Reads the links between meters and consumer units through dalMedidoresUnidadeConsumidora.
 * SelectOthersTables hands the DAL's DataTable straight back for direct data binding.
 * SelectOthersTables_1 turns the same kind of joined rows into entities: link fields go on the
 * parent, the consumer unit's fields on a nested entidadeUnidadeConsumidora, and the status
 * description on a nested entidadeSituacao. Both methods create a new DAL object per call and
 * rethrow any failure unchanged.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;

namespace dalmera.BLL.Repositorio
{
    public class repositorioMedidoresUnidadeConsumidora
    {
        #region Método SelectOthersTables (1) (GRID)
        /// <summary>
        /// No mapping is done, so column names and types reach the caller exactly as the DAL
        /// produced them. Renaming a column in the DAL query changes what bound grids see.
        /// </summary>
        public DataTable SelectOthersTables(entidadeMedidoresUnidadeConsumidora objMedidoresUnidadeConsumidora)
        {
            dalMedidoresUnidadeConsumidora objdalMedidoresUnidadeConsumidora  = null;
            //instanciação do datatable 
            DataTable dt = null;
            try
            {
                //Abertura de conexção com o DAL
                objdalMedidoresUnidadeConsumidora = new dalMedidoresUnidadeConsumidora();
                //instanciação do método
                dt = objdalMedidoresUnidadeConsumidora.SelectOthersTables  (objMedidoresUnidadeConsumidora);
                // The same DataTable instance the DAL returned is handed back, not a copy.
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método SelectOthersTables (2) 
        /// <summary>
        /// The caller's entity is only the filter for the DAL call. After that the variable is
        /// reused for each row, so the caller's object is left untouched.
        /// </summary>
        public IList<entidadeMedidoresUnidadeConsumidora> SelectOthersTables_1(entidadeMedidoresUnidadeConsumidora objMedidoresUnidadeConsumidora)
        {
            dalMedidoresUnidadeConsumidora objdalMedidoresUnidadeConsumidora  = null;
            List<entidadeMedidoresUnidadeConsumidora> lstMedidoresUnidadeConsumidora = new List<entidadeMedidoresUnidadeConsumidora>();
            DataTable dt = null;

            try
            {
                objdalMedidoresUnidadeConsumidora = new dalMedidoresUnidadeConsumidora();
                dt = objdalMedidoresUnidadeConsumidora.SelectOthersTables_1(objMedidoresUnidadeConsumidora);

                foreach (DataRow dr in dt.Rows)
                {
                    objMedidoresUnidadeConsumidora = new entidadeMedidoresUnidadeConsumidora();

                    // Both nested entities are created before any assignment, so their properties
                    // can be set safely. They exist even when every joined column is DBNull.
                    objMedidoresUnidadeConsumidora.entidadeSITUACAO = new entidadeSituacao(); 
                    objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA = new entidadeUnidadeConsumidora();

                    if (!Convert.IsDBNull(dr["ID"]))
                        objMedidoresUnidadeConsumidora.ID = Convert.ToInt32(dr["ID"]);

                    if (!Convert.IsDBNull(dr["IDUNIDADE_CONSUMIDORA"]))
                        objMedidoresUnidadeConsumidora.IDUNIDADE_CONSUMIDORA = Convert.ToInt32(dr["IDUNIDADE_CONSUMIDORA"]);

                    if (!Convert.IsDBNull(dr["IDMEDIDOR"]))
                        objMedidoresUnidadeConsumidora.IDMEDIDOR = Convert.ToInt32(dr["IDMEDIDOR"]);

                    if (!Convert.IsDBNull(dr["LANCAMENTO"]))
                        objMedidoresUnidadeConsumidora.LANCAMENTO = Convert.ToDateTime(dr["LANCAMENTO"]);

                    if (!Convert.IsDBNull(dr["IDSITUACAO"]))
                        objMedidoresUnidadeConsumidora.IDSITUACAO = Convert.ToInt32(dr["IDSITUACAO"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_SITUACAO"]))
                        objMedidoresUnidadeConsumidora.entidadeSITUACAO.DESCRICAO = dr["DESCRICAO_SITUACAO"].ToString();


                    // IDUNIDADE_CONSUMIDORA is written twice: to the link's own key and to the
                    // nested unit's ID. For a row with value 15, both link.IDUNIDADE_CONSUMIDORA
                    // and link.entidadeUNIDADECONSUMIDORA.ID become 15.
                    if (!Convert.IsDBNull(dr["IDUNIDADE_CONSUMIDORA"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.ID = Convert.ToInt32(dr["IDUNIDADE_CONSUMIDORA"]);

                    if (!Convert.IsDBNull(dr["GRUPO"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.GRUPO = dr["GRUPO"].ToString();

                    if (!Convert.IsDBNull(dr["CONS_ID"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.CONS_ID = Convert.ToInt32(dr["CONS_ID"]);

                    if (!Convert.IsDBNull(dr["UNID_ID"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.UNID_ID = Convert.ToInt32(dr["UNID_ID"]);

                    if (!Convert.IsDBNull(dr["ZONA"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.ZONA = dr["ZONA"].ToString();

                    if (!Convert.IsDBNull(dr["LIVRO"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.LIVRO = dr["LIVRO"].ToString();

                    if (!Convert.IsDBNull(dr["CONTA"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.CONTA = dr["CONTA"].ToString();

                    if (!Convert.IsDBNull(dr["NOME"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.NOME = dr["NOME"].ToString();

                    // This SITUACAO goes on the nested consumer unit. The link's own status is
                    // IDSITUACAO together with entidadeSITUACAO.DESCRICAO above.
                    if (!Convert.IsDBNull(dr["SITUACAO"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.SITUACAO = dr["SITUACAO"].ToString();

                    // IDMEDIDOR is also copied into the nested unit, mirroring the link's
                    // IDMEDIDOR set earlier from the same column.
                    if (!Convert.IsDBNull(dr["IDMEDIDOR"]))
                        objMedidoresUnidadeConsumidora.entidadeUNIDADECONSUMIDORA.IDMEDIDOR = Convert.ToInt32(dr["IDMEDIDOR"]);

                    lstMedidoresUnidadeConsumidora.Add(objMedidoresUnidadeConsumidora);
                }
                // One entity per row in DAL order. No rows gives an empty list.
                return lstMedidoresUnidadeConsumidora;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
