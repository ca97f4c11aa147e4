/*
 * Reads and writes the DISTRITO table through SQL assembled from four text fields. The public
 * methods add columns, joins, conditions and order to those fields, then either run the command
 * themselves or hand it to Gravar, ConsultarComMunicipioUF or ConsultarCodigoNome, which finish
 * the text and execute it through a MySql transaction manager. The command text is set only after
 * every piece is in place, because QuerySelect reads the fields at that moment. vFILTER and vAND
 * are always extended with += rather than assigned, so the SQL of a call also carries whatever
 * earlier calls on the same instance left in them.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Each instance keeps the query pieces between calls. On a new instance the null fields
    /// concatenate as empty text, so Delete, for example, gives DELETE FROM DISTRITO WHERE 1 = 1
    /// AND CODNUM = ?CODNUM.
    /// </summary>
    public class dalDistrito
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// These are the join clauses for QuerySelect. Every select path assigns them fresh, and
        /// insert, update and delete leave them unused.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// These are the conditions, each starting with AND. They are placed after WHERE 1 = 1, so
        /// any number of them, including none, yields valid SQL.
        /// </summary>
        private string vAND;
        /// <summary>
        /// This is the ORDER BY clause. QueryInsert, QueryUpdate and QueryDelete never read it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM DISTRITO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO DISTRITO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE DISTRITO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM DISTRITO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o distrito (CODNUM é gerado pelo banco de dados)
        /// </summary>
        public void Insert(entidadeDistrito objDistrito)
        {
            // Passes blnCODNUM false, so CODNUM stays out of the SET list even though its
            // parameter is still added.
            Gravar(objDistrito, true, false);
        }

        /// <summary>
        /// Grava o distrito com o CODNUM informado
        /// </summary>
        public void Insert2(entidadeDistrito objDistrito)
        {
            // Produces the same statement, but with CODNUM = ?CODNUM first in the SET list.
            Gravar(objDistrito, true, true);
        }

        /// <summary>
        /// Atualiza o distrito pelo CODNUM
        /// </summary>
        public void Update(entidadeDistrito objDistrito)
        {
            // Update is the only path with blnInsert false. That adds AND CODNUM = ?CODNUM to
            // vAND, so QueryUpdate gets a WHERE condition on the key.
            Gravar(objDistrito, false, false);
        }

        /// <summary>
        /// Exclui o distrito pelo CODNUM
        /// </summary>
        public void Delete(entidadeDistrito objDistrito)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The condition is appended, so anything already in vAND from an earlier call
                    // narrows the delete further.
                    vAND += "AND CODNUM = ?CODNUM ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?CODNUM", objDistrito.CODNUM);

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
        /// Distritos com município e UF, filtrados pelos campos informados
        /// </summary>
        public DataTable Select(entidadeDistrito objDistrito)
        {
            MySqlCommand cmd = new MySqlCommand();
            // Passing blnCODNUM true lets Select filter by CODNUM. The conditions and vORDERBY
            // must be in place before ConsultarComMunicipioUF builds the final text.
            FiltrarCamposInformados(cmd, objDistrito, true);
            vORDERBY = "ORDER BY DISTRITO.NOME ";

            return ConsultarComMunicipioUF(cmd);
        }

        /// <summary>
        /// Distritos com município e UF da UF informada em entidadeUF.CODNUM
        /// </summary>
        public DataTable Select2(entidadeDistrito objDistrito)
        {
            MySqlCommand cmd = new MySqlCommand();
            // MUNIC.CODUF can only be reached through the MUNIC join that ConsultarComMunicipioUF
            // adds. A null entidadeUF or a CODNUM of 0 skips the filter and lists districts of all
            // UFs, ordered by municipality and then by name.
            if (objDistrito.entidadeUF != null && objDistrito.entidadeUF.CODNUM != 0) { vAND += "AND MUNIC.CODUF = ?CODUF "; cmd.Parameters.AddWithValue("?CODUF", objDistrito.entidadeUF.CODNUM); }
            vORDERBY = "ORDER BY MUNIC.NOME, DISTRITO.NOME ";

            return ConsultarComMunicipioUF(cmd);
        }

        /// <summary>
        /// Quantidade de distritos com os campos informados
        /// </summary>
        public DataTable SelectCount(entidadeDistrito objDistrito)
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
                    // Here CODNUM never limits the count (blnCODNUM false). The conditions must be
                    // appended before CommandText reads QuerySelect, or they would be missing from
                    // the SQL.
                    FiltrarCamposInformados(cmd, objDistrito, false);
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
        /// Distritos (CODNUM, NOME) do município CODCID
        /// </summary>
        public DataTable SelectOthersTables(entidadeDistrito objDistrito)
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
                    vAND += "AND CODCID = ?CODCID ";

                    vORDERBY = "ORDER BY NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    // CODCID is filtered even when it is zero; in that case only districts stored
                    // with CODCID 0 are returned.
                    cmd.Parameters.AddWithValue("?CODCID", objDistrito.CODCID);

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
        /// Distritos (COD, NOME) cujo código começa pelo COD informado
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeDistrito objDistrito)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND LEFT(COD, CHAR_LENGTH(?COD)) = ?COD ";

            vORDERBY = "ORDER BY COD ";

            // The same ?COD value feeds both the length and the comparison, which gives a prefix
            // match. For example, COD '12' makes the test LEFT(COD, 2) = '12', which matches '12',
            // '120' and '1234'.
            cmd.Parameters.AddWithValue("?COD", objDistrito.COD);

            return ConsultarCodigoNome(cmd);
        }

        /// <summary>
        /// Distritos (COD, NOME) cujo nome contém o NOME informado
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeDistrito objDistrito)
        {
            MySqlCommand cmd = new MySqlCommand();

            //condições
            vAND += "AND NOME LIKE ?NOME ";

            vORDERBY = "ORDER BY NOME ";

            // Wrapping the value in % makes LIKE a contains match, so 'San' becomes '%San%'. A %
            // or _ inside NOME still acts as a wildcard, and a null NOME gives '%%'.
            cmd.Parameters.AddWithValue("?NOME", "%" + objDistrito.NOME + "%");

            return ConsultarCodigoNome(cmd);
        }

        /// <summary>
        /// Distritos (COD, NOME) do município de nome entidadeMUNIC.NOME na UF entidadeUF.UF
        /// </summary>
        public DataTable SelectOthersTables_3(entidadeDistrito objDistrito)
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
                    vFILTER += "DISTRITO.COD, ";
                    vFILTER += "DISTRITO.NOME ";

                    //junções
                    vINNERJOIN = " ";
                    // The INNER JOINs keep only districts whose municipality and UF both exist.
                    // The columns are qualified because MUNIC also has a NOME column.
                    vINNERJOIN += "INNER JOIN MUNIC ON MUNIC.CODNUM = DISTRITO.CODCID ";
                    vINNERJOIN += "INNER JOIN UF ON UF.CODNUM = MUNIC.CODUF ";

                    //condições
                    vAND += "AND MUNIC.NOME = ?NOMCID ";
                    vAND += "AND UF.UF = ?UF ";

                    vORDERBY = "ORDER BY DISTRITO.NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    // entidadeMUNIC and entidadeUF are read without a null check, so both must be
                    // set; otherwise the resulting NullReferenceException is rethrown to the
                    // caller.
                    cmd.Parameters.AddWithValue("?NOMCID", objDistrito.entidadeMUNIC.NOME);
                    cmd.Parameters.AddWithValue("?UF", objDistrito.entidadeUF.UF);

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
        /// INSERT (com o CODNUM informado quando blnCODNUM) ou UPDATE pelo CODNUM dos campos do distrito
        /// </summary>
        private void Gravar(entidadeDistrito objDistrito, bool blnInsert, bool blnCODNUM)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CODNUM enters the SET list only for Insert2. Traced for Update, the
                    // statement is UPDATE DISTRITO SET COD = ?COD, NOME = ?NOME, CODCID = ?CODCID
                    // WHERE 1 = 1 AND CODNUM = ?CODNUM.
                    if (blnCODNUM) { vFILTER += "CODNUM = ?CODNUM, "; }
                    vFILTER += "COD    = ?COD, ";
                    vFILTER += "NOME   = ?NOME, ";
                    // CODCID comes last and has no comma, so a new column goes before it or the
                    // comma must move.
                    vFILTER += "CODCID = ?CODCID ";

                    if (!blnInsert) { vAND += "AND CODNUM = ?CODNUM "; }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    // ?CODNUM is always added; for Insert it is simply not referenced.
                    cmd.Parameters.AddWithValue("?CODNUM", objDistrito.CODNUM);
                    cmd.Parameters.AddWithValue("?COD", objDistrito.COD);
                    cmd.Parameters.AddWithValue("?NOME", objDistrito.NOME);
                    cmd.Parameters.AddWithValue("?CODCID", objDistrito.CODCID);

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
        /// Acrescenta a vAND uma condição para cada campo informado (COD, NOME, CODNUM quando blnCODNUM, CODCID) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeDistrito objDistrito, bool blnCODNUM)
        {
            // A parameter is added only together with its condition, so the command holds exactly
            // the values its SQL names. Blank text and zero numbers add nothing.
            if (!string.IsNullOrEmpty(objDistrito.COD)) { vAND += "AND DISTRITO.COD = ?COD "; cmd.Parameters.AddWithValue("?COD", objDistrito.COD); }
            if (!string.IsNullOrEmpty(objDistrito.NOME)) { vAND += "AND DISTRITO.NOME = ?NOME "; cmd.Parameters.AddWithValue("?NOME", objDistrito.NOME); }
            if (blnCODNUM && objDistrito.CODNUM != 0) { vAND += "AND DISTRITO.CODNUM = ?CODNUM "; cmd.Parameters.AddWithValue("?CODNUM", objDistrito.CODNUM); }
            if (objDistrito.CODCID != 0) { vAND += "AND DISTRITO.CODCID = ?CODCID "; cmd.Parameters.AddWithValue("?CODCID", objDistrito.CODCID); }
        }

        /// <summary>
        /// Distritos com município e UF (CODEND, NOMDIS, IDDIS, NOMCID, IDCID, NOMUF, IDUF), com as condições e a ordem
        /// montadas em vAND e vORDERBY e os valores delas já passados ao comando
        /// </summary>
        private DataTable ConsultarComMunicipioUF(MySqlCommand cmd)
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
                    vFILTER += "DISTRITO.COD AS CODEND, ";
                    // The aliases keep district, municipality and UF columns apart, since all
                    // three tables have CODNUM and both DISTRITO and MUNIC have NOME.
                    vFILTER += "DISTRITO.NOME AS NOMDIS, ";
                    vFILTER += "DISTRITO.CODNUM AS IDDIS, ";
                    vFILTER += "MUNIC.NOME AS NOMCID, ";
                    vFILTER += "MUNIC.CODNUM AS IDCID, ";
                    vFILTER += "UF.UF AS NOMUF, ";
                    vFILTER += "UF.CODNUM AS IDUF ";

                    //junções
                    vINNERJOIN = " ";
                    // The LEFT JOINs keep districts with no matching municipality or UF, leaving
                    // NOMCID, IDCID, NOMUF and IDUF null, unless a condition on MUNIC, such as the
                    // one in Select2, filters those rows out.
                    vINNERJOIN += "LEFT JOIN MUNIC ON MUNIC.CODNUM = DISTRITO.CODCID ";
                    vINNERJOIN += "LEFT JOIN UF ON UF.CODNUM = MUNIC.CODUF ";

                    // Setting CommandText here, after vFILTER and vINNERJOIN are complete, is what
                    // turns the accumulated pieces into the SQL.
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
                // The helper disposes the command it was given, so the caller must not use cmd
                // after the call.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Distritos (COD, NOME), com as condições e a ordem montadas em vAND e vORDERBY e os valores delas já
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

                    // COD and NOME are left unqualified because no table is joined here.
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
                cmd.Dispose();
            }
        }
    }
}
