/*
 * Reads entidadeSistema records. Select asks a new dalSistema for a DataTable and copies each row
 * into a fresh entity, skipping DBNull columns. The class has no write methods and keeps no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.ENTIDADE;
using dalmera.DAL.Persistencia;
using dalmera.BLL.RegraNegocio;

namespace dalmera.BLL.Repositorio
{
    public class repositorioSistema
    {
        public IList<entidadeSistema> Select(entidadeSistema objSistema)
        {


            dalSistema objDALSistema = null;
            List<entidadeSistema> listEntidadeSistema = new List<entidadeSistema>();
            DataTable dtSistema = null;

            try
            {

                objDALSistema = new dalSistema();

                // The argument is only the query input; the method builds new entities and does
                // not alter the caller's object.
                dtSistema = objDALSistema.Select(objSistema);

                foreach (DataRow dr in dtSistema.Rows)
                {
                    objSistema = new entidadeSistema();

                    if (!Convert.IsDBNull(dr["ID"])) objSistema.ID = Convert.ToInt32(dr["ID"]);
                    if (!Convert.IsDBNull(dr["NOME"])) objSistema.NOME = dr["NOME"].ToString();
                    if (!Convert.IsDBNull(dr["DESCRICAO"])) objSistema.DESCRICAO = dr["DESCRICAO"].ToString();
                    if (!Convert.IsDBNull(dr["CAMINHO_EXE"])) objSistema.CAMINHO_EXE = dr["CAMINHO_EXE"].ToString();
                    if (!Convert.IsDBNull(dr["PREFIXO_TABELAS"])) objSistema.PREFIXO_TABELAS = dr["PREFIXO_TABELAS"].ToString();
                    // ICONE is cast directly to byte[], so the column must hold binary data. Any
                    // other type throws InvalidCastException, which the catch rethrows.
                    if (!Convert.IsDBNull(dr["ICONE"])) objSistema.ICONE = (byte[])dr["ICONE"];

                    listEntidadeSistema.Add(objSistema);
                }

                return listEntidadeSistema;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
