/*
 * Reads ID_CONJUNTO and NOME from CONJUNTO, either for one ID_CONJUNTO or for all rows, through
 * the MySQL transaction manager, and returns them as a DataTable ordered by NOME.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalConjunto
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONJUNTO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Lista ID e nome dos conjuntos para as telas de outras tabelas
        /// </summary>
        public DataTable SelectOthersTables(entidadeConjunto objConjunto)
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
                    cmd = new MySqlCommand();

                    // The column list is appended to and never cleared, so each call needs a fresh
                    // instance.
                    vFILTER += "ID_CONJUNTO, ";
                    vFILTER += "NOME ";

                    vINNERJOIN = " ";

                    // An ID_CONJUNTO of 0 means no filter and lists every conjunto. Otherwise the
                    // condition and its parameter are added together, so cmd never holds an unused
                    // parameter.
                    if (objConjunto.ID_CONJUNTO != 0)
                    {
                        vAND += "AND ID_CONJUNTO = ?ID_CONJUNTO ";
                        cmd.Parameters.AddWithValue("?ID_CONJUNTO", objConjunto.ID_CONJUNTO);
                    }

                    vORDERBY = "ORDER BY NOME ";

                    // The text is read only after all the clause fields are set, because
                    // QuerySelect joins them when it is read.
                    cmd.CommandText = this.QuerySelect;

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
                // The finally block disposes the command on both success and failure.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
