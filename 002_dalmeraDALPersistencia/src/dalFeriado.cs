/*
 * Keeps holidays in the FERIADO table. It inserts with or without an explicit COD, updates and
 * deletes by COD, deletes by calendar day, and gives a filtered list and counts by day. Each
 * method appends fragments to vFILTER, vINNERJOIN, vAND and vORDERBY, then reads one of the Query
 * properties, which join those fields into the statement at that moment. Insert and Update share
 * Gravar, which writes the same four columns; the two differ only in the statement and the COD
 * condition. SelectCount and SelectCount_1 only prepare the conditions and parameters, then hand
 * the command to Contar, which sets the COUNT select list, runs the command and disposes it.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalFeriado
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// vINNERJOIN sits between the table name and WHERE in QuerySelect. Every method here sets
        /// it to a single space, so no join is added.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM FERIADO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO FERIADO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE FERIADO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM FERIADO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o feriado (COD é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeFeriado objFeriado)
        {
            // Passing true leaves COD out of both the SET list and the WHERE clause.
            Gravar(objFeriado, true);
        }

        /// <summary>
        /// Grava o feriado com o COD informado
        /// </summary>
        public void Insert_1(entidadeFeriado objFeriado)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // This runs before the transaction manager is obtained from the factory, as in
                // every method of this class.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Unlike Gravar, this assigns COD explicitly, so the row keeps the caller's
                    // COD value.
                    vFILTER += "COD       = ?COD, ";
                    vFILTER += "DATA      = ?DATA, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "TIPO      = ?TIPO, ";
                    vFILTER += "MUNICIPIO = ?MUNICIPIO ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?COD", objFeriado.COD);
                    cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objFeriado.DESCRICAO);
                    cmd.Parameters.AddWithValue("?TIPO", objFeriado.TIPO);
                    cmd.Parameters.AddWithValue("?MUNICIPIO", objFeriado.MUNICIPIO);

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
        /// Atualiza o feriado pelo COD
        /// </summary>
        public void Update(entidadeFeriado objFeriado)
        {
            // Passing false adds AND COD = ?COD to vAND, so only the row with that COD changes.
            // COD itself is not in the SET list, so this call cannot change it.
            Gravar(objFeriado, false);
        }

        /// <summary>
        /// Exclui o feriado pelo COD
        /// </summary>
        public void Delete(entidadeFeriado objFeriado)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // QueryDelete has no SET part, so only vAND matters, and COD picks the row to
                    // remove.
                    vAND += "AND COD = ?COD ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?COD", objFeriado.COD);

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
        /// Exclui os feriados da DATA informada
        /// </summary>
        public void Delete2(entidadeFeriado objFeriado)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // DATE() on both sides compares calendar days only, so every holiday on that
                    // day is removed, whatever time part DATA or the parameter holds.
                    vAND += "AND DATE(DATA) = DATE(?DATA) ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA);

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
        /// Feriados filtrados pelos campos informados (COD, DATA, TIPO, MUNICIPIO)
        /// </summary>
        public DataTable Select(entidadeFeriado objFeriado)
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
                    cmd = new MySqlCommand();

                    //campos da consulta
                    vFILTER += "COD, ";
                    vFILTER += "DATA, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "TIPO, ";
                    vFILTER += "MUNICIPIO ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (objFeriado.COD != 0) { vAND += "AND COD = ?COD "; cmd.Parameters.AddWithValue("?COD", objFeriado.COD); }
                    // Each filter applies only when its field holds more than its default: a COD
                    // of 0, a DATA equal to DateTime.MinValue, an empty TIPO and a MUNICIPIO of 0
                    // are skipped. An entity with nothing set therefore lists every holiday,
                    // ordered by DATA.
                    if (objFeriado.DATA != DateTime.MinValue) { vAND += "AND DATE(DATA) = DATE(?DATA) "; cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA); }
                    if (!string.IsNullOrEmpty(objFeriado.TIPO)) { vAND += "AND TIPO = ?TIPO "; cmd.Parameters.AddWithValue("?TIPO", objFeriado.TIPO); }
                    if (objFeriado.MUNICIPIO != 0) { vAND += "AND MUNICIPIO = ?MUNICIPIO "; cmd.Parameters.AddWithValue("?MUNICIPIO", objFeriado.MUNICIPIO); }

                    vORDERBY = "ORDER BY DATA ";

                    // This is set after the filters because QuerySelect reads vAND and vORDERBY
                    // when it is accessed.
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
        /// Quantidade de feriados na DATA informada
        /// </summary>
        public DataTable SelectCount(entidadeFeriado objFeriado)
        {
            // The command is created without text; Contar fills in CommandText and also disposes
            // the command.
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND DATE(DATA) = DATE(?DATA) ";

            cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA);

            return Contar(cmd);
        }

        /// <summary>
        /// Quantidade de feriados na DATA informada no MUNICIPIO informado
        /// </summary>
        public DataTable SelectCount_1(entidadeFeriado objFeriado)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND DATE(DATA) = DATE(?DATA) ";
            // Both conditions must hold, so the count covers holidays on that day in that one
            // MUNICIPIO. Here a MUNICIPIO of 0 is compared as it is, not skipped as it is in
            // Select.
            vAND += "AND MUNICIPIO = ?MUNICIPIO ";

            cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA);
            cmd.Parameters.AddWithValue("?MUNICIPIO", objFeriado.MUNICIPIO);

            return Contar(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo COD de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeFeriado objFeriado, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "DATA      = ?DATA, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "TIPO      = ?TIPO, ";
                    vFILTER += "MUNICIPIO = ?MUNICIPIO ";

                    // Only the UPDATE text reads vAND; QueryInsert ignores it, which is why the
                    // COD condition is added only for updates.
                    if (!blnInsert) { vAND += "AND COD = ?COD "; }

                    // The statement text is fixed here from the fragments built above, so vFILTER
                    // and vAND must be complete before this line.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DATA", objFeriado.DATA);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objFeriado.DESCRICAO);
                    cmd.Parameters.AddWithValue("?TIPO", objFeriado.TIPO);
                    cmd.Parameters.AddWithValue("?MUNICIPIO", objFeriado.MUNICIPIO);
                    // COD is added in both cases, but only the UPDATE text uses ?COD.
                    cmd.Parameters.AddWithValue("?COD", objFeriado.COD);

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
        /// Quantidade de feriados (COUNT) com as condições montadas em vAND e os valores delas já passados ao comando
        /// </summary>
        private DataTable Contar(MySqlCommand cmd)
        {
            DataTable dtRetorno = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //campos da consulta
                    vFILTER += "COUNT(*) AS COUNT ";

                    //junções
                    vINNERJOIN = " ";

                    // A single space leaves the count without an ORDER BY. The result is one row
                    // with one column named COUNT.
                    vORDERBY = " ";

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
                // There is no null check because both callers always pass a command. After this
                // call the caller's cmd can no longer be used.
                cmd.Dispose();
            }
        }
    }
}
