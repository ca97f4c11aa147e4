/*
 * Reads the tariff composition from the COMPOSICAO table in MySQL. Both selects append conditions
 * to vAND, bind their values on a new command and set the order. They then hand the command to
 * Consultar, which adds the fixed column list, builds the text from QuerySelect, runs it through a
 * MySql transaction manager and disposes the command. The string fields are appended to and never
 * reset, so a query includes whatever earlier calls on the same instance added.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalComposicao
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Always a single space; COMPOSICAO is read without joins.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions after "WHERE 1 = 1", each starting with "AND "; Select with MESANO and CODIGO
        /// set gives "AND MESANO = ?MESANO AND CODIGO = ?CODIGO ".
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM COMPOSICAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Seleciona a composição da tarifa pelos campos preenchidos (MESANO, TA, CODIGO)
        /// </summary>
        public DataTable Select(entidadeComposicao objComposicao)
        {
            // Each filter binds its value as it appends its condition, so only referenced
            // placeholders get parameters; with MESANO, TA and CODIGO all empty, every row is
            // returned.
            MySqlCommand cmd = new MySqlCommand();

            if (!string.IsNullOrEmpty(objComposicao.MESANO))
            {
                vAND += "AND MESANO = ?MESANO ";
                cmd.Parameters.AddWithValue("?MESANO", objComposicao.MESANO);
            }
            if (!string.IsNullOrEmpty(objComposicao.TA))
            {
                vAND += "AND TA = ?TA ";
                cmd.Parameters.AddWithValue("?TA", objComposicao.TA);
            }
            if (!string.IsNullOrEmpty(objComposicao.CODIGO))
            {
                vAND += "AND CODIGO = ?CODIGO ";
                cmd.Parameters.AddWithValue("?CODIGO", objComposicao.CODIGO);
            }

            vORDERBY = "ORDER BY CODIGO ";

            return Consultar(cmd);
        }

        /// <summary>
        /// Seleciona a composição da tarifa pela referência (e pela tarifa, se preenchida)
        /// </summary>
        public DataTable Select_1(entidadeComposicao objComposicao)
        {
            MySqlCommand cmd = new MySqlCommand();

            // REFERENCIA is always a condition, even when empty; TA narrows the result only when
            // set.
            vAND += "AND REFERENCIA = ?REFERENCIA ";
            cmd.Parameters.AddWithValue("?REFERENCIA", objComposicao.REFERENCIA);
            if (!string.IsNullOrEmpty(objComposicao.TA))
            {
                vAND += "AND TA = ?TA ";
                cmd.Parameters.AddWithValue("?TA", objComposicao.TA);
            }

            // Sorted by TA first, so each tariff's codes come out together.
            vORDERBY = "ORDER BY TA, CODIGO ";

            return Consultar(cmd);
        }

        /// <summary>
        /// Composição da tarifa com todas as colunas, com as condições e a ordem montadas em vAND e vORDERBY e os
        /// valores delas já passados ao comando
        /// </summary>
        private DataTable Consultar(MySqlCommand cmd)
        {
            DataTable dt = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The fixed column list; the last entry has no comma because " FROM
                    // COMPOSICAO" follows in QuerySelect.
                    vFILTER += "MESANO, ";
                    vFILTER += "TA, ";
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCR, ";
                    vFILTER += "ENERGIA, ";
                    vFILTER += "TRANSMISSAO, ";
                    vFILTER += "DISTRIBUICAO, ";
                    vFILTER += "ENC_SETORIAIS, ";
                    vFILTER += "PERDAS, ";
                    vFILTER += "REFERENCIA ";

                    vINNERJOIN = " ";

                    // Read only now, once the caller's vAND and vORDERBY and this method's fields
                    // are all set.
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
                // Disposes the caller's command with no null check; both callers create one before
                // calling, and must not use it afterwards.
                cmd.Dispose();
            }
        }
    }
}
