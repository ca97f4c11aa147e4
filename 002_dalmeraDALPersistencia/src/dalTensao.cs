/*
 * Reads and writes the TENSAO table in MySQL. Insert and Update both go through Gravar, which
 * writes every column except ID and matches the row by ID on update. Delete removes rows by ID,
 * and Select filters by ID and DESCRICAO without the KEI columns. Select_1 and Select_2 each set
 * one condition and its parameter, then hand the command to ConsultarComFatoresKEI, which adds the
 * column list, sets the text, runs it and disposes the command. All SQL is assembled from instance
 * fields that are appended to before a query property is read.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTensao
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// This join text goes after FROM TENSAO. Each select here sets it to a single space, so no
        /// join is made.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TENSAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TENSAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TENSAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TENSAO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui uma tensão (o ID é gerado pelo banco)
        /// </summary>
        public void Insert(entidadeTensao objTensao)
        {
            Gravar(objTensao, true);
        }

        /// <summary>
        /// Altera a tensão pelo ID
        /// </summary>
        public void Update(entidadeTensao objTensao)
        {
            Gravar(objTensao, false);
        }

        /// <summary>
        /// Exclui a tensão pelo ID
        /// </summary>
        public void Delete(entidadeTensao objTensao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only ID is matched, so only rows with this ID are removed.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objTensao.ID);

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
        /// Seleciona as tensões pelos campos preenchidos (ID, DESCRICAO)
        /// </summary>
        public DataTable Select(entidadeTensao objTensao)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SIGLA, ";
                    vFILTER += "VALOR ";

                    vINNERJOIN = " ";

                    // An ID of 0 and a null or empty DESCRICAO mean "not filled" and add no
                    // condition. With both unset, every tension is returned, ordered by VALOR. For
                    // example, ID = 0 with DESCRICAO set gives WHERE 1 = 1 AND DESCRICAO =
                    // ?DESCRICAO.
                    if (objTensao.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTensao.ID);
                    }
                    if (!string.IsNullOrEmpty(objTensao.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objTensao.DESCRICAO);
                    }

                    vORDERBY = "ORDER BY VALOR ";

                    cmd.CommandText = this.QuerySelect;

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
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona a tensão pela sigla, com os fatores KEI
        /// </summary>
        public DataTable Select_1(entidadeTensao objTensao)
        {
            MySqlCommand cmd = new MySqlCommand();

            // vAND must hold the condition before ConsultarComFatoresKEI reads QuerySelect. SIGLA
            // is matched as given, with no check for an empty value.
            vAND += "AND SIGLA = ?SIGLA ";

            cmd.Parameters.AddWithValue("?SIGLA", objTensao.SIGLA);

            // The command passes to ConsultarComFatoresKEI, which disposes it, so it must not be
            // used after this call.
            return ConsultarComFatoresKEI(cmd);
        }

        /// <summary>
        /// Seleciona a tensão pelo valor, com os fatores KEI
        /// </summary>
        public DataTable Select_2(entidadeTensao objTensao)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Unlike Select, this always adds the VALOR condition, so a VALOR of 0 looks for
            // tensions whose value is 0.
            vAND += "AND VALOR = ?VALOR ";

            cmd.Parameters.AddWithValue("?VALOR", objTensao.VALOR);

            return ConsultarComFatoresKEI(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeTensao objTensao, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The same SET list serves both INSERT ... SET and UPDATE ... SET. ID is not
                    // in it, so an update never changes a row's ID.
                    vFILTER += "DESCRICAO = ?DESCRICAO , ";
                    vFILTER += "SIGLA     = ?SIGLA     , ";
                    vFILTER += "VALOR     = ?VALOR     , ";
                    vFILTER += "KEI       = ?KEI       , ";
                    vFILTER += "KEI1      = ?KEI1      , ";
                    vFILTER += "KEI2      = ?KEI2 ";

                    // Only the update text gets the ID condition. QueryInsert has no WHERE and
                    // does not set ID.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The property is read after vFILTER and vAND are built, so the chosen text
                    // already holds them. ?ID is added in both cases, but only the update text
                    // refers to it.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objTensao.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SIGLA"    , objTensao.SIGLA);
                    cmd.Parameters.AddWithValue("?VALOR"    , objTensao.VALOR);
                    cmd.Parameters.AddWithValue("?KEI"      , objTensao.KEI);
                    cmd.Parameters.AddWithValue("?KEI1"     , objTensao.KEI1);
                    cmd.Parameters.AddWithValue("?KEI2"     , objTensao.KEI2);
                    cmd.Parameters.AddWithValue("?ID"       , objTensao.ID);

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
        /// Tensões com os fatores KEI (ID, DESCRICAO, SIGLA, KEI, KEI1, KEI2, VALOR), com as condições montadas
        /// em vAND e os valores delas já passados ao comando
        /// </summary>
        private DataTable ConsultarComFatoresKEI(MySqlCommand cmd)
        {
            DataTable dt = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Only the column list is added here. The conditions in vAND and their
                    // parameters come from the caller, and vINNERJOIN and vORDERBY are set to
                    // spaces, so rows come back in whatever order the database returns them.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SIGLA, ";
                    vFILTER += "KEI, ";
                    vFILTER += "KEI1, ";
                    vFILTER += "KEI2, ";
                    vFILTER += "VALOR ";

                    vINNERJOIN = " ";

                    vORDERBY = " ";

                    cmd.CommandText = this.QuerySelect;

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
                // The command is disposed here without a null check, so callers must pass a
                // command and not reuse it afterwards. A null cmd would already fail at the
                // CommandText assignment.
                cmd.Dispose();
            }
        }
    }
}
