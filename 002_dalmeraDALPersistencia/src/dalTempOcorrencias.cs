/*
 * Fills and reads the per-user table of reading occurrences, TEMPOCORRENCIAS, in MySQL. Execute
 * copies the month's readings that have an occurrence code from LEITMENSAL, with the description
 * from OCORRENCIA, and stamps each row with the user and reference month. Insert adds one row by
 * hand and Delete removes rows by the filled fields. The Select methods return the rows, the
 * distinct codes or the count per code. Every method builds its SQL by appending text to three
 * instance fields that the Query properties join. It then runs the command through a MySQL
 * transaction manager from FabricaGerenciadorTransacao.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTempOcorrencias
    {
        /// <summary>
        /// vFILTER holds the column list or the SET assignments, vAND the WHERE conditions (for
        /// Execute, the whole command) and vORDERBY the trailing GROUP BY or ORDER BY. Each method
        /// appends to them with += and nothing resets them, so the text from one call stays for the
        /// next call on the same instance; use a new instance per call. Fields that were never set
        /// are null, which C# string concatenation treats as empty.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;

        // Colunas da ocorrência gravadas na tabela do usuário
        private const string vCAMPOS = "NM_USUARIO, MESANO_REF, ZONA, LIVRO, CONTA, ROTA, NOME, CODOCOR, DESOCOR";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TEMPOCORRENCIAS WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TEMPOCORRENCIAS SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TEMPOCORRENCIAS WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        /// <summary>
        /// Inclui uma ocorrência de leitura na tabela do usuário
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        public void Insert(entidadeTempOcorrencias objTempOcorrencias)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The SET list is built before the command is created because QueryInsert is
                    // read only once, when the MySqlCommand constructor receives it. All nine
                    // columns are written with whatever the entity holds, whether or not they are
                    // filled.
                    vFILTER += "NM_USUARIO = ?NM_USUARIO, ";
                    vFILTER += "MESANO_REF = ?MESANO_REF, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "ROTA = ?ROTA, ";
                    vFILTER += "NOME = ?NOME, ";
                    vFILTER += "CODOCOR = ?CODOCOR, ";
                    vFILTER += "DESOCOR = ?DESOCOR ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?NM_USUARIO", objTempOcorrencias.NM_USUARIO);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objTempOcorrencias.MESANO_REF);
                    cmd.Parameters.AddWithValue("?ZONA", objTempOcorrencias.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objTempOcorrencias.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objTempOcorrencias.CONTA);
                    cmd.Parameters.AddWithValue("?ROTA", objTempOcorrencias.ROTA);
                    cmd.Parameters.AddWithValue("?NOME", objTempOcorrencias.NOME);
                    cmd.Parameters.AddWithValue("?CODOCOR", objTempOcorrencias.CODOCOR);
                    cmd.Parameters.AddWithValue("?DESOCOR", objTempOcorrencias.DESOCOR);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack, and the finally
                // block still disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui as ocorrências do usuário pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        public void Delete(entidadeTempOcorrencias objTempOcorrencias)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();
                    // The filters must be added before CommandText is set: QueryDelete is read at
                    // that moment, so any condition appended later would not reach the command. If
                    // no field is filled, vAND stays empty and the command becomes DELETE FROM
                    // TEMPOCORRENCIAS WHERE 1 = 1, which removes the rows of every user.
                    FiltrarCamposInformados(cmd, objTempOcorrencias);
                    cmd.CommandText = QueryDelete;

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
        /// Preenche a tabela do usuário com as leituras do mês (LEITMENSAL) que têm ocorrência,
        /// com a descrição da ocorrência; ROTA, ZONA, LIVRO, CONTA e CODOCOR, quando preenchidos, limitam as leituras
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        public void Execute(entidadeTempOcorrencias objTempOcorrencias)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();
                    // NM_USUARIO and MESANO_REF are always bound, even when empty or zero. They
                    // are selected as constants that stamp each inserted row, not used as filters.
                    cmd.Parameters.AddWithValue("?NM_USUARIO", objTempOcorrencias.NM_USUARIO);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objTempOcorrencias.MESANO_REF);

                    // Here vAND carries the whole INSERT ... SELECT, which QueryExecute returns
                    // followed by vORDERBY. The order of vCAMPOS must match the SELECT list column
                    // by column: L.OCORRENC fills CODOCOR and O.DESCRICAO fills DESOCOR.
                    vAND += "INSERT INTO TEMPOCORRENCIAS (" + vCAMPOS + ") ";
                    vAND += "SELECT ?NM_USUARIO, ?MESANO_REF, L.ZONA, L.LIVRO, L.CONTA, L.ROTA, L.NOME, L.OCORRENC, O.DESCRICAO ";
                    vAND += "  FROM LEITMENSAL L ";
                    // The LEFT JOIN keeps a reading whose code has no row in OCORRENCIA, and
                    // DESOCOR is then NULL for that row.
                    vAND += "  LEFT JOIN OCORRENCIA O ON (O.COD = L.OCORRENC) ";
                    // Leading zeros are stripped before the test, so '000' becomes '' and is
                    // skipped, while '012' becomes '12' and is kept. A NULL OCORRENC yields NULL
                    // <> '', which is not true, so that reading is skipped as well.
                    vAND += " WHERE TRIM(LEADING '0' FROM L.OCORRENC) <> '' "; // sem ocorrência: vazio ou zero
                    // The optional filters test LEITMENSAL columns through the L. alias, and
                    // CODOCOR is compared with L.OCORRENC. A filter is added only when its field
                    // is not null or empty.
                    if (!string.IsNullOrEmpty(objTempOcorrencias.ROTA)) { vAND += "AND L.ROTA = ?ROTA "; cmd.Parameters.AddWithValue("?ROTA", objTempOcorrencias.ROTA); }
                    if (!string.IsNullOrEmpty(objTempOcorrencias.ZONA)) { vAND += "AND L.ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objTempOcorrencias.ZONA); }
                    if (!string.IsNullOrEmpty(objTempOcorrencias.LIVRO)) { vAND += "AND L.LIVRO = ?LIVRO "; cmd.Parameters.AddWithValue("?LIVRO", objTempOcorrencias.LIVRO); }
                    if (!string.IsNullOrEmpty(objTempOcorrencias.CONTA)) { vAND += "AND L.CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objTempOcorrencias.CONTA); }
                    if (!string.IsNullOrEmpty(objTempOcorrencias.CODOCOR)) { vAND += "AND L.OCORRENC = ?CODOCOR "; cmd.Parameters.AddWithValue("?CODOCOR", objTempOcorrencias.CODOCOR); }

                    // A single space in vORDERBY leaves nothing after the INSERT ... SELECT.
                    vORDERBY = " ";

                    // CommandText is read only now, after every condition has been appended to
                    // vAND.
                    cmd.CommandText = QueryExecute;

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
        /// Seleciona as ocorrências do usuário pelos campos preenchidos na entidade, por zona, livro e conta
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeTempOcorrencias objTempOcorrencias)
        {
            // Select and Select_4 return the same vCAMPOS columns and differ only in sort order:
            // here it is zone, book, account, while Select_4 puts ROTA first.
            vFILTER += vCAMPOS + " ";
            vORDERBY = "ORDER BY ZONA, LIVRO, CONTA ";

            return Consultar(objTempOcorrencias);
        }

        /// <summary>
        /// Seleciona os códigos de ocorrência encontrados para o usuário (um por código)
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        /// <returns>DataTable</returns>
        public DataTable Select_1(entidadeTempOcorrencias objTempOcorrencias)
        {
            // DISTINCT applies to the CODOCOR and DESOCOR pair, so one code stored with two
            // different descriptions gives two rows.
            vFILTER += "DISTINCT CODOCOR, DESOCOR ";
            vORDERBY = "ORDER BY CODOCOR ";

            return Consultar(objTempOcorrencias);
        }

        /// <summary>
        /// Quantidade de unidades do usuário por código de ocorrência
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        /// <returns>DataTable</returns>
        public DataTable Select_2(entidadeTempOcorrencias objTempOcorrencias)
        {
            // vORDERBY carries the GROUP BY as well. This works because QuerySelect places
            // vORDERBY after the WHERE conditions. Example: rows with code A three times and code
            // B once give two rows, with QUANTIDADE 3 and 1.
            vFILTER += "CODOCOR, DESOCOR, COUNT(*) AS QUANTIDADE ";
            vORDERBY = "GROUP BY CODOCOR, DESOCOR ORDER BY CODOCOR ";

            return Consultar(objTempOcorrencias);
        }

        /// <summary>
        /// Seleciona as ocorrências do usuário pelos campos preenchidos na entidade, na ordem das rotas
        /// </summary>
        /// <param name="objTempOcorrencias">objeto de entidadeTempOcorrencias</param>
        /// <returns>DataTable</returns>
        public DataTable Select_4(entidadeTempOcorrencias objTempOcorrencias)
        {
            vFILTER += vCAMPOS + " ";
            vORDERBY = "ORDER BY ROTA, ZONA, LIVRO, CONTA ";

            return Consultar(objTempOcorrencias);
        }

        /// <summary>
        /// Runs the SELECT that the calling method has prepared. It appends the filters to vAND and
        /// then reads QuerySelect, so vFILTER and vORDERBY must already be set, as each of the four
        /// Select methods does before calling it.
        /// </summary>
        private DataTable Consultar(entidadeTempOcorrencias objTempOcorrencias)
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
                    FiltrarCamposInformados(cmd, objTempOcorrencias);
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
        /// Acrescenta a vAND uma condição para cada campo informado (NM_USUARIO, MESANO_REF, ZONA, LIVRO, CONTA, ROTA, CODOCOR) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeTempOcorrencias objTempOcorrencias)
        {
            if (!string.IsNullOrEmpty(objTempOcorrencias.NM_USUARIO)) { vAND += "AND NM_USUARIO = ?NM_USUARIO "; cmd.Parameters.AddWithValue("?NM_USUARIO", objTempOcorrencias.NM_USUARIO); }
            // MESANO_REF is compared with 0, which means no month filter. Example: when only
            // NM_USUARIO and MESANO_REF are filled, vAND becomes "AND NM_USUARIO = ?NM_USUARIO AND
            // MESANO_REF = ?MESANO_REF ". NOME and DESOCOR are never used as filters.
            if (objTempOcorrencias.MESANO_REF != 0) { vAND += "AND MESANO_REF = ?MESANO_REF "; cmd.Parameters.AddWithValue("?MESANO_REF", objTempOcorrencias.MESANO_REF); }
            if (!string.IsNullOrEmpty(objTempOcorrencias.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objTempOcorrencias.ZONA); }
            if (!string.IsNullOrEmpty(objTempOcorrencias.LIVRO)) { vAND += "AND LIVRO = ?LIVRO "; cmd.Parameters.AddWithValue("?LIVRO", objTempOcorrencias.LIVRO); }
            if (!string.IsNullOrEmpty(objTempOcorrencias.CONTA)) { vAND += "AND CONTA = ?CONTA "; cmd.Parameters.AddWithValue("?CONTA", objTempOcorrencias.CONTA); }
            if (!string.IsNullOrEmpty(objTempOcorrencias.ROTA)) { vAND += "AND ROTA = ?ROTA "; cmd.Parameters.AddWithValue("?ROTA", objTempOcorrencias.ROTA); }
            if (!string.IsNullOrEmpty(objTempOcorrencias.CODOCOR)) { vAND += "AND CODOCOR = ?CODOCOR "; cmd.Parameters.AddWithValue("?CODOCOR", objTempOcorrencias.CODOCOR); }
        }
    }
}
