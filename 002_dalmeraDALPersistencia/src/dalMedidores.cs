/*
 * Reads and writes meter records in the MySQL table MEDIDORES. Insert and Update both go through
 * Gravar, which writes every column: an insert puts the caller's ID in the column list, and an
 * update uses it in the WHERE clause. SelectMax supplies the next ID as the highest ID plus one.
 * Select and SelectOthersTables share FiltrarCamposInformados, which adds one condition per
 * informed field. Each method fills the instance fields with SQL fragments, creates the command
 * from a Query property after those fragments are built, and runs it through a MySql transaction
 * manager from the factory. The command is disposed in finally, and exceptions are rethrown
 * unchanged.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalMedidores
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Like vFILTER above, these fields start as null and are only appended to or assigned. The
        /// Query properties concatenate them at the moment they are read, with null treated as
        /// empty text. A command therefore has to be created after its fragments are complete.
        /// Nothing clears the fields, so text appended by one call remains for later calls on the
        /// same instance.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM MEDIDORES " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO MEDIDORES SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE MEDIDORES SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MEDIDORES WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Inclui um medidor (o ID vem de SelectMax)
        /// </summary>
        public void Insert(entidadeMedidores objMedidores)
        {
            // Gravar writes objMedidores.ID into the ID column, so the caller sets the ID before
            // the call, for example from SelectMax.
            Gravar(objMedidores, true);
        }

        /// <summary>
        /// Altera os dados do medidor pelo ID
        /// </summary>
        public void Update(entidadeMedidores objMedidores)
        {
            // Every column except ID is overwritten with the entity's values, for the row whose ID
            // equals objMedidores.ID.
            Gravar(objMedidores, false);
        }

        /// <summary>
        /// Altera só a situação do medidor ('V' = vigente, 'C' = cancelado)
        /// </summary>
        public void Update_1(entidadeMedidores objMedidores)
        {
            // Changes only SITUACAO and IDUSUARIOS. The other columns of the row keep their stored
            // values.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The SET list ends at IDUSUARIOS with no trailing comma. The row is matched
                    // by ID through vAND below.
                    vFILTER += "SITUACAO   = ?SITUACAO   , ";
                    vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";

                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryUpdate);
                    cmd.Parameters.AddWithValue("?SITUACAO"  , objMedidores.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS", objMedidores.IDUSUARIOS);
                    cmd.Parameters.AddWithValue("?ID"        , objMedidores.ID);

                    // Runs the UPDATE. An ID that matches no row changes nothing, and the code
                    // raises no error for that case.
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
        /// Exclui o medidor pelo ID
        /// </summary>
        public void Delete(entidadeMedidores objMedidores)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Matches only on ID. The text becomes "DELETE FROM MEDIDORES WHERE 1 = 1 AND
                    // ID = ?ID ".
                    vAND += "AND ID = ?ID ";

                    cmd = new MySqlCommand(this.QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objMedidores.ID);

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
        /// Seleciona os medidores pelos campos preenchidos (ID, NUMERO, IDSITUACAO, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeMedidores objMedidores)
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
                    // These columns are selected without a table prefix, which works because only
                    // MEDIDORES is in the FROM clause. The last entry has no trailing comma.
                    vFILTER += "ID, ";
                    vFILTER += "NUMERO, ";
                    vFILTER += "IDTIPO_MEDIDOR, ";
                    vFILTER += "IDTRANSFORMADOR, ";
                    vFILTER += "IDTIPO_FASES, ";
                    vFILTER += "IDTIPO_GRANDEZA_MEDIDA, ";
                    vFILTER += "IDTIPO_PADRAO_MEDICAO, ";
                    vFILTER += "IDFABRICANTES, ";
                    vFILTER += "IDDISJUNTOR, ";
                    vFILTER += "IDBOBINA_TENSAO, ";
                    vFILTER += "IDBOBINA_CORRENTE, ";
                    vFILTER += "IDSITUACAO, ";
                    vFILTER += "FASE_LIGACAO, ";
                    vFILTER += "MODELO, ";
                    vFILTER += "FABRICACAO, ";
                    vFILTER += "NUMERO_DIGITOS, ";
                    vFILTER += "CONST_KWH, ";
                    vFILTER += "CONST_KW, ";
                    vFILTER += "CONST_KVARH, ";
                    vFILTER += "CONST_KWH_P, ";
                    vFILTER += "CONST_KWH_FP, ";
                    vFILTER += "CONST_KW_P, ";
                    vFILTER += "CONST_KW_FP, ";
                    vFILTER += "CONST_KVARH_P, ";
                    vFILTER += "CONST_KVARH_FP, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "IDUSUARIOS ";

                    // Assigned rather than appended, so this query has no join text.
                    vINNERJOIN = " ";

                    vORDERBY = "ORDER BY NUMERO ";

                    cmd = new MySqlCommand();
                    // Must run before CommandText is set on the next line, because QuerySelect
                    // copies vAND only when read. With no informed field, the WHERE is just "1 =
                    // 1" and every meter is returned, ordered by NUMERO.
                    FiltrarCamposInformados(cmd, objMedidores);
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
        /// Seleciona os medidores com as descrições das tabelas de tipo, fabricante,
        /// disjuntor, bobinas e situação, pelos campos preenchidos (ID, NUMERO, IDSITUACAO, SITUACAO)
        /// </summary>
        public DataTable SelectOthersTables(entidadeMedidores objMedidores)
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
                    // Every column is prefixed with MEDIDORES or the joined table's name, because
                    // ID and DESCRICAO exist in several of the joined tables. The CONST_* columns,
                    // SITUACAO and IDUSUARIOS are not returned here.
                    vFILTER += "MEDIDORES.ID, ";
                    vFILTER += "MEDIDORES.NUMERO, ";
                    vFILTER += "MEDIDORES.IDTRANSFORMADOR, ";
                    vFILTER += "MEDIDORES.IDTIPO_FASES, ";
                    vFILTER += "TIPO_FASES.DESCRICAO AS DESCRICAO_TIPO_FASES, ";
                    vFILTER += "MEDIDORES.IDTIPO_MEDIDOR, ";
                    vFILTER += "TIPO_MEDIDOR.DESCRICAO AS DESCRICAO_TIPO_MEDIDOR, ";
                    vFILTER += "MEDIDORES.IDFABRICANTES, ";
                    vFILTER += "FABRICANTES.DESCRICAO AS DESCRICAO_FABRICANTE, ";
                    vFILTER += "MEDIDORES.IDTIPO_GRANDEZA_MEDIDA, ";
                    vFILTER += "TIPO_GRANDEZA_MEDIDA.DESCRICAO AS DESCRICAO_GRANDEZA_MEDIDA, ";
                    vFILTER += "MEDIDORES.IDTIPO_PADRAO_MEDICAO, ";
                    vFILTER += "TIPO_PADRAO_MEDICAO.DESCRICAO AS DESCRICAO_TIPO_PADRAO_MEDICAO, ";
                    vFILTER += "MEDIDORES.IDDISJUNTOR, ";
                    vFILTER += "DISJUNTOR.DESCRICAO AS DESCRICAO_DISJUNTOR, ";
                    vFILTER += "MEDIDORES.IDBOBINA_TENSAO, ";
                    vFILTER += "BOBINA_TENSAO.DESCRICAO AS DESCRICAO_BOBINA_TENSAO, ";
                    vFILTER += "MEDIDORES.IDBOBINA_CORRENTE, ";
                    vFILTER += "BOBINA_CORRENTE.DESCRICAO AS DESCRICAO_BOBINA_CORRENTE, ";
                    vFILTER += "MEDIDORES.IDSITUACAO, ";
                    vFILTER += "SITUACAO.DESCRICAO AS DESCRICAO_SITUACAO, ";
                    vFILTER += "MEDIDORES.FASE_LIGACAO, ";
                    vFILTER += "MEDIDORES.FABRICACAO, ";
                    vFILTER += "MEDIDORES.MODELO, ";
                    vFILTER += "MEDIDORES.NUMERO_DIGITOS ";

                    // LEFT JOIN keeps a meter whose foreign key has no matching row, and that
                    // description column comes back null. For example, a meter with IDDISJUNTOR 7
                    // and no DISJUNTOR row 7 still appears, with DESCRICAO_DISJUNTOR null.
                    vINNERJOIN += "LEFT JOIN TIPO_FASES ON TIPO_FASES.ID = MEDIDORES.IDTIPO_FASES ";
                    vINNERJOIN += "LEFT JOIN TIPO_MEDIDOR ON TIPO_MEDIDOR.ID = MEDIDORES.IDTIPO_MEDIDOR ";
                    vINNERJOIN += "LEFT JOIN FABRICANTES ON FABRICANTES.ID = MEDIDORES.IDFABRICANTES ";
                    vINNERJOIN += "LEFT JOIN TIPO_GRANDEZA_MEDIDA ON TIPO_GRANDEZA_MEDIDA.ID = MEDIDORES.IDTIPO_GRANDEZA_MEDIDA ";
                    vINNERJOIN += "LEFT JOIN TIPO_PADRAO_MEDICAO ON TIPO_PADRAO_MEDICAO.ID = MEDIDORES.IDTIPO_PADRAO_MEDICAO ";
                    vINNERJOIN += "LEFT JOIN DISJUNTOR ON DISJUNTOR.ID = MEDIDORES.IDDISJUNTOR ";
                    vINNERJOIN += "LEFT JOIN BOBINA_TENSAO ON BOBINA_TENSAO.ID = MEDIDORES.IDBOBINA_TENSAO ";
                    vINNERJOIN += "LEFT JOIN BOBINA_CORRENTE ON BOBINA_CORRENTE.ID = MEDIDORES.IDBOBINA_CORRENTE ";
                    vINNERJOIN += "LEFT JOIN SITUACAO ON SITUACAO.ID = MEDIDORES.IDSITUACAO ";

                    vORDERBY = "ORDER BY MEDIDORES.NUMERO ";

                    cmd = new MySqlCommand();
                    // The filter conditions are added with the MEDIDORES. prefix, which keeps them
                    // unambiguous next to the joined tables.
                    FiltrarCamposInformados(cmd, objMedidores);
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
        public DataTable SelectMax(entidadeMedidores objMedidores)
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
                    // IFNULL covers the empty table, where MAX returns NULL. With no rows the
                    // result is 1; with a highest ID of 41 it is 42. The single row has one
                    // column, named ID.
                    vFILTER += "IFNULL(MAX(ID), 0) + 1 AS ID ";

                    vINNERJOIN = " ";
                    vORDERBY = " ";

                    // No parameters are bound, and the query reads the whole table through MAX.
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
        /// INSERT (com o ID informado) ou UPDATE pelo ID de todos os campos do medidor
        /// </summary>
        private void Gravar(entidadeMedidores objMedidores, bool blnInsert)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The ID column appears in the SET list only for an insert. An update never
                    // changes ID.
                    if (blnInsert) { vFILTER += "ID                     = ?ID                     , "; }
                    vFILTER += "NUMERO                 = ?NUMERO                 , ";
                    vFILTER += "IDTIPO_MEDIDOR         = ?IDTIPO_MEDIDOR         , ";
                    vFILTER += "IDTRANSFORMADOR        = ?IDTRANSFORMADOR        , ";
                    vFILTER += "IDTIPO_FASES           = ?IDTIPO_FASES           , ";
                    vFILTER += "IDTIPO_GRANDEZA_MEDIDA = ?IDTIPO_GRANDEZA_MEDIDA , ";
                    vFILTER += "IDTIPO_PADRAO_MEDICAO  = ?IDTIPO_PADRAO_MEDICAO  , ";
                    vFILTER += "IDFABRICANTES          = ?IDFABRICANTES          , ";
                    vFILTER += "IDDISJUNTOR            = ?IDDISJUNTOR            , ";
                    vFILTER += "IDBOBINA_TENSAO        = ?IDBOBINA_TENSAO        , ";
                    vFILTER += "IDBOBINA_CORRENTE      = ?IDBOBINA_CORRENTE      , ";
                    vFILTER += "IDSITUACAO             = ?IDSITUACAO             , ";
                    vFILTER += "FASE_LIGACAO           = ?FASE_LIGACAO           , ";
                    vFILTER += "MODELO                 = ?MODELO                 , ";
                    vFILTER += "FABRICACAO             = ?FABRICACAO             , ";
                    vFILTER += "NUMERO_DIGITOS         = ?NUMERO_DIGITOS         , ";
                    vFILTER += "CONST_KWH              = ?CONST_KWH              , ";
                    vFILTER += "CONST_KW               = ?CONST_KW               , ";
                    vFILTER += "CONST_KVARH            = ?CONST_KVARH            , ";
                    vFILTER += "CONST_KWH_P            = ?CONST_KWH_P            , ";
                    vFILTER += "CONST_KWH_FP           = ?CONST_KWH_FP           , ";
                    vFILTER += "CONST_KW_P             = ?CONST_KW_P             , ";
                    vFILTER += "CONST_KW_FP            = ?CONST_KW_FP            , ";
                    vFILTER += "CONST_KVARH_P          = ?CONST_KVARH_P          , ";
                    vFILTER += "CONST_KVARH_FP         = ?CONST_KVARH_FP         , ";
                    vFILTER += "SITUACAO               = ?SITUACAO               , ";
                    // The last column has no trailing comma. A new column added at the end needs a
                    // comma after IDUSUARIOS.
                    vFILTER += "IDUSUARIOS             = ?IDUSUARIOS ";

                    // The update is limited to the row with the given ID. An insert has no WHERE
                    // clause.
                    if (!blnInsert) { vAND += "AND ID = ?ID "; }

                    // The query is chosen after both fragments are built, so the property reads
                    // the final text.
                    cmd = new MySqlCommand(blnInsert ? this.QueryInsert : this.QueryUpdate);
                    // ?ID is bound in both cases: the insert uses it in the SET list and the
                    // update in the WHERE clause.
                    cmd.Parameters.AddWithValue("?ID"                    , objMedidores.ID);
                    cmd.Parameters.AddWithValue("?NUMERO"                , objMedidores.NUMERO);
                    cmd.Parameters.AddWithValue("?IDTIPO_MEDIDOR"        , objMedidores.IDTIPO_MEDIDOR);
                    cmd.Parameters.AddWithValue("?IDTRANSFORMADOR"       , objMedidores.IDTRANSFORMADOR);
                    cmd.Parameters.AddWithValue("?IDTIPO_FASES"          , objMedidores.IDTIPO_FASES);
                    cmd.Parameters.AddWithValue("?IDTIPO_GRANDEZA_MEDIDA", objMedidores.IDTIPO_GRANDEZA_MEDIDA);
                    cmd.Parameters.AddWithValue("?IDTIPO_PADRAO_MEDICAO" , objMedidores.IDTIPO_PADRAO_MEDICAO);
                    cmd.Parameters.AddWithValue("?IDFABRICANTES"         , objMedidores.IDFABRICANTES);
                    cmd.Parameters.AddWithValue("?IDDISJUNTOR"           , objMedidores.IDDISJUNTOR);
                    cmd.Parameters.AddWithValue("?IDBOBINA_TENSAO"       , objMedidores.IDBOBINA_TENSAO);
                    cmd.Parameters.AddWithValue("?IDBOBINA_CORRENTE"     , objMedidores.IDBOBINA_CORRENTE);
                    cmd.Parameters.AddWithValue("?IDSITUACAO"            , objMedidores.IDSITUACAO);
                    cmd.Parameters.AddWithValue("?FASE_LIGACAO"          , objMedidores.FASE_LIGACAO);
                    cmd.Parameters.AddWithValue("?MODELO"                , objMedidores.MODELO);
                    cmd.Parameters.AddWithValue("?FABRICACAO"            , objMedidores.FABRICACAO);
                    cmd.Parameters.AddWithValue("?NUMERO_DIGITOS"        , objMedidores.NUMERO_DIGITOS);
                    cmd.Parameters.AddWithValue("?CONST_KWH"             , objMedidores.CONST_KWH);
                    cmd.Parameters.AddWithValue("?CONST_KW"              , objMedidores.CONST_KW);
                    cmd.Parameters.AddWithValue("?CONST_KVARH"           , objMedidores.CONST_KVARH);
                    cmd.Parameters.AddWithValue("?CONST_KWH_P"           , objMedidores.CONST_KWH_P);
                    cmd.Parameters.AddWithValue("?CONST_KWH_FP"          , objMedidores.CONST_KWH_FP);
                    cmd.Parameters.AddWithValue("?CONST_KW_P"            , objMedidores.CONST_KW_P);
                    cmd.Parameters.AddWithValue("?CONST_KW_FP"           , objMedidores.CONST_KW_FP);
                    cmd.Parameters.AddWithValue("?CONST_KVARH_P"         , objMedidores.CONST_KVARH_P);
                    cmd.Parameters.AddWithValue("?CONST_KVARH_FP"        , objMedidores.CONST_KVARH_FP);
                    cmd.Parameters.AddWithValue("?SITUACAO"              , objMedidores.SITUACAO);
                    cmd.Parameters.AddWithValue("?IDUSUARIOS"            , objMedidores.IDUSUARIOS);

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
        /// Acrescenta a vAND uma condição para cada campo informado (ID, NUMERO, IDSITUACAO, SITUACAO) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeMedidores objMedidores)
        {
            // Zero and null or empty mean "not informed", so these values cannot be used as
            // filters. For example, ID 0, NUMERO "123", IDSITUACAO 2 and SITUACAO "" give "AND
            // MEDIDORES.NUMERO = ?NUMERO AND MEDIDORES.IDSITUACAO = ?IDSITUACAO" with two
            // parameters.
            if (objMedidores.ID != 0)
            {
                vAND += "AND MEDIDORES.ID = ?ID ";
                cmd.Parameters.AddWithValue("?ID", objMedidores.ID);
            }
            // Both null and "" skip the condition.
            if (!string.IsNullOrEmpty(objMedidores.NUMERO))
            {
                vAND += "AND MEDIDORES.NUMERO = ?NUMERO ";
                cmd.Parameters.AddWithValue("?NUMERO", objMedidores.NUMERO);
            }
            if (objMedidores.IDSITUACAO != 0)
            {
                vAND += "AND MEDIDORES.IDSITUACAO = ?IDSITUACAO ";
                cmd.Parameters.AddWithValue("?IDSITUACAO", objMedidores.IDSITUACAO);
            }
            // SITUACAO holds the letter Update_1 sets ('V' or 'C' in its summary). It is filtered
            // independently of IDSITUACAO, and both may be combined.
            if (!string.IsNullOrEmpty(objMedidores.SITUACAO))
            {
                vAND += "AND MEDIDORES.SITUACAO = ?SITUACAO ";
                cmd.Parameters.AddWithValue("?SITUACAO", objMedidores.SITUACAO);
            }
        }
    }
}
