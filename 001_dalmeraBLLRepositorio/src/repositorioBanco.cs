/*
 * Moves bank records between callers and the dalBanco data layer. Each public method creates a new
 * dalBanco and passes the entity to the DAL call of the same name; for queries, it turns the
 * returned DataTable into a list of entidadeBanco. The class has no fields, so calls share no
 * state and can run in any order. Select and both SelectOthersTables methods copy columns by hand,
 * while Select_1 and Select_2 pass the table to regraNegocioGlobal.ConvertDataTable. Every catch
 * rethrows, so callers get the data layer's exception itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    public class repositorioBanco
    {
         /// <summary>
         /// Nothing is checked here: objBanco, null or not, goes to dalBanco.Insert exactly as
         /// received.
         /// </summary>
         public void Insert(entidadeBanco objBanco)
        {
                dalBanco dalBanco = null;

            try
            {
                dalBanco = new dalBanco();
                dalBanco.Insert(objBanco);
                          
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace.
                throw;
            }  
        }
        /// <summary>
        /// Forwards objBanco unchanged to dalBanco.Update, so any rules about which row gets
        /// changed apply only in that call.
        /// </summary>
        public void Update(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
          
            try
            {
               dalBanco = new dalBanco();
               dalBanco.Update(objBanco);      
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public void Delete(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
           
            try
            {
                dalBanco = new dalBanco();
                dalBanco.Delete(objBanco);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs dalBanco.Select with objBanco as its argument and adds one new entity per returned
        /// row, in the table's row order. A table with no rows gives an empty list, not null.
        /// Reassigning objBanco inside the loop changes only the local parameter, so the caller's
        /// object is never touched.
        /// </summary>
        public IList<entidadeBanco> Select(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
            List<entidadeBanco> lstBanco = new List<entidadeBanco>();
            DataTable dtBanco = null;
          
            try
            {
                dalBanco = new dalBanco();
                dtBanco = dalBanco.Select(objBanco);

                foreach (DataRow dr in dtBanco.Rows)
                {
                    // Each row needs its own object because the list stores references; reusing
                    // one instance would make every entry show the last row.
                    objBanco = new entidadeBanco();
                    // A column is copied only when it is not DBNull, so a NULL leaves the property
                    // at whatever a fresh entidadeBanco holds. Every named column must exist in
                    // the table, because the DataRow indexer throws ArgumentException for an
                    // unknown name.
                    if (!Convert.IsDBNull(dr["BAN_ID"])) objBanco.BAN_ID = Convert.ToInt32(dr["BAN_ID"]);
                    if (!Convert.IsDBNull(dr["NRBCO"])) objBanco.NRBCO = dr["NRBCO"].ToString();
                    if (!Convert.IsDBNull(dr["NRAG"])) objBanco.NRAG = dr["NRAG"].ToString();
                    if (!Convert.IsDBNull(dr["NMBCO"])) objBanco.NMBCO = dr["NMBCO"].ToString();
                    if (!Convert.IsDBNull(dr["ENDER"])) objBanco.ENDER = dr["ENDER"].ToString();
                    if (!Convert.IsDBNull(dr["BAIRRO"])) objBanco.BAIRRO = dr["BAIRRO"].ToString();
                    if (!Convert.IsDBNull(dr["CIDADE"])) objBanco.CIDADE = dr["CIDADE"].ToString();
                    if (!Convert.IsDBNull(dr["UF"])) objBanco.UF = dr["UF"].ToString();
                    if (!Convert.IsDBNull(dr["CEP"])) objBanco.CEP = dr["CEP"].ToString();
                    if (!Convert.IsDBNull(dr["DDDTEL"])) objBanco.DDDTEL = dr["DDDTEL"].ToString();
                    if (!Convert.IsDBNull(dr["TEL"])) objBanco.TEL = dr["TEL"].ToString();
                    if (!Convert.IsDBNull(dr["TIPO"])) objBanco.TIPO = dr["TIPO"].ToString();
                    if (!Convert.IsDBNull(dr["CONVENIO"])) objBanco.CONVENIO = dr["CONVENIO"].ToString();
                    // Convert.ToInt32 rounds a non-integer number to the nearest integer, with
                    // ties going to the even one (2.5 gives 2, 3.5 gives 4). It throws
                    // OverflowException outside the Int32 range, and that exception is rethrown by
                    // the catch.
                    if (!Convert.IsDBNull(dr["SEQUENCIAL"])) objBanco.SEQUENCIAL = Convert.ToInt32(dr["SEQUENCIAL"]);
                    if (!Convert.IsDBNull(dr["NMARQUIVO"])) objBanco.NMARQUIVO = dr["NMARQUIVO"].ToString();
                    if (!Convert.IsDBNull(dr["NMARQEXTESAO"])) objBanco.NMARQEXTESAO = dr["NMARQEXTESAO"].ToString();
                    if (!Convert.IsDBNull(dr["TPMOVTO"])) objBanco.TPMOVTO = dr["TPMOVTO"].ToString();
                    if (!Convert.IsDBNull(dr["GRUPO"])) objBanco.GRUPO = dr["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dr["MASC_CONTA"])) objBanco.MASC_CONTA = dr["MASC_CONTA"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA_DEBITO"])) objBanco.CONTA_DEBITO = dr["CONTA_DEBITO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA_CREDITO"])) objBanco.CONTA_CREDITO = dr["CONTA_CREDITO"].ToString();
                    if (!Convert.IsDBNull(dr["ATIVO"])) objBanco.ATIVO = dr["ATIVO"].ToString();
                    if (!Convert.IsDBNull(dr["COMERCIO"])) objBanco.COMERCIO = dr["COMERCIO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTABILIZA"])) objBanco.CONTABILIZA = dr["CONTABILIZA"].ToString();
                    if (!Convert.IsDBNull(dr["ID_CONTA_DEBITO"])) objBanco.ID_CONTA_DEBITO = Convert.ToInt32(dr["ID_CONTA_DEBITO"]);
                    if (!Convert.IsDBNull(dr["ID_CONTA_CREDITO"])) objBanco.ID_CONTA_CREDITO = Convert.ToInt32(dr["ID_CONTA_CREDITO"]);
                    lstBanco.Add(objBanco);
                }

                return lstBanco;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeBanco> Select_1(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
            List<entidadeBanco> lstBanco = new List<entidadeBanco>();
            regraNegocioGlobal RN = null;
            DataTable dtBanco = null;

            try
            {
                dalBanco = new dalBanco();
                dtBanco = dalBanco.Select_1(objBanco);
                RN = new regraNegocioGlobal();
                // Here regraNegocioGlobal.ConvertDataTable does the row-to-entity mapping instead
                // of the manual copy used in Select. Its result replaces the empty list created
                // above and is returned as is.
                lstBanco = regraNegocioGlobal.ConvertDataTable<entidadeBanco>(dtBanco);
            
                return lstBanco;
              
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeBanco> Select_2(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
            List<entidadeBanco> lstBanco = new List<entidadeBanco>();
            regraNegocioGlobal RN = null;
            DataTable dtBanco = null;

            try
            {
                dalBanco = new dalBanco();
                // Same flow as Select_1; only the DAL query differs, here dalBanco.Select_2.
                dtBanco = dalBanco.Select_2(objBanco);
                RN = new regraNegocioGlobal();
                lstBanco = regraNegocioGlobal.ConvertDataTable<entidadeBanco>(dtBanco);

                return lstBanco;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fills only BAN_ID and NMBCO on each entity, so every other property keeps its default
        /// and callers should read just those two.
        /// </summary>
        public IList<entidadeBanco> SelectOthersTables(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
            List<entidadeBanco> lstBanco = new List<entidadeBanco>();
            DataTable dtBanco = null;
          
            try
            {
                dalBanco = new dalBanco();
                dtBanco = dalBanco.SelectOthersTables(objBanco);

                foreach (DataRow dr in dtBanco.Rows)
                {
                    objBanco = new entidadeBanco();
                    if (!Convert.IsDBNull(dr["BAN_ID"])) objBanco.BAN_ID = Convert.ToInt32(dr["BAN_ID"]);
                    if (!Convert.IsDBNull(dr["NMBCO"])) objBanco.NMBCO = dr["NMBCO"].ToString();
                    lstBanco.Add(objBanco);
                }

                return lstBanco;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IList<entidadeBanco> SelectOthersTables_1(entidadeBanco objBanco)
        {
            dalBanco dalBanco = null;
            List<entidadeBanco> lstBanco = new List<entidadeBanco>();
            DataTable dtBanco = null;
          
            try
            {
                dalBanco = new dalBanco();
                // Same two-column mapping as SelectOthersTables, but the rows come from
                // dalBanco.SelectOthersTables_1.
                dtBanco = dalBanco.SelectOthersTables_1(objBanco);

                foreach (DataRow dr in dtBanco.Rows)
                {
                    objBanco = new entidadeBanco();
                    if (!Convert.IsDBNull(dr["BAN_ID"])) objBanco.BAN_ID = Convert.ToInt32(dr["BAN_ID"]);
                    if (!Convert.IsDBNull(dr["NMBCO"])) objBanco.NMBCO = dr["NMBCO"].ToString();
                    lstBanco.Add(objBanco);
                }

                return lstBanco;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
