/*
 * Reads rows from a single table of transition invoice records into a DataTable, with each of the
 * four Select methods applying its own set of WHERE conditions taken from an entity object. Every
 * method follows the same path: it points a ConexaoBD at fat_BD, gets a MySQL transaction manager
 * from the factory, and fills the instance fields vFILTER (column list), vINNERJOIN, vORDERBY and
 * vAND (conditions). It then reads QuerySelect into a new command, binds one named parameter per
 * placeholder it wrote into vAND, and runs the command through the manager. These fields are
 * shared instance state, so they must be written before QuerySelect is read.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;

using dalmera.DAL.Conexao;

namespace dalmera.DAL.Persistencia {
    public partial class dalNfTransicao {

        /// <summary>
        /// Runs the query with up to three optional filters: MESANO, CONS_ID and UNID_ID. A filter
        /// is used only when its entity value is non-empty or non-zero. If none are set, vAND gains
        /// only spaces and no condition is added.
        /// </summary>
        public DataTable Select_5(ENTIDADE.entidadeNfTransicao objNfTransicao) {
            DataTable dtbRetorno = null;
            // Declared outside the try block so that finally can dispose it. It stays null if
            // anything throws before the command is built, and the null check in finally covers
            // that case.
            MySqlCommand stfCmmMySql = null;
            IGerenciadorTransacao gerTransacao = null;
            try {

                //cria novo objeto de acesso a banco
                var conBD = new ConexaoBD();
                {
                    // The database choice is set on ConexaoBD before the transaction manager is
                    // taken from the factory. All four methods keep this order.
                    conBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                    // The using block disposes the manager when execution leaves the block,
                    // whether the query succeeds or throws, and before the method returns.
                    using (gerTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql)) {

                        //cria a instrução SQL
                        this.vFILTER += "NUMNF, ";
                        // vFILTER is appended to, not reset, so anything it already holds on this
                        // instance stays in front of this list. Every entry ends in ", " except
                        // the last one.
                        this.vFILTER += "CODCLAS, ";
                        this.vFILTER += "MESANO, ";
                        this.vFILTER += "MESANO_REF, ";
                        this.vFILTER += "DATAVENC, ";
                        this.vFILTER += "DATADIVIDA, ";
                        this.vFILTER += "DATALEIT, ";
                        this.vFILTER += "DATAAPR, ";
                        this.vFILTER += "DATAEM, ";
                        this.vFILTER += "DATALEITANT, ";
                        this.vFILTER += "DATAPAG, ";
                        this.vFILTER += "CODHASH, ";
                        this.vFILTER += "DATAST, ";
                        this.vFILTER += "FLGST, ";
                        this.vFILTER += "VALORTOT, ";
                        this.vFILTER += "ZONA, ";
                        this.vFILTER += "LIVRO, ";
                        this.vFILTER += "CONTA, ";
                        this.vFILTER += "ROTA, ";
                        this.vFILTER += "CONS_ID, ";
                        this.vFILTER += "UNID_ID, ";
                        this.vFILTER += "DATAPROXLEIT, ";
                        this.vFILTER += "BANARREC, ";
                        this.vFILTER += "BANIDENT, ";
                        this.vFILTER += "FLGMEDFAT, ";
                        this.vFILTER += "TIPOUC, ";
                        this.vFILTER += "CFOP, ";
                        this.vFILTER += "ITENSSERV, ";
                        this.vFILTER += "TA, ";
                        this.vFILTER += "GRUPO, ";
                        this.vFILTER += "FASE, ";
                        this.vFILTER += "TENSAO, ";
                        this.vFILTER += "NUM_MED, ";
                        this.vFILTER += "CONST_MED, ";
                        this.vFILTER += "MOTIVOCANC, ";
                        this.vFILTER += "BANCO_FATUR, ";
                        this.vFILTER += "SOCIAL, ";
                        this.vFILTER += "MULTA, ";
                        this.vFILTER += "DATAPRAZO, ";
                        this.vFILTER += "DIAS, ";
                        this.vFILTER += "VALORLIQ, ";
                        this.vFILTER += "NSU, ";
                        this.vFILTER += "CODBARRA, ";
                        this.vFILTER += "DVCODBARRA, ";
                        this.vFILTER += "AGRUPA, ";
                        this.vFILTER += "AGRUPA_ROTA, ";
                        this.vFILTER += "ITENSIMP, ";
                        this.vFILTER += "SGDENVIO, ";
                        this.vFILTER += "MOTIVOPGTO, ";
                        this.vFILTER += "MOTIVOSEGVIA, ";
                        this.vFILTER += "USUARIOSEGVIA, ";
                        this.vFILTER += "DATASEGVIA, ";
                        this.vFILTER += "CPF_CNPJ, ";
                        this.vFILTER += "PARCIALMENTE_CATIVO, ";
                        this.vFILTER += "LIVREESPECIAL, ";
                        this.vFILTER += "PERIODO_TESTE, ";
                        this.vFILTER += "MENSAGEM_BANDEIRA, ";
                        this.vFILTER += "MICRO_GERACAO, ";
                        this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                        this.vFILTER += "AGRUPA_CADERNO, ";
                        this.vFILTER += "AGRUPA_SEQUENCIA, ";
                        this.vFILTER += "CADERNO, ";
                        this.vFILTER += "CADERNO_SEQUENCIA, ";
                        this.vFILTER += "ROTA_QUATRO, ";
                        this.vFILTER += "AGENCIA, ";
                        this.vFILTER += "CONTA_CORRENTE, ";
                        this.vFILTER += "LIVRE_VERDE, ";
                        this.vFILTER += "CANCELADA_MESANO, ";
                        this.vFILTER += "CANCELADA_NUMNF, ";
                        this.vFILTER += "ENVIO_BCO, ";
                        this.vFILTER += "FATURA_FINAL, ";
                        this.vFILTER += "PAG_GOV, ";
                        this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                        this.vFILTER += "USINA, ";
                        this.vFILTER += "SUPRIMENTO, ";
                        this.vFILTER += "BAIXA_NFV, ";
                        this.vFILTER += "SITE_ENVIO, ";
                        this.vFILTER += "TARIFA_BRANCA, ";
                        this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                        this.vFILTER += "REGIAO, ";
                        // The last column has no trailing comma, which closes the list. The same
                        // column list is used in all four methods.
                        this.vFILTER += "FATURA_COMPLEMENTAR  ";

                        // These are assigned, not appended, so any join or ordering text left from
                        // earlier use is replaced by a single space. No join or ORDER BY is added
                        // here.
                        this.vINNERJOIN = " ";
                        this.vORDERBY = " ";

                        // An empty MESANO means "don't filter by month". A null MESANO is not
                        // equal to string.Empty, so it takes the filter branch, and its ToString
                        // call further down then throws NullReferenceException.
                        if (objNfTransicao.MESANO != string.Empty) {
                            // Appending to vAND and assigning to it give the same text when vAND
                            // is empty. Both branches leave one "AND MESANO = ?MESANO " clause.
                            // The else branches add only a space.
                            if (vAND != string.Empty)
                                this.vAND += "AND MESANO = ?MESANO ";
                            else
                                vAND = "AND MESANO = ?MESANO ";

                        } else if (vAND != string.Empty)
                            vAND += " ";
                        else
                            vAND = " ";

                        // A CONS_ID of 0 is treated as "not set", so rows whose CONS_ID is
                        // actually 0 can't be selected through this method.
                        if (objNfTransicao.CONS_ID != 0) {
                            if (vAND != string.Empty)
                                this.vAND += "AND CONS_ID = ?CONS_ID ";
                            else
                                vAND = "AND CONS_ID = ?CONS_ID ";

                        } else if (vAND != string.Empty)
                            vAND += " ";
                        else
                            vAND = " ";

                        // Worked example: with a non-empty MESANO, CONS_ID 0 and UNID_ID 7,
                        // starting from an empty vAND, vAND becomes "AND MESANO = ?MESANO " + " "
                        // + "AND UNID_ID = ?UNID_ID ", and only ?MESANO and ?UNID_ID are bound
                        // below.
                        if (objNfTransicao.UNID_ID != 0) {
                            if (vAND != string.Empty)
                                this.vAND += "AND UNID_ID = ?UNID_ID ";
                            else
                                vAND = "AND UNID_ID = ?UNID_ID ";

                        } else if (vAND != string.Empty)
                            vAND += " ";
                        else
                            vAND = " ";

                        {
                            // QuerySelect is read only after vFILTER, vINNERJOIN, vORDERBY and
                            // vAND have been set above. Anything it builds from those fields
                            // therefore sees this call's values.
                            stfCmmMySql = new MySqlCommand(QuerySelect);

                            // Each parameter is added under the same test that wrote its
                            // placeholder into vAND. This keeps the placeholders and the bound
                            // values matched one to one. If the tests diverged, the command would
                            // contain an unbound ?name or carry an unused parameter.
                            if (objNfTransicao.MESANO != string.Empty) {
                                // MESANO is upper-cased with the current culture before binding. A
                                // value of "ab" is sent as "AB", so the column is compared against
                                // the upper-cased text.
                                stfCmmMySql.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                            };

                            // CONS_ID and UNID_ID are bound as their numeric values without
                            // conversion. AddWithValue takes the parameter type from the .NET
                            // value.
                            if (objNfTransicao.CONS_ID != 0) {
                                stfCmmMySql.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                            };

                            if (objNfTransicao.UNID_ID != 0) {
                                stfCmmMySql.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);
                            };

                            //executa o comando e guarda a tabela de retorno
                            dtbRetorno = gerTransacao.GetDataTable(stfCmmMySql);
                        }
                    }
                }
                // The table is captured before the finally block runs, and the command is disposed
                // after that. The returned DataTable is not tied to the disposed command.
                return dtbRetorno;

            } catch (Exception) {
                // A bare throw rethrows the original exception with its stack trace intact. No
                // failure is swallowed or wrapped here.
                throw;

            } finally {
                // The command is disposed only if it was created. Failures in SetarConexaoBanco,
                // in the factory, or while building vFILTER leave it null.
                if (stfCmmMySql != null) {
                    stfCmmMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the query with six mandatory equality conditions: ZONA, LIVRO, CONTA, MESANO,
        /// CONS_ID and UNID_ID. Unlike Select_5, no value is treated as "not set".
        /// </summary>
        public DataTable Select_6(ENTIDADE.entidadeNfTransicao objNfTransicao) {
            DataTable dtbRetorno = null;
            MySqlCommand stfCmmMySql = null;
            IGerenciadorTransacao gerTransacao = null;
            try {

                //cria novo objeto de acesso a banco
                var conBD = new ConexaoBD();
                {
                    conBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                    // The manager is disposed by using before the return below. The command is
                    // disposed separately in finally.
                    using (gerTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql)) {

                        //cria a instrução SQL
                        this.vFILTER += "NUMNF, ";
                        // This appends to whatever vFILTER already holds, the same way as in
                        // Select_5.
                        this.vFILTER += "CODCLAS, ";
                        this.vFILTER += "MESANO, ";
                        this.vFILTER += "MESANO_REF, ";
                        this.vFILTER += "DATAVENC, ";
                        this.vFILTER += "DATADIVIDA, ";
                        this.vFILTER += "DATALEIT, ";
                        this.vFILTER += "DATAAPR, ";
                        this.vFILTER += "DATAEM, ";
                        this.vFILTER += "DATALEITANT, ";
                        this.vFILTER += "DATAPAG, ";
                        this.vFILTER += "CODHASH, ";
                        this.vFILTER += "DATAST, ";
                        this.vFILTER += "FLGST, ";
                        this.vFILTER += "VALORTOT, ";
                        this.vFILTER += "ZONA, ";
                        this.vFILTER += "LIVRO, ";
                        this.vFILTER += "CONTA, ";
                        this.vFILTER += "ROTA, ";
                        this.vFILTER += "CONS_ID, ";
                        this.vFILTER += "UNID_ID, ";
                        this.vFILTER += "DATAPROXLEIT, ";
                        this.vFILTER += "BANARREC, ";
                        this.vFILTER += "BANIDENT, ";
                        this.vFILTER += "FLGMEDFAT, ";
                        this.vFILTER += "TIPOUC, ";
                        this.vFILTER += "CFOP, ";
                        this.vFILTER += "ITENSSERV, ";
                        this.vFILTER += "TA, ";
                        this.vFILTER += "GRUPO, ";
                        this.vFILTER += "FASE, ";
                        this.vFILTER += "TENSAO, ";
                        this.vFILTER += "NUM_MED, ";
                        this.vFILTER += "CONST_MED, ";
                        this.vFILTER += "MOTIVOCANC, ";
                        this.vFILTER += "BANCO_FATUR, ";
                        this.vFILTER += "SOCIAL, ";
                        this.vFILTER += "MULTA, ";
                        this.vFILTER += "DATAPRAZO, ";
                        this.vFILTER += "DIAS, ";
                        this.vFILTER += "VALORLIQ, ";
                        this.vFILTER += "NSU, ";
                        this.vFILTER += "CODBARRA, ";
                        this.vFILTER += "DVCODBARRA, ";
                        this.vFILTER += "AGRUPA, ";
                        this.vFILTER += "AGRUPA_ROTA, ";
                        this.vFILTER += "ITENSIMP, ";
                        this.vFILTER += "SGDENVIO, ";
                        this.vFILTER += "MOTIVOPGTO, ";
                        this.vFILTER += "MOTIVOSEGVIA, ";
                        this.vFILTER += "USUARIOSEGVIA, ";
                        this.vFILTER += "DATASEGVIA, ";
                        this.vFILTER += "CPF_CNPJ, ";
                        this.vFILTER += "PARCIALMENTE_CATIVO, ";
                        this.vFILTER += "LIVREESPECIAL, ";
                        this.vFILTER += "PERIODO_TESTE, ";
                        this.vFILTER += "MENSAGEM_BANDEIRA, ";
                        this.vFILTER += "MICRO_GERACAO, ";
                        this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                        this.vFILTER += "AGRUPA_CADERNO, ";
                        this.vFILTER += "AGRUPA_SEQUENCIA, ";
                        this.vFILTER += "CADERNO, ";
                        this.vFILTER += "CADERNO_SEQUENCIA, ";
                        this.vFILTER += "ROTA_QUATRO, ";
                        this.vFILTER += "AGENCIA, ";
                        this.vFILTER += "CONTA_CORRENTE, ";
                        this.vFILTER += "LIVRE_VERDE, ";
                        this.vFILTER += "CANCELADA_MESANO, ";
                        this.vFILTER += "CANCELADA_NUMNF, ";
                        this.vFILTER += "ENVIO_BCO, ";
                        this.vFILTER += "FATURA_FINAL, ";
                        this.vFILTER += "PAG_GOV, ";
                        this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                        this.vFILTER += "USINA, ";
                        this.vFILTER += "SUPRIMENTO, ";
                        this.vFILTER += "BAIXA_NFV, ";
                        this.vFILTER += "SITE_ENVIO, ";
                        this.vFILTER += "TARIFA_BRANCA, ";
                        this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                        this.vFILTER += "REGIAO, ";
                        this.vFILTER += "FATURA_COMPLEMENTAR  ";

                        // The join and ordering text is reset to a single space, and vAND is then
                        // appended to, not reset.
                        this.vINNERJOIN = " ";
                        this.vORDERBY = " ";

                        // Each clause starts with a space and "AND". Extra spaces between clauses
                        // have no effect on the SQL. All six conditions are always added, whatever
                        // the entity holds.
                        this.vAND += " AND ZONA = ?ZONA  ";
                        this.vAND += " AND LIVRO = ?LIVRO  ";
                        this.vAND += " AND CONTA = ?CONTA ";
                        this.vAND += " AND MESANO = ?MESANO ";
                        this.vAND += " AND CONS_ID = ?CONS_ID ";
                        this.vAND += " AND UNID_ID = ?UNID_ID ";

                        {
                            stfCmmMySql = new MySqlCommand(QuerySelect);

                            // All six parameters are bound unconditionally. An empty string or 0
                            // is matched literally, so CONS_ID 0 only finds rows whose CONS_ID is
                            // 0. ZONA, LIVRO, CONTA and MESANO go through ToString and ToUpper, so
                            // a null value in any of them throws here.
                            stfCmmMySql.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                            // The numeric keys are bound as they are, without ToString, so
                            // AddWithValue keeps their numeric type.
                            stfCmmMySql.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                            stfCmmMySql.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);

                            //executa o comando e guarda a tabela de retorno
                            dtbRetorno = gerTransacao.GetDataTable(stfCmmMySql);
                        }
                    }
                }
                // The result comes from GetDataTable on the manager. The command is disposed in
                // finally once this value has been taken.
                return dtbRetorno;

            } catch (Exception) {
                // The exception is rethrown unchanged, and cleanup is left to finally and the
                // using block.
                throw;

            } finally {
                // The null check covers a failure that happens before the command exists.
                if (stfCmmMySql != null) {
                    stfCmmMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the query with four mandatory conditions: CONS_ID, UNID_ID, FATURA_COMPLEMENTAR and
        /// GRUPO. Each is bound from the entity with no emptiness test.
        /// </summary>
        public DataTable Select_7(ENTIDADE.entidadeNfTransicao objNfTransicao) {
            DataTable dtbRetorno = null;
            MySqlCommand stfCmmMySql = null;
            IGerenciadorTransacao gerTransacao = null;
            try {

                //cria novo objeto de acesso a banco
                var conBD = new ConexaoBD();
                {
                    conBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                    // This is the same connection setup and manager lifetime as in the other
                    // Select methods.
                    using (gerTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql)) {

                        //cria a instrução SQL
                        this.vFILTER += "NUMNF, ";
                        // The column list is appended to vFILTER, so earlier content on this
                        // instance is kept in front of it.
                        this.vFILTER += "CODCLAS, ";
                        this.vFILTER += "MESANO, ";
                        this.vFILTER += "MESANO_REF, ";
                        this.vFILTER += "DATAVENC, ";
                        this.vFILTER += "DATADIVIDA, ";
                        this.vFILTER += "DATALEIT, ";
                        this.vFILTER += "DATAAPR, ";
                        this.vFILTER += "DATAEM, ";
                        this.vFILTER += "DATALEITANT, ";
                        this.vFILTER += "DATAPAG, ";
                        this.vFILTER += "CODHASH, ";
                        this.vFILTER += "DATAST, ";
                        this.vFILTER += "FLGST, ";
                        this.vFILTER += "VALORTOT, ";
                        this.vFILTER += "ZONA, ";
                        this.vFILTER += "LIVRO, ";
                        this.vFILTER += "CONTA, ";
                        this.vFILTER += "ROTA, ";
                        this.vFILTER += "CONS_ID, ";
                        this.vFILTER += "UNID_ID, ";
                        this.vFILTER += "DATAPROXLEIT, ";
                        this.vFILTER += "BANARREC, ";
                        this.vFILTER += "BANIDENT, ";
                        this.vFILTER += "FLGMEDFAT, ";
                        this.vFILTER += "TIPOUC, ";
                        this.vFILTER += "CFOP, ";
                        this.vFILTER += "ITENSSERV, ";
                        this.vFILTER += "TA, ";
                        this.vFILTER += "GRUPO, ";
                        this.vFILTER += "FASE, ";
                        this.vFILTER += "TENSAO, ";
                        this.vFILTER += "NUM_MED, ";
                        this.vFILTER += "CONST_MED, ";
                        this.vFILTER += "MOTIVOCANC, ";
                        this.vFILTER += "BANCO_FATUR, ";
                        this.vFILTER += "SOCIAL, ";
                        this.vFILTER += "MULTA, ";
                        this.vFILTER += "DATAPRAZO, ";
                        this.vFILTER += "DIAS, ";
                        this.vFILTER += "VALORLIQ, ";
                        this.vFILTER += "NSU, ";
                        this.vFILTER += "CODBARRA, ";
                        this.vFILTER += "DVCODBARRA, ";
                        this.vFILTER += "AGRUPA, ";
                        this.vFILTER += "AGRUPA_ROTA, ";
                        this.vFILTER += "ITENSIMP, ";
                        this.vFILTER += "SGDENVIO, ";
                        this.vFILTER += "MOTIVOPGTO, ";
                        this.vFILTER += "MOTIVOSEGVIA, ";
                        this.vFILTER += "USUARIOSEGVIA, ";
                        this.vFILTER += "DATASEGVIA, ";
                        this.vFILTER += "CPF_CNPJ, ";
                        this.vFILTER += "PARCIALMENTE_CATIVO, ";
                        this.vFILTER += "LIVREESPECIAL, ";
                        this.vFILTER += "PERIODO_TESTE, ";
                        this.vFILTER += "MENSAGEM_BANDEIRA, ";
                        this.vFILTER += "MICRO_GERACAO, ";
                        this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                        this.vFILTER += "AGRUPA_CADERNO, ";
                        this.vFILTER += "AGRUPA_SEQUENCIA, ";
                        this.vFILTER += "CADERNO, ";
                        this.vFILTER += "CADERNO_SEQUENCIA, ";
                        this.vFILTER += "ROTA_QUATRO, ";
                        this.vFILTER += "AGENCIA, ";
                        this.vFILTER += "CONTA_CORRENTE, ";
                        this.vFILTER += "LIVRE_VERDE, ";
                        this.vFILTER += "CANCELADA_MESANO, ";
                        this.vFILTER += "CANCELADA_NUMNF, ";
                        this.vFILTER += "ENVIO_BCO, ";
                        this.vFILTER += "FATURA_FINAL, ";
                        this.vFILTER += "PAG_GOV, ";
                        this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                        this.vFILTER += "USINA, ";
                        this.vFILTER += "SUPRIMENTO, ";
                        this.vFILTER += "BAIXA_NFV, ";
                        this.vFILTER += "SITE_ENVIO, ";
                        this.vFILTER += "TARIFA_BRANCA, ";
                        this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                        this.vFILTER += "REGIAO, ";
                        this.vFILTER += "FATURA_COMPLEMENTAR  ";

                        // Join and ordering are blanked by assignment before the conditions are
                        // appended to vAND.
                        this.vINNERJOIN = " ";
                        this.vORDERBY = " ";

                        // The four clauses are always added in this order. Each ends with a space
                        // so the next "AND" is separated from it.
                        this.vAND += "AND CONS_ID = ?CONS_ID ";
                        this.vAND += "AND UNID_ID = ?UNID_ID ";
                        this.vAND += "AND FATURA_COMPLEMENTAR = ?FATURA_COMPLEMENTAR ";
                        this.vAND += "AND GRUPO = ?GRUPO ";

                        {
                            // QuerySelect is read only after the fields above have been set for
                            // this call.
                            stfCmmMySql = new MySqlCommand(QuerySelect);

                            stfCmmMySql.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                            stfCmmMySql.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);
                            // FATURA_COMPLEMENTAR is bound with its own value and type, with no
                            // ToString or ToUpper. It is also the last column in the selected
                            // list.
                            stfCmmMySql.Parameters.AddWithValue("?FATURA_COMPLEMENTAR", objNfTransicao.FATURA_COMPLEMENTAR);
                            // GRUPO is converted to text and upper-cased, so a value of "b1" is
                            // matched as "B1". A null GRUPO throws here.
                            stfCmmMySql.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());

                            //executa o comando e guarda a tabela de retorno
                            dtbRetorno = gerTransacao.GetDataTable(stfCmmMySql);
                        }
                    }
                }
                // The returned table is whatever GetDataTable produced for the four-way filter.
                return dtbRetorno;

            } catch (Exception) {
                // Rethrown as it is, keeping the original stack trace.
                throw;

            } finally {
                // The command is disposed only if construction got this far.
                if (stfCmmMySql != null) {
                    stfCmmMySql.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the query with the most conditions of the four methods: nine bound equality tests,
        /// one FLGMEDFAT test chosen from the entity value, and a FATURA_FINAL test bound to the
        /// entity value.
        /// </summary>
        public DataTable Select_8(ENTIDADE.entidadeNfTransicao objNfTransicao) {
            DataTable dtbRetorno = null;
            MySqlCommand stfCmmMySql = null;
            IGerenciadorTransacao gerTransacao = null;
            try {

                //cria novo objeto de acesso a banco
                var conBD = new ConexaoBD();
                {
                    conBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                    // The manager's lifetime is limited to this block, and it is disposed before
                    // the result is returned.
                    using (gerTransacao = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql)) {

                        //cria a instrução SQL
                        this.vFILTER += "NUMNF, ";
                        // The same column list is appended to vFILTER.
                        this.vFILTER += "CODCLAS, ";
                        this.vFILTER += "MESANO, ";
                        this.vFILTER += "MESANO_REF, ";
                        this.vFILTER += "DATAVENC, ";
                        this.vFILTER += "DATADIVIDA, ";
                        this.vFILTER += "DATALEIT, ";
                        this.vFILTER += "DATAAPR, ";
                        this.vFILTER += "DATAEM, ";
                        this.vFILTER += "DATALEITANT, ";
                        this.vFILTER += "DATAPAG, ";
                        this.vFILTER += "CODHASH, ";
                        this.vFILTER += "DATAST, ";
                        this.vFILTER += "FLGST, ";
                        this.vFILTER += "VALORTOT, ";
                        this.vFILTER += "ZONA, ";
                        this.vFILTER += "LIVRO, ";
                        this.vFILTER += "CONTA, ";
                        this.vFILTER += "ROTA, ";
                        this.vFILTER += "CONS_ID, ";
                        this.vFILTER += "UNID_ID, ";
                        this.vFILTER += "DATAPROXLEIT, ";
                        this.vFILTER += "BANARREC, ";
                        this.vFILTER += "BANIDENT, ";
                        this.vFILTER += "FLGMEDFAT, ";
                        this.vFILTER += "TIPOUC, ";
                        this.vFILTER += "CFOP, ";
                        this.vFILTER += "ITENSSERV, ";
                        this.vFILTER += "TA, ";
                        this.vFILTER += "GRUPO, ";
                        this.vFILTER += "FASE, ";
                        this.vFILTER += "TENSAO, ";
                        this.vFILTER += "NUM_MED, ";
                        this.vFILTER += "CONST_MED, ";
                        this.vFILTER += "MOTIVOCANC, ";
                        this.vFILTER += "BANCO_FATUR, ";
                        this.vFILTER += "SOCIAL, ";
                        this.vFILTER += "MULTA, ";
                        this.vFILTER += "DATAPRAZO, ";
                        this.vFILTER += "DIAS, ";
                        this.vFILTER += "VALORLIQ, ";
                        this.vFILTER += "NSU, ";
                        this.vFILTER += "CODBARRA, ";
                        this.vFILTER += "DVCODBARRA, ";
                        this.vFILTER += "AGRUPA, ";
                        this.vFILTER += "AGRUPA_ROTA, ";
                        this.vFILTER += "ITENSIMP, ";
                        this.vFILTER += "SGDENVIO, ";
                        this.vFILTER += "MOTIVOPGTO, ";
                        this.vFILTER += "MOTIVOSEGVIA, ";
                        this.vFILTER += "USUARIOSEGVIA, ";
                        this.vFILTER += "DATASEGVIA, ";
                        this.vFILTER += "CPF_CNPJ, ";
                        this.vFILTER += "PARCIALMENTE_CATIVO, ";
                        this.vFILTER += "LIVREESPECIAL, ";
                        this.vFILTER += "PERIODO_TESTE, ";
                        this.vFILTER += "MENSAGEM_BANDEIRA, ";
                        this.vFILTER += "MICRO_GERACAO, ";
                        this.vFILTER += "IRRIGACAO_AQUICULTURA, ";
                        this.vFILTER += "AGRUPA_CADERNO, ";
                        this.vFILTER += "AGRUPA_SEQUENCIA, ";
                        this.vFILTER += "CADERNO, ";
                        this.vFILTER += "CADERNO_SEQUENCIA, ";
                        this.vFILTER += "ROTA_QUATRO, ";
                        this.vFILTER += "AGENCIA, ";
                        this.vFILTER += "CONTA_CORRENTE, ";
                        this.vFILTER += "LIVRE_VERDE, ";
                        this.vFILTER += "CANCELADA_MESANO, ";
                        this.vFILTER += "CANCELADA_NUMNF, ";
                        this.vFILTER += "ENVIO_BCO, ";
                        this.vFILTER += "FATURA_FINAL, ";
                        this.vFILTER += "PAG_GOV, ";
                        this.vFILTER += "MICRO_GERACAO_DISTRIBUIDA, ";
                        this.vFILTER += "USINA, ";
                        this.vFILTER += "SUPRIMENTO, ";
                        this.vFILTER += "BAIXA_NFV, ";
                        this.vFILTER += "SITE_ENVIO, ";
                        this.vFILTER += "TARIFA_BRANCA, ";
                        this.vFILTER += "MICRO_GERACAO_CONVENIO_SEFAZ, ";
                        this.vFILTER += "REGIAO, ";
                        this.vFILTER += "FATURA_COMPLEMENTAR  ";

                        // Join and ordering are set to a single space, and the conditions are then
                        // appended to vAND.
                        this.vINNERJOIN = " ";
                        this.vORDERBY = " ";

                        this.vAND += "AND ZONA = ?ZONA ";
                        this.vAND += "AND LIVRO = ?LIVRO ";
                        this.vAND += "AND CONTA = ?CONTA ";
                        // ANOMES_FAT is filtered on but is not in the vFILTER column list, so it
                        // is not returned in the DataTable.
                        this.vAND += "AND MESANO_REF = ?MESANO_REF ";
                        this.vAND += "AND ANOMES_FAT = ?ANOMES_FAT ";
                        this.vAND += "AND MESANO = ?MESANO ";
                        this.vAND += "AND CONS_ID = ?CONS_ID ";
                        this.vAND += "AND UNID_ID = ?UNID_ID ";
                        this.vAND += "AND GRUPO = ?GRUPO ";
                        // The entity's FLGMEDFAT is not bound as a parameter. It only picks which
                        // literal test to write. A value of "2" selects rows whose column is 'S'.
                        if (objNfTransicao.FLGMEDFAT == "2") {
                            this.vAND += "AND FLGMEDFAT = 'S' ";
                        } else {
                            // Any other entity value, including null or "1", selects rows whose
                            // column is not 'S'. Under SQL comparison rules, rows where FLGMEDFAT
                            // is NULL match neither branch.
                            this.vAND += "AND FLGMEDFAT <> 'S' ";
                        }
                        // Both branches append the same clause. In every case the column is
                        // compared with the bound entity value, so a FATURA_FINAL of 1 selects
                        // rows with 1, and 0 selects rows with 0.
                        if(objNfTransicao.FATURA_FINAL == 1) {
                            this.vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                        } else {
                            this.vAND += "AND FATURA_FINAL = ?FATURA_FINAL ";
                        
                        }
                        {
                            // By this point vAND holds eleven conditions. One parameter is bound
                            // below for each placeholder, ten in all, because the FLGMEDFAT test
                            // uses a literal.
                            stfCmmMySql = new MySqlCommand(QuerySelect);

                            // ZONA, LIVRO and CONTA are converted to text and upper-cased, in the
                            // same way as in Select_6.
                            stfCmmMySql.Parameters.AddWithValue("?ZONA", objNfTransicao.ZONA.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?LIVRO", objNfTransicao.LIVRO.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?CONTA", objNfTransicao.CONTA.ToString().ToUpper());
                            // MESANO_REF and ANOMES_FAT are bound with their own values and types.
                            // They are not converted with ToString or ToUpper as MESANO is.
                            stfCmmMySql.Parameters.AddWithValue("?MESANO_REF", objNfTransicao.MESANO_REF);
                            stfCmmMySql.Parameters.AddWithValue("?ANOMES_FAT", objNfTransicao.ANOMES_FAT);
                            stfCmmMySql.Parameters.AddWithValue("?MESANO", objNfTransicao.MESANO.ToString().ToUpper());
                            stfCmmMySql.Parameters.AddWithValue("?CONS_ID", objNfTransicao.CONS_ID);
                            stfCmmMySql.Parameters.AddWithValue("?UNID_ID", objNfTransicao.UNID_ID);
                            // GRUPO is upper-cased, as in Select_7.
                            stfCmmMySql.Parameters.AddWithValue("?GRUPO", objNfTransicao.GRUPO.ToString().ToUpper());
                            // FATURA_FINAL is bound as it is. The branch above only decided the
                            // clause text, and that text is the same either way.
                            stfCmmMySql.Parameters.AddWithValue("?FATURA_FINAL", objNfTransicao.FATURA_FINAL);

                            //executa o comando e guarda a tabela de retorno
                            dtbRetorno = gerTransacao.GetDataTable(stfCmmMySql);
                        }
                    }
                }
                // The table returned here has the same columns as in the other three methods. Only
                // the row filter differs.
                return dtbRetorno;

            } catch (Exception) {
                // Failures are passed on to the caller unchanged.
                throw;

            } finally {
                // The command is disposed only if it was constructed.
                if (stfCmmMySql != null) {
                    stfCmmMySql.Dispose();
                }
            }
        }
    }
}
