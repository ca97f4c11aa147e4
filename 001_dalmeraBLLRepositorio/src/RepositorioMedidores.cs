/*
 * Maps meter records between the business layer and the data layer. Insert, Update, Update_1 and
 * Delete hand an entidadeMedidores to a new dalMedidores and let any exception go back to the
 * caller. Select, SelectOthersTables and SelectMax pass the caller's entity to the matching DAL
 * method as a filter and get back a DataTable. They then turn each row into a new entity, copying
 * only the columns that are not DBNull. No state is kept between calls, so the methods can be
 * called in any order.
 */
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Has no fields. Each method creates its own dalMedidores, so one instance of this class can
    /// serve many calls in a row without any setup step.
    /// </summary>
    public class repositorioMedidores
    {
        #region Método Insert (3)
        /// <summary>
        /// Passes the entity to the DAL unchanged, with no checks here. Any rules on which
        /// properties must be filled are left to dalMedidores.Insert.
        /// </summary>
        public void Insert(entidadeMedidores objMedidores)
        {
            dalMedidores dalMedidoress = null;  //DAL salva os dados no BD

            try
            {
                dalMedidoress = new dalMedidores();
                dalMedidoress.Insert(objMedidores);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace, so callers see
                // the DAL failure exactly as it was raised.
                throw;
            }
        }
        #endregion

        #region Método Update (3)
        /// <summary>
        /// Same flow as Insert, but calls dalMedidores.Update. Which record is changed and which
        /// columns are written is decided entirely by the DAL.
        /// </summary>
        public void Update(entidadeMedidores objMedidores)
        {
            dalMedidores dalMedidoress = null;  //DAL salva os dados no BD

            try
            {
                dalMedidoress = new dalMedidores();
                dalMedidoress.Update(objMedidores);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Update (3) 
        /// <summary>
        /// Identical to Update except that it calls dalMedidores.Update_1. Any difference between
        /// the two updates lives in the DAL, so pick the one whose DAL method writes the columns
        /// you need.
        /// </summary>
        public void Update_1(entidadeMedidores objMedidores)
        {
            dalMedidores dalMedidoress = null;

            try
            {
                dalMedidoress = new dalMedidores();
                dalMedidoress.Update_1(objMedidores);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Delete (3)
        /// <summary>
        /// Forwards the entity to dalMedidores.Delete. What identifies the row to delete is up to
        /// the DAL method.
        /// </summary>
        public void Delete(entidadeMedidores objMedidores)
        {
            dalMedidores dalMedidoress = null;

            try
            {
                dalMedidoress = new dalMedidores();
                dalMedidoress.Delete(objMedidores);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método Select (3)
        /// <summary>
        /// The parameter is used twice. It is first sent to the DAL as the filter, then reused as
        /// the loop variable for each new row entity. Because the DAL call comes before the loop,
        /// the caller's own object is never changed.
        /// </summary>
        public IList<entidadeMedidores> Select(entidadeMedidores objMedidores)
        {
            //instanciação da variavel de conexção com o DAL
            dalMedidores objdalMedidores = null;
            //instanciação da lista da entidade
            List<entidadeMedidores> lstMedidores = new List<entidadeMedidores>();
            //instanciação do datatable 
            DataTable dt = null;
            try
            {
                //Abertura de conexção com o DAL
                objdalMedidores = new dalMedidores();
                //instanciação do método
                dt = objdalMedidores.Select(objMedidores);

                // Builds one entity per row, in the order the DAL returned them. An empty table
                // gives an empty list, not null.
                foreach (DataRow dr in dt.Rows)
                {
                    //nova instancia 
                    objMedidores = new entidadeMedidores();

                    // Each column is read by name. A column missing from the table makes the
                    // DataRow indexer throw ArgumentException. A DBNull value is skipped, so that
                    // property keeps the entity's own default.
                    if (!Convert.IsDBNull(dr["ID"]))
                        objMedidores.ID = Convert.ToInt32(dr["ID"]);

                    if (!Convert.IsDBNull(dr["NUMERO"]))
                        objMedidores.NUMERO = dr["NUMERO"].ToString();

                    // Foreign-key columns go through Convert.ToInt32. A fractional value is
                    // rounded to the nearest even integer, for example 2.5 becomes 2 and 3.5
                    // becomes 4.
                    if (!Convert.IsDBNull(dr["IDTIPO_MEDIDOR"]))
                        objMedidores.IDTIPO_MEDIDOR = Convert.ToInt32(dr["IDTIPO_MEDIDOR"]);

                    if (!Convert.IsDBNull(dr["IDTRANSFORMADOR"]))
                        objMedidores.IDTRANSFORMADOR = Convert.ToInt32(dr["IDTRANSFORMADOR"]);

                    if (!Convert.IsDBNull(dr["IDTIPO_FASES"]))
                        objMedidores.IDTIPO_FASES = Convert.ToInt32(dr["IDTIPO_FASES"]);

                    if (!Convert.IsDBNull(dr["IDTIPO_GRANDEZA_MEDIDA"]))
                        objMedidores.IDTIPO_GRANDEZA_MEDIDA = Convert.ToInt32(dr["IDTIPO_GRANDEZA_MEDIDA"]);

                    if (!Convert.IsDBNull(dr["IDTIPO_PADRAO_MEDICAO"]))
                        objMedidores.IDTIPO_PADRAO_MEDICAO = Convert.ToInt32(dr["IDTIPO_PADRAO_MEDICAO"]);

                    if (!Convert.IsDBNull(dr["IDFABRICANTES"]))
                        objMedidores.IDFABRICANTES = Convert.ToInt32(dr["IDFABRICANTES"]);

                    if (!Convert.IsDBNull(dr["IDDISJUNTOR"]))
                        objMedidores.IDDISJUNTOR = Convert.ToInt32(dr["IDDISJUNTOR"]);

                    if (!Convert.IsDBNull(dr["IDBOBINA_TENSAO"]))
                        objMedidores.IDBOBINA_TENSAO = Convert.ToInt32(dr["IDBOBINA_TENSAO"]);
                    if (!Convert.IsDBNull(dr["IDBOBINA_CORRENTE"]))
                        objMedidores.IDBOBINA_CORRENTE = Convert.ToInt32(dr["IDBOBINA_CORRENTE"]);
                    if (!Convert.IsDBNull(dr["IDSITUACAO"]))
                        objMedidores.IDSITUACAO = Convert.ToInt32(dr["IDSITUACAO"]);
                    if (!Convert.IsDBNull(dr["FASE_LIGACAO"]))
                        objMedidores.FASE_LIGACAO = dr["FASE_LIGACAO"].ToString();
                    if (!Convert.IsDBNull(dr["MODELO"]))
                        objMedidores.MODELO = dr["MODELO"].ToString();
                    // Convert.ToDateTime returns a DateTime value as it is. A string value would
                    // be parsed using the current culture.
                    if (!Convert.IsDBNull(dr["FABRICACAO"]))
                        objMedidores.FABRICACAO = Convert.ToDateTime(dr["FABRICACAO"]);
                    if (!Convert.IsDBNull(dr["NUMERO_DIGITOS"]))
                        objMedidores.NUMERO_DIGITOS = Convert.ToInt32(dr["NUMERO_DIGITOS"]);
                    // The CONST_* columns are read with Convert.ToDecimal, which keeps the exact
                    // decimal digits. For example, a stored 1.2 becomes 1.2m.
                    if (!Convert.IsDBNull(dr["CONST_KWH"]))
                        objMedidores.CONST_KWH = Convert.ToDecimal(dr["CONST_KWH"]);
                    if (!Convert.IsDBNull(dr["CONST_KW"]))
                        objMedidores.CONST_KW = Convert.ToDecimal(dr["CONST_KW"]);
                    if (!Convert.IsDBNull(dr["CONST_KVARH"]))
                        objMedidores.CONST_KVARH = Convert.ToDecimal(dr["CONST_KVARH"]);
                    if (!Convert.IsDBNull(dr["CONST_KWH_P"]))
                        objMedidores.CONST_KWH_P = Convert.ToDecimal(dr["CONST_KWH_P"]);
                    if (!Convert.IsDBNull(dr["CONST_KWH_FP"]))
                        objMedidores.CONST_KWH_FP = Convert.ToDecimal(dr["CONST_KWH_FP"]);
                    if (!Convert.IsDBNull(dr["CONST_KW_P"]))
                        objMedidores.CONST_KW_P = Convert.ToDecimal(dr["CONST_KW_P"]);
                    if (!Convert.IsDBNull(dr["CONST_KW_FP"]))
                        objMedidores.CONST_KW_FP = Convert.ToDecimal(dr["CONST_KW_FP"]);
                    if (!Convert.IsDBNull(dr["CONST_KVARH_P"]))
                        objMedidores.CONST_KVARH_P = Convert.ToDecimal(dr["CONST_KVARH_P"]);
                    if (!Convert.IsDBNull(dr["CONST_KVARH_FP"]))
                        objMedidores.CONST_KVARH_FP = Convert.ToDecimal(dr["CONST_KVARH_FP"]);
                    // SITUACAO is copied as text and is separate from the numeric IDSITUACAO
                    // above. Both can be set on the same entity.
                    if (!Convert.IsDBNull(dr["SITUACAO"]))
                        objMedidores.SITUACAO = dr["SITUACAO"].ToString();                   
                    if (!Convert.IsDBNull(dr["IDUSUARIOS"]))
                        objMedidores.IDUSUARIOS = Convert.ToInt32(dr["IDUSUARIOS"]);
                    //Aqui ele vai preenchendo a lista
                    lstMedidores.Add(objMedidores);
                }
                // Returned as IList so the caller does not depend on the concrete List type.
                return lstMedidores;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método SelectOthersTables (3)
        /// <summary>
        /// Returns meters together with the descriptions of their related lookup records. The DAL's
        /// result must include DESCRICAO_* columns alongside the IDs. Only a subset of the meter
        /// columns is read here: the CONST_* columns, SITUACAO, IDUSUARIOS, IDTIPO_MEDIDOR's
        /// siblings beyond those listed stay at their defaults.
        /// </summary>
        public IList<entidadeMedidores> SelectOthersTables(entidadeMedidores objMedidores)
        {
            dalMedidores dalMedidor = null;
            List<entidadeMedidores> lstMedidor = new List<entidadeMedidores>();
            DataTable dt = null;

            try
            {
                dalMedidor = new dalMedidores();
                dt = dalMedidor.SelectOthersTables(objMedidores);

                foreach (DataRow dr in dt.Rows) //dr --> cada linha do datatable
                {
                    objMedidores = new entidadeMedidores();

                    // The nested lookup entities are created before any column is read. Without
                    // this, the DESCRICAO assignments below would hit a null reference. As a
                    // result, every nested object exists even when its description is DBNull.
                    objMedidores.entidadeTIPOFASE = new entidadeTipoFase();
                    objMedidores.entidadeTIPOMEDIDOR = new entidadeTipoMedidor();
                    objMedidores.entidadeFABRICANTE = new entidadeFabricante();
                    objMedidores.entidadeTIPOGRANDEZAMEDIDA = new entidadeTipoGrandezaMedida();
                    objMedidores.entidadeTIPOPADRAOMEDICAO = new entidadeTipoPadraoMedicao();
                    objMedidores.entidadeDISJUNTOR = new entidadeDisjuntor();
                    objMedidores.entidadeBOBINATENSAO = new entidadeBobinaTensao();
                    objMedidores.entidadeBOBINACORRENTE = new entidadeBobinaCorrente();
                    objMedidores.entidadeSITUACAO = new entidadeSituacao();
                    
                    // A DBNull ID leaves ID at its default. This path does not fail, so check ID
                    // before treating a returned item as an existing record.
                    if (!Convert.IsDBNull(dr["ID"]))
                        objMedidores.ID = Convert.ToInt32(dr["ID"]);

                    if (!Convert.IsDBNull(dr["NUMERO"]))
                        objMedidores.NUMERO = dr["NUMERO"].ToString();

                    if (!Convert.IsDBNull(dr["IDTRANSFORMADOR"]))
                        objMedidores.IDTRANSFORMADOR = Convert.ToInt32(dr["IDTRANSFORMADOR"]);

                    if (!Convert.IsDBNull(dr["IDTIPO_FASES"]))
                        objMedidores.IDTIPO_FASES = Convert.ToInt32(dr["IDTIPO_FASES"]);

                    // Only DESCRICAO is set on each nested entity. The matching key, here
                    // IDTIPO_FASES, stays on the parent entity and is not copied into the child.
                    if (!Convert.IsDBNull(dr["DESCRICAO_TIPO_FASES"]))
                        objMedidores.entidadeTIPOFASE.DESCRICAO = dr["DESCRICAO_TIPO_FASES"].ToString();

                    if (!Convert.IsDBNull(dr["IDTIPO_MEDIDOR"]))
                        objMedidores.IDTIPO_MEDIDOR = Convert.ToInt32(dr["IDTIPO_MEDIDOR"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_TIPO_MEDIDOR"]))
                        objMedidores.entidadeTIPOMEDIDOR.DESCRICAO = dr["DESCRICAO_TIPO_MEDIDOR"].ToString();

                    if (!Convert.IsDBNull(dr["IDFABRICANTES"]))
                        objMedidores.IDFABRICANTES = Convert.ToInt32(dr["IDFABRICANTES"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_FABRICANTE"]))
                        objMedidores.entidadeFABRICANTE.DESCRICAO = dr["DESCRICAO_FABRICANTE"].ToString();

                    if (!Convert.IsDBNull(dr["IDTIPO_GRANDEZA_MEDIDA"]))
                        objMedidores.IDTIPO_GRANDEZA_MEDIDA = Convert.ToInt32(dr["IDTIPO_GRANDEZA_MEDIDA"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_GRANDEZA_MEDIDA"]))
                        objMedidores.entidadeTIPOGRANDEZAMEDIDA.DESCRICAO = dr["DESCRICAO_GRANDEZA_MEDIDA"].ToString();

                    if (!Convert.IsDBNull(dr["IDTIPO_PADRAO_MEDICAO"]))
                        objMedidores.IDTIPO_PADRAO_MEDICAO = Convert.ToInt32(dr["IDTIPO_PADRAO_MEDICAO"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_TIPO_PADRAO_MEDICAO"]))
                        objMedidores.entidadeTIPOPADRAOMEDICAO.DESCRICAO = dr["DESCRICAO_TIPO_PADRAO_MEDICAO"].ToString();

                    if (!Convert.IsDBNull(dr["IDDISJUNTOR"]))
                        objMedidores.IDDISJUNTOR = Convert.ToInt32(dr["IDDISJUNTOR"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_DISJUNTOR"]))
                        objMedidores.entidadeDISJUNTOR.DESCRICAO = dr["DESCRICAO_DISJUNTOR"].ToString();

                    if (!Convert.IsDBNull(dr["IDBOBINA_TENSAO"]))
                        objMedidores.IDBOBINA_TENSAO = Convert.ToInt32(dr["IDBOBINA_TENSAO"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_BOBINA_TENSAO"]))
                        objMedidores.entidadeBOBINATENSAO.DESCRICAO = dr["DESCRICAO_BOBINA_TENSAO"].ToString();

                    if (!Convert.IsDBNull(dr["IDBOBINA_CORRENTE"]))
                        objMedidores.IDBOBINA_CORRENTE = Convert.ToInt32(dr["IDBOBINA_CORRENTE"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_BOBINA_CORRENTE"]))
                        objMedidores.entidadeBOBINACORRENTE.DESCRICAO = dr["DESCRICAO_BOBINA_CORRENTE"].ToString();

                    if (!Convert.IsDBNull(dr["IDSITUACAO"]))
                        objMedidores.IDSITUACAO = Convert.ToInt32(dr["IDSITUACAO"]);

                    if (!Convert.IsDBNull(dr["DESCRICAO_SITUACAO"]))
                        objMedidores.entidadeSITUACAO.DESCRICAO = dr["DESCRICAO_SITUACAO"].ToString();
                    // FASE_LIGACAO, FABRICACAO, MODELO and NUMERO_DIGITOS are the only plain meter
                    // fields this method adds beyond the keys.
                    if (!Convert.IsDBNull(dr["FASE_LIGACAO"]))
                        objMedidores.FASE_LIGACAO = dr["FASE_LIGACAO"].ToString();
                    if (!Convert.IsDBNull(dr["FABRICACAO"]))
                        objMedidores.FABRICACAO = Convert.ToDateTime(dr["FABRICACAO"]);
                    if (!Convert.IsDBNull(dr["MODELO"]))
                        objMedidores.MODELO = dr["MODELO"].ToString();
                    if (!Convert.IsDBNull(dr["NUMERO_DIGITOS"]))
                        objMedidores.NUMERO_DIGITOS = Convert.ToInt32(dr["NUMERO_DIGITOS"]);
                    //Aqui ele vai preenchendo a lista
                    lstMedidor.Add(objMedidores);
                }
                return lstMedidor;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Método SelectMax (3)
        /// <summary>
        /// Same pattern as Select, but each row yields an entity with only ID set. The DAL decides
        /// which rows come back. If it returns one row with ID 42, the result is a single-item list
        /// whose ID is 42.
        /// </summary>
        public IList<entidadeMedidores> SelectMax(entidadeMedidores objMedidores)
        {
            dalMedidores objdalMedidorss = null;
            List<entidadeMedidores> lstMedidorss = new List<entidadeMedidores>();
            DataTable dt = null;

            try
            {
                objdalMedidorss = new dalMedidores();
                dt = objdalMedidorss.SelectMax(objMedidores);

                foreach (DataRow dr in dt.Rows)
                {
                    objMedidores = new entidadeMedidores();

                    // A DBNull ID still adds an entity to the list, with ID left at its default.
                    // Callers cannot tell that case apart from a real default ID.
                    if (!Convert.IsDBNull(dr["ID"]))
                        objMedidores.ID = Convert.ToInt32(dr["ID"]);

                    lstMedidorss.Add(objMedidores);
                }
                // An empty table returns an empty list, so callers must check Count before reading
                // the first item.
                return lstMedidorss;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
