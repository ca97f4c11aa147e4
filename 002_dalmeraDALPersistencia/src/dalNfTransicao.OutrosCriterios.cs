/*
 * Builds and runs two MySQL queries over the NFTRANSICAO and NF tables on the fat_BD connection
 * and returns each result as a DataTable. Both methods write SQL text into the class's shared
 * fragment fields (vFILTER, vINNERJOIN, vORDERBY, vAND). Only after that do they create the
 * command from QuerySelect or QueryExecute, so every fragment must be in place before that
 * property is read. Each optional filter adds its condition to the text and binds its parameter
 * under the same test, so the two blocks have to change together. The command is disposed in
 * finally, and the transaction manager is disposed by its using block after GetDataTable has
 * returned.
 */
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using dalmera.DAL.Conexao;


namespace dalmera.DAL.Persistencia
{
  public partial class dalNfTransicao
    {
        #region Select Outros Critérios

        /// <summary>
        /// Returns NFTRANSICAO rows with ITENSSERV set, filtered by the criteria on objNfTransicao.
        /// Each row is left-joined to CONSUM for C_CONSREG and C_MATRICULA, so a row with no
        /// matching CONSUM is kept and those two columns are null.
        /// </summary>
        public DataTable SelectOthersTables(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;

            // Declared outside the try so that finally can dispose it even when building the query
            // throws.
            MySqlCommand myCommand = null;
            // Assigned by the using statement below, which disposes it when the block ends.
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // fat_BD is selected before the MySQL transaction manager is obtained from the
                // factory.
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The manager is disposed when this block ends, so dt has to be filled inside it.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // The CONSUM columns get a C_ prefix so they stay distinct from the
                    // NFTRANSICAO.* columns in the result.
                    vFILTER += " NFTRANSICAO.*, CONSUM.CONSREG as C_CONSREG, CONSUM.MATRICULA as C_MATRICULA ";

                    // Aliases the base table as NFTRANSICAO so every later condition can qualify
                    // its columns with that name.
                    vINNERJOIN += " AS NFTRANSICAO ";
                    vINNERJOIN += " LEFT JOIN CONSUM ON(CONSUM.CONSREG = NFTRANSICAO.CONS_ID) ";
                    // vORDERBY is assigned rather than appended, so no ordering is applied; the
                    // other fragments are appended to whatever their fields already hold.
                    vORDERBY = " ";
                    vAND += " AND NFTRANSICAO.ITENSSERV IS NOT NULL ";

                    // ROTA_QUATRO is compared with the string "1", while CADERNO below is an
                    // integer flag. Both reuse ?ROTAINI and ?ROTAFIM, so when both flags are on,
                    // the same range bounds both columns.
                    if (objNfTransicao.ROTA_QUATRO == "1")
                    {
                        vAND += "   AND NFTRANSICAO.ROTA_QUATRO BETWEEN ?ROTAINI AND ?ROTAFIM ";
                    }

                    if (objNfTransicao.CADERNO == 1)
                    {
                        vAND += "   AND NFTRANSICAO.CADERNO BETWEEN ?ROTAINI AND ?ROTAFIM ";

                    }

                    // A row qualifies when its month falls in the MESANOINI..MESANOFIM range or
                    // when it matches the status branch below. Both halves sit in one
                    // parenthesised group so the OR cannot escape the surrounding AND conditions.
                    vAND += " AND ( ";
                    // When REN863_2019 is set, the range is checked on ANOMES_FAT instead of
                    // MESANO_REF; the same ?MESANOINI and ?MESANOFIM bounds are used either way.
                    if (!objNfTransicao.REN863_2019)
                    {
                        vAND += "  (NFTRANSICAO.MESANO_REF >= ?MESANOINI AND ";
                        vAND += "  NFTRANSICAO.MESANO_REF <= ?MESANOFIM )";
                    }
                    else
                    {
                        vAND += "  (NFTRANSICAO.ANOMES_FAT >= ?MESANOINI AND ";
                        vAND += "  NFTRANSICAO.ANOMES_FAT <= ?MESANOFIM )";
                    }
                    // This branch keeps rows whose FLGST equals the given value and whose DATAST
                    // lies in DATAINICIAL..DATAFINAL. MESANO_REF must also differ from DATAST
                    // formatted with '%Y%m', which is a four-digit year followed by a two-digit
                    // month.
                    vAND += " OR ( "; // Início do OR
                    vAND += "        NFTRANSICAO.FLGST = ?FLGST AND ";
                    vAND += "         NFTRANSICAO.MESANO_REF <> DATE_FORMAT(DATAST,'%Y%m') AND ";
                    vAND += "         NFTRANSICAO.DATAST BETWEEN ?DATAINICIAL AND ?DATAFINAL ";
                    vAND += "   )";  // Fim do OR
                    vAND += " )";
                    // Zones arrive as one comma-separated string, and a null ZONA is split as an
                    // empty string. Example: "'01', '02'" gives two items and the text ?ZONA0,
                    // ?ZONA1; the binding loop below then supplies 01 and 02 with spaces and
                    // single quotes trimmed.
                    string[] zonas = (objNfTransicao.ZONA ?? "").Split(',');
                    if (objNfTransicao.ZONA != "")
                    {
                        string zonaParametros = "";
                        for (int i = 0; i < zonas.Length; i++)
                        {
                            zonaParametros += (i > 0 ? ", " : "") + "?ZONA" + i;
                        }
                        // The IN list is added only when ZONA is not empty, so an empty string
                        // adds no zone filter.
                        vAND += " AND NFTRANSICAO.ZONA IN (  " + zonaParametros + " ) ";
                    }

                    if (objNfTransicao.GRUPO != "")
                    {
                        vAND += " AND NFTRANSICAO.GRUPO = ?GRUPO ";
                    }
                    //INÍCIO ESTUDO MICROGERAÇÃO
                    if (objNfTransicao.MICRO_GERACAO != 0 && objNfTransicao.MICRO_GERACAO_DISTRIBUIDA != 0)
                    {
                        // Added only when MICRO_GERACAO and MICRO_GERACAO_DISTRIBUIDA are both
                        // non-zero; a row then matches if either column equals its value.
                        vAND += "   AND (NFTRANSICAO.MICRO_GERACAO = ?MICRO_GERACAO OR NFTRANSICAO.MICRO_GERACAO_DISTRIBUIDA = ?MICRO_GERACAO_DISTRIBUIDA) ";
                        //INÍCIO CONVÊNIO SEFAZ
                        if (objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            // The SEFAZ condition is added only for the values 1 and 0; any other
                            // value leaves that column unfiltered. Its parameter is bound under
                            // the same conditions further down.
                            vAND += " AND NFTRANSICAO.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ" ;
                        }
                        else if (objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            vAND += "  AND NFTRANSICAO.MICRO_GERACAO_CONVENIO_SEFAZ  = ?MICRO_GERACAO_CONVENIO_SEFAZ";
                        }
                        //FIM CONVÊNIO SEFAZ
                    }
                    //FIM ESTUDO MICROGERAÇÃO
                    //INÍCIO REGIÃO
                    if(objNfTransicao.REGIAO != "")
                    {
                        // Added only for a non-empty REGIAO; the matching parameter is bound right
                        // after the command is created.
                        vAND += "  AND NFTRANSICAO.REGIAO = ?REGIAO";
                    }
                    //FIM REGIÃO

                    //INÍCIO FATURA COMPLEMENTAR
                    if (objNfTransicao.FATURA_COMPLEMENTAR == 1)
                    {
                        // FATURA_COMPLEMENTAR works as a three-way switch: 1 keeps rows with a
                        // positive value, 0 keeps rows equal to zero, and any other value adds no
                        // condition.
                        vAND += "  AND NFTRANSICAO.FATURA_COMPLEMENTAR > 0";
                    }
                    else if(objNfTransicao.FATURA_COMPLEMENTAR == 0)
                    {
                        vAND += "  AND NFTRANSICAO.FATURA_COMPLEMENTAR = 0";
                    }
                    //FIM FATURA COMPLEMENTAR

                    vAND += objNfTransicao.FLGMEDFAT.ToString().ToUpper();


                    // The command text is taken from QuerySelect only after all fragments are
                    // written. Each parameter is then bound under the same test that added its
                    // placeholder.
                    myCommand = new MySqlCommand(QuerySelect);
                    //INÍCIO REGIÃO
                    if (objNfTransicao.REGIAO != "")
                    {
                        myCommand.Parameters.AddWithValue("?REGIAO", objNfTransicao.REGIAO);
                    }
                    //FIM REGIÃO
                    //INÍCIO MICROGERAÇÃO
                    if (objNfTransicao.MICRO_GERACAO != 0 && objNfTransicao.MICRO_GERACAO_DISTRIBUIDA != 0)
                    {
                        // Bound only under the same test that added the OR condition. If the two
                        // tests drift apart, the command will hold a placeholder with no value or
                        // a value with no placeholder.
                        myCommand.Parameters.AddWithValue("?MICRO_GERACAO", objNfTransicao.MICRO_GERACAO);
                        myCommand.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objNfTransicao.MICRO_GERACAO_DISTRIBUIDA);

                        //INÍCIO CONVÊNIO SEFAZ
                        if (objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ == 1)
                        {
                            myCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                        else if (objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ == 0)
                        {
                            myCommand.Parameters.AddWithValue("?MICRO_GERACAO_CONVENIO_SEFAZ", objNfTransicao.MICRO_GERACAO_CONVENIO_SEFAZ);
                        }
                        //FIM CONVÊNIO SEFAZ
                    }
                    //FIM MICROGERAÇÃO
                    if (objNfTransicao.GRUPO != "")
                    {
                        myCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO);
                    }
                    if (objNfTransicao.ZONA != "")
                    {
                        myCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA);
                        for (int i = 0; i < zonas.Length; i++)
                        {
                            // Binds ?ZONA0, ?ZONA1 and so on in the same order as the placeholders
                            // built above, trimming spaces and then single quotes from each item.
                            myCommand.Parameters.AddWithValue("?ZONA" + i, zonas[i].Trim().Trim('\''));
                        }
                    }
                    // ?FLGST and the date and month bounds are bound unconditionally because the
                    // period block is always part of the text.
                    myCommand.Parameters.AddWithValue("?FLGST", objNfTransicao.FLGST);
                    // A year of 1 means the DateTime was left at its default. Both dates must be
                    // set; otherwise both bounds become NULL, BETWEEN with NULL bounds is never
                    // true, and the status branch matches no rows.
                    if (objNfTransicao.DATAINICIAL.Year != 01 && objNfTransicao.DATAFINAL.Year != 01)
                    {
                        myCommand.Parameters.AddWithValue("?DATAINICIAL", objNfTransicao.DATAINICIAL);
                        myCommand.Parameters.AddWithValue("?DATAFINAL", objNfTransicao.DATAFINAL);
                    }
                    else
                    {
                        myCommand.Parameters.AddWithValue("?DATAINICIAL", DBNull.Value);
                        myCommand.Parameters.AddWithValue("?DATAFINAL", DBNull.Value);
                    }
                    // The same rule applies to the month range: if either value is empty, both
                    // bounds are NULL and only the status branch can select rows. If both halves
                    // are NULL, the query returns no rows.
                    if (!String.IsNullOrEmpty(objNfTransicao.MESANOINI) && !String.IsNullOrEmpty(objNfTransicao.MESANOFIM))
                    {
                        myCommand.Parameters.AddWithValue("?MESANOINI", objNfTransicao.MESANOINI);
                        myCommand.Parameters.AddWithValue("?MESANOFIM", objNfTransicao.MESANOFIM);
                    }
                    else
                    {
                        myCommand.Parameters.AddWithValue("?MESANOINI", DBNull.Value);
                        myCommand.Parameters.AddWithValue("?MESANOFIM", DBNull.Value);
                    }
                    // Bound when either route condition was added, matching the two tests near the
                    // top.
                    if (objNfTransicao.ROTA_QUATRO == "1" || objNfTransicao.CADERNO == 1)
                    {
                        myCommand.Parameters.AddWithValue("?ROTAINI", objNfTransicao.ROTAINI);
                        myCommand.Parameters.AddWithValue("?ROTAFIM", objNfTransicao.ROTAFIM);
                    }
                    // Runs the command inside the using block, before the manager is disposed.
                    dt = gerenciador.GetDataTable(myCommand);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the command is released either way; the
                // manager is left to its using block.
                if (myCommand != null)
                    myCommand.Dispose();
            }
        }
        #endregion Fim Select Outros Critérios

        #region Select Outros Critérios 2
        /// <summary>
        /// Returns the same column set from NF and NFTRANSICAO combined with UNION ALL, each half
        /// filtered by the optional ZONA, LIVRO, CONTA and GRUPO values. UNION ALL keeps
        /// duplicates, so a record present in both tables appears twice.
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeNfTransicao objNfTransicao)
        {
            DataTable dt = null;

            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The first SELECT is appended to vFILTER. Its column list must match the
                    // NFTRANSICAO list below in count and order, because UNION ALL pairs columns
                    // by position.
                    vFILTER += "SELECT  ";
                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    vFILTER += "FROM  NF ";
                    // WHERE 1 = 1 lets every optional condition start with AND, whether or not an
                    // earlier one was added.
                    vFILTER += "WHERE 1 = 1 ";
                    vORDERBY = " ";
                    // vAND is overwritten with the whole first SELECT, so the filters are appended
                    // directly after its WHERE clause.
                    vAND = vFILTER;
                    if (objNfTransicao.ZONA != string.Empty)
                    {
                        // Both branches append the same condition, and an empty ZONA appends a
                        // single space either way; the same pattern repeats for LIVRO, CONTA and
                        // GRUPO.
                        if (vAND != string.Empty)
                            vAND += "AND ZONA = ?ZONA ";
                        else
                            vAND += "AND ZONA = ?ZONA ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.LIVRO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND LIVRO = ?LIVRO ";
                        else
                            vAND += "AND LIVRO = ?LIVRO ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.CONTA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONTA = ?CONTA ";
                        else
                            vAND += "AND CONTA = ?CONTA ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.GRUPO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND GRUPO = ?GRUPO ";
                        else
                            vAND += "AND GRUPO = ?GRUPO ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    // Copies the filtered first SELECT back into vFILTER so that UNION ALL and the
                    // second SELECT follow it.
                    vFILTER = vAND;

                    vFILTER += "UNION ALL ";

                    vFILTER += "SELECT  ";
                    vFILTER += "NUMNF, ";
                    vFILTER += "CODCLAS, ";
                    vFILTER += "MESANO, ";
                    vFILTER += "MESANO_REF, ";
                    vFILTER += "DATAVENC, ";
                    vFILTER += "DATADIVIDA, ";
                    vFILTER += "DATALEIT, ";
                    vFILTER += "DATAAPR, ";
                    vFILTER += "DATAEM, ";
                    vFILTER += "DATALEITANT, ";
                    vFILTER += "DATAPAG, ";
                    vFILTER += "CODHASH, ";
                    vFILTER += "DATAST, ";
                    vFILTER += "FLGST, ";
                    vFILTER += "VALORTOT, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "ROTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "DATAPROXLEIT, ";
                    vFILTER += "BANARREC, ";
                    vFILTER += "BANIDENT, ";
                    vFILTER += "FLGMEDFAT, ";
                    vFILTER += "TIPOUC, ";
                    vFILTER += "CFOP, ";
                    vFILTER += "ITENSSERV, ";
                    vFILTER += "TA, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "FASE, ";
                    vFILTER += "TENSAO, ";
                    vFILTER += "NUM_MED, ";
                    vFILTER += "CONST_MED, ";
                    vFILTER += "MOTIVOCANC, ";
                    vFILTER += "BANCO_FATUR, ";
                    vFILTER += "SOCIAL, ";
                    vFILTER += "MULTA, ";
                    vFILTER += "DATAPRAZO, ";
                    vFILTER += "DIAS, ";
                    vFILTER += "VALORLIQ, ";
                    vFILTER += "NSU, ";
                    vFILTER += "CODBARRA, ";
                    vFILTER += "DVCODBARRA, ";
                    vFILTER += "AGRUPA, ";
                    vFILTER += "AGRUPA_ROTA, ";
                    vFILTER += "ITENSIMP, ";
                    vFILTER += "SGDENVIO, ";
                    vFILTER += "MOTIVOPGTO, ";
                    vFILTER += "MOTIVOSEGVIA, ";
                    vFILTER += "USUARIOSEGVIA, ";
                    vFILTER += "DATASEGVIA, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "PARCIALMENTE_CATIVO, ";
                    vFILTER += "LIVREESPECIAL, ";
                    vFILTER += "PERIODO_TESTE, ";
                    vFILTER += "MENSAGEM_BANDEIRA, ";
                    vFILTER += "MICRO_GERACAO, ";
                    vFILTER += "IRRIGACAO_AQUICULTURA, ";
                    vFILTER += "AGRUPA_CADERNO, ";
                    vFILTER += "AGRUPA_SEQUENCIA, ";
                    vFILTER += "CADERNO, ";
                    vFILTER += "CADERNO_SEQUENCIA, ";
                    vFILTER += "ROTA_QUATRO, ";
                    vFILTER += "AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE, ";
                    vFILTER += "LIVRE_VERDE, ";
                    vFILTER += "CANCELADA_MESANO, ";
                    vFILTER += "CANCELADA_NUMNF, ";
                    vFILTER += "ENVIO_BCO, ";
                    vFILTER += "FATURA_FINAL, ";
                    vFILTER += "PAG_GOV, ";
                    vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                    vFILTER += "USINA, ";
                    vFILTER += "SUPRIMENTO, ";
                    vFILTER += "BAIXA_NFV, ";
                    vFILTER += "SITE_ENVIO, ";
                    vFILTER += "TARIFA_BRANCA, ";
                    vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                    vFILTER += "REGIAO, ";
                    vFILTER += "FATURA_COMPLEMENTAR  ";

                    // The second half reads NFTRANSICAO with the same WHERE 1 = 1 base.
                    vFILTER += "FROM  NFTRANSICAO ";
                    vFILTER += "WHERE 1 = 1 ";
                    // vAND now takes the text of both SELECTs, and the second set of filters is
                    // appended at its end, so that set applies only to the NFTRANSICAO half.
                    vAND = vFILTER;
                    if (objNfTransicao.ZONA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND ZONA = ?ZONA ";
                        else
                            vAND += "AND ZONA = ?ZONA ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.LIVRO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND LIVRO = ?LIVRO ";
                        else
                            vAND += "AND LIVRO = ?LIVRO ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.CONTA != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND CONTA = ?CONTA ";
                        else
                            vAND += "AND CONTA = ?CONTA ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    if (objNfTransicao.GRUPO != string.Empty)
                    {
                        if (vAND != string.Empty)
                            vAND += "AND GRUPO = ?GRUPO ";
                        else
                            vAND += "AND GRUPO = ?GRUPO ";
                    }

                    else if (vAND != string.Empty)
                        vAND += " ";
                    else
                        vAND += " ";

                    // Each named parameter is bound once and serves every place its placeholder
                    // appears, in both halves. Values are upper-cased first, so a GRUPO of "b1" is
                    // compared as "B1".
                    myCommand = new MySqlCommand(QueryExecute);
                    if (objNfTransicao.ZONA != string.Empty)
                    {
                        myCommand.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                    }

                    if (objNfTransicao.LIVRO != string.Empty)
                    {
                        myCommand.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                    }

                    if (objNfTransicao.CONTA != string.Empty)
                    {
                        myCommand.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                    }

                    if (objNfTransicao.GRUPO != string.Empty)
                    {
                        myCommand.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                    }

                    // Read within the using block, before the manager is disposed.
                    dt = gerenciador.GetDataTable(myCommand);
                }
                return dt;
            }
            catch (Exception)
            {
                // throw; rethrows the original exception unchanged, keeping its stack trace.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the command is released either way.
                if (myCommand != null)
                    myCommand.Dispose();
            }

           
        }
        #endregion Fim Select Outros Critérios
    }
}
