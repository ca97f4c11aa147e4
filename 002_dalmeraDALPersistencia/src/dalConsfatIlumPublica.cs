/*
 * Reads the billed public-lighting consumption columns of CONSFAT_ILUM_PUBLICA, from
 * VINTE_OITO_DIAS to TRINTA_UM_DIAS, for a zona, livro and conta, each of them optional. The rows
 * come back ordered by those three codes. Each call assigns the clause fields afresh, so one
 * instance can be reused for several queries.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela CONSFAT_ILUM_PUBLICA (consumo faturado da iluminação pública por número de dias do mês)
    /// </summary>
    public class dalConsfatIlumPublica
    {
        /// <summary>
        /// QuerySelect has no join field here. It relies on vFILTER ending in a space before FROM
        /// and on vORDERBY starting with one after the conditions.
        /// </summary>
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM CONSFAT_ILUM_PUBLICA WHERE 1 = 1 " + vAND + vORDERBY; } }

        /// <summary>
        /// Seleciona o consumo faturado da iluminação pública da unidade consumidora
        /// </summary>
        public DataTable Select(entidadeConsfatIlumPublica objConsfatIlumPublica)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The first item and vAND are assigned, not appended, which drops whatever the
                    // previous call left, so repeated calls build the same text.
                    vFILTER = "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "VINTE_OITO_DIAS, ";
                    vFILTER += "VINTE_NOVE_DIAS, ";
                    vFILTER += "TRINTA_DIAS, ";
                    vFILTER += "TRINTA_UM_DIAS ";
                    vAND = " ";
                    // Each code is skipped when null or empty. Example: with only ZONA and CONTA
                    // given, vAND becomes "  AND ZONA = ?ZONA  AND CONTA = ?CONTA ", and rows of
                    // any livro with that zona and conta come back.
                    if (!string.IsNullOrEmpty(objConsfatIlumPublica.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objConsfatIlumPublica.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objConsfatIlumPublica.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    vORDERBY = " ORDER BY ZONA, LIVRO, CONTA ";

                    cmd = new MySqlCommand(QuerySelect);
                    // All three parameters are added even when their condition was skipped; the
                    // unused ones have no effect on the query.
                    cmd.Parameters.AddWithValue("?ZONA", objConsfatIlumPublica.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConsfatIlumPublica.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConsfatIlumPublica.CONTA);

                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
