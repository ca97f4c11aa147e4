/*
 * Reads and writes rows of CARGA_EQUIPAMENTO in MySQL. SQL fragments are glued into four private
 * string fields, and the Query properties concatenate them at the moment they are read. Insert and
 * Update both go through Gravar, which builds the SET list and, for an update, the key condition.
 * Select and Select_1 add their own conditions and sort order, then hand a prepared command to
 * Consultar, which adds the column list and runs it. Fragments are only ever appended and nothing
 * resets the fields, so one instance composes the intended SQL for a single call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCargaEquipamento
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Consultar sets this to a single space; the write statements never read it.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CARGA_EQUIPAMENTO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CARGA_EQUIPAMENTO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CARGA_EQUIPAMENTO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CARGA_EQUIPAMENTO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um equipamento e sua carga (o código é gerado pelo banco)
        /// </summary>
        public void Insert(entidadeCargaEquipamento objCargaEquipamento)
        {
            // Passing true makes Gravar build an INSERT whose SET list leaves COD_EQUIPAMENTO out.
            Gravar(objCargaEquipamento, true);
        }

        /// <summary>
        /// Altera o nome e a carga do equipamento
        /// </summary>
        public void Update(entidadeCargaEquipamento objCargaEquipamento)
        {
            // Passing false makes Gravar add the COD_EQUIPAMENTO condition, so the row with that
            // code gets the new EQUIPAMENTO and CARGA.
            Gravar(objCargaEquipamento, false);
        }

        /// <summary>
        /// Exclui o equipamento pelo código
        /// </summary>
        public void Delete(entidadeCargaEquipamento objCargaEquipamento)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The fat_BD connection is chosen before the transaction manager is requested;
                // every method in these classes repeats this step first.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The condition must be in vAND before QueryDelete is read on the next line,
                    // because the property builds its text at that moment. On a fresh instance the
                    // text is DELETE FROM CARGA_EQUIPAMENTO WHERE 1 = 1 AND COD_EQUIPAMENTO =
                    // ?COD_EQUIPAMENTO.
                    vAND += "AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaEquipamento.COD_EQUIPAMENTO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null if the connection setup or the factory throws, hence the check
                // before disposing.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Seleciona os equipamentos (todos, ou o do código preenchido)
        /// </summary>
        public DataTable Select(entidadeCargaEquipamento objCargaEquipamento)
        {
            MySqlCommand cmd = new MySqlCommand();

            // A code of 0 adds no condition, so every equipment comes back; any other value keeps
            // only the matching row.
            if (objCargaEquipamento.COD_EQUIPAMENTO != 0)
            {
                vAND += "AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO ";
                cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaEquipamento.COD_EQUIPAMENTO);
            }

            vORDERBY = "ORDER BY EQUIPAMENTO ";

            // Consultar takes over cmd: it sets the text and disposes the command, so the caller
            // must not use it afterwards.
            return Consultar(cmd);
        }

        /// <summary>
        /// Seleciona os equipamentos pelo nome
        /// </summary>
        public DataTable Select_1(entidadeCargaEquipamento objCargaEquipamento)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Exact match on the name, with results ordered by code; the condition is added
            // without checking the name.
            vAND += "AND EQUIPAMENTO = ?EQUIPAMENTO ";

            vORDERBY = "ORDER BY COD_EQUIPAMENTO ";

            cmd.Parameters.AddWithValue("?EQUIPAMENTO", objCargaEquipamento.EQUIPAMENTO);

            return Consultar(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo COD_EQUIPAMENTO de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeCargaEquipamento objCargaEquipamento, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The comma ends the first assignment, so the text reads EQUIPAMENTO =
                    // ?EQUIPAMENTO , CARGA = ?CARGA; adding a column means adding a comma to the
                    // line before it.
                    vFILTER += "EQUIPAMENTO = ?EQUIPAMENTO , ";
                    vFILTER += "CARGA       = ?CARGA ";

                    // Only UPDATE uses a WHERE condition; QueryInsert does not read vAND.
                    if (!blnInsert) { vAND += "AND COD_EQUIPAMENTO = ?COD_EQUIPAMENTO "; }

                    // The property is read only after vFILTER and vAND are filled, so the command
                    // text already holds the whole statement.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?EQUIPAMENTO"    , objCargaEquipamento.EQUIPAMENTO);
                    cmd.Parameters.AddWithValue("?CARGA"          , objCargaEquipamento.CARGA);
                    cmd.Parameters.AddWithValue("?COD_EQUIPAMENTO", objCargaEquipamento.COD_EQUIPAMENTO);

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
        /// Equipamentos de carga (COD_EQUIPAMENTO, EQUIPAMENTO, CARGA), com as condições e a ordem montadas em
        /// vAND e vORDERBY e os valores delas já passados ao comando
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
                    // The column list is added here and not by the callers, so Select and Select_1
                    // return the same three columns. For example, Select with code 5 yields SELECT
                    // COD_EQUIPAMENTO, EQUIPAMENTO, CARGA FROM CARGA_EQUIPAMENTO WHERE 1 = 1 AND
                    // COD_EQUIPAMENTO = ?COD_EQUIPAMENTO ORDER BY EQUIPAMENTO.
                    vFILTER += "COD_EQUIPAMENTO, ";
                    vFILTER += "EQUIPAMENTO, ";
                    vFILTER += "CARGA ";

                    // A single space keeps FROM CARGA_EQUIPAMENTO and WHERE apart when there is no
                    // join.
                    vINNERJOIN = " ";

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
                // There is no null check here because cmd comes from the caller; both Select and
                // Select_1 create it before calling.
                cmd.Dispose();
            }
        }
    }
}
