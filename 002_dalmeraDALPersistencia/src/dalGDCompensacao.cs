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

        // Transferências do mês: para outras unidades, para a supridora e recebidas (gravadas por Update_2)
        private static readonly string[] CAMPOS_TRANSFERENCIAS = { "TRANSFERENCIA_OUTRO", "TRANSFERENCIA_OUTRO_PONTA", "TRANSFERENCIA_OUTRO_INTERMEDIARIO",
                                                                   "TRANSFERENCIA_OUTRO_FORA_PONTA", "TRANSFERENCIA_SUPRIDORA", "TRANSFERENCIA_SUPRIDORA_PONTA",
                                                                   "TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO", "TRANSFERENCIA_SUPRIDORA_FORA_PONTA",
                                                                   "RECEBIDO_TRANSFERENCIA", "RECEBIDO_TRANSFERENCIA_PONTA",
                                                                   "RECEBIDO_TRANSFERENCIA_INTERMEDIARIO", "RECEBIDO_TRANSFERENCIA_FORA_PONTA" };
        // Resultado da compensação do mês: compensado e saldo atual (gravados por Update_1)
        private static readonly string[] CAMPOS_COMPENSACAO = { "COMPENSACAO_MES", "COMPENSACAO_MES_PONTA", "COMPENSACAO_MES_INTERMEDIARIO",
                                                                "COMPENSACAO_MES_FORAPONTA", "SALDO_ATUAL", "SALDO_ATUAL_PONTA",
                                                                "SALDO_ATUAL_INTERMEDIARIO", "SALDO_ATUAL_FORA_PONTA" };
        // Todos os campos, na ordem da tabela (gravados por Insert; Update grava os que não são da chave do mês)
        private static readonly string[] CAMPOS_TODOS = new[] { "ZONA", "LIVRO", "CONTA", "CONS_ID", "UNID_ID", "SALDO_ANTERIOR", "SALDO_ANTERIOR_PONTA",
                                                                "SALDO_ANTERIOR_INTERMEDIARIO", "SALDO_ANTERIOR_FORA_PONTA", "CONSUMO", "CONSUMO_PONTA",
                                                                "CONSUMO_INTERMEDIARIO", "CONSUMO_FORAPONTA", "INJETADO", "INJETADO_PONTA",
                                                                "INJETADO_INTERMEDIARIO", "INJETADO_FORAPONTA" }
            .Concat(CAMPOS_TRANSFERENCIAS)
            .Concat(CAMPOS_COMPENSACAO)
            .Concat(new[] { "DATA_LEITURA", "DATA_FATURAMENTO", "ANOMES_FAT", "CONSUMO_MES_POSTERIOR" })
            .ToArray();
        // Campos lidos por Select, Select_1 e Select_2
        private static readonly string CAMPOS = string.Join(", ", CAMPOS_TODOS) + " ";

        // Unidade consumidora e compensação do mês ANOMES_FAT da unidade consumidora
        private static readonly string[] CHAVE_UC = { "ZONA", "LIVRO", "CONTA" };
        private static readonly string[] CHAVE_MES = { "ZONA", "LIVRO", "CONTA", "ANOMES_FAT" };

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
            vFILTER = Atribuicoes(CAMPOS_TODOS);

            Executar(objGDCompensacao, QueryInsert);
        }

        /// <summary>
        /// Abre o mês ANOMES_FAT da unidade consumidora levando o saldo atual do último mês anterior para o saldo anterior
        /// </summary>
        public void Insert_2(entidadeGDCompensacao objGDCompensacao)
        {
            vAND = "INSERT INTO GD_COMPENSACAO (ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, ";
            vAND += "SALDO_ANTERIOR, SALDO_ANTERIOR_PONTA, SALDO_ANTERIOR_INTERMEDIARIO, SALDO_ANTERIOR_FORA_PONTA, ANOMES_FAT) ";
            vAND += "SELECT ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, ";
            vAND += "SALDO_ATUAL, SALDO_ATUAL_PONTA, SALDO_ATUAL_INTERMEDIARIO, SALDO_ATUAL_FORA_PONTA, ?ANOMES_FAT ";
            vAND += "FROM GD_COMPENSACAO WHERE ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA ";
            vAND += "AND ANOMES_FAT = (SELECT MAX(ANOMES_FAT) FROM GD_COMPENSACAO ";
            vAND += "WHERE ZONA = ?ZONA AND LIVRO = ?LIVRO AND CONTA = ?CONTA AND ANOMES_FAT < ?ANOMES_FAT) ";

            Executar(objGDCompensacao, QueryExecute);
        }

        /// <summary>
        /// Altera a compensação do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = Atribuicoes(CAMPOS_TODOS.Where(c => !CHAVE_MES.Contains(c)));
            vAND = Condicoes(CHAVE_MES);

            Executar(objGDCompensacao, QueryUpdate);
        }

        /// <summary>
        /// Grava o resultado da compensação (compensado no mês e saldo atual) do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update_1(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = Atribuicoes(CAMPOS_COMPENSACAO);
            vAND = Condicoes(CHAVE_MES);

            Executar(objGDCompensacao, QueryUpdate);
        }

        /// <summary>
        /// Grava as transferências (para outras unidades, para a supridora e recebidas) do mês ANOMES_FAT da unidade consumidora
        /// </summary>
        public void Update_2(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = Atribuicoes(CAMPOS_TRANSFERENCIAS);
            vAND = Condicoes(CHAVE_MES);

            Executar(objGDCompensacao, QueryUpdate);
        }

        /// <summary>
        /// Seleciona as compensações pelos campos informados
        /// </summary>
        public DataTable Select(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = CAMPOS;
            FiltrarCamposInformados(objGDCompensacao);
            vORDERBY = " ORDER BY ZONA, LIVRO, CONTA, ANOMES_FAT ";

            return Consultar(objGDCompensacao);
        }

        /// <summary>
        /// Seleciona a última compensação da unidade consumidora anterior ao mês ANOMES_FAT
        /// </summary>
        public DataTable Select_1(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = CAMPOS;
            vAND = Condicoes(CHAVE_UC);
            vAND += " AND ANOMES_FAT < ?ANOMES_FAT ";
            vORDERBY = " ORDER BY ANOMES_FAT DESC LIMIT 1 ";

            return Consultar(objGDCompensacao);
        }

        /// <summary>
        /// Seleciona as compensações da unidade consumidora que terminaram com saldo
        /// </summary>
        public DataTable Select_2(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = CAMPOS;
            vAND = Condicoes(CHAVE_UC);
            vAND += " AND SALDO_ATUAL > 0 ";
            vORDERBY = " ORDER BY ANOMES_FAT ";

            return Consultar(objGDCompensacao);
        }

        /// <summary>
        /// Seleciona os campos pedidos em campos (todos quando nulo) das compensações que atendem as regras;
        /// cada regra é o nome de um campo da entidade, comparado com o valor desse campo no objeto
        /// </summary>
        public DataTable SelectBase(entidadeGDCompensacao objGDCompensacao, List<string> campos = null, List<string> regras = null)
        {
            vFILTER = campos == null ? "* " : string.Join(", ", campos.Select(c => Campo(c).Name)) + " ";
            vAND = " " + Condicoes(regras);
            vORDERBY = " ";

            return Consultar(objGDCompensacao);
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

                    vFILTER = Atribuicoes(campos);
                    vAND = " " + Condicoes(regras);

                    cmd = new MySqlCommand(QueryUpdate);
                    AdicionarParametros(cmd, objGDCompensacao);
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
        /// Conta as compensações pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeGDCompensacao objGDCompensacao)
        {
            vFILTER = "COUNT(*) AS QTDE ";
            FiltrarCamposInformados(objGDCompensacao);
            vORDERBY = " ";

            return Consultar(objGDCompensacao);
        }

        /// <summary>
        /// Executa o comando (INSERT, UPDATE ou o comando completo já montado em vFILTER e vAND) com os valores do objeto
        /// </summary>
        private void Executar(entidadeGDCompensacao objGDCompensacao, string query)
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
                    AdicionarParametros(cmd, objGDCompensacao);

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
        /// Consulta as compensações com os campos, as condições e a ordem montados em vFILTER, vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeGDCompensacao objGDCompensacao)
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
                    AdicionarParametros(cmd, objGDCompensacao);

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
        /// Lista "CAMPO = ?CAMPO, ..." dos campos, na ordem, para o SET do INSERT e do UPDATE
        /// </summary>
        private static string Atribuicoes(IEnumerable<string> campos)
        {
            return string.Join(", ", campos.Select(c => Campo(c).Name + " = ?" + Campo(c).Name)) + " ";
        }

        /// <summary>
        /// Condições " AND CAMPO = ?CAMPO " dos campos, na ordem (nenhuma quando nulo); o valor vem do campo no objeto
        /// </summary>
        private static string Condicoes(IEnumerable<string> campos)
        {
            if (campos == null)
                return "";

            return string.Concat(campos.Select(c => " AND " + Campo(c).Name + " = ?" + Campo(c).Name + " "));
        }

        /// <summary>
        /// Monta vAND com uma condição para cada campo informado do objeto
        /// </summary>
        private void FiltrarCamposInformados(entidadeGDCompensacao objGDCompensacao)
        {
            vAND = " ";
            if (!string.IsNullOrEmpty(objGDCompensacao.ZONA)) vAND += " AND ZONA = ?ZONA ";
            if (!string.IsNullOrEmpty(objGDCompensacao.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
            if (!string.IsNullOrEmpty(objGDCompensacao.CONTA)) vAND += " AND CONTA = ?CONTA ";
            if (objGDCompensacao.CONS_ID != 0) vAND += " AND CONS_ID = ?CONS_ID ";
            if (objGDCompensacao.UNID_ID != 0) vAND += " AND UNID_ID = ?UNID_ID ";
            if (objGDCompensacao.ANOMES_FAT != 0) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
        }

        /// <summary>
        /// Passa ao comando o valor de cada campo do objeto (o comando usa os que cita)
        /// </summary>
        private static void AdicionarParametros(MySqlCommand cmd, entidadeGDCompensacao objGDCompensacao)
        {
            foreach (PropertyInfo propriedade in typeof(entidadeGDCompensacao).GetProperties())
                cmd.Parameters.AddWithValue("?" + propriedade.Name, propriedade.GetValue(objGDCompensacao, null));
        }
    }
}
