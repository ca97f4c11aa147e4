/*
 * Reads rows of the UC_FATURAMENTO table into a DataTable, filtered by whichever fields of the
 * given entity are filled in. Select builds the statement in pieces: it appends the column list
 * and the optional AND conditions to instance string fields, sets the ORDER BY, and QuerySelect
 * joins them into one SELECT that runs through the MySQL transaction manager. The fields start
 * null and nothing clears them, so the statement comes out as written only on the first call made
 * on an instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalUnidadeConsumidora
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// C# turns a null string into empty text when concatenating, so with nothing appended here
        /// QuerySelect reads FROM UC_FATURAMENTO followed directly by WHERE 1 = 1, with no join.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        /// <summary>
        /// Unlike the other pieces, this one is assigned rather than appended to, so repeated
        /// assignment can't duplicate the ORDER BY clause.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM UC_FATURAMENTO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        #region Select
        /// <summary>
        /// Consulta as unidades consumidoras do cadastro de faturamento (UC_FATURAMENTO)
        /// </summary>
        public DataTable Select(entidadeUnidadeConsumidora objUnidadeConsumidora)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The billing database connection is selected before the transaction manager is
                // requested from the factory, in that order in every method of these classes.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the query finishes or throws; the
                // command is disposed separately in the finally block.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // The aliases below set the column names of the returned DataTable, e.g. NUM
                    // comes back as MEDIDOR and DATA_CORTE as DT_CORTE, so callers must read the
                    // alias names.
                    vFILTER += "ID, ";
                    vFILTER += "GRUPO, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "NOME, ";
                    vFILTER += "CPF_CNPJ, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDMEDIDOR, ";
                    vFILTER += "NUM AS MEDIDOR, ";
                    vFILTER += "CODEND, ";
                    vFILTER += "UF, ";
                    vFILTER += "CEP, ";
                    vFILTER += "CIDADE, ";
                    vFILTER += "DISTRITO, ";
                    vFILTER += "BAIRRO, ";
                    vFILTER += "END, ";
                    vFILTER += "NUMERO, ";
                    vFILTER += "COMPLEMENT, ";
                    vFILTER += "QUADRA, ";
                    vFILTER += "LOTE, ";
                    vFILTER += "RAMAL, ";
                    vFILTER += "DATA_CORTE AS DT_CORTE, ";
                    vFILTER += "DATA_DESLIGAMENTO AS DT_DESLIGAMENTO, ";
                    vFILTER += "DATA_ENTRADA AS DT_ENTRADA, ";
                    vFILTER += "DATA_LIGACAO AS DT_LIGACAO, ";
                    vFILTER += "DATA_RELIGACAO AS DT_RELIGACAO, ";
                    vFILTER += "DATA_RAMAL AS DT_RAMAL, ";
                    // The route number is the first four characters of ROTA cast to an unsigned
                    // integer, e.g. a ROTA starting with 0012 gives 12; the ROTA_NUMERO filter
                    // below repeats the same expression so the filter and the returned column
                    // agree.
                    vFILTER += "CAST(MID(ROTA, 1, 4) AS UNSIGNED) AS ROTA_NUMERO, ";
                    vFILTER += "SEQUENCIA AS ROTA_SEQUENCIA, ";
                    vFILTER += "DIAVENC, ";
                    vFILTER += "REGIAO ";

                    // A filter is added only when its field is non-zero or non-empty, so an entity
                    // left at its defaults adds no condition and returns every row of the table.
                    if (objUnidadeConsumidora.ID != 0)
                    {
                        // Each condition can begin with AND because QuerySelect always puts WHERE
                        // 1 = 1 in front of vAND.
                        vAND += " AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidora.ID);
                    }
                    if (objUnidadeConsumidora.UNID_ID != 0)
                    {
                        vAND += " AND UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidora.UNID_ID);
                    }
                    if (objUnidadeConsumidora.CONS_ID != 0)
                    {
                        vAND += " AND CONS_ID = ?CONS_ID ";
                        cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidora.CONS_ID);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.ZONA))
                    {
                        vAND += " AND ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidora.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.LIVRO))
                    {
                        vAND += " AND LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidora.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.CONTA))
                    {
                        vAND += " AND CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidora.CONTA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.GRUPO))
                    {
                        vAND += " AND GRUPO = ?GRUPO ";
                        cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidora.GRUPO);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.NOME))
                    {
                        vAND += " AND NOME LIKE ?NOME ";
                        // The name is a substring match: NOME set to SILVA is sent as %SILVA% and
                        // matches any name containing it, while every other text field must match
                        // exactly.
                        cmd.Parameters.AddWithValue("?NOME", "%" + objUnidadeConsumidora.NOME + "%");
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.CPF_CNPJ))
                    {
                        vAND += " AND CPF_CNPJ = ?CPF_CNPJ ";
                        cmd.Parameters.AddWithValue("?CPF_CNPJ", objUnidadeConsumidora.CPF_CNPJ);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidora.SITUACAO))
                    {
                        vAND += " AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objUnidadeConsumidora.SITUACAO);
                    }
                    if (objUnidadeConsumidora.IDMEDIDOR != 0)
                    {
                        vAND += " AND IDMEDIDOR = ?IDMEDIDOR ";
                        cmd.Parameters.AddWithValue("?IDMEDIDOR", objUnidadeConsumidora.IDMEDIDOR);
                    }
                    if (objUnidadeConsumidora.ROTA_NUMERO != 0)
                    {
                        vAND += " AND CAST(MID(ROTA, 1, 4) AS UNSIGNED) = ?ROTA_NUMERO ";
                        cmd.Parameters.AddWithValue("?ROTA_NUMERO", objUnidadeConsumidora.ROTA_NUMERO);
                    }

                    // Rows come back ordered by zone, then book, then account.
                    vORDERBY = " ORDER BY ZONA, LIVRO, CONTA ";

                    cmd.CommandText = QuerySelect;
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace; the finally block
                // still disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
