/*
 * Keeps the SEFAZ agreement benefit records of MICROGERACAO_CONVENIO_SEFAZ. It offers an insert
 * with a caller-supplied ID, a full update, an update of ATIVO and IDUSUARIOS only, a delete by
 * ID, a filtered select and a MAX(ID) query. Each public method assigns with = every field its
 * query reads, then reads the matching Query property, which concatenates the fields at that
 * moment, and passes the text to Executar or Consultar. Both of those bind every field of the
 * entity through AdicionarParametros, so a command holds more parameters than its text cites.
 * Column names come from the single CAMPOS_DADOS array.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela MICROGERACAO_CONVENIO_SEFAZ (benefícios do convênio SEFAZ para micro e minigeração)
    /// </summary>
    public class dalMicrogeracaoConvenioSefaz
    {
        private string vFILTER;
        private string vAND;
        /// <summary>
        /// CAMPOS_DADOS, CAMPOS and CAMPOS_GRAVADOS below are static initializers that run in
        /// textual order, so CAMPOS_DADOS must stay above the two built from it; if it moved below,
        /// it would still be null when they run and type initialization would fail. CAMPOS gives
        /// "ID, NUMERO_CONCESSAO, ..., IDUSUARIOS " and CAMPOS_GRAVADOS gives "NUMERO_CONCESSAO =
        /// ?NUMERO_CONCESSAO, ..., IDUSUARIOS = ?IDUSUARIOS ".
        /// </summary>
        private string vORDERBY;

        // Colunas do benefício depois do ID, na ordem da tabela
        private static readonly string[] CAMPOS_DADOS = { "NUMERO_CONCESSAO", "NUMERO_BENEFICIO", "DATA_PEDIDO", "VIGENCIA_INICIO", "VIGENCIA_FIM", "ATIVO",
                                                          "UNIDADE_CONSUMIDORA_SEFAZ", "GRUPO", "UNID_ID", "ZONA", "LIVRO", "CONTA", "IDUSUARIOS" };

        // Campos lidos por Select
        private static readonly string CAMPOS = "ID, " + string.Join(", ", CAMPOS_DADOS) + " ";

        // Campos gravados por Insert (depois do ID) e Update
        private static readonly string CAMPOS_GRAVADOS = string.Join(", ", CAMPOS_DADOS.Select(c => c + " = ?" + c)) + " ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM MICROGERACAO_CONVENIO_SEFAZ WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO MICROGERACAO_CONVENIO_SEFAZ SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE MICROGERACAO_CONVENIO_SEFAZ SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM MICROGERACAO_CONVENIO_SEFAZ WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava o benefício com o ID informado (obtido por SelectMax)
        /// </summary>
        public void Insert(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // The ID column is always set from the entity here. The resulting text is INSERT INTO
            // MICROGERACAO_CONVENIO_SEFAZ SET ID = ?ID, NUMERO_CONCESSAO = ?NUMERO_CONCESSAO, ...,
            // IDUSUARIOS = ?IDUSUARIOS.
            vFILTER = "ID = ?ID, " + CAMPOS_GRAVADOS;

            // QueryInsert is read here, after vFILTER is set, and does not cite vAND, so vAND is
            // left as it is.
            Executar(objMicrogeracaoConvenioSefaz, QueryInsert);
        }

        /// <summary>
        /// Altera o benefício pelo ID
        /// </summary>
        public void Update(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // The full update rewrites every column in CAMPOS_DADOS, so fields left empty or zero
            // in the entity overwrite the stored values too.
            vFILTER = CAMPOS_GRAVADOS;
            vAND = " AND ID = ?ID ";

            Executar(objMicrogeracaoConvenioSefaz, QueryUpdate);
        }

        /// <summary>
        /// Ativa ou desativa (ATIVO) o benefício pelo ID
        /// </summary>
        public void Update_1(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // Only these two columns change; the other parameters bound by AdicionarParametros go
            // unused.
            vFILTER = "ATIVO = ?ATIVO, ";
            vFILTER += "IDUSUARIOS = ?IDUSUARIOS ";
            vAND = " AND ID = ?ID ";

            Executar(objMicrogeracaoConvenioSefaz, QueryUpdate);
        }

        /// <summary>
        /// Exclui o benefício pelo ID
        /// </summary>
        public void Delete(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // QueryDelete reads only vAND, so vFILTER is left untouched.
            vAND = " AND ID = ?ID ";

            Executar(objMicrogeracaoConvenioSefaz, QueryDelete);
        }

        /// <summary>
        /// Seleciona os benefícios pelos campos informados
        /// </summary>
        public DataTable Select(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // CAMPOS ends with a space, which QuerySelect needs because it appends FROM with no
            // space before it; vAND ends with a space and vORDERBY starts with one for the same
            // reason.
            vFILTER = CAMPOS;
            // Starting vAND from a blank drops any conditions from an earlier call, and each
            // informed field then adds one. Zero numbers and null or empty strings mean not
            // informed, so ATIVO = 0 cannot be searched for, and the dates and IDUSUARIOS never
            // filter. With only ZONA informed, the text reads SELECT ID, ... FROM
            // MICROGERACAO_CONVENIO_SEFAZ WHERE 1 = 1 AND ZONA = ?ZONA ORDER BY ID.
            vAND = " ";
            if (objMicrogeracaoConvenioSefaz.ID != 0) vAND += " AND ID = ?ID ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO)) vAND += " AND NUMERO_CONCESSAO = ?NUMERO_CONCESSAO ";
            if (objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO != 0) vAND += " AND NUMERO_BENEFICIO = ?NUMERO_BENEFICIO ";
            if (objMicrogeracaoConvenioSefaz.ATIVO != 0) vAND += " AND ATIVO = ?ATIVO ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ)) vAND += " AND UNIDADE_CONSUMIDORA_SEFAZ = ?UNIDADE_CONSUMIDORA_SEFAZ ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.GRUPO)) vAND += " AND GRUPO = ?GRUPO ";
            if (objMicrogeracaoConvenioSefaz.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objMicrogeracaoConvenioSefaz.CONTA)) vAND += " AND CONTA = ?CONTA ";
            vORDERBY = " ORDER BY ID ";

            return Consultar(objMicrogeracaoConvenioSefaz);
        }

        /// <summary>
        /// Seleciona o maior ID de benefício
        /// </summary>
        public DataTable SelectMax(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // MAX without GROUP BY always yields exactly one row, and on an empty table its ID is
            // null. The entity is passed only because Consultar binds its fields, which this text
            // does not cite.
            vFILTER = "MAX(ID) AS ID ";
            vAND = " ";
            vORDERBY = " ";

            return Consultar(objMicrogeracaoConvenioSefaz);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz, string query)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The query text arrives already built by the caller, which read the Query
                    // property after setting the fields.
                    cmd = new MySqlCommand(query);
                    // Bound parameters the text does not cite are ignored, but every ?name that
                    // the text does cite needs one here.
                    AdicionarParametros(cmd, objMicrogeracaoConvenioSefaz);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrown as is, keeping its stack trace; the finally still disposes cmd.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Consulta os benefícios com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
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
                    // QuerySelect is read here, so vFILTER, vAND and vORDERBY must already hold
                    // the caller's pieces.
                    cmd = new MySqlCommand(QuerySelect);
                    AdicionarParametros(cmd, objMicrogeracaoConvenioSefaz);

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
        /// Passa ao comando os valores dos campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeMicrogeracaoConvenioSefaz objMicrogeracaoConvenioSefaz)
        {
            // There is one parameter per column: ID plus the 13 names of CAMPOS_DADOS. A column
            // added to that array needs its own line here, or its ?name in CAMPOS_GRAVADOS has no
            // value bound to it.
            cmd.Parameters.AddWithValue("?ID", objMicrogeracaoConvenioSefaz.ID);
            cmd.Parameters.AddWithValue("?NUMERO_CONCESSAO", objMicrogeracaoConvenioSefaz.NUMERO_CONCESSAO);
            cmd.Parameters.AddWithValue("?NUMERO_BENEFICIO", objMicrogeracaoConvenioSefaz.NUMERO_BENEFICIO);
            cmd.Parameters.AddWithValue("?DATA_PEDIDO", objMicrogeracaoConvenioSefaz.DATA_PEDIDO);
            cmd.Parameters.AddWithValue("?VIGENCIA_INICIO", objMicrogeracaoConvenioSefaz.VIGENCIA_INICIO);
            cmd.Parameters.AddWithValue("?VIGENCIA_FIM", objMicrogeracaoConvenioSefaz.VIGENCIA_FIM);
            cmd.Parameters.AddWithValue("?ATIVO", objMicrogeracaoConvenioSefaz.ATIVO);
            cmd.Parameters.AddWithValue("?UNIDADE_CONSUMIDORA_SEFAZ", objMicrogeracaoConvenioSefaz.UNIDADE_CONSUMIDORA_SEFAZ);
            cmd.Parameters.AddWithValue("?GRUPO", objMicrogeracaoConvenioSefaz.GRUPO);
            cmd.Parameters.AddWithValue("?UNID_ID", objMicrogeracaoConvenioSefaz.UNID_ID);
            cmd.Parameters.AddWithValue("?ZONA", objMicrogeracaoConvenioSefaz.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objMicrogeracaoConvenioSefaz.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objMicrogeracaoConvenioSefaz.CONTA);
            cmd.Parameters.AddWithValue("?IDUSUARIOS", objMicrogeracaoConvenioSefaz.IDUSUARIOS);
        }
    }
}
