/*
 * Reads and writes rows of the BAIRRO table in the billing database (fat_BD) through MySQL
 * commands run by a transaction manager from FabricaGerenciadorTransacao. Each method appends SQL
 * fragments to the instance fields vFILTER, vINNERJOIN, vAND and vORDERBY, then reads one of the
 * Query properties, which joins them into the command text; values always travel as ?-named
 * parameters. Insert, Insert2 and Update share Gravar, Select and SelectCount share
 * FiltrarCamposInformados, and the two code/name lookups share ConsultarCodigoNome. The fields are
 * only appended to and never cleared, so a query's text also holds whatever earlier calls on the
 * same instance appended.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalBairro
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Join clause placed between FROM BAIRRO and WHERE. The fields start null, and C#
        /// concatenation treats null as empty, so a field never set adds nothing to the text.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions go after WHERE 1 = 1, and each one starts with AND, so zero or more of them
        /// still make valid SQL. Example: only COD informed gives WHERE 1 = 1 AND BAIRRO.COD =
        /// ?COD.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Assigned rather than appended by every method that sets it, so the last assignment wins.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM BAIRRO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO BAIRRO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE BAIRRO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM BAIRRO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o bairro (CODNUM é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeBairro objBairro)
        {
            // true, false: INSERT whose SET list leaves CODNUM out entirely.
            Gravar(objBairro, true, false);
        }

        /// <summary>
        /// Grava o bairro com o CODNUM informado
        /// </summary>
        public void Insert2(entidadeBairro objBairro)
        {
            // true, true: CODNUM = ?CODNUM heads the SET list, so the entity's CODNUM is written.
            Gravar(objBairro, true, true);
        }

        /// <summary>
        /// Atualiza o bairro pelo CODNUM
        /// </summary>
        public void Update(entidadeBairro objBairro)
        {
            // false, false: SET list without CODNUM plus AND CODNUM = ?CODNUM, so CODNUM selects
            // the row and is never changed.
            Gravar(objBairro, false, false);
        }

        /// <summary>
        /// Exclui o bairro pelo CODNUM
        /// </summary>
        public void Delete(entidadeBairro objBairro)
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
                    // A CODNUM that matches no row deletes nothing.
                    vAND += "AND CODNUM = ?CODNUM ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?CODNUM", objBairro.CODNUM);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null when the failure happened before it was built, for example in
                // SetarConexaoBanco or GetGerenciador.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Bairros com distrito, município e UF, filtrados pelos campos informados
        /// </summary>
        public DataTable Select(entidadeBairro objBairro)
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
                    vFILTER += "BAIRRO.COD AS CODEND, ";
                    // The aliases (CODEND, NOMBAI, IDBAI, NOMDIS and so on) become the column
                    // names of the returned DataTable.
                    vFILTER += "BAIRRO.NOME AS NOMBAI, ";
                    vFILTER += "BAIRRO.CODNUM AS IDBAI, ";
                    vFILTER += "DISTRITO.NOME AS NOMDIS, ";
                    vFILTER += "DISTRITO.CODNUM AS IDDIS, ";
                    vFILTER += "MUNIC.NOME AS NOMCID, ";
                    vFILTER += "MUNIC.CODNUM AS IDCID, ";
                    vFILTER += "UF.UF AS NOMUF, ";
                    vFILTER += "UF.CODNUM AS IDUF ";

                    //junções
                    vINNERJOIN = " ";
                    // LEFT JOIN keeps a bairro whose distrito, município or UF is missing; those
                    // columns then come back as DBNull.
                    vINNERJOIN += "LEFT JOIN DISTRITO ON DISTRITO.CODNUM = BAIRRO.CODDIST ";
                    vINNERJOIN += "LEFT JOIN MUNIC ON MUNIC.CODNUM = DISTRITO.CODCID ";
                    vINNERJOIN += "LEFT JOIN UF ON UF.CODNUM = MUNIC.CODUF ";

                    vORDERBY = "ORDER BY BAIRRO.NOME ";

                    cmd = new MySqlCommand();
                    // This call must come before CommandText is set, because QuerySelect reads
                    // vAND when it is evaluated; conditions added afterwards would not appear in
                    // the text. Passing true also allows filtering by CODNUM.
                    FiltrarCamposInformados(cmd, objBairro, true);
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
        /// Quantidade de bairros com os campos informados
        /// </summary>
        public DataTable SelectCount(entidadeBairro objBairro)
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
                    vFILTER += "COUNT(*) AS COUNT ";

                    //junções
                    vINNERJOIN = " ";

                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    // false: CODNUM is ignored here, so the count filters only by COD, NOME and
                    // CODDIST.
                    FiltrarCamposInformados(cmd, objBairro, false);
                    cmd.CommandText = QuerySelect;

                    // The result is a table with one row whose COUNT column holds the number. If
                    // no field is informed, every bairro is counted.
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
        /// Bairros (CODNUM, NOME) do distrito CODDIST
        /// </summary>
        public DataTable SelectOthersTables(entidadeBairro objBairro)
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
                    vFILTER += "CODNUM, ";
                    vFILTER += "NOME ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    vAND += "AND CODDIST = ?CODDIST ";

                    vORDERBY = "ORDER BY NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    // CODDIST is always filtered, so a value of 0 matches only bairros stored with
                    // CODDIST 0.
                    cmd.Parameters.AddWithValue("?CODDIST", objBairro.CODDIST);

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
        /// Bairros (COD, NOME) cujo código começa pelo COD informado
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeBairro objBairro)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND LEFT(COD, CHAR_LENGTH(?COD)) = ?COD ";

            vORDERBY = "ORDER BY COD ";

            // Prefix match: COD "12" keeps "12", "120" and "1234" but not "312". An empty COD
            // gives CHAR_LENGTH 0, so every row with a non-null code matches.
            cmd.Parameters.AddWithValue("?COD", objBairro.COD);

            // ConsultarCodigoNome adds the COD, NOME column list and builds the text, so vAND,
            // vORDERBY and the parameter must already be in place.
            return ConsultarCodigoNome(cmd);
        }

        /// <summary>
        /// Bairros (COD, NOME) cujo nome contém o NOME informado
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeBairro objBairro)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND NOME LIKE ?NOME ";

            vORDERBY = "ORDER BY NOME ";

            // The % on both sides makes a contains match, so "CENTRO" finds "JARDIM CENTRO". An
            // empty or null NOME gives "%%", which matches every non-null name.
            cmd.Parameters.AddWithValue("?NOME", "%" + objBairro.NOME + "%");

            return ConsultarCodigoNome(cmd);
        }

        /// <summary>
        /// Bairros (COD, NOME) onde há unidades consumidoras do LIVRO informado
        /// </summary>
        public DataTable SelectOthersTables_3(entidadeBairro objBairro)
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
                    vFILTER += "DISTINCT BAIRRO.COD, ";
                    // The join links a unit to a bairro when UC_FATURAMENTO.CODEND starts with
                    // BAIRRO.COD (COD "01" matches CODEND "0105"). Many units in the same LIVRO
                    // can map to one bairro, so DISTINCT keeps a single row for it.
                    vFILTER += "BAIRRO.NOME ";

                    //junções
                    vINNERJOIN = "INNER JOIN UC_FATURAMENTO ON LEFT(UC_FATURAMENTO.CODEND, CHAR_LENGTH(BAIRRO.COD)) = BAIRRO.COD ";

                    //condições
                    vAND += "AND UC_FATURAMENTO.LIVRO = ?LIVRO ";

                    vORDERBY = "ORDER BY BAIRRO.NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?LIVRO", objBairro.LIVRO);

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
        /// INSERT (com o CODNUM informado quando blnCODNUM) ou UPDATE pelo CODNUM dos campos do bairro
        /// </summary>
        private void Gravar(entidadeBairro objBairro, bool blnInsert, bool blnCODNUM)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Every entry except the last, CODDIST, ends with a comma, so the SET list
                    // stays valid whether or not CODNUM leads it. A new column needs its own entry
                    // and a matching AddWithValue below.
                    if (blnCODNUM) { vFILTER += "CODNUM  = ?CODNUM, "; }
                    vFILTER += "COD     = ?COD, ";
                    vFILTER += "NOME    = ?NOME, ";
                    vFILTER += "CODDIST = ?CODDIST ";

                    // Only for updates: CODNUM locates the row to change.
                    if (!blnInsert) { vAND += "AND CODNUM = ?CODNUM "; }

                    // Update example: UPDATE BAIRRO SET COD = ?COD, NOME = ?NOME, CODDIST =
                    // ?CODDIST WHERE 1 = 1 AND CODNUM = ?CODNUM.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    // ?CODNUM is added in every mode, but the text only refers to it when
                    // blnCODNUM is set or on update.
                    cmd.Parameters.AddWithValue("?CODNUM", objBairro.CODNUM);
                    cmd.Parameters.AddWithValue("?COD", objBairro.COD);
                    cmd.Parameters.AddWithValue("?NOME", objBairro.NOME);
                    cmd.Parameters.AddWithValue("?CODDIST", objBairro.CODDIST);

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
        /// Acrescenta a vAND uma condição para cada campo informado (COD, NOME, CODNUM quando blnCODNUM, CODDIST) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeBairro objBairro, bool blnCODNUM)
        {
            // Only informed fields filter: null or empty strings and zero numbers are skipped, so
            // an entity with none set returns every bairro. Each condition that is added is an
            // exact equality.
            if (!string.IsNullOrEmpty(objBairro.COD)) { vAND += "AND BAIRRO.COD = ?COD "; cmd.Parameters.AddWithValue("?COD", objBairro.COD); }
            if (!string.IsNullOrEmpty(objBairro.NOME)) { vAND += "AND BAIRRO.NOME = ?NOME "; cmd.Parameters.AddWithValue("?NOME", objBairro.NOME); }
            // CODNUM is checked only when blnCODNUM is true; Select passes true and SelectCount
            // passes false.
            if (blnCODNUM && objBairro.CODNUM != 0) { vAND += "AND BAIRRO.CODNUM = ?CODNUM "; cmd.Parameters.AddWithValue("?CODNUM", objBairro.CODNUM); }
            if (objBairro.CODDIST != 0) { vAND += "AND BAIRRO.CODDIST = ?CODDIST "; cmd.Parameters.AddWithValue("?CODDIST", objBairro.CODDIST); }
        }

        /// <summary>
        /// Bairros (COD, NOME), com as condições e a ordem montadas em vAND e vORDERBY e os valores delas já
        /// passados ao comando
        /// </summary>
        private DataTable ConsultarCodigoNome(MySqlCommand cmd)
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
                    vFILTER += "COD, ";
                    vFILTER += "NOME ";

                    //junções
                    vINNERJOIN = " ";

                    // The text is built only here, once the caller's vAND and vORDERBY and this
                    // method's column list are all set.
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
                // There is no null check because callers always pass a new command. Since it is
                // disposed here, the caller must not use it after the call.
                cmd.Dispose();
            }
        }
    }
}
