using System;
using System.Data;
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

        // Campos lidos por Select_1, Select_2 e Select_3
        private const string CAMPOS_COMPLETOS = "ID, ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, CONVENIO, VALOR, DT_INI, DT_FIM, REF, SIT, " +
                                                "DT_CADASTRO, USUARIO_CADASTRO, DESCRICAO, DT_ALTERACAO, DT_CANCELADO, DT_REMOVIDO, MOTIVO, " +
                                                "NUMNF, ANOMES_FAT, BANARREC, BANIDENT, PAGO, VLRPAGO ";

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
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO ";

                    cmd = new MySqlCommand(QueryInsert);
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
        /// Grava o convênio lançado na fatura (NUMNF, ANOMES_FAT)
        /// </summary>
        public void Insert_1(entidadeConvenios objConvenios)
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
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT ";

                    cmd = new MySqlCommand(QueryInsert);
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
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);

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
        /// Grava o convênio lançado na fatura já com o pagamento (banco, identificação, valor pago)
        /// </summary>
        public void Insert_2(entidadeConvenios objConvenios)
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
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
                    vFILTER += "BANARREC = ?BANARREC, ";
                    vFILTER += "BANIDENT = ?BANIDENT, ";
                    vFILTER += "PAGO = ?PAGO, ";
                    vFILTER += "VLRPAGO = ?VLRPAGO ";

                    cmd = new MySqlCommand(QueryInsert);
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
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);
                    cmd.Parameters.AddWithValue("?BANARREC", objConvenios.BANARREC);
                    cmd.Parameters.AddWithValue("?BANIDENT", objConvenios.BANIDENT);
                    cmd.Parameters.AddWithValue("?PAGO", objConvenios.PAGO);
                    cmd.Parameters.AddWithValue("?VLRPAGO", objConvenios.VLRPAGO);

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
        /// Grava o convênio com todos os campos, inclusive alteração, cancelamento e remoção (ID gerado pelo banco)
        /// </summary>
        public void Insert_3(entidadeConvenios objConvenios)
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
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO, ";
                    vFILTER += "DT_CANCELADO = ?DT_CANCELADO, ";
                    vFILTER += "DT_REMOVIDO = ?DT_REMOVIDO, ";
                    vFILTER += "MOTIVO = ?MOTIVO, ";
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
                    vFILTER += "BANARREC = ?BANARREC, ";
                    vFILTER += "BANIDENT = ?BANIDENT, ";
                    vFILTER += "PAGO = ?PAGO, ";
                    vFILTER += "VLRPAGO = ?VLRPAGO ";

                    cmd = new MySqlCommand(QueryInsert);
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
        /// Grava o convênio com todos os campos mantendo o ID informado
        /// </summary>
        public void Insert_4(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ID = ?ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO, ";
                    vFILTER += "DT_CANCELADO = ?DT_CANCELADO, ";
                    vFILTER += "DT_REMOVIDO = ?DT_REMOVIDO, ";
                    vFILTER += "MOTIVO = ?MOTIVO, ";
                    vFILTER += "NUMNF = ?NUMNF, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT, ";
                    vFILTER += "BANARREC = ?BANARREC, ";
                    vFILTER += "BANIDENT = ?BANIDENT, ";
                    vFILTER += "PAGO = ?PAGO, ";
                    vFILTER += "VLRPAGO = ?VLRPAGO ";

                    cmd = new MySqlCommand(QueryInsert);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);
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
        /// Altera o cadastro do convênio pelo ID
        /// </summary>
        public void Update(entidadeConvenios objConvenios)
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
                    vFILTER += "CONVENIO = ?CONVENIO, ";
                    vFILTER += "VALOR = ?VALOR, ";
                    vFILTER += "DT_INI = ?DT_INI, ";
                    vFILTER += "DT_FIM = ?DT_FIM, ";
                    vFILTER += "REF = ?REF, ";
                    vFILTER += "SIT = ?SIT, ";
                    vFILTER += "DT_CADASTRO = ?DT_CADASTRO, ";
                    vFILTER += "USUARIO_CADASTRO = ?USUARIO_CADASTRO, ";
                    vFILTER += "DESCRICAO = ?DESCRICAO, ";
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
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
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Cancela o convênio pelo ID: situação, data de cancelamento e motivo
        /// </summary>
        public void Update_1(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "SIT = ?SIT, ";
                    vFILTER += "DT_CANCELADO = ?DT_CANCELADO, ";
                    vFILTER += "MOTIVO = ?MOTIVO, ";
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);
                    cmd.Parameters.AddWithValue("?DT_CANCELADO", objConvenios.DT_CANCELADO);
                    cmd.Parameters.AddWithValue("?MOTIVO", objConvenios.MOTIVO);
                    cmd.Parameters.AddWithValue("?DT_ALTERACAO", objConvenios.DT_ALTERACAO);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Remove o convênio pelo ID: situação, data de remoção e motivo
        /// </summary>
        public void Update_2(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "SIT = ?SIT, ";
                    vFILTER += "DT_REMOVIDO = ?DT_REMOVIDO, ";
                    vFILTER += "MOTIVO = ?MOTIVO, ";
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);
                    cmd.Parameters.AddWithValue("?DT_REMOVIDO", objConvenios.DT_REMOVIDO);
                    cmd.Parameters.AddWithValue("?MOTIVO", objConvenios.MOTIVO);
                    cmd.Parameters.AddWithValue("?DT_ALTERACAO", objConvenios.DT_ALTERACAO);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Lança o convênio na fatura (NUMNF, ANOMES_FAT) pelo ID
        /// </summary>
        public void Update_3(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "NUMNF = ?NUMNF, ";
                    vFILTER += "ANOMES_FAT = ?ANOMES_FAT ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Baixa o pagamento dos convênios da fatura NUMNF da unidade consumidora
        /// </summary>
        public void Update_4(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "BANARREC = ?BANARREC, ";
                    vFILTER += "BANIDENT = ?BANIDENT, ";
                    vFILTER += "PAGO = ?PAGO, ";
                    vFILTER += "VLRPAGO = ?VLRPAGO ";
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND NUMNF = ?NUMNF ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?BANARREC", objConvenios.BANARREC);
                    cmd.Parameters.AddWithValue("?BANIDENT", objConvenios.BANIDENT);
                    cmd.Parameters.AddWithValue("?PAGO", objConvenios.PAGO);
                    cmd.Parameters.AddWithValue("?VLRPAGO", objConvenios.VLRPAGO);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);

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
        /// Troca o ID do convênio: de ID_ANTIGO para ID
        /// </summary>
        public void Update_5(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vFILTER = "ID = ?ID ";
                    vAND = " AND ID = ?ID_ANTIGO ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);
                    cmd.Parameters.AddWithValue("?ID_ANTIGO", objConvenios.ID_ANTIGO);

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
        /// Transfere o convênio para outra unidade consumidora pelo ID
        /// </summary>
        public void Update_6(entidadeConvenios objConvenios)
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
                    vFILTER += "DT_ALTERACAO = ?DT_ALTERACAO ";
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryUpdate);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?CONS_ID", objConvenios.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objConvenios.UNID_ID);
                    cmd.Parameters.AddWithValue("?DT_ALTERACAO", objConvenios.DT_ALTERACAO);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Exclui o convênio pelo ID
        /// </summary>
        public void Delete(entidadeConvenios objConvenios)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    vAND = " AND ID = ?ID ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?ID", objConvenios.ID);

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
        /// Seleciona os convênios pelos campos informados
        /// </summary>
        public DataTable Select(entidadeConvenios objConvenios)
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
                    vFILTER = "ID, ";
                    vFILTER += "ZONA, ";
                    vFILTER += "LIVRO, ";
                    vFILTER += "CONTA, ";
                    vFILTER += "CONS_ID, ";
                    vFILTER += "UNID_ID, ";
                    vFILTER += "CONVENIO, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "DT_INI, ";
                    vFILTER += "DT_FIM, ";
                    vFILTER += "REF, ";
                    vFILTER += "SIT, ";
                    vFILTER += "DT_CADASTRO, ";
                    vFILTER += "DT_ALTERACAO, ";
                    vFILTER += "DT_CANCELADO, ";
                    vFILTER += "DT_REMOVIDO, ";
                    vFILTER += "MOTIVO ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand();
                    FiltrarCamposInformados(cmd, objConvenios);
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
        /// Seleciona os convênios lançados na fatura NUMNF, com todos os campos
        /// </summary>
        public DataTable Select_1(entidadeConvenios objConvenios)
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
                    vFILTER = CAMPOS_COMPLETOS;
                    vAND = " AND NUMNF = ?NUMNF ";
                    if (!string.IsNullOrEmpty(objConvenios.ZONA)) vAND += " AND ZONA = ?ZONA ";
                    if (!string.IsNullOrEmpty(objConvenios.LIVRO)) vAND += " AND LIVRO = ?LIVRO ";
                    if (!string.IsNullOrEmpty(objConvenios.CONTA)) vAND += " AND CONTA = ?CONTA ";
                    if (!string.IsNullOrEmpty(objConvenios.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);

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
        /// Seleciona os convênios da unidade consumidora na situação SIT vigentes na data DT_INI
        /// </summary>
        public DataTable Select_2(entidadeConvenios objConvenios)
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
                    vFILTER = CAMPOS_COMPLETOS;
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND SIT = ?SIT ";
                    vAND += " AND DT_INI <= ?DT_INI AND DT_FIM >= ?DT_INI ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);
                    cmd.Parameters.AddWithValue("?DT_INI", objConvenios.DT_INI);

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
        /// Seleciona os convênios pagos da identificação bancária BANIDENT
        /// </summary>
        public DataTable Select_3(entidadeConvenios objConvenios)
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
                    vFILTER = CAMPOS_COMPLETOS;
                    vAND = " AND BANIDENT = ?BANIDENT ";
                    vAND += " AND PAGO = 1 ";
                    vORDERBY = " ORDER BY ID ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?BANIDENT", objConvenios.BANIDENT);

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
        /// Conta os convênios pelos campos informados
        /// </summary>
        public DataTable SelectCount(entidadeConvenios objConvenios)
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
                    FiltrarCamposInformados(cmd, objConvenios);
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
        /// Conta os convênios CONVENIO da unidade consumidora na situação SIT
        /// </summary>
        public DataTable SelectCount_1(entidadeConvenios objConvenios)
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
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND CONVENIO = ?CONVENIO ";
                    vAND += " AND SIT = ?SIT ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?CONVENIO", objConvenios.CONVENIO);
                    cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);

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
        /// Conta os convênios lançados na fatura NUMNF do ANOMES_FAT
        /// </summary>
        public DataTable SelectCount_2(entidadeConvenios objConvenios)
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
                    vAND = " AND NUMNF = ?NUMNF ";
                    vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);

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
        /// Conta os convênios lançados e ainda não pagos da unidade consumidora
        /// </summary>
        public DataTable SelectCount_3(entidadeConvenios objConvenios)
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
                    vAND = " AND ZONA = ?ZONA ";
                    vAND += " AND LIVRO = ?LIVRO ";
                    vAND += " AND CONTA = ?CONTA ";
                    vAND += " AND IFNULL(PAGO, 0) = 0 ";
                    if (!string.IsNullOrEmpty(objConvenios.ANOMES_FAT)) vAND += " AND ANOMES_FAT = ?ANOMES_FAT ";
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);
                    cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
                    cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);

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
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeConvenios objConvenios)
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

            cmd.Parameters.AddWithValue("?ID", objConvenios.ID);
            cmd.Parameters.AddWithValue("?ZONA", objConvenios.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConvenios.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConvenios.CONTA);
            cmd.Parameters.AddWithValue("?CONS_ID", objConvenios.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objConvenios.UNID_ID);
            cmd.Parameters.AddWithValue("?CONVENIO", objConvenios.CONVENIO);
            cmd.Parameters.AddWithValue("?REF", objConvenios.REF);
            cmd.Parameters.AddWithValue("?SIT", objConvenios.SIT);
            cmd.Parameters.AddWithValue("?NUMNF", objConvenios.NUMNF);
            cmd.Parameters.AddWithValue("?ANOMES_FAT", objConvenios.ANOMES_FAT);
            cmd.Parameters.AddWithValue("?BANIDENT", objConvenios.BANIDENT);
        }
    }
}
