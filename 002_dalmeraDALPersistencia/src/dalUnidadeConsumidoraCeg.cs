/*
 * Reads and writes rows of UNIDADE_CONSUMIDORA_CEG, the central-generator records linked to
 * consumer units. Each public method opens the billing database through the transaction manager,
 * appends its clause text to the shared instance fields, binds named parameters on a new
 * MySqlCommand, and picks one of the four query properties as the command text. Select adds LEFT
 * JOINs to the unit, class, modality, type and situation tables; SelectMax returns the next ID,
 * which Insert writes as given because the ID column is set explicitly. The pieces are appended
 * and never cleared, so each statement is well formed only on the first call made on an instance.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// The four query properties share the same fields: vFILTER is the column list in SELECT and
    /// the column = ?param list in INSERT and UPDATE, while vAND is the WHERE tail used by SELECT,
    /// UPDATE and DELETE.
    /// </summary>
    public class dalUnidadeConsumidoraCeg
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Only Select fills this, and only QuerySelect reads it, so the joins never reach the
        /// insert, update or delete statements.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        /// <summary>
        /// Assigned, not appended, and only by Select; in SelectMax it stays null and adds nothing
        /// to the statement.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM UNIDADE_CONSUMIDORA_CEG CEG " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO UNIDADE_CONSUMIDORA_CEG SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE UNIDADE_CONSUMIDORA_CEG SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM UNIDADE_CONSUMIDORA_CEG WHERE 1 = 1 " + vAND; } }

        #region Insert
        /// <summary>
        /// Inclui o registro CEG (central geradora) da unidade consumidora
        /// </summary>
        public void Insert(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager once the insert has run or failed; the
                // command is disposed in finally.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // QueryInsert uses MySQL's INSERT ... SET form, so each column is paired with
                    // its parameter here; the last entry has no trailing comma because the text
                    // goes straight into the statement.
                    vFILTER += "ID                = ?ID, ";
                    vFILTER += "GRUPO             = ?GRUPO, ";
                    vFILTER += "ZONA              = ?ZONA, ";
                    vFILTER += "LIVRO             = ?LIVRO, ";
                    vFILTER += "CONTA             = ?CONTA, ";
                    vFILTER += "CONS_ID           = ?CONS_ID, ";
                    vFILTER += "UNID_ID           = ?UNID_ID, ";
                    vFILTER += "CEG               = ?CEG, ";
                    vFILTER += "DT_CONEXAO        = ?DT_CONEXAO, ";
                    vFILTER += "POTENCIA          = ?POTENCIA, ";
                    vFILTER += "ID_CEG_MODALIDADE = ?ID_CEG_MODALIDADE, ";
                    vFILTER += "ID_CEG_TIPOS      = ?ID_CEG_TIPOS, ";
                    vFILTER += "ID_CEG_SITUACAO   = ?ID_CEG_SITUACAO, ";
                    vFILTER += "DT_SITUACAO       = ?DT_SITUACAO, ";
                    vFILTER += "ATIVO             = ?ATIVO ";

                    // Every parameter is bound unconditionally, including ID, so a zero or null
                    // entity value is written as is; AddWithValue infers each parameter's type
                    // from the value it is given.
                    cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidoraCeg.ID);
                    cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidoraCeg.GRUPO);
                    cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidoraCeg.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidoraCeg.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidoraCeg.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidoraCeg.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraCeg.UNID_ID);
                    cmd.Parameters.AddWithValue("?CEG", objUnidadeConsumidoraCeg.CEG);
                    cmd.Parameters.AddWithValue("?DT_CONEXAO", objUnidadeConsumidoraCeg.DT_CONEXAO);
                    cmd.Parameters.AddWithValue("?POTENCIA", objUnidadeConsumidoraCeg.POTENCIA);
                    cmd.Parameters.AddWithValue("?ID_CEG_MODALIDADE", objUnidadeConsumidoraCeg.ID_CEG_MODALIDADE);
                    cmd.Parameters.AddWithValue("?ID_CEG_TIPOS", objUnidadeConsumidoraCeg.ID_CEG_TIPOS);
                    cmd.Parameters.AddWithValue("?ID_CEG_SITUACAO", objUnidadeConsumidoraCeg.ID_CEG_SITUACAO);
                    cmd.Parameters.AddWithValue("?DT_SITUACAO", objUnidadeConsumidoraCeg.DT_SITUACAO);
                    cmd.Parameters.AddWithValue("?ATIVO", objUnidadeConsumidoraCeg.ATIVO);

                    // Execute runs the insert through the manager; no result is read back, so the
                    // caller must already know the ID it passed, for example from SelectMax.
                    cmd.CommandText = QueryInsert;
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
        #endregion

        #region Update
        /// <summary>
        /// Altera o registro CEG da unidade consumidora
        /// </summary>
        public void Update(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // ID is left out of the SET list, so a full update rewrites every other column
                    // but never changes the key.
                    vFILTER += "GRUPO             = ?GRUPO, ";
                    vFILTER += "ZONA              = ?ZONA, ";
                    vFILTER += "LIVRO             = ?LIVRO, ";
                    vFILTER += "CONTA             = ?CONTA, ";
                    vFILTER += "CONS_ID           = ?CONS_ID, ";
                    vFILTER += "UNID_ID           = ?UNID_ID, ";
                    vFILTER += "CEG               = ?CEG, ";
                    vFILTER += "DT_CONEXAO        = ?DT_CONEXAO, ";
                    vFILTER += "POTENCIA          = ?POTENCIA, ";
                    vFILTER += "ID_CEG_MODALIDADE = ?ID_CEG_MODALIDADE, ";
                    vFILTER += "ID_CEG_TIPOS      = ?ID_CEG_TIPOS, ";
                    vFILTER += "ID_CEG_SITUACAO   = ?ID_CEG_SITUACAO, ";
                    vFILTER += "DT_SITUACAO       = ?DT_SITUACAO, ";
                    vFILTER += "ATIVO             = ?ATIVO ";

                    // Every column is bound from the entity with no zero or empty check, so fields
                    // left at their defaults overwrite stored values.
                    cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidoraCeg.GRUPO);
                    cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidoraCeg.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidoraCeg.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidoraCeg.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidoraCeg.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraCeg.UNID_ID);
                    cmd.Parameters.AddWithValue("?CEG", objUnidadeConsumidoraCeg.CEG);
                    cmd.Parameters.AddWithValue("?DT_CONEXAO", objUnidadeConsumidoraCeg.DT_CONEXAO);
                    cmd.Parameters.AddWithValue("?POTENCIA", objUnidadeConsumidoraCeg.POTENCIA);
                    cmd.Parameters.AddWithValue("?ID_CEG_MODALIDADE", objUnidadeConsumidoraCeg.ID_CEG_MODALIDADE);
                    cmd.Parameters.AddWithValue("?ID_CEG_TIPOS", objUnidadeConsumidoraCeg.ID_CEG_TIPOS);
                    cmd.Parameters.AddWithValue("?ID_CEG_SITUACAO", objUnidadeConsumidoraCeg.ID_CEG_SITUACAO);
                    cmd.Parameters.AddWithValue("?DT_SITUACAO", objUnidadeConsumidoraCeg.DT_SITUACAO);
                    cmd.Parameters.AddWithValue("?ATIVO", objUnidadeConsumidoraCeg.ATIVO);

                    // The row is chosen only by ID; binding ?ID after the SET parameters is fine
                    // because parameters are matched by name, not position.
                    vAND += " AND ID = ?ID ";
                    cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidoraCeg.ID);

                    // QueryUpdate yields UPDATE ... SET columns WHERE 1 = 1 AND ID = ?ID.
                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Update_1
        /// <summary>
        /// Altera somente a situação do registro CEG
        /// </summary>
        public void Update_1(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // Only the situation, its date and the active flag are set, so the other
                    // columns of the row keep their stored values.
                    vFILTER += "ID_CEG_SITUACAO = ?ID_CEG_SITUACAO, ";
                    vFILTER += "DT_SITUACAO     = ?DT_SITUACAO, ";
                    vFILTER += "ATIVO           = ?ATIVO ";

                    cmd.Parameters.AddWithValue("?ID_CEG_SITUACAO", objUnidadeConsumidoraCeg.ID_CEG_SITUACAO);
                    cmd.Parameters.AddWithValue("?DT_SITUACAO", objUnidadeConsumidoraCeg.DT_SITUACAO);
                    cmd.Parameters.AddWithValue("?ATIVO", objUnidadeConsumidoraCeg.ATIVO);

                    // Same ID-only WHERE as Update; an ID of 0 matches only a row whose ID is 0.
                    vAND += " AND ID = ?ID ";
                    cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidoraCeg.ID);

                    cmd.CommandText = QueryUpdate;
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
        #endregion

        #region Delete
        /// <summary>
        /// Exclui o registro CEG da unidade consumidora
        /// </summary>
        public void Delete(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // ID is bound even when it is 0, so the DELETE always carries an ID condition
                    // and removes at most the rows with that exact ID.
                    vAND += " AND ID = ?ID ";
                    cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidoraCeg.ID);

                    // QueryDelete yields DELETE FROM UNIDADE_CONSUMIDORA_CEG WHERE 1 = 1 AND ID =
                    // ?ID.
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
        #endregion

        #region Select
        /// <summary>
        /// Consulta os registros CEG com os dados da unidade consumidora, da classe, da modalidade, do tipo e da situação
        /// </summary>
        public DataTable Select(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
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

                    // Columns are qualified with the CEG alias from QuerySelect, and descriptive
                    // columns from the joined tables get aliases such as DESCRICAO_CLAS and
                    // SIGLA_CEG_TIPOS so that the several DESCRICAO and SIGLA columns don't clash
                    // in the DataTable.
                    vFILTER += "CEG.ID, ";
                    vFILTER += "CEG.GRUPO, ";
                    vFILTER += "CEG.ZONA, ";
                    vFILTER += "CEG.LIVRO, ";
                    vFILTER += "CEG.CONTA, ";
                    vFILTER += "CEG.CONS_ID, ";
                    vFILTER += "CEG.UNID_ID, ";
                    vFILTER += "UC.NOME, ";
                    vFILTER += "UC.CPF_CNPJ, ";
                    vFILTER += "UC.TA, ";
                    vFILTER += "UC.CLAS, ";
                    vFILTER += "CLS.DESCRICAO AS DESCRICAO_CLAS, ";
                    vFILTER += "CEG.CEG, ";
                    vFILTER += "CEG.DT_CONEXAO, ";
                    vFILTER += "CEG.POTENCIA, ";
                    vFILTER += "CEG.ID_CEG_MODALIDADE, ";
                    vFILTER += "MODALIDADE.SIGLA AS SIGLA_CEG_MODALIDADE, ";
                    vFILTER += "MODALIDADE.DESCRICAO AS DESCRICAO_CEG_MODALIDADE, ";
                    vFILTER += "CEG.ID_CEG_TIPOS, ";
                    vFILTER += "TIPOS.SIGLA AS SIGLA_CEG_TIPOS, ";
                    vFILTER += "TIPOS.DESCRICAO AS DESCRICAO_CEG_TIPOS, ";
                    vFILTER += "CEG.ID_CEG_SITUACAO, ";
                    vFILTER += "SITUACAO.SIGLA AS SIGLA_CEG_SITUACAO, ";
                    vFILTER += "SITUACAO.DESCRICAO AS DESCRICAO_CEG_SITUACAO, ";
                    vFILTER += "CEG.DT_SITUACAO, ";
                    vFILTER += "CEG.ATIVO ";

                    // LEFT JOINs keep a CEG row even when no unit, class, modality, type or
                    // situation row matches; those columns then come back as DBNull. A CEG row
                    // appears once for each UC_FATURAMENTO row sharing its UNID_ID.
                    vINNERJOIN += " LEFT JOIN UC_FATURAMENTO UC ON (UC.UNID_ID = CEG.UNID_ID) ";
                    // The class is joined through the unit's CLAS column, so it can only be found
                    // when the unit join above matched.
                    vINNERJOIN += " LEFT JOIN CLASSE CLS ON (CLS.CODIGO = UC.CLAS) ";
                    vINNERJOIN += " LEFT JOIN CEG_MODALIDADE MODALIDADE ON (MODALIDADE.ID = CEG.ID_CEG_MODALIDADE) ";
                    vINNERJOIN += " LEFT JOIN CEG_TIPOS TIPOS ON (TIPOS.ID = CEG.ID_CEG_TIPOS) ";
                    vINNERJOIN += " LEFT JOIN CEG_SITUACAO SITUACAO ON (SITUACAO.ID = CEG.ID_CEG_SITUACAO) ";

                    // As in the other selects, a filter is added only for a non-zero or non-empty
                    // field, and every condition uses the CEG alias so that columns with the same
                    // name in UC_FATURAMENTO are not ambiguous.
                    if (objUnidadeConsumidoraCeg.ID != 0)
                    {
                        vAND += " AND CEG.ID = ?ID ";
                        cmd.Parameters.AddWithValue("?ID", objUnidadeConsumidoraCeg.ID);
                    }
                    if (objUnidadeConsumidoraCeg.UNID_ID != 0)
                    {
                        vAND += " AND CEG.UNID_ID = ?UNID_ID ";
                        cmd.Parameters.AddWithValue("?UNID_ID", objUnidadeConsumidoraCeg.UNID_ID);
                    }
                    if (objUnidadeConsumidoraCeg.CONS_ID != 0)
                    {
                        vAND += " AND CEG.CONS_ID = ?CONS_ID ";
                        cmd.Parameters.AddWithValue("?CONS_ID", objUnidadeConsumidoraCeg.CONS_ID);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraCeg.ZONA))
                    {
                        vAND += " AND CEG.ZONA = ?ZONA ";
                        cmd.Parameters.AddWithValue("?ZONA", objUnidadeConsumidoraCeg.ZONA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraCeg.LIVRO))
                    {
                        vAND += " AND CEG.LIVRO = ?LIVRO ";
                        cmd.Parameters.AddWithValue("?LIVRO", objUnidadeConsumidoraCeg.LIVRO);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraCeg.CONTA))
                    {
                        vAND += " AND CEG.CONTA = ?CONTA ";
                        cmd.Parameters.AddWithValue("?CONTA", objUnidadeConsumidoraCeg.CONTA);
                    }
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraCeg.GRUPO))
                    {
                        vAND += " AND CEG.GRUPO = ?GRUPO ";
                        cmd.Parameters.AddWithValue("?GRUPO", objUnidadeConsumidoraCeg.GRUPO);
                    }
                    // CEG.CEG is matched exactly, not with LIKE.
                    if (!string.IsNullOrEmpty(objUnidadeConsumidoraCeg.CEG))
                    {
                        vAND += " AND CEG.CEG = ?CEG ";
                        cmd.Parameters.AddWithValue("?CEG", objUnidadeConsumidoraCeg.CEG);
                    }
                    if (objUnidadeConsumidoraCeg.ID_CEG_MODALIDADE != 0)
                    {
                        vAND += " AND CEG.ID_CEG_MODALIDADE = ?ID_CEG_MODALIDADE ";
                        cmd.Parameters.AddWithValue("?ID_CEG_MODALIDADE", objUnidadeConsumidoraCeg.ID_CEG_MODALIDADE);
                    }
                    if (objUnidadeConsumidoraCeg.ID_CEG_TIPOS != 0)
                    {
                        vAND += " AND CEG.ID_CEG_TIPOS = ?ID_CEG_TIPOS ";
                        cmd.Parameters.AddWithValue("?ID_CEG_TIPOS", objUnidadeConsumidoraCeg.ID_CEG_TIPOS);
                    }
                    if (objUnidadeConsumidoraCeg.ID_CEG_SITUACAO != 0)
                    {
                        vAND += " AND CEG.ID_CEG_SITUACAO = ?ID_CEG_SITUACAO ";
                        cmd.Parameters.AddWithValue("?ID_CEG_SITUACAO", objUnidadeConsumidoraCeg.ID_CEG_SITUACAO);
                    }
                    // somente os registros ativos quando ATIVO for informado
                    if (objUnidadeConsumidoraCeg.ATIVO)
                    {
                        // The flag is a bool, so false adds no condition and returns active and
                        // inactive rows alike; there is no way to ask for inactive rows only.
                        vAND += " AND CEG.ATIVO = 1 ";
                    }

                    // CEG.ID comes last so that several records on the same account always come
                    // back in ID order.
                    vORDERBY = " ORDER BY CEG.ZONA, CEG.LIVRO, CEG.CONTA, CEG.ID ";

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
        #endregion

        #region SelectMax
        /// <summary>
        /// Próximo ID livre dos registros CEG
        /// </summary>
        public DataTable SelectMax(entidadeUnidadeConsumidoraCeg objUnidadeConsumidoraCeg)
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

                    // Returns one row with one column named ID: an empty table gives IFNULL(NULL,
                    // 0) + 1 = 1, and a highest ID of 7 gives 8.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    // No filter, join or order is added here, so the query reads the whole table;
                    // the entity argument does not affect the result.
                    cmd.CommandText = QuerySelect;
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                // The result is a DataTable, so the caller reads the value from the ID column of
                // its first row.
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
        #endregion
    }
}
