/*
 * Wraps dalFatura for entidadeFatura. Select maps each row of the DAL table by hand onto a new
 * entidadeFatura, skipping database nulls: numeric columns become double, IDUSUARIO becomes int,
 * DATAINCLUSAO becomes DateTime, and the rest become strings. Select_1 returns the DAL table
 * unconverted, and Insert passes the entity straight to the DAL. Each method creates its own
 * dalFatura, no state is kept between calls, and exceptions are rethrown unchanged.
 */
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Classe que implementa as operacoes do banco de dados para classe entidadeFatura
    /// </summary>
    public class repositorioFatura
    {
        #region[Select]
        /// <summary>
        /// Metodo de consulta de entidade entidadeFatura
        /// </summary>
        public IList<entidadeFatura> Select(entidadeFatura objFatura)
        {
            try
            {
                dalFatura objdalFatura = new dalFatura();
                List<entidadeFatura> lstFatura = new List<entidadeFatura>();
                DataTable dtFatura = new DataTable();
                // The incoming entity is used only as the filter for dalFatura.Select. From here
                // on the variable is reused for each row, which leaves the caller's object as it
                // was.
                dtFatura = objdalFatura.Select(objFatura);

                // One entity is built per row and added in the table's row order; an empty table
                // yields an empty list.
                foreach (DataRow dr in dtFatura.Rows)
                {
                    objFatura = new entidadeFatura();
                    // Every column is read by name and guarded by IsDBNull, so a null leaves the
                    // property at the value a new entidadeFatura has. A column missing from the
                    // query makes the indexer throw ArgumentException, which aborts the whole
                    // call.
                    if (!Convert.IsDBNull(dr["CLASSE"])) objFatura.CLASSE = dr["CLASSE"].ToString();
                    if (!Convert.IsDBNull(dr["QKWH_CONS"])) objFatura.QKWH_CONS = Convert.ToDouble(dr["QKWH_CONS"]);
                    if (!Convert.IsDBNull(dr["QKWH_FAT"])) objFatura.QKWH_FAT = Convert.ToDouble(dr["QKWH_FAT"]);
                    if (!Convert.IsDBNull(dr["QKW_CONTR"])) objFatura.QKW_CONTR = Convert.ToDouble(dr["QKW_CONTR"]);
                    if (!Convert.IsDBNull(dr["QKW_FAT"])) objFatura.QKW_FAT = Convert.ToDouble(dr["QKW_FAT"]);
                    if (!Convert.IsDBNull(dr["VKWH_CONS"])) objFatura.VKWH_CONS = Convert.ToDouble(dr["VKWH_CONS"]);
                    if (!Convert.IsDBNull(dr["VKWH_FAT"])) objFatura.VKWH_FAT = Convert.ToDouble(dr["VKWH_FAT"]);
                    if (!Convert.IsDBNull(dr["VKW_FAT"])) objFatura.VKW_FAT = Convert.ToDouble(dr["VKW_FAT"]);
                    if (!Convert.IsDBNull(dr["VCONREAT"])) objFatura.VCONREAT = Convert.ToDouble(dr["VCONREAT"]);
                    if (!Convert.IsDBNull(dr["VDEMREAT"])) objFatura.VDEMREAT = Convert.ToDouble(dr["VDEMREAT"]);
                    // The _P and _FP pairs that start here follow the same double conversion, and
                    // each column maps to the property of the same name.
                    if (!Convert.IsDBNull(dr["QKWH_FAT_P"])) objFatura.QKWH_FAT_P = Convert.ToDouble(dr["QKWH_FAT_P"]);
                    if (!Convert.IsDBNull(dr["QKWH_FAT_FP"])) objFatura.QKWH_FAT_FP = Convert.ToDouble(dr["QKWH_FAT_FP"]);
                    if (!Convert.IsDBNull(dr["QKWH_DEV_P"])) objFatura.QKWH_DEV_P = Convert.ToDouble(dr["QKWH_DEV_P"]);
                    if (!Convert.IsDBNull(dr["QKWH_DEV_FP"])) objFatura.QKWH_DEV_FP = Convert.ToDouble(dr["QKWH_DEV_FP"]);
                    if (!Convert.IsDBNull(dr["QKWH_UTR_P"])) objFatura.QKWH_UTR_P = Convert.ToDouble(dr["QKWH_UTR_P"]);
                    if (!Convert.IsDBNull(dr["QKWH_UTR_FP"])) objFatura.QKWH_UTR_FP = Convert.ToDouble(dr["QKWH_UTR_FP"]);
                    if (!Convert.IsDBNull(dr["QKW_CONTR_P"])) objFatura.QKW_CONTR_P = Convert.ToDouble(dr["QKW_CONTR_P"]);
                    if (!Convert.IsDBNull(dr["QKW_CONTR_FP"])) objFatura.QKW_CONTR_FP = Convert.ToDouble(dr["QKW_CONTR_FP"]);
                    if (!Convert.IsDBNull(dr["QKW_FAT_P"])) objFatura.QKW_FAT_P = Convert.ToDouble(dr["QKW_FAT_P"]);
                    if (!Convert.IsDBNull(dr["QKW_FAT_FP"])) objFatura.QKW_FAT_FP = Convert.ToDouble(dr["QKW_FAT_FP"]);
                    // QKW_FATU_P and QKW_FATU_FP sit next to QKW_FAT_P and QKW_FAT_FP but come
                    // from their own columns, so both sets must be present in the query.
                    if (!Convert.IsDBNull(dr["QKW_FATU_P"])) objFatura.QKW_FATU_P = Convert.ToDouble(dr["QKW_FATU_P"]);
                    if (!Convert.IsDBNull(dr["QKW_FATU_FP"])) objFatura.QKW_FATU_FP = Convert.ToDouble(dr["QKW_FATU_FP"]);
                    if (!Convert.IsDBNull(dr["VKWH_FAT_P"])) objFatura.VKWH_FAT_P = Convert.ToDouble(dr["VKWH_FAT_P"]);
                    if (!Convert.IsDBNull(dr["VKWH_FAT_FP"])) objFatura.VKWH_FAT_FP = Convert.ToDouble(dr["VKWH_FAT_FP"]);
                    if (!Convert.IsDBNull(dr["VKWH_DEV_P"])) objFatura.VKWH_DEV_P = Convert.ToDouble(dr["VKWH_DEV_P"]);
                    if (!Convert.IsDBNull(dr["VKWH_DEV_FP"])) objFatura.VKWH_DEV_FP = Convert.ToDouble(dr["VKWH_DEV_FP"]);
                    if (!Convert.IsDBNull(dr["VKWH_UTR_P"])) objFatura.VKWH_UTR_P = Convert.ToDouble(dr["VKWH_UTR_P"]);
                    if (!Convert.IsDBNull(dr["VKWH_UTR_FP"])) objFatura.VKWH_UTR_FP = Convert.ToDouble(dr["VKWH_UTR_FP"]);
                    if (!Convert.IsDBNull(dr["VKW_FAT_P"])) objFatura.VKW_FAT_P = Convert.ToDouble(dr["VKW_FAT_P"]);
                    if (!Convert.IsDBNull(dr["VKW_FAT_FP"])) objFatura.VKW_FAT_FP = Convert.ToDouble(dr["VKW_FAT_FP"]);
                    if (!Convert.IsDBNull(dr["VKW_FATU_P"])) objFatura.VKW_FATU_P = Convert.ToDouble(dr["VKW_FATU_P"]);
                    if (!Convert.IsDBNull(dr["VKW_FATU_FP"])) objFatura.VKW_FATU_FP = Convert.ToDouble(dr["VKW_FATU_FP"]);
                    // The columns from VKW_DSC_PROV down to RETENCAO are also read as doubles, so
                    // decimal values from the database become binary floating point; 0.1, for
                    // instance, is not held exactly.
                    if (!Convert.IsDBNull(dr["VKW_DSC_PROV"])) objFatura.VKW_DSC_PROV = Convert.ToDouble(dr["VKW_DSC_PROV"]);
                    if (!Convert.IsDBNull(dr["VKW_DSC_REAL"])) objFatura.VKW_DSC_REAL = Convert.ToDouble(dr["VKW_DSC_REAL"]);
                    if (!Convert.IsDBNull(dr["VKW_DEV_CCEE"])) objFatura.VKW_DEV_CCEE = Convert.ToDouble(dr["VKW_DEV_CCEE"]);
                    if (!Convert.IsDBNull(dr["VKW_COB_CCEE"])) objFatura.VKW_COB_CCEE = Convert.ToDouble(dr["VKW_COB_CCEE"]);
                    if (!Convert.IsDBNull(dr["VCONREAT_P"])) objFatura.VCONREAT_P = Convert.ToDouble(dr["VCONREAT_P"]);
                    if (!Convert.IsDBNull(dr["VCONREAT_FP"])) objFatura.VCONREAT_FP = Convert.ToDouble(dr["VCONREAT_FP"]);
                    if (!Convert.IsDBNull(dr["VDEMREAT_P"])) objFatura.VDEMREAT_P = Convert.ToDouble(dr["VDEMREAT_P"]);
                    if (!Convert.IsDBNull(dr["VDEMREAT_FP"])) objFatura.VDEMREAT_FP = Convert.ToDouble(dr["VDEMREAT_FP"]);
                    if (!Convert.IsDBNull(dr["TIP"])) objFatura.TIP = Convert.ToDouble(dr["TIP"]);
                    if (!Convert.IsDBNull(dr["SLD_ARRED"])) objFatura.SLD_ARRED = Convert.ToDouble(dr["SLD_ARRED"]);
                    if (!Convert.IsDBNull(dr["ENC_FINAN"])) objFatura.ENC_FINAN = Convert.ToDouble(dr["ENC_FINAN"]);
                    if (!Convert.IsDBNull(dr["ICMS"])) objFatura.ICMS = Convert.ToDouble(dr["ICMS"]);
                    if (!Convert.IsDBNull(dr["PIS"])) objFatura.PIS = Convert.ToDouble(dr["PIS"]);
                    if (!Convert.IsDBNull(dr["COFINS"])) objFatura.COFINS = Convert.ToDouble(dr["COFINS"]);
                    if (!Convert.IsDBNull(dr["BASEICMS"])) objFatura.BASEICMS = Convert.ToDouble(dr["BASEICMS"]);
                    if (!Convert.IsDBNull(dr["BASEPIS"])) objFatura.BASEPIS = Convert.ToDouble(dr["BASEPIS"]);
                    if (!Convert.IsDBNull(dr["BASECOFINS"])) objFatura.BASECOFINS = Convert.ToDouble(dr["BASECOFINS"]);
                    if (!Convert.IsDBNull(dr["ICMSPISCOF"])) objFatura.ICMSPISCOF = Convert.ToDouble(dr["ICMSPISCOF"]);
                    if (!Convert.IsDBNull(dr["DIF_ELTRBR"])) objFatura.DIF_ELTRBR = Convert.ToDouble(dr["DIF_ELTRBR"]);
                    if (!Convert.IsDBNull(dr["JUROS"])) objFatura.JUROS = Convert.ToDouble(dr["JUROS"]);
                    if (!Convert.IsDBNull(dr["MULTA"])) objFatura.MULTA = Convert.ToDouble(dr["MULTA"]);
                    if (!Convert.IsDBNull(dr["ENCARGO"])) objFatura.ENCARGO = Convert.ToDouble(dr["ENCARGO"]);
                    if (!Convert.IsDBNull(dr["MUST"])) objFatura.MUST = Convert.ToDouble(dr["MUST"]);
                    // TOTAL is copied as read; nothing here checks it against the other amounts.
                    if (!Convert.IsDBNull(dr["TOTAL"])) objFatura.TOTAL = Convert.ToDouble(dr["TOTAL"]);
                    if (!Convert.IsDBNull(dr["TAXADOS"])) objFatura.TAXADOS = Convert.ToDouble(dr["TAXADOS"]);
                    if (!Convert.IsDBNull(dr["DIVERSOS"])) objFatura.DIVERSOS = Convert.ToDouble(dr["DIVERSOS"]);
                    if (!Convert.IsDBNull(dr["CONVENIOS"])) objFatura.CONVENIOS = Convert.ToDouble(dr["CONVENIOS"]);
                    if (!Convert.IsDBNull(dr["DESCONTOS"])) objFatura.DESCONTOS = Convert.ToDouble(dr["DESCONTOS"]);
                    if (!Convert.IsDBNull(dr["RETENCAO"])) objFatura.RETENCAO = Convert.ToDouble(dr["RETENCAO"]);
                    // Text columns use ToString, so a non-text column here would still succeed and
                    // give its default string form.
                    if (!Convert.IsDBNull(dr["FASE"])) objFatura.FASE = dr["FASE"].ToString();
                    if (!Convert.IsDBNull(dr["GRUPO"])) objFatura.GRUPO = dr["GRUPO"].ToString();
                    if (!Convert.IsDBNull(dr["ZONA"])) objFatura.ZONA = dr["ZONA"].ToString();
                    if (!Convert.IsDBNull(dr["LIVRO"])) objFatura.LIVRO = dr["LIVRO"].ToString();
                    if (!Convert.IsDBNull(dr["CONTA"])) objFatura.CONTA = dr["CONTA"].ToString();
                    if (!Convert.IsDBNull(dr["NOME"])) objFatura.NOME = dr["NOME"].ToString();
                    if (!Convert.IsDBNull(dr["GRUPOT"])) objFatura.GRUPOT = dr["GRUPOT"].ToString();
                    // Convert.ToInt32 rounds a fractional value to the nearest integer, with ties
                    // going to the even one (7.5 becomes 8 and 6.5 becomes 6), and values beyond
                    // Int32 throw OverflowException.
                    if (!Convert.IsDBNull(dr["IDUSUARIO"])) objFatura.IDUSUARIO = Convert.ToInt32(dr["IDUSUARIO"]);
                    // Convert.ToDateTime takes a DateTime column as is; a string column would be
                    // parsed with the current culture.
                    if (!Convert.IsDBNull(dr["DATAINCLUSAO"])) objFatura.DATAINCLUSAO = Convert.ToDateTime(dr["DATAINCLUSAO"]);
                    // Adding only after all properties are set means each list entry is a
                    // separate, fully populated object.
                    lstFatura.Add(objFatura);
                }

                return lstFatura;
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and stack trace, including conversion
                // errors raised while mapping a row.
                throw;
            }
        }
        #endregion

        #region[Select_1]
        /// <summary>
        /// Metodo de consulta de entidade entidadeFatura
        /// </summary>
        public DataTable Select_1(entidadeFatura objFatura)
        {
            try
            {
                dalFatura objdalFatura = new dalFatura();
                DataTable dtFatura = new DataTable();

                // Select_1 skips the row mapping and hands back dalFatura.Select_1's table, so
                // callers see its columns and types exactly as the query returns them.
                dtFatura = objdalFatura.Select_1(objFatura);

                return dtFatura;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region[Insert]
        /// <summary>
        /// Metodo de insert na entidade entidadeFatura
        /// </summary>
        public void Insert(entidadeFatura objFatura)
        {
            try
            {
                dalFatura objdalFatura = new dalFatura();

                // The entity is inserted as given, with no field validated or defaulted here, so
                // the caller must fill whatever dalFatura.Insert reads.
                objdalFatura.Insert(objFatura);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
