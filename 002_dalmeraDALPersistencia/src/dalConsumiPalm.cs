/*
 * Stores, lists and deletes rows of CONSUMIPALM, the collector's reading records located by ROTA,
 * ZONA, LIVRO and CONTA. Insert writes each column of CAMPOS as a named parameter. Both Select
 * methods share Consultar, which selects CAMPOS, adds an optional fixed condition and the
 * informed-field filters, and orders by ROTA and SEQ; Delete uses the same filters. Each statement
 * text is read from a Query property once vFILTER and vAND are complete, and runs on the fat_BD
 * connection through a MySQL transaction manager.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// vAND starts null and is only appended to, so each instance builds a single statement;
    /// Consultar assigns vFILTER and vORDERBY outright.
    /// </summary>
    public class dalConsumiPalm
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Never assigned in the code shown, so it adds nothing between FROM CONSUMIPALM and WHERE.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONSUMIPALM " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONSUMIPALM SET " + vFILTER; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CONSUMIPALM WHERE 1 = 1 " + vAND; } }

        // colunas do registro de leitura do coletor
        private const string CAMPOS =
            "UNIQUEID, CATEGORY, DIRTY, SECRET, STATUS, ROTA, SEQ, ZONA, LIVRO, CONTA, SETOR, LEIT_ANT, LEIT_ATUAL, " +
            "MEDIDOR, NOME, ENDERECO, MUNICIP, MEDIA, OCORRENC, DATA, MEDKVARH, KVARH, KVARHATUAL, SITUACAO, Z_OUTROS, Z_USUARIO ";

        // filtros: os campos informados na entidade
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeConsumiPalm objConsumiPalm)
        {
            // UNIQUEID 0 and a null or empty ROTA, ZONA, LIVRO or CONTA add no condition; each
            // informed field narrows the result, all joined with AND. Example: ROTA "3" and LIVRO
            // "12" append " AND ROTA = ?ROTA  AND LIVRO = ?LIVRO " with both parameters.
            if (objConsumiPalm.UNIQUEID != 0)
            {
                vAND += " AND UNIQUEID = ?UNIQUEID ";
                cmd.Parameters.AddWithValue("?UNIQUEID", objConsumiPalm.UNIQUEID);
            }
            if (!string.IsNullOrEmpty(objConsumiPalm.ROTA))
            {
                vAND += " AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objConsumiPalm.ROTA);
            }
            if (!string.IsNullOrEmpty(objConsumiPalm.ZONA))
            {
                vAND += " AND ZONA = ?ZONA ";
                cmd.Parameters.AddWithValue("?ZONA", objConsumiPalm.ZONA);
            }
            if (!string.IsNullOrEmpty(objConsumiPalm.LIVRO))
            {
                vAND += " AND LIVRO = ?LIVRO ";
                cmd.Parameters.AddWithValue("?LIVRO", objConsumiPalm.LIVRO);
            }
            if (!string.IsNullOrEmpty(objConsumiPalm.CONTA))
            {
                vAND += " AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?CONTA", objConsumiPalm.CONTA);
            }
        }

        // executa o comando montado em cmd com o texto strQuery
        private void Executar(MySqlCommand cmd, string strQuery)
        {
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The text comes from the Query property the caller read when passing it; the
                    // parameters already on cmd stay attached.
                    cmd.CommandText = strQuery;
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposes the caller's command, so it serves one execution only.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // registros do coletor (CAMPOS) na ordem da rota: a condição strCondicao e os campos informados
        private DataTable Consultar(entidadeConsumiPalm objConsumiPalm, string strCondicao)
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

                    // Assigned rather than appended, so the column list is exactly CAMPOS on every
                    // call.
                    vFILTER = CAMPOS;

                    // The fixed condition goes first and the informed filters after it; an empty
                    // strCondicao adds nothing. With Select_1 and ROTA "3" the WHERE reads "1 = 1
                    // AND DIRTY = 1  AND ROTA = ?ROTA ".
                    vAND += strCondicao;
                    FiltrarCamposInformados(cmd, objConsumiPalm);

                    vORDERBY = " ORDER BY ROTA, SEQ ";

                    // Read only after vFILTER, vAND and vORDERBY are set above; read earlier, the
                    // text would lack the filters.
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

        #region Insert
        /// <summary>
        /// Inclui o registro de leitura do coletor (Palm)
        /// </summary>
        public void Insert(entidadeConsumiPalm objConsumiPalm)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Writes the same columns CAMPOS lists; the last has no comma, closing the SET list,
            // and each ?NAME is paired by name with the parameter added below.
            vFILTER += "UNIQUEID   = ?UNIQUEID, ";
            vFILTER += "CATEGORY   = ?CATEGORY, ";
            vFILTER += "DIRTY      = ?DIRTY, ";
            vFILTER += "SECRET     = ?SECRET, ";
            vFILTER += "STATUS     = ?STATUS, ";
            vFILTER += "ROTA       = ?ROTA, ";
            vFILTER += "SEQ        = ?SEQ, ";
            vFILTER += "ZONA       = ?ZONA, ";
            vFILTER += "LIVRO      = ?LIVRO, ";
            vFILTER += "CONTA      = ?CONTA, ";
            vFILTER += "SETOR      = ?SETOR, ";
            vFILTER += "LEIT_ANT   = ?LEIT_ANT, ";
            vFILTER += "LEIT_ATUAL = ?LEIT_ATUAL, ";
            vFILTER += "MEDIDOR    = ?MEDIDOR, ";
            vFILTER += "NOME       = ?NOME, ";
            vFILTER += "ENDERECO   = ?ENDERECO, ";
            vFILTER += "MUNICIP    = ?MUNICIP, ";
            vFILTER += "MEDIA      = ?MEDIA, ";
            vFILTER += "OCORRENC   = ?OCORRENC, ";
            vFILTER += "DATA       = ?DATA, ";
            vFILTER += "MEDKVARH   = ?MEDKVARH, ";
            vFILTER += "KVARH      = ?KVARH, ";
            vFILTER += "KVARHATUAL = ?KVARHATUAL, ";
            vFILTER += "SITUACAO   = ?SITUACAO, ";
            vFILTER += "Z_OUTROS   = ?Z_OUTROS, ";
            vFILTER += "Z_USUARIO  = ?Z_USUARIO ";

            cmd.Parameters.AddWithValue("?UNIQUEID", objConsumiPalm.UNIQUEID);
            cmd.Parameters.AddWithValue("?CATEGORY", objConsumiPalm.CATEGORY);
            cmd.Parameters.AddWithValue("?DIRTY", objConsumiPalm.DIRTY);
            cmd.Parameters.AddWithValue("?SECRET", objConsumiPalm.SECRET);
            cmd.Parameters.AddWithValue("?STATUS", objConsumiPalm.STATUS);
            cmd.Parameters.AddWithValue("?ROTA", objConsumiPalm.ROTA);
            cmd.Parameters.AddWithValue("?SEQ", objConsumiPalm.SEQ);
            cmd.Parameters.AddWithValue("?ZONA", objConsumiPalm.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConsumiPalm.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConsumiPalm.CONTA);
            cmd.Parameters.AddWithValue("?SETOR", objConsumiPalm.SETOR);
            cmd.Parameters.AddWithValue("?LEIT_ANT", objConsumiPalm.LEIT_ANT);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objConsumiPalm.LEIT_ATUAL);
            cmd.Parameters.AddWithValue("?MEDIDOR", objConsumiPalm.MEDIDOR);
            cmd.Parameters.AddWithValue("?NOME", objConsumiPalm.NOME);
            cmd.Parameters.AddWithValue("?ENDERECO", objConsumiPalm.ENDERECO);
            cmd.Parameters.AddWithValue("?MUNICIP", objConsumiPalm.MUNICIP);
            cmd.Parameters.AddWithValue("?MEDIA", objConsumiPalm.MEDIA);
            cmd.Parameters.AddWithValue("?OCORRENC", objConsumiPalm.OCORRENC);
            cmd.Parameters.AddWithValue("?DATA", objConsumiPalm.DATA);
            cmd.Parameters.AddWithValue("?MEDKVARH", objConsumiPalm.MEDKVARH);
            cmd.Parameters.AddWithValue("?KVARH", objConsumiPalm.KVARH);
            cmd.Parameters.AddWithValue("?KVARHATUAL", objConsumiPalm.KVARHATUAL);
            cmd.Parameters.AddWithValue("?SITUACAO", objConsumiPalm.SITUACAO);
            cmd.Parameters.AddWithValue("?Z_OUTROS", objConsumiPalm.Z_OUTROS);
            cmd.Parameters.AddWithValue("?Z_USUARIO", objConsumiPalm.Z_USUARIO);

            // QueryInsert is read when this argument is evaluated, after vFILTER is complete;
            // Executar disposes cmd.
            Executar(cmd, QueryInsert);
        }
        #endregion

        #region Select
        /// <summary>
        /// Consulta os registros de leitura do coletor
        /// </summary>
        public DataTable Select(entidadeConsumiPalm objConsumiPalm)
        {
            // An empty condition, so only the informed fields filter the records.
            return Consultar(objConsumiPalm, "");
        }
        #endregion

        #region Select_1
        /// <summary>
        /// Consulta os registros alterados no coletor (DIRTY), os que voltam com a leitura
        /// </summary>
        public DataTable Select_1(entidadeConsumiPalm objConsumiPalm)
        {
            // DIRTY = 1 limits the result to records flagged in the collector; the informed-field
            // filters still apply on top of it.
            return Consultar(objConsumiPalm, " AND DIRTY = 1 ");
        }
        #endregion

        #region Delete
        /// <summary>
        /// Exclui os registros de leitura do coletor
        /// </summary>
        public void Delete(entidadeConsumiPalm objConsumiPalm)
        {
            MySqlCommand cmd = new MySqlCommand();

            // With no field informed vAND stays empty and the statement is "DELETE FROM
            // CONSUMIPALM WHERE 1 = 1 ", which removes every row; giving ROTA, for example, limits
            // it to that route.
            FiltrarCamposInformados(cmd, objConsumiPalm);

            Executar(cmd, QueryDelete);
        }
        #endregion
    }
}
