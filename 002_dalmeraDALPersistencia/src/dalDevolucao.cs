/*
 * Writes one row to DEVOLUCAO from an entity using a MySQL INSERT ... SET statement. Insert builds
 * the list of column = ?parameter pairs in vFILTER, QueryInsert puts the statement head in front
 * of it, and a MySql transaction manager executes the command without returning anything. All
 * fifteen columns are written on each call, whether or not the entity field is filled.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela DEVOLUCAO (devoluções de valores ao consumidor)
    /// </summary>
    public class dalDevolucao
    {
        /// <summary>
        /// This is the SET list of the insert. It is reassigned at the start of Insert, so a reused
        /// instance starts from a fresh list each time.
        /// </summary>
        private string vFILTER;
        private string vAND;

        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO DEVOLUCAO SET " + vFILTER; } }

        /// <summary>
        /// Grava a devolução (campos nulos gravam NULL)
        /// </summary>
        public void Insert(entidadeDevolucao objDevolucao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Every pair except the last ends with a comma. A new column needs its pair
                    // here, with the comma moved onto the old last pair, plus a parameter of the
                    // same name below; otherwise the statement fails.
                    vFILTER = "NF = ?NF, ";
                    vFILTER += "MESANO = ?MESANO, ";
                    vFILTER += "DATAEMIS = ?DATAEMIS, ";
                    vFILTER += "DATADEVOL = ?DATADEVOL, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "ESTADO = ?ESTADO, ";
                    vFILTER += "IMPRESSAO = ?IMPRESSAO, ";
                    vFILTER += "BANARREC = ?BANARREC, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "VECTO = ?VECTO, ";
                    vFILTER += "PAGTO = ?PAGTO, ";
                    vFILTER += "TA = ?TA, ";
                    vFILTER += "TIPO_PGTO = ?TIPO_PGTO ";

                    cmd = new MySqlCommand(QueryInsert);
                    // Parameter names must match the ?names in vFILTER exactly. AddWithValue
                    // infers each MySQL type from the .NET type of the entity property.
                    cmd.Parameters.AddWithValue("?NF", objDevolucao.NF);
                    cmd.Parameters.AddWithValue("?MESANO", objDevolucao.MESANO);
                    cmd.Parameters.AddWithValue("?DATAEMIS", objDevolucao.DATAEMIS);
                    cmd.Parameters.AddWithValue("?DATADEVOL", objDevolucao.DATADEVOL);
                    cmd.Parameters.AddWithValue("?VALOR", objDevolucao.VALOR);
                    cmd.Parameters.AddWithValue("?ESTADO", objDevolucao.ESTADO);
                    cmd.Parameters.AddWithValue("?IMPRESSAO", objDevolucao.IMPRESSAO);
                    cmd.Parameters.AddWithValue("?BANARREC", objDevolucao.BANARREC);
                    cmd.Parameters.AddWithValue("?ZONA", objDevolucao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objDevolucao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objDevolucao.CONTA);
                    cmd.Parameters.AddWithValue("?VECTO", objDevolucao.VECTO);
                    cmd.Parameters.AddWithValue("?PAGTO", objDevolucao.PAGTO);
                    cmd.Parameters.AddWithValue("?TA", objDevolucao.TA);
                    cmd.Parameters.AddWithValue("?TIPO_PGTO", objDevolucao.TIPO_PGTO);

                    // Execute is used instead of GetDataTable because the insert returns no rows.
                    // Any error is rethrown unchanged by the catch, and the command is disposed in
                    // finally.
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
