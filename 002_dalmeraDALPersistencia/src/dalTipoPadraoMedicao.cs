/*
 * Manages the TIPO_PADRAO_MEDICAO table with MySQL statements assembled from private string fields
 * and run through a transaction manager created per call. A method first sets the fat_BD
 * connection and opens the manager in a using block. It then appends columns or assignments to
 * vFILTER and AND conditions to vAND, sets vINNERJOIN and vORDERBY where needed, reads the
 * matching Query property and binds entity values by name. Insert and Update share Gravar.
 * SelectMax gives the ID Insert expects, and SelectOthersTables returns only ID and DESCRICAO of
 * rows with SITUACAO 'V'. vFILTER and vAND are only appended to, so a second call on the same
 * instance carries the first call's text.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalTipoPadraoMedicao
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Text between the table name and WHERE in QuerySelect; the select methods set it to a
        /// single space, and the other queries do not use it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions after WHERE 1 = 1, each starting with AND; the 1 = 1 lets any number of them,
        /// including none, follow without special cases.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Ordering clause read only by QuerySelect; each select method overwrites it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM TIPO_PADRAO_MEDICAO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO TIPO_PADRAO_MEDICAO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE TIPO_PADRAO_MEDICAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM TIPO_PADRAO_MEDICAO WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um tipo de padrão de medição (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            // true tells Gravar to include ID = ?ID in the SET list and run QueryInsert.
            Gravar(objTipoPadraoMedicao, true);
        }

        /// <summary>
        /// Altera a descrição e a situação do tipo de padrão de medição
        /// </summary>
        public void Update(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            // false tells Gravar to locate the row by ID in WHERE and write the other fields.
            Gravar(objTipoPadraoMedicao, false);
        }

        /// <summary>
        /// Altera só a situação do tipo de padrão de medição ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager at its end, before finally disposes cmd.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Starting from null on a new instance, vFILTER becomes SITUACAO = ?SITUACAO ,
                    // IDUSUARIOS = ?IDUSUARIOS, leaving DESCRICAO untouched.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // Restricts the UPDATE to the entity's ID; without it the statement would
                    // match every row via WHERE 1 = 1.
                    vAND += "AND ID = ?ID ";

                    // QueryUpdate builds its string on access, so it is read only after the
                    // builders are set.
                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoPadraoMedicao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoPadraoMedicao.IDUSUARIOS);
                    // Parameter names, not positions, tie values to the SQL, so their order is
                    // free.
                    cmd.Parameters.AddWithValue("?ID"        , objTipoPadraoMedicao.ID);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack; finally still disposes the
                // command.
                throw;
            }
            finally
            {
                // cmd stays null when an exception occurs before it is created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui um tipo de padrão de medição pelo ID
        /// </summary>
        public void Delete(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The only condition, so at most the rows with this ID are deleted; an ID of 0
                    // matches rows whose ID is 0.
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objTipoPadraoMedicao.ID);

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
        /// Seleciona os tipos de padrão de medição pelos campos preenchidos (ID, DESCRICAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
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
                    // An empty command lets each branch bind its parameter as the condition is
                    // added; the text is set after vAND is complete.
                    cmd = new MySqlCommand();

                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    vINNERJOIN = " ";

                    // A zero ID and null or empty texts are treated as unset. For example,
                    // DESCRICAO 'X' alone gives WHERE 1 = 1 AND DESCRICAO = ?DESCRICAO, and
                    // nothing set returns the whole table ordered by DESCRICAO.
                    if (objTipoPadraoMedicao.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTipoPadraoMedicao.ID);
                    }
                    if (!string.IsNullOrEmpty(objTipoPadraoMedicao.DESCRICAO))
                    {
                        vAND += "AND DESCRICAO = ?DESCRICAO ";
                        cmd.Parameters.AddWithValue("?DESCRICAO", objTipoPadraoMedicao.DESCRICAO);
                    }
                    if (!string.IsNullOrEmpty(objTipoPadraoMedicao.SITUACAO))
                    {
                        vAND += "AND SITUACAO = ?SITUACAO ";
                        cmd.Parameters.AddWithValue("?SITUACAO", objTipoPadraoMedicao.SITUACAO);
                    }

                    vORDERBY = "ORDER BY DESCRICAO ";

                    // CommandText is assigned from QuerySelect only now, so it includes every
                    // condition and the ORDER BY.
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
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Próximo ID livre (maior ID + 1)
        /// </summary>
        public DataTable SelectMax(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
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
                    // IFNULL maps the NULL of MAX over an empty table to 0, so this yields 1 for
                    // no rows and 5 when the highest ID is 4, in a one-row table with column ID.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // No parameters are needed; on a new instance vAND is null, so the WHERE is 1
                    // = 1 over all rows.
                    cmd = new MySqlCommand(this.QuerySelect);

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

        /// <summary>
        /// Lista ID e descrição dos tipos de padrão de medição vigentes para as telas de outras tabelas
        /// </summary>
        public DataTable SelectOthersTables(entidadeTipoPadraoMedicao objTipoPadraoMedicao)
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

                    // Only ID and DESCRICAO are returned, not SITUACAO or IDUSUARIOS.
                    vFILTER += "ID, ";
                    vFILTER += "DESCRICAO ";

                    vINNERJOIN = " ";

                    // The 'V' filter is a literal in the SQL, so it needs no parameter and is
                    // always applied.
                    vAND += "AND SITUACAO = 'V' ";
                    // With an ID other than 0 the result narrows to that row, and it is empty if
                    // that row's SITUACAO is not 'V'.
                    if (objTipoPadraoMedicao.ID != 0)
                    {
                        vAND += "AND ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objTipoPadraoMedicao.ID);
                    }

                    // Sorted by description for display in lists.
                    vORDERBY = "ORDER BY DESCRICAO ";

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
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// INSERT (com o ID informado) ou UPDATE pelo ID de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeTipoPadraoMedicao objTipoPadraoMedicao, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // ID is written only on insert; its trailing comma joins it to the DESCRICAO
                    // assignment.
                    if (blnInsert) { vFILTER += "ID         = ?ID         , "; }
                    vFILTER += "DESCRICAO  = ?DESCRICAO  , ";
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    // The last assignment has no comma, so the list fits after both INSERT ... SET
                    // and UPDATE ... SET.
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    // On update the ID becomes the only WHERE condition, so exactly that row is
                    // changed and its ID is kept.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The chosen property is read after vFILTER and vAND are final, as it
                    // concatenates them on access.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO" , objTipoPadraoMedicao.DESCRICAO);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objTipoPadraoMedicao.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objTipoPadraoMedicao.IDUSUARIOS);
                    // ?ID is bound in both modes: the INSERT cites it in SET and the UPDATE in
                    // WHERE.
                    cmd.Parameters.AddWithValue("?ID"        , objTipoPadraoMedicao.ID);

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
