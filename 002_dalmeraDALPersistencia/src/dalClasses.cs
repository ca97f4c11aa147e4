/*
 * Reads and writes rows of the CLASSES table in MySQL, turning an entidadeClasses into
 * parameterized INSERT, UPDATE, DELETE and SELECT statements. Each public operation appends column
 * lists and conditions to the instance's string fields. It then reads one of the Query properties,
 * which splice those fields into a fixed statement shape, and fills the ?NAME placeholders from
 * the entity through command parameters. Every operation selects the fat_BD connection, gets a
 * MySql transaction manager from the factory, runs the command through it and disposes the command
 * in a finally block. The fields are appended to and never cleared, so a statement's text holds
 * everything earlier calls on the same instance added.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalClasses
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Text spliced between the table name and WHERE in QuerySelect; both selects set it to a
        /// single space, so CLASSES is read without joins.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions spliced after "WHERE 1 = 1", each starting with "AND ". The always-true
        /// clause lets any number of conditions follow, including none. Select with ID 5 and
        /// SITUACAO "A" leaves "AND ID = ?ID AND SITUACAO = ?SITUACAO ".
        /// </summary>
        private string vAND;
        /// <summary>
        /// Tail of QuerySelect; assigned with = rather than appended, so only its latest value
        /// counts.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CLASSES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CLASSES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CLASSES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CLASSES WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava a classe (ID é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeClasses objClasses)
        {
            // Insert and Update share Gravar. The flag picks QueryInsert, which has no WHERE and
            // leaves ID to the database, or QueryUpdate, which matches on ID.
            Gravar(objClasses, true);
        }

        /// <summary>
        /// Atualiza a classe pelo ID
        /// </summary>
        public void Update(entidadeClasses objClasses)
        {
            // false sends the same SET list through QueryUpdate, with "AND ID = ?ID " appended to
            // vAND.
            Gravar(objClasses, false);
        }

        /// <summary>
        /// Exclui a classe pelo ID
        /// </summary>
        public void Delete(entidadeClasses objClasses)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The fat_BD connection is chosen before the transaction manager is obtained
                // below.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the statement finishes or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Limits the delete to one ID. It must be in vAND before QueryDelete is read;
                    // without it the text is "DELETE FROM CLASSES WHERE 1 = 1 ", which matches
                    // every row.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objClasses.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace; the finally block still
                // runs.
                throw;
            }
            finally
            {
                // cmd is still null if the connection or factory step throws before it is created,
                // hence the check.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Classes filtradas pelos campos informados (ID, CONTROLE, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeClasses objClasses)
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
                    // The command is created before the conditions so each optional filter can
                    // bind its value as it is appended.
                    cmd = new MySqlCommand();

                    //campos da consulta
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "CONTROLE, ";
                    vFILTER += "ORD_CTA, ";
                    vFILTER += "IDPRODIST_MOD06_TCLA_SUBCLA, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "EXTRAS, ";
                    vFILTER += "IDUSUARIO, ";
                    // The last column has no trailing comma because " FROM CLASSES" follows
                    // directly in QuerySelect.
                    vFILTER += "DATAINCLUSAO ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (objClasses.ID != 0) { vAND += "AND ID = ?ID "; cmd.Parameters.AddWithValue("?ID", objClasses.ID); }
                    // Each filter applies only when set: an ID of 0, or a null or empty CONTROLE
                    // or SITUACAO, adds nothing, so an empty entity returns every row. Only
                    // placeholders that appear in vAND get a parameter.
                    if (!string.IsNullOrEmpty(objClasses.CONTROLE)) { vAND += "AND CONTROLE = ?CONTROLE "; cmd.Parameters.AddWithValue("?CONTROLE", objClasses.CONTROLE); }
                    if (!string.IsNullOrEmpty(objClasses.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; cmd.Parameters.AddWithValue("?SITUACAO", objClasses.SITUACAO); }

                    // Rows come back ordered by ORD_CTA, with ID breaking ties.
                    vORDERBY = "ORDER BY ORD_CTA, ID ";

                    // QuerySelect builds its string at the moment it is read, so it is read only
                    // after all four fields are set.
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
        /// ID da classe de DESCRICAO informada
        /// </summary>
        public DataTable Select_1(entidadeClasses objClasses)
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
                    //campos da consulta
                    vFILTER += "ID ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    vAND += "AND DESCRICAO = ?DESCRICAO ";

                    // A single space leaves the result unordered; DESCRICAO is matched exactly,
                    // not as a pattern.
                    vORDERBY = " ";

                    // Built only after vFILTER, vINNERJOIN, vAND and vORDERBY are all set, since
                    // the property is evaluated here.
                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objClasses.DESCRICAO);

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
        /// INSERT ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeClasses objClasses, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Column = placeholder pairs shared by INSERT ... SET and UPDATE ... SET. ID
                    // is not among them, so an update never changes it and an insert leaves it to
                    // the database.
                    vFILTER += "DESCRICAO                   = ?DESCRICAO, ";
                    vFILTER += "CONTROLE                    = ?CONTROLE, ";
                    vFILTER += "ORD_CTA                     = ?ORD_CTA, ";
                    vFILTER += "IDPRODIST_MOD06_TCLA_SUBCLA = ?IDPRODIST_MOD06_TCLA_SUBCLA, ";
                    vFILTER += "SITUACAO                    = ?SITUACAO, ";
                    vFILTER += "EXTRAS                      = ?EXTRAS, ";
                    vFILTER += "IDUSUARIO                   = ?IDUSUARIO, ";
                    // No comma after the last pair, because QueryUpdate appends " WHERE" right
                    // after vFILTER.
                    vFILTER += "DATAINCLUSAO                = ?DATAINCLUSAO ";

                    // Only the update needs a row match; QueryInsert has no WHERE part and does
                    // not read vAND.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // An insert's text is "INSERT INTO CLASSES SET DESCRICAO = ?DESCRICAO, ...
                    // DATAINCLUSAO = ?DATAINCLUSAO ". An update puts the same list before " WHERE
                    // 1 = 1 AND ID = ?ID ".
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objClasses.DESCRICAO);
                    cmd.Parameters.AddWithValue("?CONTROLE", objClasses.CONTROLE);
                    cmd.Parameters.AddWithValue("?ORD_CTA", objClasses.ORD_CTA);
                    cmd.Parameters.AddWithValue("?IDPRODIST_MOD06_TCLA_SUBCLA", objClasses.IDPRODIST_MOD06_TCLA_SUBCLA);
                    cmd.Parameters.AddWithValue("?SITUACAO", objClasses.SITUACAO);
                    cmd.Parameters.AddWithValue("?EXTRAS", objClasses.EXTRAS);
                    cmd.Parameters.AddWithValue("?IDUSUARIO", objClasses.IDUSUARIO);
                    cmd.Parameters.AddWithValue("?DATAINCLUSAO", objClasses.DATAINCLUSAO);
                    cmd.Parameters.AddWithValue("?ID", objClasses.ID);

                    // Nothing from Execute is passed back, so Insert gives the caller no generated
                    // ID.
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
