/*
 * Builds parameterised MySQL statements on the CONCORTE table and runs them through the
 * transaction manager returned by FabricaGerenciadorTransacao. Each public method fills the string
 * fields vFILTER, vAND and vORDERBY and adds values to a new MySqlCommand. QuerySelect or
 * QueryUpdate then joins those fields into the final text when it is read. The update methods go
 * through AtualizarAviso or straight to Executar, and the queries go through Consultar, which
 * returns the rows as a DataTable. Both runners dispose the command when they finish, so each
 * command runs one statement only.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// The clause fields are only appended to by the helpers and the column lists, and nothing
    /// clears them. Each call therefore needs its own instance: a second call on the same object
    /// would carry the first call's SET columns and AND conditions into its text.
    /// </summary>
    public class dalConcorte
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Never assigned in this class, so it stays null, and a null string adds nothing when it
        /// is concatenated into QuerySelect.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds the AND conditions that follow WHERE 1 = 1. It starts null, which concatenates as
        /// empty, so a query with no filter informed returns every row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Holds the text placed after the conditions. SelectCount stores a GROUP BY here, and
        /// Select_1 leaves it null.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONCORTE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONCORTE SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        // colunas do aviso de corte nas consultas Select e Select_Alternativo
        private const string CAMPOS = "ZONA, LIVRO, CONTA, UNID_ID, CONS_ID, MESANO, NOME, NUMNF, VALOR, PRAZOREAV, REGNUM, SIT, DATAVENC ";

        // filtro AND strCampo = ?strCampo, com o valor no comando
        private void FiltrarCampo(MySqlCommand cmd, string strCampo, object objValor)
        {
            // The column name goes into both the SQL text and the parameter name, so strCampo must
            // be a real column name; only the value travels as a parameter. Example: strCampo =
            // "NUMNF" appends " AND NUMNF = ?NUMNF " and adds ?NUMNF with objValor.
            vAND += " AND " + strCampo + " = ?" + strCampo + " ";
            cmd.Parameters.AddWithValue("?" + strCampo, objValor);
        }

        // o filtro do campo, só quando informado (texto não vazio, número diferente de zero)
        private void FiltrarSeInformado(MySqlCommand cmd, string strCampo, string strValor)
        {
            // A null or empty string counts as not informed and adds no condition, so that column
            // does not narrow the query.
            if (!string.IsNullOrEmpty(strValor))
                FiltrarCampo(cmd, strCampo, strValor);
        }

        private void FiltrarSeInformado(MySqlCommand cmd, string strCampo, int intValor)
        {
            // Zero stands for not informed, so this overload cannot express a filter for the value
            // 0 itself.
            if (intValor != 0)
                FiltrarCampo(cmd, strCampo, intValor);
        }

        private void FiltrarSeInformado(MySqlCommand cmd, string strCampo, double dblValor)
        {
            // The same rule applies to doubles: an exact 0 is skipped, and any other value,
            // negatives included, becomes an equality filter.
            if (dblValor != 0)
                FiltrarCampo(cmd, strCampo, dblValor);
        }

        // UPDATE dos campos já postos em vFILTER e em cmd, no aviso de corte REGNUM
        private void AtualizarAviso(MySqlCommand cmd, entidadeConcorte objConcorte)
        {
            // REGNUM is added whatever its value, so these updates target the rows with that
            // REGNUM. The SET list and its parameters must already be in vFILTER and cmd.
            FiltrarCampo(cmd, "REGNUM", objConcorte.REGNUM);

            Executar(cmd, QueryUpdate);
        }

        // executa o comando montado em cmd com o texto strQuery
        private void Executar(MySqlCommand cmd, string strQuery)
        {
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // The fat_BD connection is set on a new ConexaoBD before the factory is asked for
                // the MySQL manager. The using block disposes the manager, and the finally block
                // disposes the command, on success and on failure.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CommandText is set only here, after every clause and parameter is in place,
                    // so the statement reflects the fields as they stand at this call.
                    cmd.CommandText = strQuery;
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows the same exception with its stack trace intact; the finally block still
                // disposes cmd.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // SELECT montado em vFILTER, vAND e vORDERBY, com os parâmetros já postos em cmd
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dtRetorno = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // QuerySelect is read here, so the caller must set vFILTER, vAND and vORDERBY
                    // before calling Consultar.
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

        #region Update
        /// <summary>
        /// Altera o aviso de corte
        /// </summary>
        public void Update(entidadeConcorte objConcorte)
        {
            // Writes every listed column from the entity to the row with its REGNUM, so a property
            // left at its default value is written to the table too.
            MySqlCommand cmd = new MySqlCommand();

            // Each ?NAME placeholder in this SET list needs a parameter of the same name below.
            // The last item has no trailing comma, which keeps the text valid before WHERE.
            vFILTER += "ZONA           = ?ZONA, ";
            vFILTER += "LIVRO          = ?LIVRO, ";
            vFILTER += "CONTA          = ?CONTA, ";
            vFILTER += "ROTA           = ?ROTA, ";
            vFILTER += "NOME           = ?NOME, ";
            vFILTER += "NUMNF          = ?NUMNF, ";
            vFILTER += "MESANO         = ?MESANO, ";
            vFILTER += "DATAREAV       = ?DATAREAV, ";
            vFILTER += "SIT            = ?SIT, ";
            vFILTER += "PRAZOREAV      = ?PRAZOREAV, ";
            vFILTER += "DATAENTREGA    = ?DATAENTREGA, ";
            vFILTER += "DATACORTE      = ?DATACORTE, ";
            vFILTER += "DATAPAG        = ?DATAPAG, ";
            vFILTER += "CONS_ID        = ?CONS_ID, ";
            vFILTER += "UNID_ID        = ?UNID_ID, ";
            vFILTER += "TA             = ?TA, ";
            vFILTER += "CODBARRA       = ?CODBARRA, ";
            vFILTER += "DVCODBARRA     = ?DVCODBARRA, ";
            vFILTER += "ORDIMP         = ?ORDIMP, ";
            vFILTER += "AUXIMP         = ?AUXIMP, ";
            vFILTER += "SITUACAO       = ?SITUACAO, ";
            vFILTER += "ENDERECO       = ?ENDERECO, ";
            vFILTER += "DATAVENC       = ?DATAVENC, ";
            vFILTER += "MEDIDOR        = ?MEDIDOR, ";
            vFILTER += "VALOR          = ?VALOR, ";
            vFILTER += "DATAPRAZO      = ?DATAPRAZO, ";
            vFILTER += "CODCLAS        = ?CODCLAS, ";
            vFILTER += "GRAFICA        = ?GRAFICA, ";
            vFILTER += "IMPRESSAO      = ?IMPRESSAO, ";
            vFILTER += "AP_SAUDE       = ?AP_SAUDE, ";
            vFILTER += "LEITURA        = ?LEITURA, ";
            vFILTER += "FAT_NUMNF      = ?FAT_NUMNF, ";
            vFILTER += "FAT_ANOMES_FAT = ?FAT_ANOMES_FAT ";

            // The parameters need not follow the order of the SET list, because MySqlCommand
            // matches them by name.
            cmd.Parameters.AddWithValue("?ZONA", objConcorte.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConcorte.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConcorte.CONTA);
            cmd.Parameters.AddWithValue("?ROTA", objConcorte.ROTA);
            cmd.Parameters.AddWithValue("?NOME", objConcorte.NOME);
            cmd.Parameters.AddWithValue("?NUMNF", objConcorte.NUMNF);
            cmd.Parameters.AddWithValue("?MESANO", objConcorte.MESANO);
            cmd.Parameters.AddWithValue("?DATAREAV", objConcorte.DATAREAV);
            cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);
            cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
            cmd.Parameters.AddWithValue("?DATAENTREGA", objConcorte.DATAENTREGA);
            cmd.Parameters.AddWithValue("?DATACORTE", objConcorte.DATACORTE);
            cmd.Parameters.AddWithValue("?DATAPAG", objConcorte.DATAPAG);
            cmd.Parameters.AddWithValue("?CONS_ID", objConcorte.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objConcorte.UNID_ID);
            cmd.Parameters.AddWithValue("?TA", objConcorte.TA);
            cmd.Parameters.AddWithValue("?CODBARRA", objConcorte.CODBARRA);
            cmd.Parameters.AddWithValue("?DVCODBARRA", objConcorte.DVCODBARRA);
            cmd.Parameters.AddWithValue("?ORDIMP", objConcorte.ORDIMP);
            cmd.Parameters.AddWithValue("?AUXIMP", objConcorte.AUXIMP);
            cmd.Parameters.AddWithValue("?SITUACAO", objConcorte.SITUACAO);
            cmd.Parameters.AddWithValue("?ENDERECO", objConcorte.ENDERECO);
            cmd.Parameters.AddWithValue("?DATAVENC", objConcorte.DATAVENC);
            cmd.Parameters.AddWithValue("?MEDIDOR", objConcorte.MEDIDOR);
            cmd.Parameters.AddWithValue("?VALOR", objConcorte.VALOR);
            cmd.Parameters.AddWithValue("?DATAPRAZO", objConcorte.DATAPRAZO);
            cmd.Parameters.AddWithValue("?CODCLAS", objConcorte.CODCLAS);
            cmd.Parameters.AddWithValue("?GRAFICA", objConcorte.GRAFICA);
            cmd.Parameters.AddWithValue("?IMPRESSAO", objConcorte.IMPRESSAO);
            cmd.Parameters.AddWithValue("?AP_SAUDE", objConcorte.AP_SAUDE);
            cmd.Parameters.AddWithValue("?LEITURA", objConcorte.LEITURA);
            cmd.Parameters.AddWithValue("?FAT_NUMNF", objConcorte.FAT_NUMNF);
            cmd.Parameters.AddWithValue("?FAT_ANOMES_FAT", objConcorte.FAT_ANOMES_FAT);

            // Adds AND REGNUM = ?REGNUM and runs QueryUpdate.
            AtualizarAviso(cmd, objConcorte);
        }
        #endregion

        #region Update_1
        /// <summary>
        /// Registra a entrega do aviso de corte e o prazo de reaviso
        /// </summary>
        public void Update_1(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Only DATAENTREGA, PRAZOREAV and SIT change; every other column of the row keeps its
            // stored value.
            vFILTER += "DATAENTREGA = ?DATAENTREGA, ";
            vFILTER += "PRAZOREAV   = ?PRAZOREAV, ";
            vFILTER += "SIT         = ?SIT ";

            cmd.Parameters.AddWithValue("?DATAENTREGA", objConcorte.DATAENTREGA);
            cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
            cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

            AtualizarAviso(cmd, objConcorte);
        }
        #endregion

        #region Update_2
        /// <summary>
        /// Registra o corte da unidade consumidora com a leitura do corte
        /// </summary>
        public void Update_2(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Only DATACORTE, LEITURA and SIT change on the row with the entity's REGNUM.
            vFILTER += "DATACORTE = ?DATACORTE, ";
            vFILTER += "LEITURA   = ?LEITURA, ";
            vFILTER += "SIT       = ?SIT ";

            cmd.Parameters.AddWithValue("?DATACORTE", objConcorte.DATACORTE);
            cmd.Parameters.AddWithValue("?LEITURA", objConcorte.LEITURA);
            cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

            AtualizarAviso(cmd, objConcorte);
        }
        #endregion

        #region Update_3
        /// <summary>
        /// Registra o pagamento da fatura do aviso de corte
        /// </summary>
        public void Update_3(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            vFILTER += "DATAPAG = ?DATAPAG, ";
            vFILTER += "SIT     = ?SIT ";

            cmd.Parameters.AddWithValue("?DATAPAG", objConcorte.DATAPAG);
            cmd.Parameters.AddWithValue("?SIT", objConcorte.SIT);

            // Rows are chosen by NUMNF and MESANO here, not by REGNUM. Both conditions are added
            // even when their values are empty or zero, so every row that matches that pair gets
            // the same DATAPAG and SIT.
            FiltrarCampo(cmd, "NUMNF", objConcorte.NUMNF);
            FiltrarCampo(cmd, "MESANO", objConcorte.MESANO);

            Executar(cmd, QueryUpdate);
        }
        #endregion

        #region Select
        /// <summary>
        /// Consulta os avisos de corte
        /// </summary>
        public DataTable Select(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            // vFILTER is assigned, not appended, so the column list is exactly CAMPOS; vAND is
            // still appended to.
            vFILTER = CAMPOS;

            // Each criterion uses the overload that matches its property's type and is skipped
            // when null, empty or zero; the rest are joined with AND. Example: with only ZONA and
            // SIT informed, vAND becomes " AND ZONA = ?ZONA  AND SIT = ?SIT " and cmd holds those
            // two parameters.
            FiltrarSeInformado(cmd, "REGNUM", objConcorte.REGNUM);
            FiltrarSeInformado(cmd, "ZONA", objConcorte.ZONA);
            FiltrarSeInformado(cmd, "LIVRO", objConcorte.LIVRO);
            FiltrarSeInformado(cmd, "CONTA", objConcorte.CONTA);
            FiltrarSeInformado(cmd, "UNID_ID", objConcorte.UNID_ID);
            FiltrarSeInformado(cmd, "CONS_ID", objConcorte.CONS_ID);
            FiltrarSeInformado(cmd, "MESANO", objConcorte.MESANO);
            FiltrarSeInformado(cmd, "NUMNF", objConcorte.NUMNF);
            FiltrarSeInformado(cmd, "SIT", objConcorte.SIT);
            // ROTA can filter the rows even though it is not among the CAMPOS columns returned.
            FiltrarSeInformado(cmd, "ROTA", objConcorte.ROTA);

            // Rows come grouped by ZONA, LIVRO and CONTA, with MESANO in order within each
            // account.
            vORDERBY = " ORDER BY ZONA, LIVRO, CONTA, MESANO ";

            return Consultar(cmd);
        }
        #endregion

        #region Select_Alternativo
        /// <summary>
        /// Consulta os avisos de corte da rota com o prazo de reaviso vencido
        /// </summary>
        public DataTable Select_Alternativo(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            vFILTER = CAMPOS;

            // Only ROTA, MESANO and SIT serve as exact filters here; ZONA, LIVRO, CONTA and REGNUM
            // from the entity are ignored.
            FiltrarSeInformado(cmd, "ROTA", objConcorte.ROTA);
            FiltrarSeInformado(cmd, "MESANO", objConcorte.MESANO);
            FiltrarSeInformado(cmd, "SIT", objConcorte.SIT);
            // avisos com o prazo de reaviso vencido até a data informada
            if (objConcorte.PRAZOREAV != DateTime.MinValue)
            {
                // DateTime.MinValue is the default of an unset DateTime and means no date filter.
                // Any other value keeps the rows whose PRAZOREAV falls on or before it, the bound
                // itself included.
                vAND += " AND PRAZOREAV <= ?PRAZOREAV ";
                cmd.Parameters.AddWithValue("?PRAZOREAV", objConcorte.PRAZOREAV);
            }

            // Orders by ROTA first, though ROTA is not among the returned CAMPOS columns; MySQL
            // accepts ordering by a column that is not in the SELECT list.
            vORDERBY = " ORDER BY ROTA, ZONA, LIVRO, CONTA ";

            return Consultar(cmd);
        }
        #endregion

        #region Select_1
        /// <summary>
        /// Consulta todos os dados do aviso de corte
        /// </summary>
        public DataTable Select_1(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Returns every column that Update writes, plus REGNUM. Here vFILTER is appended to,
            // so it must start empty.
            vFILTER += "ZONA, ";
            vFILTER += "LIVRO, ";
            vFILTER += "CONTA, ";
            vFILTER += "ROTA, ";
            vFILTER += "NOME, ";
            vFILTER += "NUMNF, ";
            vFILTER += "MESANO, ";
            vFILTER += "DATAREAV, ";
            vFILTER += "SIT, ";
            vFILTER += "PRAZOREAV, ";
            vFILTER += "DATAENTREGA, ";
            vFILTER += "DATACORTE, ";
            vFILTER += "DATAPAG, ";
            vFILTER += "CONS_ID, ";
            vFILTER += "UNID_ID, ";
            vFILTER += "TA, ";
            vFILTER += "REGNUM, ";
            vFILTER += "CODBARRA, ";
            vFILTER += "DVCODBARRA, ";
            vFILTER += "ORDIMP, ";
            vFILTER += "AUXIMP, ";
            vFILTER += "SITUACAO, ";
            vFILTER += "ENDERECO, ";
            vFILTER += "DATAVENC, ";
            vFILTER += "MEDIDOR, ";
            vFILTER += "VALOR, ";
            vFILTER += "DATAPRAZO, ";
            vFILTER += "CODCLAS, ";
            vFILTER += "GRAFICA, ";
            vFILTER += "IMPRESSAO, ";
            vFILTER += "AP_SAUDE, ";
            vFILTER += "LEITURA, ";
            vFILTER += "FAT_NUMNF, ";
            vFILTER += "FAT_ANOMES_FAT ";

            // Uses the same skip rules as Select. With no criterion informed, every row of
            // CONCORTE comes back.
            FiltrarSeInformado(cmd, "REGNUM", objConcorte.REGNUM);
            FiltrarSeInformado(cmd, "NUMNF", objConcorte.NUMNF);
            FiltrarSeInformado(cmd, "MESANO", objConcorte.MESANO);
            FiltrarSeInformado(cmd, "ZONA", objConcorte.ZONA);
            FiltrarSeInformado(cmd, "LIVRO", objConcorte.LIVRO);
            FiltrarSeInformado(cmd, "CONTA", objConcorte.CONTA);

            // No vORDERBY is set on this path, so the rows come back in whatever order MySQL
            // returns them.
            return Consultar(cmd);
        }
        #endregion

        #region SelectCount
        /// <summary>
        /// Quantidade de avisos de corte por situação
        /// </summary>
        public DataTable SelectCount(entidadeConcorte objConcorte)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Gives one row per SIT value, with its number of rows in QTDE.
            vFILTER += "SIT, ";
            vFILTER += "COUNT(*) AS QTDE ";

            FiltrarSeInformado(cmd, "MESANO", objConcorte.MESANO);
            FiltrarSeInformado(cmd, "ROTA", objConcorte.ROTA);

            // The GROUP BY goes in vORDERBY because QuerySelect places that field after the WHERE
            // conditions. Example: with only MESANO informed, the rows of that MESANO are counted
            // per SIT; with nothing informed, the counts cover the whole table.
            vORDERBY = " GROUP BY SIT ";

            return Consultar(cmd);
        }
        #endregion
    }
}
