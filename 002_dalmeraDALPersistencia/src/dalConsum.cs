/*
 * Reads and writes rows of the CONSUM table of consumers, and joins UC_FATURAMENTO to find the
 * consumers that hold units and the names of those units. Public methods append column lists to
 * vFILTER and conditions to vAND, set vINNERJOIN and vORDERBY, and put every value into a
 * MySqlCommand as a named parameter. Consultar or Executar then reads one of the Query properties,
 * which joins those fields into the statement text at that moment. Insert and Update share Gravar,
 * which lists the columns once and picks INSERT or UPDATE; Update_1 reuses AtualizarConsumidor for
 * the contact columns only. Every statement runs on the fat_BD connection through a MySQL
 * transaction manager.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// vFILTER and vAND start null and are only appended to, so each instance builds a single
    /// statement; a fresh instance per call keeps one method's columns and conditions out of the
    /// next statement.
    /// </summary>
    public class dalConsum
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Set only by the two methods that read UC_FATURAMENTO; elsewhere it stays null and adds
        /// nothing between FROM CONSUM and WHERE.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds " AND ..." conditions placed after the fixed "WHERE 1 = 1", which lets each
        /// condition start with AND whether or not another came before it.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONSUM " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONSUM SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONSUM SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        // filtros: o consumidor (CONSREG), a matrícula e o CPF/CNPJ, quando informados
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeConsum objConsum)
        {
            // A zero CONSREG or MATRICULA and a null or empty CPF_CNPJ count as not informed and
            // add no condition, so the value 0 cannot be searched for; with none informed the
            // query covers the whole table. Each condition is added together with its parameter,
            // so the text never holds a marker without a value.
            if (objConsum.CONSREG != 0)
            {
                vAND += " AND CONSREG = ?CONSREG ";
                cmd.Parameters.AddWithValue("?CONSREG", objConsum.CONSREG);
            }
            if (objConsum.MATRICULA != 0)
            {
                vAND += " AND MATRICULA = ?MATRICULA ";
                cmd.Parameters.AddWithValue("?MATRICULA", objConsum.MATRICULA);
            }
            if (!string.IsNullOrEmpty(objConsum.CPF_CNPJ))
            {
                vAND += " AND CPF_CNPJ = ?CPF_CNPJ ";
                cmd.Parameters.AddWithValue("?CPF_CNPJ", objConsum.CPF_CNPJ);
            }
        }

        // INSERT de todos os campos, ou UPDATE do consumidor CONSREG de todos menos o CONSREG
        private void Gravar(entidadeConsum objConsum, bool blnInsert)
        {
            // Created here and disposed by Executar once the statement runs, so it serves one
            // execution only.
            MySqlCommand cmd = new MySqlCommand();

            // Only INSERT sets CONSREG; UPDATE uses it as the key in WHERE, added by
            // AtualizarConsumidor. Example: Update of consumer 15 gives "UPDATE CONSUM SET
            // MATRICULA = ?MATRICULA, ... F600RETFONTE = ?F600RETFONTE  WHERE 1 = 1  AND CONSREG =
            // ?CONSREG" with ?CONSREG = 15.
            if (blnInsert)
                vFILTER += "CONSREG         = ?CONSREG, ";
            vFILTER += "MATRICULA       = ?MATRICULA, ";
            vFILTER += "DT_CADASTRO     = ?DT_CADASTRO, ";
            vFILTER += "DT_NASCTO       = ?DT_NASCTO, ";
            vFILTER += "NOME            = ?NOME, ";
            vFILTER += "CODEND          = ?CODEND, ";
            vFILTER += "END             = ?END, ";
            vFILTER += "NUMERO          = ?NUMERO, ";
            vFILTER += "COD_BAIRRO      = ?COD_BAIRRO, ";
            vFILTER += "BAIRRO          = ?BAIRRO, ";
            vFILTER += "COD_CIDADE      = ?COD_CIDADE, ";
            vFILTER += "CIDADE          = ?CIDADE, ";
            vFILTER += "DISTRITO        = ?DISTRITO, ";
            vFILTER += "COD_UF          = ?COD_UF, ";
            vFILTER += "UF              = ?UF, ";
            vFILTER += "CEP             = ?CEP, ";
            vFILTER += "COMPLEMENT      = ?COMPLEMENT, ";
            vFILTER += "LOTE            = ?LOTE, ";
            vFILTER += "QUADRA          = ?QUADRA, ";
            vFILTER += "CGC             = ?CGC, ";
            vFILTER += "CPF_CNPJ        = ?CPF_CNPJ, ";
            vFILTER += "INSC            = ?INSC, ";
            vFILTER += "RG              = ?RG, ";
            vFILTER += "RG_ORGAO        = ?RG_ORGAO, ";
            vFILTER += "RG_UF           = ?RG_UF, ";
            vFILTER += "CTPS            = ?CTPS, ";
            vFILTER += "TITULO_ELEITOR  = ?TITULO_ELEITOR, ";
            vFILTER += "DDDTEL          = ?DDDTEL, ";
            vFILTER += "TELEFONE        = ?TELEFONE, ";
            vFILTER += "DDDFAX          = ?DDDFAX, ";
            vFILTER += "FAX             = ?FAX, ";
            vFILTER += "DDDCEL          = ?DDDCEL, ";
            vFILTER += "CEL             = ?CEL, ";
            vFILTER += "TELCONTATO      = ?TELCONTATO, ";
            vFILTER += "EMAIL           = ?EMAIL, ";
            vFILTER += "ITENSHIST       = ?ITENSHIST, ";
            vFILTER += "SOCIO           = ?SOCIO, ";
            vFILTER += "MATR_SOCIO      = ?MATR_SOCIO, ";
            vFILTER += "NIS_NUMER       = ?NIS_NUMER, ";
            vFILTER += "NIS_DATA        = ?NIS_DATA, ";
            vFILTER += "NIS_UF          = ?NIS_UF, ";
            vFILTER += "NIS_FATURADO    = ?NIS_FATURADO, ";
            vFILTER += "ICMS            = ?ICMS, ";
            vFILTER += "CIP             = ?CIP, ";
            vFILTER += "NOMECONTATO     = ?NOMECONTATO, ";
            vFILTER += "NOMEPAI         = ?NOMEPAI, ";
            vFILTER += "NOMEMAE         = ?NOMEMAE, ";
            vFILTER += "ET              = ?ET, ";
            vFILTER += "OBSERVACAO      = ?OBSERVACAO, ";
            vFILTER += "IDPROFISSAO     = ?IDPROFISSAO, ";
            vFILTER += "DTAUTODEC       = ?DTAUTODEC, ";
            vFILTER += "ESTADO_CIVIL    = ?ESTADO_CIVIL, ";
            vFILTER += "IDESTADO_CIVIL  = ?IDESTADO_CIVIL, ";
            vFILTER += "SEXO            = ?SEXO, ";
            vFILTER += "IDNACIONALIDADE = ?IDNACIONALIDADE, ";
            vFILTER += "NACIONALIDADE   = ?NACIONALIDADE, ";
            vFILTER += "UF_NASC         = ?UF_NASC, ";
            vFILTER += "NUM_CNAE        = ?NUM_CNAE, ";
            vFILTER += "CNAE            = ?CNAE, ";
            vFILTER += "PROFISSAO       = ?PROFISSAO, ";
            vFILTER += "NOME_CONJUGE    = ?NOME_CONJUGE, ";
            vFILTER += "CPF_CONJ        = ?CPF_CONJ, ";
            vFILTER += "NASC_CONJ       = ?NASC_CONJ, ";
            // The last assignment has no trailing comma, which closes the SET list whichever
            // branch added CONSREG at its start.
            vFILTER += "F600RETFONTE    = ?F600RETFONTE ";

            // Each ?NAME marker in vFILTER is paired with the parameter of the same name, not by
            // position, so adding a column takes both a vFILTER line above and a parameter here.
            cmd.Parameters.AddWithValue("?MATRICULA", objConsum.MATRICULA);
            cmd.Parameters.AddWithValue("?DT_CADASTRO", objConsum.DT_CADASTRO);
            cmd.Parameters.AddWithValue("?DT_NASCTO", objConsum.DT_NASCTO);
            cmd.Parameters.AddWithValue("?NOME", objConsum.NOME);
            cmd.Parameters.AddWithValue("?CODEND", objConsum.CODEND);
            cmd.Parameters.AddWithValue("?END", objConsum.END);
            cmd.Parameters.AddWithValue("?NUMERO", objConsum.NUMERO);
            cmd.Parameters.AddWithValue("?COD_BAIRRO", objConsum.COD_BAIRRO);
            cmd.Parameters.AddWithValue("?BAIRRO", objConsum.BAIRRO);
            cmd.Parameters.AddWithValue("?COD_CIDADE", objConsum.COD_CIDADE);
            cmd.Parameters.AddWithValue("?CIDADE", objConsum.CIDADE);
            cmd.Parameters.AddWithValue("?DISTRITO", objConsum.DISTRITO);
            cmd.Parameters.AddWithValue("?COD_UF", objConsum.COD_UF);
            cmd.Parameters.AddWithValue("?UF", objConsum.UF);
            cmd.Parameters.AddWithValue("?CEP", objConsum.CEP);
            cmd.Parameters.AddWithValue("?COMPLEMENT", objConsum.COMPLEMENT);
            cmd.Parameters.AddWithValue("?LOTE", objConsum.LOTE);
            cmd.Parameters.AddWithValue("?QUADRA", objConsum.QUADRA);
            cmd.Parameters.AddWithValue("?CGC", objConsum.CGC);
            cmd.Parameters.AddWithValue("?CPF_CNPJ", objConsum.CPF_CNPJ);
            cmd.Parameters.AddWithValue("?INSC", objConsum.INSC);
            cmd.Parameters.AddWithValue("?RG", objConsum.RG);
            cmd.Parameters.AddWithValue("?RG_ORGAO", objConsum.RG_ORGAO);
            cmd.Parameters.AddWithValue("?RG_UF", objConsum.RG_UF);
            cmd.Parameters.AddWithValue("?CTPS", objConsum.CTPS);
            cmd.Parameters.AddWithValue("?TITULO_ELEITOR", objConsum.TITULO_ELEITOR);
            cmd.Parameters.AddWithValue("?DDDTEL", objConsum.DDDTEL);
            cmd.Parameters.AddWithValue("?TELEFONE", objConsum.TELEFONE);
            cmd.Parameters.AddWithValue("?DDDFAX", objConsum.DDDFAX);
            cmd.Parameters.AddWithValue("?FAX", objConsum.FAX);
            cmd.Parameters.AddWithValue("?DDDCEL", objConsum.DDDCEL);
            cmd.Parameters.AddWithValue("?CEL", objConsum.CEL);
            cmd.Parameters.AddWithValue("?TELCONTATO", objConsum.TELCONTATO);
            cmd.Parameters.AddWithValue("?EMAIL", objConsum.EMAIL);
            cmd.Parameters.AddWithValue("?ITENSHIST", objConsum.ITENSHIST);
            cmd.Parameters.AddWithValue("?SOCIO", objConsum.SOCIO);
            cmd.Parameters.AddWithValue("?MATR_SOCIO", objConsum.MATR_SOCIO);
            cmd.Parameters.AddWithValue("?NIS_NUMER", objConsum.NIS_NUMER);
            cmd.Parameters.AddWithValue("?NIS_DATA", objConsum.NIS_DATA);
            cmd.Parameters.AddWithValue("?NIS_UF", objConsum.NIS_UF);
            cmd.Parameters.AddWithValue("?NIS_FATURADO", objConsum.NIS_FATURADO);
            cmd.Parameters.AddWithValue("?ICMS", objConsum.ICMS);
            cmd.Parameters.AddWithValue("?CIP", objConsum.CIP);
            cmd.Parameters.AddWithValue("?NOMECONTATO", objConsum.NOMECONTATO);
            cmd.Parameters.AddWithValue("?NOMEPAI", objConsum.NOMEPAI);
            cmd.Parameters.AddWithValue("?NOMEMAE", objConsum.NOMEMAE);
            cmd.Parameters.AddWithValue("?ET", objConsum.ET);
            cmd.Parameters.AddWithValue("?OBSERVACAO", objConsum.OBSERVACAO);
            cmd.Parameters.AddWithValue("?IDPROFISSAO", objConsum.IDPROFISSAO);
            cmd.Parameters.AddWithValue("?DTAUTODEC", objConsum.DTAUTODEC);
            cmd.Parameters.AddWithValue("?ESTADO_CIVIL", objConsum.ESTADO_CIVIL);
            cmd.Parameters.AddWithValue("?IDESTADO_CIVIL", objConsum.IDESTADO_CIVIL);
            cmd.Parameters.AddWithValue("?SEXO", objConsum.SEXO);
            cmd.Parameters.AddWithValue("?IDNACIONALIDADE", objConsum.IDNACIONALIDADE);
            cmd.Parameters.AddWithValue("?NACIONALIDADE", objConsum.NACIONALIDADE);
            cmd.Parameters.AddWithValue("?UF_NASC", objConsum.UF_NASC);
            cmd.Parameters.AddWithValue("?NUM_CNAE", objConsum.NUM_CNAE);
            cmd.Parameters.AddWithValue("?CNAE", objConsum.CNAE);
            cmd.Parameters.AddWithValue("?PROFISSAO", objConsum.PROFISSAO);
            cmd.Parameters.AddWithValue("?NOME_CONJUGE", objConsum.NOME_CONJUGE);
            cmd.Parameters.AddWithValue("?CPF_CONJ", objConsum.CPF_CONJ);
            cmd.Parameters.AddWithValue("?NASC_CONJ", objConsum.NASC_CONJ);
            cmd.Parameters.AddWithValue("?F600RETFONTE", objConsum.F600RETFONTE);

            // ?CONSREG is added only where it is used: as a SET value for INSERT here, or as the
            // WHERE key inside AtualizarConsumidor.
            if (blnInsert)
            {
                cmd.Parameters.AddWithValue("?CONSREG", objConsum.CONSREG);
                // QueryInsert is read when this argument is evaluated, after vFILTER is complete.
                Executar(cmd, QueryInsert);
            }
            else
                AtualizarConsumidor(cmd, objConsum);
        }

        // UPDATE dos campos já postos em vFILTER e em cmd, no consumidor CONSREG
        private void AtualizarConsumidor(MySqlCommand cmd, entidadeConsum objConsum)
        {
            // Appended to vAND just before QueryUpdate is read, so it lands in the WHERE clause;
            // every column in vFILTER is written to the row whose CONSREG matches, and no row
            // changes when none matches.
            vAND += " AND CONSREG = ?CONSREG ";
            cmd.Parameters.AddWithValue("?CONSREG", objConsum.CONSREG);

            Executar(cmd, QueryUpdate);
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
                    // The text comes from the Query property the caller read when passing it, once
                    // vFILTER and vAND were final; the parameters already on cmd stay attached.
                    cmd.CommandText = strQuery;
                    // Runs the statement without returning rows; a database error goes up through
                    // the rethrow below while finally still disposes cmd.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposes the caller's command, so cmd cannot be reused after Executar returns or
                // throws.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // SELECT montado em vFILTER, vINNERJOIN, vAND e vORDERBY, com os parâmetros já postos em cmd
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
                    // QuerySelect is read here, so vFILTER, vINNERJOIN, vAND and vORDERBY must be
                    // complete before Consultar is called.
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
                // Consultar disposes the caller's command, as Executar does.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        #region Insert
        /// <summary>
        /// Inclui o consumidor
        /// </summary>
        public void Insert(entidadeConsum objConsum)
        {
            Gravar(objConsum, true);
        }
        #endregion

        #region Update
        /// <summary>
        /// Altera o cadastro do consumidor
        /// </summary>
        public void Update(entidadeConsum objConsum)
        {
            Gravar(objConsum, false);
        }
        #endregion

        #region Update_1
        /// <summary>
        /// Altera somente os dados de contato do consumidor
        /// </summary>
        public void Update_1(entidadeConsum objConsum)
        {
            // Only the contact columns are listed, so every other CONSUM column keeps its value;
            // the row is chosen by CONSREG in AtualizarConsumidor.
            MySqlCommand cmd = new MySqlCommand();

            vFILTER += "DDDTEL      = ?DDDTEL, ";
            vFILTER += "TELEFONE    = ?TELEFONE, ";
            vFILTER += "DDDCEL      = ?DDDCEL, ";
            vFILTER += "CEL         = ?CEL, ";
            vFILTER += "DDDFAX      = ?DDDFAX, ";
            vFILTER += "FAX         = ?FAX, ";
            vFILTER += "TELCONTATO  = ?TELCONTATO, ";
            vFILTER += "NOMECONTATO = ?NOMECONTATO, ";
            // The last column has no trailing comma, closing the SET list.
            vFILTER += "EMAIL       = ?EMAIL ";

            cmd.Parameters.AddWithValue("?DDDTEL", objConsum.DDDTEL);
            cmd.Parameters.AddWithValue("?TELEFONE", objConsum.TELEFONE);
            cmd.Parameters.AddWithValue("?DDDCEL", objConsum.DDDCEL);
            cmd.Parameters.AddWithValue("?CEL", objConsum.CEL);
            cmd.Parameters.AddWithValue("?DDDFAX", objConsum.DDDFAX);
            cmd.Parameters.AddWithValue("?FAX", objConsum.FAX);
            cmd.Parameters.AddWithValue("?TELCONTATO", objConsum.TELCONTATO);
            cmd.Parameters.AddWithValue("?NOMECONTATO", objConsum.NOMECONTATO);
            cmd.Parameters.AddWithValue("?EMAIL", objConsum.EMAIL);

            // Adds the CONSREG key and runs the UPDATE; the nine parameters above match the nine
            // markers in vFILTER.
            AtualizarConsumidor(cmd, objConsum);
        }
        #endregion

        #region Select
        /// <summary>
        /// Consulta os consumidores
        /// </summary>
        public DataTable Select(entidadeConsum objConsum)
        {
            MySqlCommand cmd = new MySqlCommand();

            // The columns Gravar writes, plus CONSREG, in the same order; the last one has no
            // comma before FROM.
            vFILTER += "CONSREG, ";
            vFILTER += "MATRICULA, ";
            vFILTER += "DT_CADASTRO, ";
            vFILTER += "DT_NASCTO, ";
            vFILTER += "NOME, ";
            vFILTER += "CODEND, ";
            vFILTER += "END, ";
            vFILTER += "NUMERO, ";
            vFILTER += "COD_BAIRRO, ";
            vFILTER += "BAIRRO, ";
            vFILTER += "COD_CIDADE, ";
            vFILTER += "CIDADE, ";
            vFILTER += "DISTRITO, ";
            vFILTER += "COD_UF, ";
            vFILTER += "UF, ";
            vFILTER += "CEP, ";
            vFILTER += "COMPLEMENT, ";
            vFILTER += "LOTE, ";
            vFILTER += "QUADRA, ";
            vFILTER += "CGC, ";
            vFILTER += "CPF_CNPJ, ";
            vFILTER += "INSC, ";
            vFILTER += "RG, ";
            vFILTER += "RG_ORGAO, ";
            vFILTER += "RG_UF, ";
            vFILTER += "CTPS, ";
            vFILTER += "TITULO_ELEITOR, ";
            vFILTER += "DDDTEL, ";
            vFILTER += "TELEFONE, ";
            vFILTER += "DDDFAX, ";
            vFILTER += "FAX, ";
            vFILTER += "DDDCEL, ";
            vFILTER += "CEL, ";
            vFILTER += "TELCONTATO, ";
            vFILTER += "EMAIL, ";
            vFILTER += "ITENSHIST, ";
            vFILTER += "SOCIO, ";
            vFILTER += "MATR_SOCIO, ";
            vFILTER += "NIS_NUMER, ";
            vFILTER += "NIS_DATA, ";
            vFILTER += "NIS_UF, ";
            vFILTER += "NIS_FATURADO, ";
            vFILTER += "ICMS, ";
            vFILTER += "CIP, ";
            vFILTER += "NOMECONTATO, ";
            vFILTER += "NOMEPAI, ";
            vFILTER += "NOMEMAE, ";
            vFILTER += "ET, ";
            vFILTER += "OBSERVACAO, ";
            vFILTER += "IDPROFISSAO, ";
            vFILTER += "DTAUTODEC, ";
            vFILTER += "ESTADO_CIVIL, ";
            vFILTER += "IDESTADO_CIVIL, ";
            vFILTER += "SEXO, ";
            vFILTER += "IDNACIONALIDADE, ";
            vFILTER += "NACIONALIDADE, ";
            vFILTER += "UF_NASC, ";
            vFILTER += "NUM_CNAE, ";
            vFILTER += "CNAE, ";
            vFILTER += "PROFISSAO, ";
            vFILTER += "NOME_CONJUGE, ";
            vFILTER += "CPF_CONJ, ";
            vFILTER += "NASC_CONJ, ";
            vFILTER += "F600RETFONTE ";

            // Adds the CONSREG, MATRICULA and CPF_CNPJ filters first; the name filter below joins
            // them, and every condition must hold together.
            FiltrarCamposInformados(cmd, objConsum);
            // NOME is matched as a substring: "SILVA" becomes the parameter "%SILVA%", so "JOSE DA
            // SILVA" matches.
            if (!string.IsNullOrEmpty(objConsum.NOME))
            {
                vAND += " AND NOME LIKE ?NOME ";
                cmd.Parameters.AddWithValue("?NOME", "%" + objConsum.NOME + "%");
            }

            // Assigned rather than appended, so the order clause appears once.
            vORDERBY = " ORDER BY NOME ";

            return Consultar(cmd);
        }
        #endregion

        #region SelectOthersTables
        /// <summary>
        /// Consumidores titulares de alguma unidade consumidora (UC_FATURAMENTO)
        /// </summary>
        public DataTable SelectOthersTables(entidadeConsum objConsum)
        {
            MySqlCommand cmd = new MySqlCommand();

            // The join gives one row per unit in UC_FATURAMENTO, so DISTINCT reduces it to one row
            // per consumer; a consumer with no unit is left out by the INNER JOIN.
            vFILTER += "DISTINCT CONSUM.CONSREG AS CONSREG ";

            vINNERJOIN = " INNER JOIN UC_FATURAMENTO ON (UC_FATURAMENTO.CONS_ID = CONSUM.CONSREG) ";

            // Columns carry the CONSUM. prefix because UC_FATURAMENTO, joined here, also has a
            // NOME column, and an unprefixed NOME could be ambiguous. Only CONSREG, CPF_CNPJ and
            // part of NOME filter here; MATRICULA is not used.
            if (objConsum.CONSREG != 0)
            {
                vAND += " AND CONSUM.CONSREG = ?CONSREG ";
                cmd.Parameters.AddWithValue("?CONSREG", objConsum.CONSREG);
            }
            if (!string.IsNullOrEmpty(objConsum.CPF_CNPJ))
            {
                vAND += " AND CONSUM.CPF_CNPJ = ?CPF_CNPJ ";
                cmd.Parameters.AddWithValue("?CPF_CNPJ", objConsum.CPF_CNPJ);
            }
            if (!string.IsNullOrEmpty(objConsum.NOME))
            {
                vAND += " AND CONSUM.NOME LIKE ?NOME ";
                cmd.Parameters.AddWithValue("?NOME", "%" + objConsum.NOME + "%");
            }

            // No ORDER BY is set, so the row order is left to the database.
            return Consultar(cmd);
        }
        #endregion

        #region SelectOthersTables_1
        /// <summary>
        /// Dados pessoais e de contato do consumidor
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeConsum objConsum)
        {
            MySqlCommand cmd = new MySqlCommand();

            // A narrower column set than Select, with the same CONSREG, MATRICULA and CPF_CNPJ
            // filters but no name filter and no ordering.
            vFILTER += "CONSREG, ";
            vFILTER += "MATRICULA, ";
            vFILTER += "DT_NASCTO, ";
            vFILTER += "TELEFONE, ";
            vFILTER += "CEL, ";
            vFILTER += "TELCONTATO, ";
            vFILTER += "RG, ";
            vFILTER += "INSC, ";
            vFILTER += "NOME, ";
            vFILTER += "UF, ";
            vFILTER += "CIDADE, ";
            vFILTER += "DISTRITO, ";
            vFILTER += "CEP, ";
            vFILTER += "END, ";
            vFILTER += "NUMERO, ";
            vFILTER += "COMPLEMENT, ";
            vFILTER += "QUADRA, ";
            vFILTER += "LOTE, ";
            vFILTER += "BAIRRO, ";
            vFILTER += "NOMEPAI, ";
            vFILTER += "NOMEMAE, ";
            vFILTER += "NOMECONTATO, ";
            vFILTER += "FAX ";

            FiltrarCamposInformados(cmd, objConsum);

            return Consultar(cmd);
        }
        #endregion

        #region SelectOthersTables_2
        /// <summary>
        /// Nome das unidades consumidoras do consumidor (o do consumidor quando a UC não tem nome próprio)
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeConsum objConsum)
        {
            MySqlCommand cmd = new MySqlCommand();

            // IFNULL keeps the unit's own NOME and falls back to the consumer's NOME only when the
            // unit's is NULL; an empty string in UC_FATURAMENTO.NOME is returned as is.
            vFILTER += "IFNULL(UC_FATURAMENTO.NOME, CONSUM.NOME) AS NOMEUC ";

            vINNERJOIN = " INNER JOIN UC_FATURAMENTO ON (UC_FATURAMENTO.CONS_ID = CONSUM.CONSREG) ";

            // Always added, even for CONSREG 0, so a consumer code must be given; a code with no
            // unit returns no rows.
            vAND += " AND CONSUM.CONSREG = ?CONSREG ";
            cmd.Parameters.AddWithValue("?CONSREG", objConsum.CONSREG);

            // Units come sorted by ZONA, then LIVRO, then CONTA of UC_FATURAMENTO.
            vORDERBY = " ORDER BY UC_FATURAMENTO.ZONA, UC_FATURAMENTO.LIVRO, UC_FATURAMENTO.CONTA ";

            return Consultar(cmd);
        }
        #endregion

        #region SelectMax
        /// <summary>
        /// Próximo código (CONSREG) livre de consumidor
        /// </summary>
        public DataTable SelectMax(entidadeConsum objConsum)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Returns one row with one CONSREG column holding the largest code plus 1: a largest
            // code of 41 gives 42; on an empty CONSUM, MAX is NULL, IFNULL turns it into 0, and
            // the result is 1.
            vFILTER += "IFNULL(MAX(CONSREG), 0) + 1 AS CONSREG ";

            return Consultar(cmd);
        }
        #endregion
    }
}
