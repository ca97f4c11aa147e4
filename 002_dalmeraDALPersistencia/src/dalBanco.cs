/*
 * Reads and writes rows of the BANCO table in the billing database (fat_BD) through MySQL commands
 * run by a transaction manager. Methods append SQL fragments to the fields vFILTER, vINNERJOIN,
 * vAND and vORDERBY, then read a Query property that joins them into the command text; values
 * travel as ?-named parameters. Insert and Update share Gravar. Select, Select_1 and Select_2 set
 * conditions and order and hand off to Consultar, which adds the full column list and every filter
 * parameter; the two list lookups share ConsultarIdNome. The fields are only appended to, never
 * cleared, so a query also carries whatever earlier calls on the same instance appended.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalBanco
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Always set to a single space in this class, since BANCO queries join no other table.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions go after WHERE 1 = 1, and each one starts with AND, so zero or more of them
        /// still make valid SQL.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM BANCO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO BANCO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE BANCO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM BANCO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o banco (BAN_ID é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeBanco objBanco)
        {
            // true: INSERT whose SET list holds every column except BAN_ID, which never appears in
            // the text.
            Gravar(objBanco, true);
        }

        /// <summary>
        /// Atualiza o banco pelo BAN_ID
        /// </summary>
        public void Update(entidadeBanco objBanco)
        {
            // false: the same SET list plus AND BAN_ID = ?BAN_ID, so BAN_ID selects the row and is
            // never changed.
            Gravar(objBanco, false);
        }

        /// <summary>
        /// Exclui o banco pelo BAN_ID
        /// </summary>
        public void Delete(entidadeBanco objBanco)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The database is chosen before the manager is obtained; the ConexaoBD object
                // itself is not handed on.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // A BAN_ID that matches no row deletes nothing.
                    vAND += "AND BAN_ID = ?BAN_ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?BAN_ID", objBanco.BAN_ID);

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
        /// Bancos filtrados pelos campos informados (BAN_ID, NRBCO, NRAG, ATIVO)
        /// </summary>
        public DataTable Select(entidadeBanco objBanco)
        {
            // Only informed fields add a condition: BAN_ID 0 and null or empty strings are
            // skipped, so an empty entity lists every bank. The values themselves are added later
            // by Consultar.
            if (objBanco.BAN_ID != 0) { vAND += "AND BAN_ID = ?BAN_ID "; }
            if (!string.IsNullOrEmpty(objBanco.NRBCO)) { vAND += "AND NRBCO = ?NRBCO "; }
            if (!string.IsNullOrEmpty(objBanco.NRAG)) { vAND += "AND NRAG = ?NRAG "; }
            if (!string.IsNullOrEmpty(objBanco.ATIVO)) { vAND += "AND ATIVO = ?ATIVO "; }
            // Example: NRBCO "001" and NRAG "1234" give WHERE 1 = 1 AND NRBCO = ?NRBCO AND NRAG =
            // ?NRAG ORDER BY NRBCO, NRAG.
            vORDERBY = "ORDER BY NRBCO, NRAG ";

            return Consultar(objBanco);
        }

        /// <summary>
        /// Bancos cujo nome contém o NMBCO informado
        /// </summary>
        public DataTable Select_1(entidadeBanco objBanco)
        {
            // Consultar wraps NMBCO in %, which makes this a contains match. An empty or null
            // NMBCO gives "%%" and lists every bank with a non-null name.
            vAND += "AND NMBCO LIKE ?NMBCO ";
            vORDERBY = "ORDER BY NMBCO ";

            return Consultar(objBanco);
        }

        /// <summary>
        /// Banco do convênio informado (CONVENIO)
        /// </summary>
        public DataTable Select_2(entidadeBanco objBanco)
        {
            // Always filtered, even when CONVENIO is empty. No order is applied, so the database
            // decides the row order.
            vAND += "AND CONVENIO = ?CONVENIO ";
            vORDERBY = " ";

            return Consultar(objBanco);
        }

        /// <summary>
        /// Lista de bancos (BAN_ID, NMBCO), só os da situação ATIVO quando informada
        /// </summary>
        public DataTable SelectOthersTables(entidadeBanco objBanco)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            if (!string.IsNullOrEmpty(objBanco.ATIVO)) { vAND += "AND ATIVO = ?ATIVO "; cmd.Parameters.AddWithValue("?ATIVO", objBanco.ATIVO); }

            return ConsultarIdNome(cmd);
        }

        /// <summary>
        /// Lista de bancos (BAN_ID, NMBCO) do TIPO informado
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeBanco objBanco)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND TIPO = ?TIPO ";

            // TIPO is always filtered, whatever its value.
            cmd.Parameters.AddWithValue("?TIPO", objBanco.TIPO);

            return ConsultarIdNome(cmd);
        }

        /// <summary>
        /// INSERT ou UPDATE pelo BAN_ID de todos os campos do banco
        /// </summary>
        private void Gravar(entidadeBanco objBanco, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Every entry except the last ends with a comma. A new column must follow that
                    // pattern and needs a matching AddWithValue below.
                    vFILTER += "NRBCO            = ?NRBCO, ";
                    vFILTER += "NRAG             = ?NRAG, ";
                    vFILTER += "NMBCO            = ?NMBCO, ";
                    vFILTER += "ENDER            = ?ENDER, ";
                    vFILTER += "BAIRRO           = ?BAIRRO, ";
                    vFILTER += "CIDADE           = ?CIDADE, ";
                    vFILTER += "UF               = ?UF, ";
                    vFILTER += "CEP              = ?CEP, ";
                    vFILTER += "DDDTEL           = ?DDDTEL, ";
                    vFILTER += "TEL              = ?TEL, ";
                    vFILTER += "TIPO             = ?TIPO, ";
                    vFILTER += "CONVENIO         = ?CONVENIO, ";
                    vFILTER += "SEQUENCIAL       = ?SEQUENCIAL, ";
                    vFILTER += "NMARQUIVO        = ?NMARQUIVO, ";
                    vFILTER += "NMARQEXTESAO     = ?NMARQEXTESAO, ";
                    vFILTER += "TPMOVTO          = ?TPMOVTO, ";
                    vFILTER += "GRUPO            = ?GRUPO, ";
                    vFILTER += "MASC_CONTA       = ?MASC_CONTA, ";
                    vFILTER += "CONTA_DEBITO     = ?CONTA_DEBITO, ";
                    vFILTER += "CONTA_CREDITO    = ?CONTA_CREDITO, ";
                    vFILTER += "ATIVO            = ?ATIVO, ";
                    vFILTER += "COMERCIO         = ?COMERCIO, ";
                    vFILTER += "CONTABILIZA      = ?CONTABILIZA, ";
                    vFILTER += "ID_CONTA_DEBITO  = ?ID_CONTA_DEBITO, ";
                    vFILTER += "ID_CONTA_CREDITO = ?ID_CONTA_CREDITO ";

                    // Only for updates: BAN_ID locates the row to change.
                    if (!blnInsert) { vAND += "AND BAN_ID = ?BAN_ID "; }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?NRBCO", objBanco.NRBCO);
                    cmd.Parameters.AddWithValue("?NRAG", objBanco.NRAG);
                    cmd.Parameters.AddWithValue("?NMBCO", objBanco.NMBCO);
                    cmd.Parameters.AddWithValue("?ENDER", objBanco.ENDER);
                    cmd.Parameters.AddWithValue("?BAIRRO", objBanco.BAIRRO);
                    cmd.Parameters.AddWithValue("?CIDADE", objBanco.CIDADE);
                    cmd.Parameters.AddWithValue("?UF", objBanco.UF);
                    cmd.Parameters.AddWithValue("?CEP", objBanco.CEP);
                    cmd.Parameters.AddWithValue("?DDDTEL", objBanco.DDDTEL);
                    cmd.Parameters.AddWithValue("?TEL", objBanco.TEL);
                    cmd.Parameters.AddWithValue("?TIPO", objBanco.TIPO);
                    cmd.Parameters.AddWithValue("?CONVENIO", objBanco.CONVENIO);
                    cmd.Parameters.AddWithValue("?SEQUENCIAL", objBanco.SEQUENCIAL);
                    cmd.Parameters.AddWithValue("?NMARQUIVO", objBanco.NMARQUIVO);
                    cmd.Parameters.AddWithValue("?NMARQEXTESAO", objBanco.NMARQEXTESAO);
                    cmd.Parameters.AddWithValue("?TPMOVTO", objBanco.TPMOVTO);
                    cmd.Parameters.AddWithValue("?GRUPO", objBanco.GRUPO);
                    cmd.Parameters.AddWithValue("?MASC_CONTA", objBanco.MASC_CONTA);
                    cmd.Parameters.AddWithValue("?CONTA_DEBITO", objBanco.CONTA_DEBITO);
                    cmd.Parameters.AddWithValue("?CONTA_CREDITO", objBanco.CONTA_CREDITO);
                    cmd.Parameters.AddWithValue("?ATIVO", objBanco.ATIVO);
                    cmd.Parameters.AddWithValue("?COMERCIO", objBanco.COMERCIO);
                    cmd.Parameters.AddWithValue("?CONTABILIZA", objBanco.CONTABILIZA);
                    cmd.Parameters.AddWithValue("?ID_CONTA_DEBITO", objBanco.ID_CONTA_DEBITO);
                    cmd.Parameters.AddWithValue("?ID_CONTA_CREDITO", objBanco.ID_CONTA_CREDITO);
                    // The text refers to ?BAN_ID only in the update condition; an insert leaves
                    // the key out.
                    cmd.Parameters.AddWithValue("?BAN_ID", objBanco.BAN_ID);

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
        /// Consulta os bancos com as condições e a ordem montadas em vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeBanco objBanco)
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
                    vFILTER += "BAN_ID, ";
                    vFILTER += "NRBCO, ";
                    vFILTER += "NRAG, ";
                    vFILTER += "NMBCO, ";
                    vFILTER += "ENDER, ";
                    vFILTER += "BAIRRO, ";
                    vFILTER += "CIDADE, ";
                    vFILTER += "UF, ";
                    vFILTER += "CEP, ";
                    vFILTER += "DDDTEL, ";
                    vFILTER += "TEL, ";
                    vFILTER += "TIPO, ";
                    vFILTER += "CONVENIO, ";
                    vFILTER += "SEQUENCIAL, ";
                    vFILTER += "NMARQUIVO, ";
                    vFILTER += "NMARQEXTESAO, ";
                    vFILTER += "TPMOVTO, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "MASC_CONTA, ";
                    vFILTER += "CONTA_DEBITO, ";
                    vFILTER += "CONTA_CREDITO, ";
                    vFILTER += "ATIVO, ";
                    vFILTER += "COMERCIO, ";
                    vFILTER += "CONTABILIZA, ";
                    vFILTER += "ID_CONTA_DEBITO, ";
                    vFILTER += "ID_CONTA_CREDITO ";

                    vINNERJOIN = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    // All six filter parameters are added on every call, so whichever conditions
                    // the calling select put in vAND find their values here.
                    cmd.Parameters.AddWithValue("?BAN_ID", objBanco.BAN_ID);
                    cmd.Parameters.AddWithValue("?NRBCO", objBanco.NRBCO);
                    cmd.Parameters.AddWithValue("?NRAG", objBanco.NRAG);
                    cmd.Parameters.AddWithValue("?ATIVO", objBanco.ATIVO);
                    // The % on both sides serves the LIKE built by Select_1.
                    cmd.Parameters.AddWithValue("?NMBCO", "%" + objBanco.NMBCO + "%");
                    cmd.Parameters.AddWithValue("?CONVENIO", objBanco.CONVENIO);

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
        /// Lista de bancos (BAN_ID, NMBCO) por NMBCO, com as condições montadas em vAND e os valores delas já
        /// passados ao comando
        /// </summary>
        private DataTable ConsultarIdNome(MySqlCommand cmd)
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
                    vFILTER += "BAN_ID, ";
                    vFILTER += "NMBCO ";

                    //junções
                    vINNERJOIN = " ";

                    // Sets the order itself, replacing any vORDERBY the caller assigned.
                    vORDERBY = "ORDER BY NMBCO ";

                    // The text is built only now, once the caller's conditions are in vAND and
                    // this column list is in vFILTER.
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
                // There is no null check because every caller passes a new command. Since it is
                // disposed here, the caller must not use it after the call.
                cmd.Dispose();
            }
        }
    }
}
