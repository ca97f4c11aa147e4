/*
 * Writes and reads billed items in the FATURAITENS table through MySQL commands run by a
 * transaction manager from FabricaGerenciadorTransacao. Each method appends SQL fragments to
 * vFILTER, vAND and vORDERBY, then reads QueryInsert or QuerySelect, which join those fields into
 * the statement at the moment they are read. That means the fields must be filled first. Values
 * travel as ?-named parameters. Insert adds one row from an entity, and Select returns a DataTable
 * filtered by whichever entity fields are set.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalFaturaItens
    {
        /// <summary>
        /// These fields hold the column list or SET assignments, the extra AND conditions and the
        /// ORDER BY clause. They start as null, which string concatenation turns into empty text.
        /// </summary>
        string vFILTER;
        string vAND;
        string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM FATURAITENS WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO FATURAITENS SET " + vFILTER; } }

        /// <summary>
        /// Inclui um item faturado
        /// </summary>
        /// <param name="objFaturaItens">objeto de entidadeFaturaItens</param>
        public void Insert(entidadeFaturaItens objFaturaItens)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Builds the SET list of a MySQL INSERT ... SET. The last assignment has no
                    // trailing comma, so a new column goes before it, or the comma has to move.
                    vFILTER += "CODIGO = ?CODIGO, ";
                    vFILTER += "NOME = ?NOME, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "IDUSUARIO = ?IDUSUARIO, ";
                    vFILTER += "DATAINCLUSAO = ?DATAINCLUSAO ";

                    cmd = new MySqlCommand(QueryInsert);
                    // Each parameter name must match its placeholder in vFILTER. DATAINCLUSAO is
                    // written here, but Select does not read it back.
                    cmd.Parameters.AddWithValue("?CODIGO", objFaturaItens.CODIGO);
                    cmd.Parameters.AddWithValue("?NOME", objFaturaItens.NOME);
                    cmd.Parameters.AddWithValue("?VALOR", objFaturaItens.VALOR);
                    cmd.Parameters.AddWithValue("?GRUPO", objFaturaItens.GRUPO);
                    cmd.Parameters.AddWithValue("?ZONA", objFaturaItens.ZONA);
                    cmd.Parameters.AddWithValue("?IDUSUARIO", objFaturaItens.IDUSUARIO);
                    cmd.Parameters.AddWithValue("?DATAINCLUSAO", objFaturaItens.DATAINCLUSAO);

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
        /// Seleciona os itens faturados pelos campos preenchidos na entidade
        /// </summary>
        /// <param name="objFaturaItens">objeto de entidadeFaturaItens</param>
        /// <returns>DataTable</returns>
        public DataTable Select(entidadeFaturaItens objFaturaItens)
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

                    vFILTER += "CODIGO, NOME, VALOR, GRUPO, ZONA, IDUSUARIO ";

                    // Only filled filters apply: empty CODIGO, GRUPO or ZONA and an IDUSUARIO of 0
                    // are skipped. With CODIGO "A1" and IDUSUARIO 5 the filter becomes WHERE 1 = 1
                    // AND CODIGO = ?CODIGO AND IDUSUARIO = ?IDUSUARIO. The 1 = 1 lets every filter
                    // start with AND.
                    if (!string.IsNullOrEmpty(objFaturaItens.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objFaturaItens.CODIGO); }
                    if (!string.IsNullOrEmpty(objFaturaItens.GRUPO)) { vAND += "AND GRUPO = ?GRUPO "; cmd.Parameters.AddWithValue("?GRUPO", objFaturaItens.GRUPO); }
                    if (!string.IsNullOrEmpty(objFaturaItens.ZONA)) { vAND += "AND ZONA = ?ZONA "; cmd.Parameters.AddWithValue("?ZONA", objFaturaItens.ZONA); }
                    if (objFaturaItens.IDUSUARIO != 0) { vAND += "AND IDUSUARIO = ?IDUSUARIO "; cmd.Parameters.AddWithValue("?IDUSUARIO", objFaturaItens.IDUSUARIO); }

                    vORDERBY = "ORDER BY CODIGO ";

                    // This is set only now, after vAND and vORDERBY are filled, because
                    // QuerySelect concatenates them when it is read.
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
    }
}
