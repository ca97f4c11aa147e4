/*
 * Inserts, updates, deletes and queries rows of MENSAGEM through a MySql transaction manager. The
 * SQL text comes from properties that concatenate the instance fields vFILTER, vINNERJOIN, vAND
 * and vORDERBY at the moment they are read. Every method therefore appends its pieces to those
 * fields first and only then reads the matching Query property. Insert and Update share Gravar,
 * which differ only in the query chosen and the ID condition. Select and Select_1 build conditions
 * and parameters and hand the command to Consultar, which adds the column list, runs the query and
 * disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Acesso à tabela MENSAGEM (mensagens por dia e mês)
    /// </summary>
    public class dalMensagem
    {
        /* Váriaveis*/
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM MENSAGEM " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO MENSAGEM SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE MENSAGEM SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MENSAGEM WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Inclui uma mensagem (o ID é gerado pelo banco)
        /// </summary>
        public void Insert(entidadeMensagem objMensagem)
        {
            Gravar(objMensagem, true);
        }

        /// <summary>
        /// Altera a mensagem pelo ID
        /// </summary>
        public void Update(entidadeMensagem objMensagem)
        {
            Gravar(objMensagem, false);
        }

        /// <summary>
        /// Exclui a mensagem pelo ID
        /// </summary>
        public void Delete(entidadeMensagem objMensagem)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The condition must be in vAND before QueryDelete is read on the next line,
                    // because the property builds its text from the field at that moment.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objMensagem.ID);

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

        /// <summary>
        /// Consulta as mensagens pelos campos informados na entidade
        /// </summary>
        public DataTable Select(entidadeMensagem objMensagem)
        {
            MySqlCommand cmd = new MySqlCommand();

            // A zero ID or DIA and a null or empty MES count as not informed and add no condition;
            // with none informed every message is returned.
            if (objMensagem.ID != 0) { vAND += "AND ID = ?ID "; }
            if (objMensagem.DIA != 0) { vAND += "AND DIA = ?DIA "; }
            if (!string.IsNullOrEmpty(objMensagem.MES)) { vAND += "AND MES = ?MES "; }

            vORDERBY = "ORDER BY MES, DIA";

            // All three parameters are added whether or not their condition was; a parameter the
            // text does not cite is simply not used.
            cmd.Parameters.AddWithValue("?ID", objMensagem.ID);
            cmd.Parameters.AddWithValue("?DIA", objMensagem.DIA);
            cmd.Parameters.AddWithValue("?MES", objMensagem.MES);

            return Consultar(cmd);
        }

        /// <summary>
        /// Consulta as mensagens cujo título contém o título informado
        /// </summary>
        public DataTable Select_1(entidadeMensagem objMensagem)
        {
            MySqlCommand cmd = new MySqlCommand();

            // With a null or empty TITULO there is no condition, and all messages come back
            // ordered by title.
            if (!string.IsNullOrEmpty(objMensagem.TITULO)) { vAND += "AND TITULO LIKE ?TITULO "; }

            vORDERBY = "ORDER BY TITULO";

            // Wrapping the value in % makes LIKE match the title anywhere: TITULO "conta" gives
            // the pattern %conta%. Any % or _ inside TITULO also acts as a LIKE wildcard.
            cmd.Parameters.AddWithValue("?TITULO", "%" + objMensagem.TITULO + "%");

            return Consultar(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeMensagem objMensagem, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The same SET list serves both INSERT INTO ... SET and UPDATE ... SET; the
                    // last item carries no trailing comma.
                    vFILTER += "DIA       = ?DIA       , ";
                    vFILTER += "MES       = ?MES       , ";
                    vFILTER += "TITULO    = ?TITULO    , ";
                    vFILTER += "DESCRICAO = ?DESCRICAO   ";

                    // Only the update gets the ID condition; QueryInsert does not read vAND.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The query is chosen after vFILTER and vAND are filled, since both properties
                    // read those fields when called.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DIA", objMensagem.DIA);
                    cmd.Parameters.AddWithValue("?MES", objMensagem.MES);
                    cmd.Parameters.AddWithValue("?TITULO", objMensagem.TITULO);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objMensagem.DESCRICAO);
                    // ?ID is added for the insert too, where the text does not cite it.
                    cmd.Parameters.AddWithValue("?ID", objMensagem.ID);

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

        /// <summary>
        /// Mensagens (ID, DIA, MES, TITULO, DESCRICAO), com as condições e a ordem montadas em vAND e vORDERBY
        /// e os valores delas já passados ao comando
        /// </summary>
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dt = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "ID, ";
                    vFILTER += "DIA, ";
                    vFILTER += "MES, ";
                    vFILTER += "TITULO, ";
                    vFILTER += "DESCRICAO ";

                    // vINNERJOIN is set to a blank, so QuerySelect reads FROM MENSAGEM with no
                    // join.
                    vINNERJOIN = " ";

                    // vAND and vORDERBY were filled by the calling Select method before this
                    // point. For example, Select with DIA = 5 yields SELECT ID, DIA, MES, TITULO,
                    // DESCRICAO FROM MENSAGEM WHERE 1 = 1 AND DIA = ?DIA ORDER BY MES, DIA.
                    cmd.CommandText = QuerySelect;

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Consultar takes ownership of the caller's command and disposes it here, whether
                // or not the query succeeded.
                cmd.Dispose();
            }
        }
    }
}
