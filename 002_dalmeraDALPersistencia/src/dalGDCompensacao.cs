using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela GD_COMPENSACAO (compensação mensal dos créditos de geração distribuída da unidade consumidora)
    /// </summary>
    public class dalGDCompensacao
    {
        private string vFILTER;
        private string vAND;
        private string vORDERBY;

        // Campos lidos por Select, Select_1 e Select_2
        private const string CAMPOS = "ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, SALDO_ANTERIOR, SALDO_ANTERIOR_PONTA, " +
                                      "SALDO_ANTERIOR_INTERMEDIARIO, SALDO_ANTERIOR_FORA_PONTA, CONSUMO, CONSUMO_PONTA, " +
                                      "CONSUMO_INTERMEDIARIO, CONSUMO_FORAPONTA, INJETADO, INJETADO_PONTA, INJETADO_INTERMEDIARIO, " +
                                      "INJETADO_FORAPONTA, TRANSFERENCIA_OUTRO, TRANSFERENCIA_OUTRO_PONTA, " +
                                      "TRANSFERENCIA_OUTRO_INTERMEDIARIO, TRANSFERENCIA_OUTRO_FORA_PONTA, TRANSFERENCIA_SUPRIDORA, " +
                                      "TRANSFERENCIA_SUPRIDORA_PONTA, TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO, " +
                                      "TRANSFERENCIA_SUPRIDORA_FORA_PONTA, RECEBIDO_TRANSFERENCIA, RECEBIDO_TRANSFERENCIA_PONTA, " +
                                      "RECEBIDO_TRANSFERENCIA_INTERMEDIARIO, RECEBIDO_TRANSFERENCIA_FORA_PONTA, COMPENSACAO_MES, " +
                                      "COMPENSACAO_MES_PONTA, COMPENSACAO_MES_INTERMEDIARIO, COMPENSACAO_MES_FORAPONTA, " +
                                      "SALDO_ATUAL, SALDO_ATUAL_PONTA, SALDO_ATUAL_INTERMEDIARIO, SALDO_ATUAL_FORA_PONTA, " +
                                      "DATA_LEITURA, DATA_FATURAMENTO, ANOMES_FAT, CONSUMO_MES_POSTERIOR ";

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + "FROM GD_COMPENSACAO WHERE 1 = 1 " + vAND + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO GD_COMPENSACAO SET " + vFILTER; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE GD_COMPENSACAO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        /// <summary>
        /// Grava a compensação do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Insert(entidadeGDCompensacao objGDCompensacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "SALDO_ANTERIOR = ?SALDO_ANTERIOR, ";
                    vFILTER += "SALDO_ANTERIOR_PONTA = ?SALDO_ANTERIOR_PONTA, ";
                    vFILTER += "SALDO_ANTERIOR_INTERMEDIARIO = ?SALDO_ANTERIOR_INTERMEDIARIO, ";
                    vFILTER += "SALDO_ANTERIOR_FORA_PONTA = ?SALDO_ANTERIOR_FORA_PONTA, ";
                    vFILTER += "CONSUMO = ?CONSUMO, ";
                    vFILTER += "CONSUMO_PONTA = ?CONSUMO_PONTA, ";
                    vFILTER += "CONSUMO_INTERMEDIARIO = ?CONSUMO_INTERMEDIARIO, ";
                    vFILTER += "CONSUMO_FORAPONTA = ?CONSUMO_FORAPONTA, ";
                    vFILTER += "INJETADO = ?INJETADO, ";
                    vFILTER += "INJETADO_PONTA = ?INJETADO_PONTA, ";
                    vFILTER += "INJETADO_INTERMEDIARIO = ?INJETADO_INTERMEDIARIO, ";
                    vFILTER += "INJETADO_FORAPONTA = ?INJETADO_FORAPONTA, ";
                    vFILTER += "TRANSFERENCIA_OUTRO = ?TRANSFERENCIA_OUTRO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_PONTA = ?TRANSFERENCIA_OUTRO_PONTA, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_INTERMEDIARIO = ?TRANSFERENCIA_OUTRO_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_FORA_PONTA = ?TRANSFERENCIA_OUTRO_FORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA = ?TRANSFERENCIA_SUPRIDORA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO = ?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_FORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_FORA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA = ?RECEBIDO_TRANSFERENCIA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_PONTA = ?RECEBIDO_TRANSFERENCIA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_INTERMEDIARIO = ?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_FORA_PONTA = ?RECEBIDO_TRANSFERENCIA_FORA_PONTA, ";
                    vFILTER += "COMPENSACAO_MES = ?COMPENSACAO_MES, ";
                    vFILTER += "COMPENSACAO_MES_PONTA = ?COMPENSACAO_MES_PONTA, ";
                    vFILTER += "COMPENSACAO_MES_INTERMEDIARIO = ?COMPENSACAO_MES_INTERMEDIARIO, ";
                    vFILTER += "COMPENSACAO_MES_FORAPONTA = ?COMPENSACAO_MES_FORAPONTA, ";
                    vFILTER += "SALDO_ATUAL = ?SALDO_ATUAL, ";
                    vFILTER += "SALDO_ATUAL_PONTA = ?SALDO_ATUAL_PONTA, ";
                    vFILTER += "SALDO_ATUAL_INTERMEDIARIO = ?SALDO_ATUAL_INTERMEDIARIO, ";
                    vFILTER += "SALDO_ATUAL_FORA_PONTA = ?SALDO_ATUAL_FORA_PONTA, ";
                    vFILTER += "DATA_LEITURA = ?DATA_LEITURA, ";
                    vFILTER += "DATA_FATURAMENTO = ?DATA_FATURAMENTO, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
                    vFILTER += "CONSUMO_MES_POSTERIOR = ?CONSUMO_MES_POSTERIOR ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objGDCompensacao.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objGDCompensacao.UNID_ID);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR", objGDCompensacao.SALDO_ANTERIOR);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_PONTA", objGDCompensacao.SALDO_ANTERIOR_PONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_INTERMEDIARIO", objGDCompensacao.SALDO_ANTERIOR_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_FORA_PONTA", objGDCompensacao.SALDO_ANTERIOR_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?CONSUMO", objGDCompensacao.CONSUMO);
                    cmd.Parameters.AddWithValue("?CONSUMO_PONTA", objGDCompensacao.CONSUMO_PONTA);
                    cmd.Parameters.AddWithValue("?CONSUMO_INTERMEDIARIO", objGDCompensacao.CONSUMO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?CONSUMO_FORAPONTA", objGDCompensacao.CONSUMO_FORAPONTA);
                    cmd.Parameters.AddWithValue("?INJETADO", objGDCompensacao.INJETADO);
                    cmd.Parameters.AddWithValue("?INJETADO_PONTA", objGDCompensacao.INJETADO_PONTA);
                    cmd.Parameters.AddWithValue("?INJETADO_INTERMEDIARIO", objGDCompensacao.INJETADO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?INJETADO_FORAPONTA", objGDCompensacao.INJETADO_FORAPONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO", objGDCompensacao.TRANSFERENCIA_OUTRO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_OUTRO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA", objGDCompensacao.RECEBIDO_TRANSFERENCIA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO", objGDCompensacao.RECEBIDO_TRANSFERENCIA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_FORA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES", objGDCompensacao.COMPENSACAO_MES);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_PONTA", objGDCompensacao.COMPENSACAO_MES_PONTA);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_INTERMEDIARIO", objGDCompensacao.COMPENSACAO_MES_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_FORAPONTA", objGDCompensacao.COMPENSACAO_MES_FORAPONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL", objGDCompensacao.SALDO_ATUAL);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_PONTA", objGDCompensacao.SALDO_ATUAL_PONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_INTERMEDIARIO", objGDCompensacao.SALDO_ATUAL_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_FORA_PONTA", objGDCompensacao.SALDO_ATUAL_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?DATA_LEITURA", objGDCompensacao.DATA_LEITURA);
                    cmd.Parameters.AddWithValue("?DATA_FATURAMENTO", objGDCompensacao.DATA_FATURAMENTO);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);
                    cmd.Parameters.AddWithValue("?CONSUMO_MES_POSTERIOR", objGDCompensacao.CONSUMO_MES_POSTERIOR);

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
        /// Abre o mês ANOMES_FAT da unidade consumidora levando o saldo atual do último mês anterior para o saldo anterior
        /// </summary>
        public void Insert_2(entidadeGDCompensacao objGDCompensacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = "INSERT INTO GD_COMPENSACAO (ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, ";
                    vAND += "SALDO_ANTERIOR, SALDO_ANTERIOR_PONTA, SALDO_ANTERIOR_INTERMEDIARIO, SALDO_ANTERIOR_FORA_PONTA, ANOMES_FAT) ";
                    vAND += "SELECT ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, ";
                    vAND += "SALDO_ATUAL, SALDO_ATUAL_PONTA, SALDO_ATUAL_INTERMEDIARIO, SALDO_ATUAL_FORA_PONTA, ?ANOMES_FAT ";
                    vAND += "FROM GD_COMPENSACAO WHERE ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
                    vAND += "AND ANOMES_FAT = (SELECT MAX(ANOMES_FAT) FROM GD_COMPENSACAO ";
                    vAND += "WHERE ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA AND ANOMES_FAT < ?ANOMES_FAT) ";

                    cmd = new MySqlCommand(QueryExecute);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);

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
        /// Altera a compensação do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update(entidadeGDCompensacao objGDCompensacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "SALDO_ANTERIOR = ?SALDO_ANTERIOR, ";
                    vFILTER += "SALDO_ANTERIOR_PONTA = ?SALDO_ANTERIOR_PONTA, ";
                    vFILTER += "SALDO_ANTERIOR_INTERMEDIARIO = ?SALDO_ANTERIOR_INTERMEDIARIO, ";
                    vFILTER += "SALDO_ANTERIOR_FORA_PONTA = ?SALDO_ANTERIOR_FORA_PONTA, ";
                    vFILTER += "CONSUMO = ?CONSUMO, ";
                    vFILTER += "CONSUMO_PONTA = ?CONSUMO_PONTA, ";
                    vFILTER += "CONSUMO_INTERMEDIARIO = ?CONSUMO_INTERMEDIARIO, ";
                    vFILTER += "CONSUMO_FORAPONTA = ?CONSUMO_FORAPONTA, ";
                    vFILTER += "INJETADO = ?INJETADO, ";
                    vFILTER += "INJETADO_PONTA = ?INJETADO_PONTA, ";
                    vFILTER += "INJETADO_INTERMEDIARIO = ?INJETADO_INTERMEDIARIO, ";
                    vFILTER += "INJETADO_FORAPONTA = ?INJETADO_FORAPONTA, ";
                    vFILTER += "TRANSFERENCIA_OUTRO = ?TRANSFERENCIA_OUTRO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_PONTA = ?TRANSFERENCIA_OUTRO_PONTA, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_INTERMEDIARIO = ?TRANSFERENCIA_OUTRO_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_FORA_PONTA = ?TRANSFERENCIA_OUTRO_FORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA = ?TRANSFERENCIA_SUPRIDORA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO = ?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_FORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_FORA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA = ?RECEBIDO_TRANSFERENCIA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_PONTA = ?RECEBIDO_TRANSFERENCIA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_INTERMEDIARIO = ?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_FORA_PONTA = ?RECEBIDO_TRANSFERENCIA_FORA_PONTA, ";
                    vFILTER += "COMPENSACAO_MES = ?COMPENSACAO_MES, ";
                    vFILTER += "COMPENSACAO_MES_PONTA = ?COMPENSACAO_MES_PONTA, ";
                    vFILTER += "COMPENSACAO_MES_INTERMEDIARIO = ?COMPENSACAO_MES_INTERMEDIARIO, ";
                    vFILTER += "COMPENSACAO_MES_FORAPONTA = ?COMPENSACAO_MES_FORAPONTA, ";
                    vFILTER += "SALDO_ATUAL = ?SALDO_ATUAL, ";
                    vFILTER += "SALDO_ATUAL_PONTA = ?SALDO_ATUAL_PONTA, ";
                    vFILTER += "SALDO_ATUAL_INTERMEDIARIO = ?SALDO_ATUAL_INTERMEDIARIO, ";
                    vFILTER += "SALDO_ATUAL_FORA_PONTA = ?SALDO_ATUAL_FORA_PONTA, ";
                    vFILTER += "DATA_LEITURA = ?DATA_LEITURA, ";
                    vFILTER += "DATA_FATURAMENTO = ?DATA_FATURAMENTO, ";
                    vFILTER += "CONSUMO_MES_POSTERIOR = ?CONSUMO_MES_POSTERIOR ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?CONS_ID", objGDCompensacao.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objGDCompensacao.UNID_ID);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR", objGDCompensacao.SALDO_ANTERIOR);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_PONTA", objGDCompensacao.SALDO_ANTERIOR_PONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_INTERMEDIARIO", objGDCompensacao.SALDO_ANTERIOR_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?SALDO_ANTERIOR_FORA_PONTA", objGDCompensacao.SALDO_ANTERIOR_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?CONSUMO", objGDCompensacao.CONSUMO);
                    cmd.Parameters.AddWithValue("?CONSUMO_PONTA", objGDCompensacao.CONSUMO_PONTA);
                    cmd.Parameters.AddWithValue("?CONSUMO_INTERMEDIARIO", objGDCompensacao.CONSUMO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?CONSUMO_FORAPONTA", objGDCompensacao.CONSUMO_FORAPONTA);
                    cmd.Parameters.AddWithValue("?INJETADO", objGDCompensacao.INJETADO);
                    cmd.Parameters.AddWithValue("?INJETADO_PONTA", objGDCompensacao.INJETADO_PONTA);
                    cmd.Parameters.AddWithValue("?INJETADO_INTERMEDIARIO", objGDCompensacao.INJETADO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?INJETADO_FORAPONTA", objGDCompensacao.INJETADO_FORAPONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO", objGDCompensacao.TRANSFERENCIA_OUTRO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_OUTRO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA", objGDCompensacao.RECEBIDO_TRANSFERENCIA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO", objGDCompensacao.RECEBIDO_TRANSFERENCIA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_FORA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES", objGDCompensacao.COMPENSACAO_MES);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_PONTA", objGDCompensacao.COMPENSACAO_MES_PONTA);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_INTERMEDIARIO", objGDCompensacao.COMPENSACAO_MES_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_FORAPONTA", objGDCompensacao.COMPENSACAO_MES_FORAPONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL", objGDCompensacao.SALDO_ATUAL);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_PONTA", objGDCompensacao.SALDO_ATUAL_PONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_INTERMEDIARIO", objGDCompensacao.SALDO_ATUAL_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_FORA_PONTA", objGDCompensacao.SALDO_ATUAL_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?DATA_LEITURA", objGDCompensacao.DATA_LEITURA);
                    cmd.Parameters.AddWithValue("?DATA_FATURAMENTO", objGDCompensacao.DATA_FATURAMENTO);
                    cmd.Parameters.AddWithValue("?CONSUMO_MES_POSTERIOR", objGDCompensacao.CONSUMO_MES_POSTERIOR);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);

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
        /// Grava o resultado da compensação (compensado no mês e saldo atual) do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update_1(entidadeGDCompensacao objGDCompensacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "COMPENSACAO_MES = ?COMPENSACAO_MES, ";
                    vFILTER += "COMPENSACAO_MES_PONTA = ?COMPENSACAO_MES_PONTA, ";
                    vFILTER += "COMPENSACAO_MES_INTERMEDIARIO = ?COMPENSACAO_MES_INTERMEDIARIO, ";
                    vFILTER += "COMPENSACAO_MES_FORAPONTA = ?COMPENSACAO_MES_FORAPONTA, ";
                    vFILTER += "SALDO_ATUAL = ?SALDO_ATUAL, ";
                    vFILTER += "SALDO_ATUAL_PONTA = ?SALDO_ATUAL_PONTA, ";
                    vFILTER += "SALDO_ATUAL_INTERMEDIARIO = ?SALDO_ATUAL_INTERMEDIARIO, ";
                    vFILTER += "SALDO_ATUAL_FORA_PONTA = ?SALDO_ATUAL_FORA_PONTA ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES", objGDCompensacao.COMPENSACAO_MES);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_PONTA", objGDCompensacao.COMPENSACAO_MES_PONTA);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_INTERMEDIARIO", objGDCompensacao.COMPENSACAO_MES_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?COMPENSACAO_MES_FORAPONTA", objGDCompensacao.COMPENSACAO_MES_FORAPONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL", objGDCompensacao.SALDO_ATUAL);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_PONTA", objGDCompensacao.SALDO_ATUAL_PONTA);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_INTERMEDIARIO", objGDCompensacao.SALDO_ATUAL_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?SALDO_ATUAL_FORA_PONTA", objGDCompensacao.SALDO_ATUAL_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);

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
        /// Grava as transferências (para outras unidades, para a supridora e recebidas) do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update_2(entidadeGDCompensacao objGDCompensacao)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "TRANSFERENCIA_OUTRO = ?TRANSFERENCIA_OUTRO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_PONTA = ?TRANSFERENCIA_OUTRO_PONTA, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_INTERMEDIARIO = ?TRANSFERENCIA_OUTRO_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_OUTRO_FORA_PONTA = ?TRANSFERENCIA_OUTRO_FORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA = ?TRANSFERENCIA_SUPRIDORA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_PONTA, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO = ?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO, ";
                    vFILTER += "TRANSFERENCIA_SUPRIDORA_FORA_PONTA = ?TRANSFERENCIA_SUPRIDORA_FORA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA = ?RECEBIDO_TRANSFERENCIA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_PONTA = ?RECEBIDO_TRANSFERENCIA_PONTA, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_INTERMEDIARIO = ?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO, ";
                    vFILTER += "RECEBIDO_TRANSFERENCIA_FORA_PONTA = ?RECEBIDO_TRANSFERENCIA_FORA_PONTA ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO", objGDCompensacao.TRANSFERENCIA_OUTRO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_OUTRO_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_OUTRO_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_OUTRO_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_PONTA);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?TRANSFERENCIA_SUPRIDORA_FORA_PONTA", objGDCompensacao.TRANSFERENCIA_SUPRIDORA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA", objGDCompensacao.RECEBIDO_TRANSFERENCIA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_PONTA);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_INTERMEDIARIO", objGDCompensacao.RECEBIDO_TRANSFERENCIA_INTERMEDIARIO);
                    cmd.Parameters.AddWithValue("?RECEBIDO_TRANSFERENCIA_FORA_PONTA", objGDCompensacao.RECEBIDO_TRANSFERENCIA_FORA_PONTA);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);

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
        /// Seleciona as compensações pelos campos informados
        /// </summary>
        public DataTable Select(entidadeGDCompensacao objGDCompensacao)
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
                    vFILTER = CAMPOS;
                    vORDERBY = " ORDER BY ZONA, LIVRO, CONTA, ANOMES_FAT ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objGDCompensacao);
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
        /// Seleciona a última compensação da unidade consumidora anterior ao mês ANOMES_FAT
        /// </summary>
        public DataTable Select_1(entidadeGDCompensacao objGDCompensacao)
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
                    vFILTER = CAMPOS;
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND ANOMES_FAT < ?ANOMES_FAT ";
                    vORDERBY = " ORDER BY ANOMES_FAT DESC LIMIT 1 ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);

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
        /// Seleciona as compensações da unidade consumidora que terminaram com saldo
        /// </summary>
        public DataTable Select_2(entidadeGDCompensacao objGDCompensacao)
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
                    vFILTER = CAMPOS;
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND SALDO_ATUAL > 0 ";
                    vORDERBY = " ORDER BY ANOMES_FAT ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);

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
        /// Seleciona os campos pedidos em campos (todos quando nulo) das compensações que atendem as regras;
        /// cada regra é o nome de um campo da entidade, comparado com o valor desse campo no objeto
        /// </summary>
        public DataTable SelectBase(entidadeGDCompensacao objGDCompensacao, List<string> campos = null, List<string> regras = null)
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
                    vFILTER = campos == null ? "* " : string.Join(", ", campos.Select(c => Campo(c).Name)) + " ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    AdicionarRegras(cmd, objGDCompensacao, regras);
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
        /// Altera os campos pedidos em campos (todos os que não são regra quando nulo), com os valores do objeto,
        /// das compensações que atendem as regras (como em SelectBase) e devolve essas compensações já alteradas
        /// </summary>
        public DataTable UpdateBase(entidadeGDCompensacao objGDCompensacao, List<string> campos = null, List<string> regras = null)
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
                    if (campos == null)
                        campos = typeof(entidadeGDCompensacao).GetProperties().Select(p => p.Name).Where(p => regras == null || !regras.Contains(p)).ToList();

                    cmd = new MySqlCommand();
                    List<string> atribuicoes = new List<string>();
                    foreach (string campo in campos)
                    {
                        PropertyInfo propriedade = Campo(campo);
                        atribuicoes.Add(propriedade.Name + " = ?" + propriedade.Name);
                        cmd.Parameters.AddWithValue("?" + propriedade.Name, propriedade.GetValue(objGDCompensacao, null));
                    }
                    vFILTER = string.Join(", ", atribuicoes) + " ";
                    AdicionarRegras(cmd, objGDCompensacao, regras);
                    cmd.CommandText = QueryUpdate;
                    gerenciador.Execute(cmd);

                    vFILTER = "* ";
                    vORDERBY = " ";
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
        /// Propriedade da entidade com o nome do campo; só nomes de campos da entidade entram no comando
        /// </summary>
        private static PropertyInfo Campo(string nome)
        {
            PropertyInfo propriedade = typeof(entidadeGDCompensacao).GetProperty(nome.Trim());
            if (propriedade == null)
                throw new ArgumentException("Campo inexistente em GD_COMPENSACAO: " + nome);
            return propriedade;
        }

        /// <summary>
        /// Monta vAND com uma condição CAMPO = ?CAMPO por regra, com o valor do campo no objeto
        /// </summary>
        private void AdicionarRegras(MySqlCommand cmd, entidadeGDCompensacao objGDCompensacao, List<string> regras)
        {
            vAND = " ";
            if (regras == null)
                return;

            foreach (string regra in regras)
            {
                PropertyInfo propriedade = Campo(regra);
                vAND += " AND " + propriedade.Name + " = ?" + propriedade.Name + " ";
                if (!cmd.Parameters.Contains("?" + propriedade.Name))
                    cmd.Parameters.AddWithValue("?" + propriedade.Name, propriedade.GetValue(objGDCompensacao, null));
            }
        }

        /// <summary>
        /// Conta as compensações pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeGDCompensacao objGDCompensacao)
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
                    vFILTER = "COUNT(*) AS QTDE ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objGDCompensacao);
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
        /// Monta vAND com uma condição para cada campo informado do objeto e passa os valores ao comando
        /// </summary>
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeGDCompensacao objGDCompensacao)
        {
            vAND = " ";
            if (!string.IsNullOrEmpty(objGDCompensacao.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objGDCompensacao.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objGDCompensacao.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (objGDCompensacao.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
            if (objGDCompensacao.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (objGDCompensacao.ANOMES_FAT != 0) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";

            cmd.Parameters.AddWithValue("?ZONA", objGDCompensacao.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objGDCompensacao.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objGDCompensacao.CONTA);
            cmd.Parameters.AddWithValue("?CONS_ID", objGDCompensacao.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objGDCompensacao.UNID_ID);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objGDCompensacao.ANOMES_FAT);
        }
    }
}
