/*
 * Maintains the CLASSE table. Insert and Update share Gravar, and Delete removes a row by CODIGO.
 * Three selects return classes by code, by tariff group GRUPOTAR, or only those referenced by
 * UC_FATURAMENTO.CLAS. As in the other classes here, each method appends text to vFILTER, vAND and
 * vORDERBY and then reads a Query property that concatenates the fields at that moment. Nothing
 * clears the fields, so an instance composes the intended SQL once. CODIGO is a string key
 * supplied by the caller, both on insert and as the condition for update and delete.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalClasse
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Select and Select_1 set this to a single space and SelectOthersTables sets it to an
        /// INNER JOIN; the write statements never read it.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CLASSE " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CLASSE SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CLASSE SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CLASSE WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava a classe
        /// </summary>
        public void Insert(entidadeClasse objClasse)
        {
            // Passing true puts CODIGO in the SET list, so the new row takes the caller's code.
            Gravar(objClasse, true);
        }

        /// <summary>
        /// Atualiza a classe pelo CODIGO
        /// </summary>
        public void Update(entidadeClasse objClasse)
        {
            // Passing false leaves CODIGO out of SET and uses it as the WHERE condition, so an
            // update never changes a class's code.
            Gravar(objClasse, false);
        }

        /// <summary>
        /// Exclui a classe pelo CODIGO
        /// </summary>
        public void Delete(entidadeClasse objClasse)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The condition must be added before QueryDelete is read on the next line; it
                    // is added without checking CODIGO.
                    vAND += "AND CODIGO = ?CODIGO ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?CODIGO", objClasse.CODIGO);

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
        /// Classes filtradas pelo CODIGO quando informado
        /// </summary>
        public DataTable Select(entidadeClasse objClasse)
        {
            // The null check in finally covers a failure before cmd is created.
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

                    //campos da consulta
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO, ";
                    vFILTER += "CONTA_FATURAMENTO, ";
                    vFILTER += "CONTA_FATURAMENTO_PARC ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (!string.IsNullOrEmpty(objClasse.CODIGO)) { vAND += "AND CODIGO = ?CODIGO "; cmd.Parameters.AddWithValue("?CODIGO", objClasse.CODIGO); }

                    // With CODIGO empty the text is SELECT CODIGO, DESCRICAO, CONTA_FATURAMENTO,
                    // CONTA_FATURAMENTO_PARC FROM CLASSE WHERE 1 = 1 ORDER BY CODIGO, returning
                    // the whole table. With CODIGO filled in, AND CODIGO = ?CODIGO is inserted
                    // before ORDER BY.
                    vORDERBY = "ORDER BY CODIGO ";

                    // The text is read only now, after the columns, join, condition and order are
                    // set.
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

        /// <summary>
        /// Classes (CODIGO, DESCRICAO) do grupo tarifário GRUPOTAR
        /// </summary>
        public DataTable Select_1(entidadeClasse objClasse)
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
                    //campos da consulta
                    vFILTER += "CODIGO, ";
                    vFILTER += "DESCRICAO ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    vAND += "AND GRUPOTAR = ?GRUPOTAR ";

                    // The GRUPOTAR condition is added without checking the value, so each call
                    // filters on whatever GRUPOTAR holds.
                    vORDERBY = "ORDER BY CODIGO ";

                    // The command is created only after every fragment is set, so QuerySelect
                    // already holds the whole statement. If setup throws first, cmd stays null,
                    // which is handled in finally.
                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?GRUPOTAR", objClasse.GRUPOTAR);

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

        /// <summary>
        /// Classes (CODIGO, DESCRICAO) que têm unidades consumidoras (UC_FATURAMENTO.CLAS)
        /// </summary>
        public DataTable SelectOthersTables(entidadeClasse objClasse)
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
                    //campos da consulta
                    vFILTER += "DISTINCT CLASSE.CODIGO, ";
                    // DISTINCT is needed because the inner join repeats a class once for each
                    // UC_FATURAMENTO row with that CLAS. Classes with no such row drop out of the
                    // join altogether.
                    vFILTER += "CLASSE.DESCRICAO ";

                    //junções
                    vINNERJOIN = "INNER JOIN UC_FATURAMENTO ON UC_FATURAMENTO.CLAS = CLASSE.CODIGO ";

                    // Columns are qualified with CLASSE because both joined tables are in scope.
                    vORDERBY = "ORDER BY CLASSE.CODIGO ";

                    // vAND is empty here, so the condition is just WHERE 1 = 1 and the command
                    // takes no parameters.
                    cmd = new MySqlCommand(QuerySelect);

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

        /// <summary>
        /// INSERT (com o CODIGO informado) ou UPDATE pelo CODIGO de todos os campos gravados
        /// </summary>
        private void Gravar(entidadeClasse objClasse, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CODIGO goes in the SET list only on insert; the last assignment has no
                    // trailing comma, so any new column needs a comma on the line before it.
                    if (blnInsert) { vFILTER += "CODIGO                 = ?CODIGO, "; }
                    vFILTER += "DESCRICAO              = ?DESCRICAO, ";
                    vFILTER += "GRUPOTAR               = ?GRUPOTAR, ";
                    vFILTER += "TCLA_SUBCLA            = ?TCLA_SUBCLA, ";
                    vFILTER += "CONTA_FATURAMENTO      = ?CONTA_FATURAMENTO, ";
                    vFILTER += "CONTA_FATURAMENTO_PARC = ?CONTA_FATURAMENTO_PARC ";

                    // Only UPDATE reads vAND; QueryInsert ignores it.
                    if (!blnInsert) { vAND += "AND CODIGO = ?CODIGO "; }

                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    cmd.Parameters.AddWithValue("?DESCRICAO", objClasse.DESCRICAO);
                    cmd.Parameters.AddWithValue("?GRUPOTAR", objClasse.GRUPOTAR);
                    cmd.Parameters.AddWithValue("?TCLA_SUBCLA", objClasse.TCLA_SUBCLA);
                    cmd.Parameters.AddWithValue("?CONTA_FATURAMENTO", objClasse.CONTA_FATURAMENTO);
                    cmd.Parameters.AddWithValue("?CONTA_FATURAMENTO_PARC", objClasse.CONTA_FATURAMENTO_PARC);
                    // ?CODIGO is added in both modes because both statements use it: in SET for an
                    // insert and in WHERE for an update.
                    cmd.Parameters.AddWithValue("?CODIGO", objClasse.CODIGO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is null only when the connection setup or the factory throws before it is
                // created.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
