/*
 * Reads, inserts, updates and deletes the PIX data of invoices in the NFPIX table over MySQL. Each
 * public method builds SQL text in the fields vFILTER, vAND and vORDERBY, and the Query properties
 * join those fields into a full statement when they are read, so the fields must be filled before
 * the property is used. Insert and Update share Gravar, which differs only in whether NUMNF and
 * MESANO go into the SET list or the WHERE clause. Every path picks the fat_BD connection, runs
 * one parameterized command inside a factory-made transaction manager and rethrows any exception
 * unchanged.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalNfPix
    {
        /// <summary>
        /// vFILTER holds either the column list for SELECT or the "column = ?param" assignments for
        /// INSERT and UPDATE; it is only appended to with +=, and on a new instance it starts as
        /// null, which C# string concatenation treats as empty.
        /// </summary>
        string vFILTER;
        /// <summary>
        /// Conditions added to vAND follow "WHERE 1 = 1", so each one can start with AND whether or
        /// not others come before it.
        /// </summary>
        string vAND;
        string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM NFPIX WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO NFPIX SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE NFPIX SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM NFPIX WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui o PIX de uma fatura
        /// </summary>
        /// <param name="objNfPix">objeto de entidadeNfPix</param>
        public void Insert(entidadeNfPix objNfPix)
        {
            // Passing true makes Gravar put NUMNF and MESANO into the SET list, so both values are
            // written with the new row.
            Gravar(objNfPix, true);
        }

        /// <summary>
        /// Altera o PIX da fatura NUMNF do mês MESANO
        /// </summary>
        /// <param name="objNfPix">objeto de entidadeNfPix</param>
        public void Update(entidadeNfPix objNfPix)
        {
            // Passing false makes Gravar leave NUMNF and MESANO out of SET and use them only in
            // WHERE, so those two columns of the matched rows are not changed.
            Gravar(objNfPix, false);
        }

        /// <summary>
        /// Exclui o PIX da fatura NUMNF do mês MESANO
        /// </summary>
        /// <param name="objNfPix">objeto de entidadeNfPix</param>
        public void Delete(entidadeNfPix objNfPix)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager whether the command finishes or throws; the
                // command itself is disposed in finally.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only rows matching both NUMNF and MESANO are deleted, giving "DELETE FROM
                    // NFPIX WHERE 1 = 1 AND NUMNF = ?NUMNF AND MESANO = ?MESANO ".
                    vAND += "AND NUMNF = ?NUMNF ";
                    vAND += "AND MESANO = ?MESANO ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?NUMNF", objNfPix.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objNfPix.MESANO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona os PIX das faturas pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objNfPix">objeto de entidadeNfPix</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeNfPix objNfPix)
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
                    // The command starts without text because parameters are added as each
                    // condition is chosen, and the text is set only once vAND and vORDERBY are
                    // complete.
                    cmd = new MySqlCommand();

                    vFILTER += "NUMNF, MESANO, GRUPO, PIXLEITURA, ROTA, NOSSONUMERO, BANARREC, BANIDENT, TYPESCOPE ";

                    // A zero number or a null or empty string is left out of the filter, so an
                    // entity with nothing filled returns every row; for example NUMNF 123 with the
                    // rest empty yields "WHERE 1 = 1 AND NUMNF = ?NUMNF". PIXLEITURA is returned
                    // but never filtered.
                    if (objNfPix.NUMNF != 0) { vAND += "AND NUMNF = ?NUMNF "; cmd.Parameters.AddWithValue("?NUMNF", objNfPix.NUMNF); }
                    if (!string.IsNullOrEmpty(objNfPix.MESANO)) { vAND += "AND MESANO = ?MESANO "; cmd.Parameters.AddWithValue("?MESANO", objNfPix.MESANO); }
                    if (!string.IsNullOrEmpty(objNfPix.GRUPO)) { vAND += "AND GRUPO = ?GRUPO "; cmd.Parameters.AddWithValue("?GRUPO", objNfPix.GRUPO); }
                    if (!string.IsNullOrEmpty(objNfPix.ROTA)) { vAND += "AND ROTA = ?ROTA "; cmd.Parameters.AddWithValue("?ROTA", objNfPix.ROTA); }
                    if (!string.IsNullOrEmpty(objNfPix.NOSSONUMERO)) { vAND += "AND NOSSONUMERO = ?NOSSONUMERO "; cmd.Parameters.AddWithValue("?NOSSONUMERO", objNfPix.NOSSONUMERO); }
                    if (objNfPix.BANARREC != 0) { vAND += "AND BANARREC = ?BANARREC "; cmd.Parameters.AddWithValue("?BANARREC", objNfPix.BANARREC); }
                    if (!string.IsNullOrEmpty(objNfPix.BANIDENT)) { vAND += "AND BANIDENT = ?BANIDENT "; cmd.Parameters.AddWithValue("?BANIDENT", objNfPix.BANIDENT); }
                    if (!string.IsNullOrEmpty(objNfPix.TYPESCOPE)) { vAND += "AND TYPESCOPE = ?TYPESCOPE "; cmd.Parameters.AddWithValue("?TYPESCOPE", objNfPix.TYPESCOPE); }

                    vORDERBY = "ORDER BY MESANO, NUMNF ";

                    // QuerySelect is read only here because the property builds its string from
                    // the fields as they stand at that moment.
                    cmd.CommandText = QuerySelect;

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

        /// <summary>
        /// INSERT (com NUMNF e MESANO informados) ou UPDATE pelo NUMNF e MESANO de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeNfPix objNfPix, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    if (blnInsert)
                    {
                        // NUMNF and MESANO are written only on insert, each with a trailing comma
                        // so the list goes on.
                        vFILTER += "NUMNF = ?NUMNF, ";
                        vFILTER += "MESANO = ?MESANO, ";
                    }
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "PIXLEITURA = ?PIXLEITURA, ";
                    vFILTER += "ROTA = ?ROTA, ";
                    vFILTER += "NOSSONUMERO = ?NOSSONUMERO, ";
                    vFILTER += "BANARREC = ?BANARREC, ";
                    vFILTER += "BANIDENT = ?BANIDENT, ";
                    // TYPESCOPE has no comma and must stay last; a column added after it needs a
                    // comma added here.
                    vFILTER += "TYPESCOPE = ?TYPESCOPE ";

                    if (!blnInsert)
                    {
                        // On update the same pair becomes the WHERE condition, e.g. "UPDATE NFPIX
                        // SET GRUPO = ?GRUPO, ..., TYPESCOPE = ?TYPESCOPE  WHERE 1 = 1 AND NUMNF =
                        // ?NUMNF AND MESANO = ?MESANO ".
                        vAND += "AND NUMNF = ?NUMNF ";
                        vAND += "AND MESANO = ?MESANO ";
                    }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?GRUPO", objNfPix.GRUPO);
                    cmd.Parameters.AddWithValue("?PIXLEITURA", objNfPix.PIXLEITURA);
                    cmd.Parameters.AddWithValue("?ROTA", objNfPix.ROTA);
                    cmd.Parameters.AddWithValue("?NOSSONUMERO", objNfPix.NOSSONUMERO);
                    cmd.Parameters.AddWithValue("?BANARREC", objNfPix.BANARREC);
                    cmd.Parameters.AddWithValue("?BANIDENT", objNfPix.BANIDENT);
                    cmd.Parameters.AddWithValue("?TYPESCOPE", objNfPix.TYPESCOPE);
                    // ?NUMNF and ?MESANO are added in both modes because the insert uses them in
                    // SET and the update in WHERE.
                    cmd.Parameters.AddWithValue("?NUMNF", objNfPix.NUMNF);
                    cmd.Parameters.AddWithValue("?MESANO", objNfPix.MESANO);

                    gerenciador.Execute(cmd);
                }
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
