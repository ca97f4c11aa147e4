using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela CONVENIOS (convênios cobrados na fatura da unidade consumidora)
    /// </summary>
    public class dalConvenios
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Grupos de colunas do convênio, na ordem da tabela
        private static readonly string[] CAMPOS_ID = { "ID" };
        private static readonly string[] CAMPOS_CADASTRO = { "ZONA", "LIVRO", "CONTA", "CONS_ID", "UNID_ID", "CONVENIO", "VALOR", "DT_INI", "DT_FIM",
                                                             "REF", "SIT", "DT_CADASTRO", "USUARIO_CADASTRO", "DESCRICAO" };
        private static readonly string[] CAMPOS_SITUACAO = { "DT_ALTERACAO", "DT_CANCELADO", "DT_REMOVIDO", "MOTIVO" };
        private static readonly string[] CAMPOS_FATURA = { "NUMNF", "ANOMES_FAT" };
        private static readonly string[] CAMPOS_PAGAMENTO = { "BANARREC", "BANIDENT", "PAGO", "VLRPAGO" };

        // Campos lidos por Select_1, Select_2 e Select_3
        private static readonly string CAMPOS_COMPLETOS = Colunas(CAMPOS_ID, CAMPOS_CADASTRO, CAMPOS_SITUACAO, CAMPOS_FATURA, CAMPOS_PAGAMENTO);
        // Campos lidos por Select
        private const string CAMPOS_SELECT = "ID, ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, CONVENIO, VALOR, DT_INI, DT_FIM, REF, SIT, " +
                                             "DT_CADASTRO, DT_ALTERACAO, DT_CANCELADO, DT_REMOVIDO, MOTIVO ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM CONVENIOS WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONVENIOS SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONVENIOS SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CONVENIOS WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Cadastra o convênio da unidade consumidora (ID gerado pelo banco)
        /// </summary>
        public void Insert(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_CADASTRO);

            Executar(objConvenios, QueryInsert);
        }

        /// <summary>
        /// Grava o convênio lançado na fatura (NUMNF, ANOMES_FAT)
        /// </summary>
        public void Insert_1(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_CADASTRO, CAMPOS_FATURA);

            Executar(objConvenios, QueryInsert);
        }

        /// <summary>
        /// Grava o convênio lançado na fatura já com o pagamento (banco, identificação, valor pago)
        /// </summary>
        public void Insert_2(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_CADASTRO, CAMPOS_FATURA, CAMPOS_PAGAMENTO);

            Executar(objConvenios, QueryInsert);
        }

        /// <summary>
        /// Grava o convênio com todos os campos, inclusive alteração, cancelamento e remoção (ID gerado pelo banco)
        /// </summary>
        public void Insert_3(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_CADASTRO, CAMPOS_SITUACAO, CAMPOS_FATURA, CAMPOS_PAGAMENTO);

            Executar(objConvenios, QueryInsert);
        }

        /// <summary>
        /// Grava o convênio com todos os campos mantendo o ID informado
        /// </summary>
        public void Insert_4(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_ID, CAMPOS_CADASTRO, CAMPOS_SITUACAO, CAMPOS_FATURA, CAMPOS_PAGAMENTO);

            Executar(objConvenios, QueryInsert);
        }

        /// <summary>
        /// Altera o cadastro do convênio pelo ID
        /// </summary>
        public void Update(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_CADASTRO, new[] { "DT_ALTERACAO" });
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Cancela o convênio pelo ID: situação, data de cancelamento e motivo
        /// </summary>
        public void Update_1(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(new[] { "SIT", "DT_CANCELADO", "MOTIVO", "DT_ALTERACAO" });
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Remove o convênio pelo ID: situação, data de remoção e motivo
        /// </summary>
        public void Update_2(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(new[] { "SIT", "DT_REMOVIDO", "MOTIVO", "DT_ALTERACAO" });
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Lança o convênio na fatura (NUMNF, ANOMES_FAT) pelo ID
        /// </summary>
        public void Update_3(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_FATURA);
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Baixa o pagamento dos convênios da fatura NUMNF da unidade consumidora
        /// </summary>
        public void Update_4(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_PAGAMENTO);
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND NUMNF = ?NUMNF ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Troca o ID do convênio: de ID_ANTIGO para ID
        /// </summary>
        public void Update_5(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(CAMPOS_ID);
            vAND = " AND ID = ?ID_ANTIGO ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Transfere o convênio para outra unidade consumidora pelo ID
        /// </summary>
        public void Update_6(entidadeConvenios objConvenios)
        {
            vFILTER = Atribuicoes(new[] { "ZONA", "LIVRO", "CONTA", "CONS_ID", "UNID_ID", "DT_ALTERACAO" });
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryUpdate);
        }

        /// <summary>
        /// Exclui o convênio pelo ID
        /// </summary>
        public void Delete(entidadeConvenios objConvenios)
        {
            vAND = " AND ID = ?ID ";

            Executar(objConvenios, QueryDelete);
        }

        /// <summary>
        /// Seleciona os convênios pelos campos informados
        /// </summary>
        public DataTable Select(entidadeConvenios objConvenios)
        {
            vFILTER = CAMPOS_SELECT;
            FiltrarCamposInformados(objConvenios);
            vORDERBY = " ORDER BY ID ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Seleciona os convênios lançados na fatura NUMNF, com todos os campos
        /// </summary>
        public DataTable Select_1(entidadeConvenios objConvenios)
        {
            vFILTER = CAMPOS_COMPLETOS;
            vAND = " AND NUMNF = ?NUMNF ";
            if (!string.IsNullOrEmpty(objConvenios.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objConvenios.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objConvenios.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (!string.IsNullOrEmpty(objConvenios.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
            vORDERBY = " ORDER BY ID ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Seleciona os convênios da unidade consumidora na situação SIT vigentes na data DT_INI
        /// </summary>
        public DataTable Select_2(entidadeConvenios objConvenios)
        {
            vFILTER = CAMPOS_COMPLETOS;
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND SIT = ?SIT ";
            vAND += " AND DT_INI <= ?DT_INI AND DT_FIM >= ?DT_INI ";
            vORDERBY = " ORDER BY ID ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Seleciona os convênios pagos da identificação bancária BANIDENT
        /// </summary>
        public DataTable Select_3(entidadeConvenios objConvenios)
        {
            vFILTER = CAMPOS_COMPLETOS;
            vAND = " AND BANIDENT = ?BANIDENT ";
            vAND += " AND PAGO = 1 ";
            vORDERBY = " ORDER BY ID ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Conta os convênios pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeConvenios objConvenios)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            FiltrarCamposInformados(objConvenios);
            vORDERBY = " ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Conta os convênios CONVENIO da unidade consumidora na situação SIT
        /// </summary>
        public DataTable SelectCount_1(entidadeConvenios objConvenios)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND CONVENIO = ?CONVENIO ";
            vAND += " AND SIT = ?SIT ";
            vORDERBY = " ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Conta os convênios lançados na fatura NUMNF do ANOMES_FAT
        /// </summary>
        public DataTable SelectCount_2(entidadeConvenios objConvenios)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            vAND = " AND NUMNF = ?NUMNF ";
            vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
            vORDERBY = " ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Conta os convênios lançados e ainda não pagos da unidade consumidora
        /// </summary>
        public DataTable SelectCount_3(entidadeConvenios objConvenios)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            vAND = " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND IFNULL(PAGO, 0) = 0 ";
            if (!string.IsNullOrEmpty(objConvenios.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
            vORDERBY = " ";

            return Consultar(objConvenios);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou DELETE já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeConvenios objConvenios, string query)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand(query);
                    AdicionarParametros(cmd, objConvenios);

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
        /// Consulta os convênios com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeConvenios objConvenios)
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
                    cmd = new MySqlCommand(QuerySelect);
                    AdicionarParametros(cmd, objConvenios);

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
        /// Monta vAND com uma condição para cada campo informado do objeto
        /// </summary>
        private void FiltrarCamposInformados(entidadeConvenios objConvenios)
        {
            vAND = " ";
            if (objConvenios.ID != 0) vAND += " AND ID = ?ID ";
            if (!string.IsNullOrEmpty(objConvenios.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objConvenios.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objConvenios.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (objConvenios.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
            if (objConvenios.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (!string.IsNullOrEmpty(objConvenios.CONVENIO)) vAND += " AND CONVENIO = ?CONVENIO ";
            if (!string.IsNullOrEmpty(objConvenios.REF)) vAND += " AND REF = ?REF ";
            if (!string.IsNullOrEmpty(objConvenios.SIT)) vAND += " AND SIT = ?SIT ";
            if (!string.IsNullOrEmpty(objConvenios.NUMNF)) vAND += " AND NUMNF = ?NUMNF ";
            if (!string.IsNullOrEmpty(objConvenios.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
            if (!string.IsNullOrEmpty(objConvenios.BANIDENT)) vAND += " AND BANIDENT = ?BANIDENT ";
        }

        /// <summary>
        /// Passa ao comando os valores de todos os campos do objeto (o comando usa os que cita)
        /// </summary>
        private void AdicionarParametros(MySqlCommand cmd, entidadeConvenios objConvenios)
        {
            cmd.Parameters.AddWithValue("?ID", objConvenios.ID);
            cmd.Parameters.AddWithValue("?ID_ANTIGO", objConvenios.ID_ANTIGO);
            cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
            cmd.Parameters.AddWithValue("?CONS_ID", objConvenios.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objConvenios.UNID_ID);
            cmd.Parameters.AddWithValue("?CONVENIO", objConvenios.CONVENIO);
            cmd.Parameters.AddWithValue("?VALOR", objConvenios.VALOR);
            cmd.Parameters.AddWithValue("?DT_INI", objConvenios.DT_INI);
            cmd.Parameters.AddWithValue("?DT_FIM", objConvenios.DT_FIM);
            cmd.Parameters.AddWithValue("?REF", objConvenios.REF);
            cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);
            cmd.Parameters.AddWithValue("?DT_CADASTRO", objConvenios.DT_CADASTRO);
            cmd.Parameters.AddWithValue("?USUARIO_CADASTRO", objConvenios.USUARIO_CADASTRO);
            cmd.Parameters.AddWithValue("?DESCRICAO", objConvenios.DESCRICAO);
            cmd.Parameters.AddWithValue("?DT_ALTERACAO", objConvenios.DT_ALTERACAO);
            cmd.Parameters.AddWithValue("?DT_CANCELADO", objConvenios.DT_CANCELADO);
            cmd.Parameters.AddWithValue("?DT_REMOVIDO", objConvenios.DT_REMOVIDO);
            cmd.Parameters.AddWithValue("?MOTIVO", objConvenios.MOTIVO);
            cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?BANARREC", objConvenios.BANARREC);
            cmd.Parameters.AddWithValue("?BANIDENT", objConvenios.BANIDENT);
            cmd.Parameters.AddWithValue("?PAGO", objConvenios.PAGO);
            cmd.Parameters.AddWithValue("?VLRPAGO", objConvenios.VLRPAGO);
        }

        /// <summary>
        /// Lista "CAMPO = ?CAMPO, ..." dos campos dos grupos, na ordem, para o SET do INSERT e do UPDATE
        /// </summary>
        private static string Atribuicoes(params string[][] grupos)
        {
            return string.Join(", ", grupos.SelectMany(g => g).Select(c => c + " = ?" + c)) + " ";
        }

        /// <summary>
        /// Lista "CAMPO, ..." dos campos dos grupos, na ordem, para o SELECT
        /// </summary>
        private static string Colunas(params string[][] grupos)
        {
            return string.Join(", ", grupos.SelectMany(g => g)) + " ";
        }
    }
}
