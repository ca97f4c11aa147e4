/*
 * Reads and maintains the PIX and NF3e data tied to the invoices in NF, as part of the dalNf
 * class. Each method opens the fat_BD connection and gets a MySql transaction manager. It then
 * fills the instance fields vFILTER, vINNERJOIN, vAND and vORDERBY, builds a parameterized
 * MySqlCommand from QuerySelect or QueryExecute, runs it, and disposes the command in finally
 * while rethrowing any error. The two selects return rows. Execute copies PIX codes from
 * NFTRANSICAOPIX into NFPIX, Execute_1 removes transition rows already present in NF, and the NF3e
 * methods empty a temporary invoice table for one billing month.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace dalmera.DAL.Persistencia
{
    public partial class dalNf
    {
        // Faturas do mês de referência com o código PIX (NFPIX), filtradas por grupo e rotas quando informados
        public DataTable SelectOthersTables_17(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // vFILTER, vINNERJOIN and vAND are appended to, not reset, so anything they
                    // hold when the call starts becomes part of this query.
                    vFILTER += " NF.*, NFPIX.PIXLEITURA AS PIX_PIXLEITURA ";
                    // A LEFT JOIN keeps invoices that have no NFPIX row; for those, PIX_PIXLEITURA
                    // comes back null.
                    vINNERJOIN += " LEFT JOIN NFPIX ON (NFPIX.NUMNF = NF.NUMNF AND NFPIX.MESANO = NF.MESANO) ";
                    vORDERBY = " ORDER BY NF.ROTA ASC, NF.NUMNF ASC ";

                    vAND += " AND NF.MESANO_REF = ?MESANO_REF ";
                    if (!string.IsNullOrEmpty(objNf.GRUPO)) { vAND += " AND NF.GRUPO = ?GRUPO "; }
                    // The IN list holds parameter names, not values. AdicionarParametrosRota below
                    // must get the same ROTA string so that every name in the list has a matching
                    // parameter.
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { vAND += " AND NF.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") "; }

                    cmd = new MySqlCommand(this.QuerySelect);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    // GRUPO is sent upper-cased, so a lower-case filter such as "b" is compared as
                    // "B".
                    if (!string.IsNullOrEmpty(objNf.GRUPO)) { cmd.Parameters.AddWithValue("?GRUPO", objNf.GRUPO.ToString().ToUpper()); }
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { AdicionarParametrosRota(cmd, objNf.ROTA); }

                    // GetDataTable runs inside the using block, before the manager is disposed.
                    dt = gerenciador.GetDataTable(cmd);
                }
                return dt;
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

        // Uma fatura (NUMNF e MESANO) com o consumidor e a unidade consumidora
        public DataTable SelectOthersTables_18(entidadeNf objNf)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += " NF.*, CONSUM.NOME AS CONSUMIDOR_NOME, CONSUM.CPF_CNPJ AS CONSUMIDOR_CPF_CNPJ, UC_FATURAMENTO.NOME AS UC_FATURAMENTO_NOME ";
                    // Both joins are LEFT JOINs, so the invoice row is still returned when no
                    // consumer or consumer unit matches; the joined name and CPF_CNPJ columns are
                    // then null.
                    vINNERJOIN += " LEFT JOIN CONSUM ON (CONSUM.CONSREG = NF.CONS_ID) ";
                    vINNERJOIN += " LEFT JOIN UC_FATURAMENTO ON (UC_FATURAMENTO.ID = NF.UNID_ID) ";
                    vORDERBY = " ";

                    vAND += " AND NF.NUMNF = ?NUMNF ";
                    vAND += " AND NF.MESANO = ?MESANO ";

                    cmd = new MySqlCommand(this.QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objNf.NUMNF);
                    // MESANO is upper-cased before it is compared, as GRUPO is in
                    // SelectOthersTables_17.
                    cmd.Parameters.AddWithValue("?MESANO", objNf.MESANO.ToString().ToUpper());

                    dt = gerenciador.GetDataTable(cmd);
                }
                return dt;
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

        // Copia de NFTRANSICAOPIX para NFPIX o PIX das faturas do mês que já estão em NF e ainda não têm PIX em NFPIX
        public void Execute(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // SELECT NFTRANSICAOPIX.* inserts by column position, so NFPIX and
                    // NFTRANSICAOPIX must keep the same columns in the same order.
                    vFILTER = " INSERT INTO NFPIX ( SELECT NFTRANSICAOPIX.* ";
                    vFILTER += "                     FROM NFTRANSICAOPIX ";
                    // The inner join copies only PIX rows whose invoice (NUMNF and MESANO) already
                    // exists in NF for the given MESANO_REF.
                    vFILTER += "                     INNER JOIN NF ON NFTRANSICAOPIX.NUMNF = NF.NUMNF AND NFTRANSICAOPIX.MESANO = NF.MESANO ";
                    vFILTER += "                     WHERE NF.MESANO_REF = ?MESANO_REF ";
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { vFILTER += " AND NF.ROTA IN (" + ListaParametrosRota(objNf.ROTA) + ") "; }
                    // NOT EXISTS skips pairs already in NFPIX. Running the method twice for the
                    // same month therefore inserts nothing the second time.
                    vFILTER += "                       AND NOT EXISTS (SELECT 1 FROM NFPIX P WHERE P.NUMNF = NFTRANSICAOPIX.NUMNF AND P.MESANO = NFTRANSICAOPIX.MESANO) )";

                    vORDERBY = " ";
                    // The complete statement is copied into vAND, and vORDERBY is blanked, before
                    // QueryExecute is read.
                    vAND = vFILTER;

                    cmd = new MySqlCommand(this.QueryExecute);
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);
                    // The route parameters are added only when ROTA is set, matching the IN clause
                    // added to vFILTER above.
                    if (!string.IsNullOrEmpty(objNf.ROTA)) { AdicionarParametrosRota(cmd, objNf.ROTA); }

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

        // Retira de NFTRANSICAOPIX e NFTRANSICAO as faturas do mês que já foram copiadas para NF
        public void Execute_1(entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // NFTRANSICAOPIX is deleted first because its join reaches NF through
                    // NFTRANSICAO. If NFTRANSICAO were emptied first, this join would find no rows
                    // and the PIX rows would stay.
                    vFILTER = " DELETE NFTRANSICAOPIX FROM NFTRANSICAOPIX ";
                    vFILTER += " INNER JOIN NFTRANSICAO ON NFTRANSICAOPIX.NUMNF = NFTRANSICAO.NUMNF AND NFTRANSICAOPIX.MESANO = NFTRANSICAO.MESANO ";
                    vFILTER += " INNER JOIN NF ON NF.NUMNF = NFTRANSICAO.NUMNF AND NF.MESANO = NFTRANSICAO.MESANO ";
                    vFILTER += " WHERE NFTRANSICAO.MESANO_REF = ?MESANO_REF; ";
                    // The second statement runs in the same command, after the semicolon, and
                    // removes the NFTRANSICAO rows of the month that NF already holds.
                    vFILTER += " DELETE NFTRANSICAO FROM NFTRANSICAO ";
                    vFILTER += " INNER JOIN NF ON NF.NUMNF = NFTRANSICAO.NUMNF AND NF.MESANO = NFTRANSICAO.MESANO ";
                    vFILTER += " WHERE NFTRANSICAO.MESANO_REF = ?MESANO_REF; ";

                    vORDERBY = " ";
                    vAND = vFILTER;

                    cmd = new MySqlCommand(this.QueryExecute);
                    // One ?MESANO_REF parameter serves both DELETE statements.
                    cmd.Parameters.AddWithValue("?MESANO_REF", objNf.MESANO_REF);

                    // The transaction makes both deletes commit together. If either fails,
                    // Rollback undoes the first, and the error is rethrown to the outer handler.
                    gerenciador.IniciarTransacao();
                    try
                    {
                        gerenciador.Execute(cmd);
                        gerenciador.Commit();
                    }
                    catch (Exception)
                    {
                        gerenciador.Rollback();
                        throw;
                    }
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

        // Limpa a fatura temporária NF3e do grupo A do mês de faturamento (ANOMES_FAT)
        public void Execute_A_NF3e(entidadeNf objNf)
        {
            ExecuteLimpaTempNF3e("TEMP_FATURA_NF3E_A", objNf);
        }

        // Limpa a fatura temporária NF3e do grupo B do mês de faturamento (ANOMES_FAT)
        public void Execute_B_NF3e(entidadeNf objNf)
        {
            ExecuteLimpaTempNF3e("TEMP_FATURA_NF3E_B", objNf);
        }

        /// <summary>
        /// tabela is concatenated into the SQL text, not passed as a parameter; the two callers
        /// above pass fixed table names.
        /// </summary>
        private void ExecuteLimpaTempNF3e(string tabela, entidadeNf objNf)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The whole DELETE goes into vAND, which QueryExecute is read from. Only rows
                    // of the given ANOMES_FAT are removed, so other billing months stay in the
                    // table.
                    vAND = " DELETE FROM " + tabela + " WHERE ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(this.QueryExecute);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objNf.ANOMES_FAT);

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
    }
}
