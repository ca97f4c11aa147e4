/*
 * Reads ID and DESCRICAO from CONDUTOR, either for one ID or for all rows, through the MySQL
 * transaction manager, and returns them as a DataTable ordered by DESCRICAO.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCondutor
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONDUTOR " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Lista ID e descrição dos condutores para as telas de outras tabelas
        /// </summary>
        public DataTable SelectOthersTables(entidadeCondutor objCondutor)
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

                    // vFILTER and vAND are appended to and never cleared, so each call needs a
                    // fresh instance, or the earlier columns would repeat.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO ";

                    vINNERJOIN = " ";

                    // An ID of 0 means no filter and lists every condutor. Any other value adds
                    // the condition and its parameter together.
                    if (objCondutor.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objCondutor.ID);
                    }

                    vORDERBY = "ORDER BY DESCRICAO ";

                    // The text is read only after vFILTER, vAND and vORDERBY are set, because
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
                // The finally block disposes the command on both success and failure; the using
                // block has already disposed the manager.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
