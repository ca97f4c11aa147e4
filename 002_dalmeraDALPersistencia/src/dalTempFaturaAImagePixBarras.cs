/*
 * Reads and writes the barcode and PIX image rows of invoices (NUMNF, GRUPO, IMAGEBARRAS, BARRAS,
 * IMAGEPIX, PIX, NOMEMAQUINA) in one MySQL table, whose name is fixed when the object is built.
 * Each public method sets the fat_BD connection, takes a MySQL transaction manager from the
 * factory, builds a command and hands it to that manager to execute or to fill a DataTable. The
 * SQL text is put together by the Query properties from vFILTER, vAND and vORDERBY at the moment
 * they are read, so a method must assign the fields its query uses before reading the property.
 * Insert and Update share one column list and one parameter set. Delete and Select share a filter
 * built from whichever entity fields are filled.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Imagens do código de barras e do PIX das faturas do grupo A (TEMP_FATURA_A_IMAGEPIXBARRAS)
    /// </summary>
    public class dalTempFaturaAImagePixBarras
    {
        /* Váriaveis*/
        private string vFILTER;
        /// <summary>
        /// WHERE conditions appended after "1 = 1". Each condition starts with AND, so any number
        /// of them can follow. A blank value leaves only "1 = 1", which matches every row.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Read only by QuerySelect and assigned only in Select, so a value left here by an earlier
        /// call never reaches another query.
        /// </summary>
        private string vORDERBY;
        /// <summary>
        /// Table name fixed by the constructor, so every query built by one instance targets the
        /// same table.
        /// </summary>
        private readonly string vTABELA;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM " + vTABELA + " WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO " + vTABELA + " SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE " + vTABELA + " SET " + vFILTER + "WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM " + vTABELA + " WHERE 1 = 1 " + vAND; } }

        /* Construtores */
        public dalTempFaturaAImagePixBarras() : this("TEMP_FATURA_A_IMAGEPIXBARRAS")
        {
        }

        /// <summary>
        /// Mesmas operações em outra tabela de mesmas colunas (dalTempFaturaBImagePixBarras usa TEMP_FATURA_B_IMAGEPIXBARRAS)
        /// </summary>
        internal dalTempFaturaAImagePixBarras(string tabela)
        {
            vTABELA = tabela;
        }

        /* Métodos */
        /// <summary>
        /// Inclui as imagens da fatura
        /// </summary>
        public void Insert(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // The fat_BD connection is set before the manager is obtained. The ConexaoBD
                // object is not used after this call.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the statement ends. The command is
                // disposed separately in finally, including when Execute throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Must run before QueryInsert is read, because the property concatenates
                    // vFILTER at that moment. MySQL's INSERT ... SET form takes the same "column =
                    // ?param" list that UPDATE uses.
                    MontarCampos();

                    cmd = new MySqlCommand(QueryInsert);
                    // Adds one parameter per placeholder written by MontarCampos, so both column
                    // lists must be changed together.
                    AdicionarParametros(cmd, objTempFaturaAImagePixBarras);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace. The finally
                // block still disposes the command.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Altera as imagens da fatura (NUMNF e NOMEMAQUINA)
        /// </summary>
        public void Update(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    MontarCampos();
                    // Assigned after MontarCampos and before QueryUpdate is read. The WHERE reuses
                    // the ?NUMNF and ?NOMEMAQUINA parameters that also fill the SET list, so the
                    // row is found by the entity's values and those two columns are rewritten with
                    // the same values. Neither key can be changed through Update.
                    vAND = "AND NUMNF = ?NUMNF AND NOMEMAQUINA = ?NOMEMAQUINA ";

                    cmd = new MySqlCommand(QueryUpdate);
                    AdicionarParametros(cmd, objTempFaturaAImagePixBarras);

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
        /// Exclui as imagens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Created without text because MontarFiltro both adds the parameters and sets
                    // vAND, so QueryDelete can only be read after it runs. With no field filled
                    // the statement is DELETE ... WHERE 1 = 1, which removes every row of the
                    // table.
                    cmd = new MySqlCommand();
                    MontarFiltro(cmd, objTempFaturaAImagePixBarras);
                    cmd.CommandText = QueryDelete;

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
        /// Imagens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            DataTable dtbRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The trailing space keeps the column list apart from the "FROM" that
                    // QuerySelect places right after it.
                    vFILTER = "NUMNF, GRUPO, IMAGEBARRAS, BARRAS, IMAGEPIX, PIX, NOMEMAQUINA ";
                    vORDERBY = "ORDER BY NUMNF ";

                    cmd = new MySqlCommand();
                    // Example: an entity with NUMNF 15, GRUPO "A" and NOMEMAQUINA empty gives
                    // "SELECT NUMNF, ... FROM table WHERE 1 = 1  AND NUMNF = ?NUMNF AND GRUPO =
                    // ?GRUPO ORDER BY NUMNF".
                    MontarFiltro(cmd, objTempFaturaAImagePixBarras);
                    cmd.CommandText = QuerySelect;

                    dtbRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtbRetorno;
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
        /// Campos gravados por Insert e Update
        /// </summary>
        private void MontarCampos()
        {
            // Assigns rather than appends, so the list is rebuilt on every call and replaces the
            // column list that Select may have left. The final trailing space separates it from
            // WHERE in QueryUpdate.
            vFILTER = "NUMNF = ?NUMNF, ";
            vFILTER += "GRUPO = ?GRUPO, ";
            vFILTER += "IMAGEBARRAS = ?IMAGEBARRAS, ";
            vFILTER += "BARRAS = ?BARRAS, ";
            vFILTER += "IMAGEPIX = ?IMAGEPIX, ";
            vFILTER += "PIX = ?PIX, ";
            vFILTER += "NOMEMAQUINA = ?NOMEMAQUINA ";
        }

        /// <summary>
        /// Parâmetros dos campos gravados por Insert e Update
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            // Parameter names must match the placeholders in MontarCampos. AddWithValue takes each
            // parameter's type from the entity value.
            cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaAImagePixBarras.NUMNF);
            cmd.Parameters.AddWithValue("?GRUPO", objTempFaturaAImagePixBarras.GRUPO);
            cmd.Parameters.AddWithValue("?IMAGEBARRAS", objTempFaturaAImagePixBarras.IMAGEBARRAS);
            cmd.Parameters.AddWithValue("?BARRAS", objTempFaturaAImagePixBarras.BARRAS);
            cmd.Parameters.AddWithValue("?IMAGEPIX", objTempFaturaAImagePixBarras.IMAGEPIX);
            cmd.Parameters.AddWithValue("?PIX", objTempFaturaAImagePixBarras.PIX);
            cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaAImagePixBarras.NOMEMAQUINA);
        }

        /// <summary>
        /// Condições pelos campos preenchidos da entidade
        /// </summary>
        private void MontarFiltro(MySqlCommand cmd, entidadeTempFaturaAImagePixBarras objTempFaturaAImagePixBarras)
        {
            // Reset on every call so conditions from a previous Select or Delete are discarded
            // before new ones are appended.
            vAND = " ";

            if (!string.IsNullOrEmpty(objTempFaturaAImagePixBarras.NOMEMAQUINA))
            {
                vAND += "AND NOMEMAQUINA = ?NOMEMAQUINA ";
                cmd.Parameters.AddWithValue("?NOMEMAQUINA", objTempFaturaAImagePixBarras.NOMEMAQUINA);
            }
            // A NUMNF of 0 counts as not filled, so no NUMNF condition is added and rows are not
            // narrowed by NUMNF.
            if (objTempFaturaAImagePixBarras.NUMNF != 0)
            {
                vAND += "AND NUMNF = ?NUMNF ";
                cmd.Parameters.AddWithValue("?NUMNF", objTempFaturaAImagePixBarras.NUMNF);
            }
            if (!string.IsNullOrEmpty(objTempFaturaAImagePixBarras.GRUPO))
            {
                vAND += "AND GRUPO = ?GRUPO ";
                cmd.Parameters.AddWithValue("?GRUPO", objTempFaturaAImagePixBarras.GRUPO);
            }
        }
    }
}
