/*
 * Reads the meter records of a consumer unit from MEDIDORES_UNIDADE_CONSUMIDORA as a DataTable, in
 * two shapes: one joined to the meter data and one joined to the consumer-unit data. Both shapes
 * carry the situation description and list the newest LANCAMENTO first. Each public method appends
 * its column list and joins to the instance fields, then lets FiltrarCamposInformados append the
 * WHERE conditions and their parameters. Only after that does it read QuerySelect, which
 * concatenates the fields at the moment it is read. The query runs through a MySql transaction
 * manager taken inside a using block, after a ConexaoBD has been set to fat_BD.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalMedidoresUnidadeConsumidora
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// vFILTER, vINNERJOIN and vAND are only appended to with += in this class and nothing here
        /// resets them, so the text they hold is everything appended on this instance so far.
        /// </summary>
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM MEDIDORES_UNIDADE_CONSUMIDORA " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /// <summary>
        /// Histórico dos medidores lançados na unidade consumidora, para o grid:
        /// número e modelo do medidor e descrição da situação, do lançamento mais novo ao mais antigo
        /// </summary>
        public DataTable SelectOthersTables(entidadeMedidoresUnidadeConsumidora objMedidoresUnidadeConsumidora)
        {
            DataTable dt = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // The connection is set on a ConexaoBD before the manager is taken from the
                // factory; the ConexaoBD object itself is not used again in this method.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The manager is disposed when the using block ends, before the return, while cmd
                // is disposed in the finally, so both are released whether GetDataTable succeeds
                // or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.ID, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDUNIDADE_CONSUMIDORA, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDMEDIDOR, ";
                    vFILTER += "MEDIDORES.NUMERO, ";
                    vFILTER += "MEDIDORES.MODELO, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.LANCAMENTO, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDSITUACAO, ";
                    vFILTER += "SITUACAO.DESCRICAO AS DESCRICAO_SITUACAO, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.OS_PROTOCOLO, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.OBSERVACAO ";

                    // The INNER JOIN leaves out any record whose IDMEDIDOR has no row in
                    // MEDIDORES. The LEFT JOIN keeps records with no matching SITUACAO and leaves
                    // DESCRICAO_SITUACAO null for them.
                    vINNERJOIN += "INNER JOIN MEDIDORES ON MEDIDORES.ID = MEDIDORES_UNIDADE_CONSUMIDORA.IDMEDIDOR ";
                    vINNERJOIN += "LEFT JOIN SITUACAO ON SITUACAO.ID = MEDIDORES_UNIDADE_CONSUMIDORA.IDSITUACAO ";

                    vORDERBY = "ORDER BY MEDIDORES_UNIDADE_CONSUMIDORA.LANCAMENTO DESC ";

                    cmd = new MySqlCommand();
                    // Passing false makes the filter ignore ID and IDSITUACAO even when they are
                    // set, so only IDUNIDADE_CONSUMIDORA and IDMEDIDOR can narrow this history.
                    FiltrarCamposInformados(cmd, objMedidoresUnidadeConsumidora, false);
                    // The text must be read after the fields are filled, because QuerySelect
                    // rebuilds it on each read. For example, with only IDUNIDADE_CONSUMIDORA = 7
                    // informed, the WHERE reads 1 = 1 AND
                    // MEDIDORES_UNIDADE_CONSUMIDORA.IDUNIDADE_CONSUMIDORA =
                    // ?IDUNIDADE_CONSUMIDORA, followed by ORDER BY LANCAMENTO DESC.
                    cmd.CommandText = this.QuerySelect;

                    dt = gerenciador.GetDataTable(cmd);
                }

                return dt;
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace; the catch adds
                // nothing else, and the finally still runs.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Lançamentos de medidor com os dados da unidade consumidora e a descrição da situação,
        /// pelos campos preenchidos (ID, IDUNIDADE_CONSUMIDORA, IDMEDIDOR, IDSITUACAO)
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeMedidoresUnidadeConsumidora objMedidoresUnidadeConsumidora)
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
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.ID, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDUNIDADE_CONSUMIDORA, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDMEDIDOR, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.LANCAMENTO, ";
                    vFILTER += "MEDIDORES_UNIDADE_CONSUMIDORA.IDSITUACAO, ";
                    vFILTER += "SITUACAO.DESCRICAO AS DESCRICAO_SITUACAO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.GRUPO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.CONS_ID, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.UNID_ID, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.ZONA, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.LIVRO, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.CONTA, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.NOME, ";
                    vFILTER += "UNIDADE_CONSUMIDORA.SITUACAO ";

                    // Here the INNER JOIN is to UNIDADE_CONSUMIDORA, so records whose unit has no
                    // row there are left out, and no MEDIDORES columns are read.
                    vINNERJOIN += "INNER JOIN UNIDADE_CONSUMIDORA ON UNIDADE_CONSUMIDORA.ID = MEDIDORES_UNIDADE_CONSUMIDORA.IDUNIDADE_CONSUMIDORA ";
                    vINNERJOIN += "LEFT JOIN SITUACAO ON SITUACAO.ID = MEDIDORES_UNIDADE_CONSUMIDORA.IDSITUACAO ";

                    vORDERBY = "ORDER BY MEDIDORES_UNIDADE_CONSUMIDORA.LANCAMENTO DESC ";

                    cmd = new MySqlCommand();
                    // Passing true lets ID and IDSITUACAO filter as well as the unit and meter.
                    FiltrarCamposInformados(cmd, objMedidoresUnidadeConsumidora, true);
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
        /// Acrescenta a vAND uma condição para cada campo informado (ID e IDSITUACAO só quando blnIdSituacao,
        /// IDUNIDADE_CONSUMIDORA, IDMEDIDOR) e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeMedidoresUnidadeConsumidora objMedidoresUnidadeConsumidora, bool blnIdSituacao)
        {
            // A zero value means the field was not informed, so it adds neither a condition nor a
            // parameter; with every field zero the query returns all rows. The WHERE 1 = 1 in
            // QuerySelect lets each condition begin with AND.
            if (blnIdSituacao && objMedidoresUnidadeConsumidora.ID != 0)
            {
                vAND += "AND MEDIDORES_UNIDADE_CONSUMIDORA.ID = ?ID ";
                // The ?name cited in vAND and the name given here must match for MySql to bind the
                // value to that placeholder.
                cmd.Parameters.AddWithValue("?ID", objMedidoresUnidadeConsumidora.ID);
            }
            if (objMedidoresUnidadeConsumidora.IDUNIDADE_CONSUMIDORA != 0)
            {
                vAND += "AND MEDIDORES_UNIDADE_CONSUMIDORA.IDUNIDADE_CONSUMIDORA = ?IDUNIDADE_CONSUMIDORA ";
                cmd.Parameters.AddWithValue("?IDUNIDADE_CONSUMIDORA", objMedidoresUnidadeConsumidora.IDUNIDADE_CONSUMIDORA);
            }
            if (objMedidoresUnidadeConsumidora.IDMEDIDOR != 0)
            {
                vAND += "AND MEDIDORES_UNIDADE_CONSUMIDORA.IDMEDIDOR = ?IDMEDIDOR ";
                cmd.Parameters.AddWithValue("?IDMEDIDOR", objMedidoresUnidadeConsumidora.IDMEDIDOR);
            }
            if (blnIdSituacao && objMedidoresUnidadeConsumidora.IDSITUACAO != 0)
            {
                vAND += "AND MEDIDORES_UNIDADE_CONSUMIDORA.IDSITUACAO = ?IDSITUACAO ";
                cmd.Parameters.AddWithValue("?IDSITUACAO", objMedidoresUnidadeConsumidora.IDSITUACAO);
            }
        }
    }
}
