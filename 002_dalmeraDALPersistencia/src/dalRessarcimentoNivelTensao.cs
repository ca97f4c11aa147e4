/*
 * Stores one record in RESSARCIMENTO_NIVEL_TENSAO with a single parameterized MySQL INSERT ... SET
 * command. Insert first builds the column list in vFILTER, then reads QueryInsert into a new
 * command. It binds one parameter per column from the matching entity property and runs the
 * command through a transaction manager taken from the factory. The column list and the parameter
 * list must name the same fields. Each ?NAME placeholder in the text needs a parameter of that
 * name, but the order of the AddWithValue calls does not matter, because parameters are matched by
 * name.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Classe DAL para a tabela RESSARCIMENTO_NIVEL_TENSAO (ressarcimento por nível de tensão inadequado)
    /// </summary>
    public class dalRessarcimentoNivelTensao
    {
        /// <summary>
        /// This holds the column list that QueryInsert appends after its fixed prefix.
        /// </summary>
        private string vFILTER;
        private string vAND;

        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO RESSARCIMENTO_NIVEL_TENSAO SET " + vFILTER; } }

        /// <summary>
        /// Grava o ressarcimento
        /// </summary>
        public void Insert(entidadeRessarcimentoNivelTensao objRessarcimentoNivelTensao)
        {
            // cmd is declared outside the try so the finally block can dispose it. It stays null
            // if setup fails before the command is created.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // This selects the connection by the enum value fat_BD, the same value the other
                // classes in this document use, before the manager is taken from the factory.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the block ends, whether Execute
                // returns or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // This uses a plain assignment, not +=, so each call starts the column list
                    // from empty. Repeated calls on one instance therefore do not lengthen the
                    // text.
                    vFILTER = "CONS_ID = ?CONS_ID, ";
                    vFILTER += "UNID_ID = ?UNID_ID, ";
                    vFILTER += "ZONA = ?ZONA, ";
                    vFILTER += "LIVRO = ?LIVRO, ";
                    vFILTER += "CONTA = ?CONTA, ";
                    vFILTER += "GRUPO = ?GRUPO, ";
                    vFILTER += "GRUPO_TARIFA = ?GRUPO_TARIFA, ";
                    vFILTER += "SITUACAO = ?SITUACAO, ";
                    vFILTER += "REGIAO = ?REGIAO, ";
                    vFILTER += "FASE = ?FASE, ";
                    vFILTER += "TENSAO = ?TENSAO, ";
                    vFILTER += "KEI = ?KEI, ";
                    vFILTER += "TIPO_TENSAO = ?TIPO_TENSAO, ";
                    vFILTER += "NOME = ?NOME, ";
                    // From here on, the columns are grouped by prefix (NV_, LA_, CR_, NF_, RE_).
                    // The parameter list below follows the same groups in the same order, which
                    // makes it easier to check that the two lists match.
                    vFILTER += "NV_SEQUENCIA_OS = ?NV_SEQUENCIA_OS, ";
                    vFILTER += "NV_PROTOCOLO = ?NV_PROTOCOLO, ";
                    vFILTER += "NV_PROTOCOLO_SUB = ?NV_PROTOCOLO_SUB, ";
                    vFILTER += "NV_SOLICITACAO = ?NV_SOLICITACAO, ";
                    vFILTER += "NV_MOVIMENTO = ?NV_MOVIMENTO, ";
                    vFILTER += "NV_OCORRENCIA = ?NV_OCORRENCIA, ";
                    vFILTER += "NV_STATUS = ?NV_STATUS, ";
                    vFILTER += "NV_STATUS_SUB = ?NV_STATUS_SUB, ";
                    vFILTER += "LA_INICIAL = ?LA_INICIAL, ";
                    vFILTER += "LA_FINAL = ?LA_FINAL, ";
                    vFILTER += "LA_PROCEDENTE = ?LA_PROCEDENTE, ";
                    vFILTER += "CR_SOLICITACAO = ?CR_SOLICITACAO, ";
                    vFILTER += "CR_PROJETO = ?CR_PROJETO, ";
                    vFILTER += "CR_CONCLUSAO = ?CR_CONCLUSAO, ";
                    vFILTER += "CR_REPROVACAO = ?CR_REPROVACAO, ";
                    vFILTER += "CR_CANCELAMENTO = ?CR_CANCELAMENTO, ";
                    vFILTER += "CR_STATUS = ?CR_STATUS, ";
                    vFILTER += "CR_STATUS_SUB = ?CR_STATUS_SUB, ";
                    vFILTER += "NF_NUMNF = ?NF_NUMNF, ";
                    vFILTER += "NF_MESANO = ?NF_MESANO, ";
                    vFILTER += "NF_MESANO_REF = ?NF_MESANO_REF, ";
                    vFILTER += "NF_QTD_KWH_P = ?NF_QTD_KWH_P, ";
                    vFILTER += "NF_QTD_KWH_FP = ?NF_QTD_KWH_FP, ";
                    vFILTER += "NF_LEIT_ATUAL = ?NF_LEIT_ATUAL, ";
                    vFILTER += "NF_LEIT_ANTERIOR = ?NF_LEIT_ANTERIOR, ";
                    vFILTER += "NF_DIAS = ?NF_DIAS, ";
                    vFILTER += "NF_KWH_DIARIO_P = ?NF_KWH_DIARIO_P, ";
                    vFILTER += "NF_KWH_DIARIO_FP = ?NF_KWH_DIARIO_FP, ";
                    vFILTER += "RE_MEDIDO_P = ?RE_MEDIDO_P, ";
                    vFILTER += "RE_MEDIDO_FP = ?RE_MEDIDO_FP, ";
                    vFILTER += "RE_DIAS = ?RE_DIAS, ";
                    vFILTER += "RE_VALOR_BASE = ?RE_VALOR_BASE, ";
                    vFILTER += "RE_HORAS = ?RE_HORAS, ";
                    vFILTER += "RE_EUSD = ?RE_EUSD, ";
                    vFILTER += "RE_DRP = ?RE_DRP, ";
                    vFILTER += "RE_DRPM = ?RE_DRPM, ";
                    vFILTER += "RE_K1 = ?RE_K1, ";
                    vFILTER += "RE_DRC = ?RE_DRC, ";
                    vFILTER += "RE_DRCM = ?RE_DRCM, ";
                    vFILTER += "RE_K2 = ?RE_K2, ";
                    vFILTER += "RE_PARCIAL = ?RE_PARCIAL, ";
                    vFILTER += "RE_CREDITO = ?RE_CREDITO, ";
                    vFILTER += "GERADO = ?GERADO, ";
                    // The last column has no trailing comma. A column added after it needs a comma
                    // here, or MySQL rejects the statement.
                    vFILTER += "PROCESSADO = ?PROCESSADO ";

                    // QueryInsert is read only after the list is complete, because the property
                    // joins its prefix with vFILTER as it stands at that moment.
                    cmd = new MySqlCommand(QueryInsert);
                    // Every column is listed explicitly, so database column defaults never apply,
                    // and each value comes from the entity as it is. A new column needs both a SET
                    // entry above and an AddWithValue line with the same name.
                    cmd.Parameters.AddWithValue("?CONS_ID", objRessarcimentoNivelTensao.CONS_ID);
                    cmd.Parameters.AddWithValue("?UNID_ID", objRessarcimentoNivelTensao.UNID_ID);
                    cmd.Parameters.AddWithValue("?ZONA", objRessarcimentoNivelTensao.ZONA);
                    cmd.Parameters.AddWithValue("?LIVRO", objRessarcimentoNivelTensao.LIVRO);
                    cmd.Parameters.AddWithValue("?CONTA", objRessarcimentoNivelTensao.CONTA);
                    cmd.Parameters.AddWithValue("?GRUPO", objRessarcimentoNivelTensao.GRUPO);
                    cmd.Parameters.AddWithValue("?GRUPO_TARIFA", objRessarcimentoNivelTensao.GRUPO_TARIFA);
                    cmd.Parameters.AddWithValue("?SITUACAO", objRessarcimentoNivelTensao.SITUACAO);
                    cmd.Parameters.AddWithValue("?REGIAO", objRessarcimentoNivelTensao.REGIAO);
                    cmd.Parameters.AddWithValue("?FASE", objRessarcimentoNivelTensao.FASE);
                    cmd.Parameters.AddWithValue("?TENSAO", objRessarcimentoNivelTensao.TENSAO);
                    cmd.Parameters.AddWithValue("?KEI", objRessarcimentoNivelTensao.KEI);
                    cmd.Parameters.AddWithValue("?TIPO_TENSAO", objRessarcimentoNivelTensao.TIPO_TENSAO);
                    cmd.Parameters.AddWithValue("?NOME", objRessarcimentoNivelTensao.NOME);
                    // Parameter names must match the placeholders character for character,
                    // including the leading ? and the group prefix.
                    cmd.Parameters.AddWithValue("?NV_SEQUENCIA_OS", objRessarcimentoNivelTensao.NV_SEQUENCIA_OS);
                    cmd.Parameters.AddWithValue("?NV_PROTOCOLO", objRessarcimentoNivelTensao.NV_PROTOCOLO);
                    cmd.Parameters.AddWithValue("?NV_PROTOCOLO_SUB", objRessarcimentoNivelTensao.NV_PROTOCOLO_SUB);
                    cmd.Parameters.AddWithValue("?NV_SOLICITACAO", objRessarcimentoNivelTensao.NV_SOLICITACAO);
                    cmd.Parameters.AddWithValue("?NV_MOVIMENTO", objRessarcimentoNivelTensao.NV_MOVIMENTO);
                    cmd.Parameters.AddWithValue("?NV_OCORRENCIA", objRessarcimentoNivelTensao.NV_OCORRENCIA);
                    cmd.Parameters.AddWithValue("?NV_STATUS", objRessarcimentoNivelTensao.NV_STATUS);
                    cmd.Parameters.AddWithValue("?NV_STATUS_SUB", objRessarcimentoNivelTensao.NV_STATUS_SUB);
                    cmd.Parameters.AddWithValue("?LA_INICIAL", objRessarcimentoNivelTensao.LA_INICIAL);
                    cmd.Parameters.AddWithValue("?LA_FINAL", objRessarcimentoNivelTensao.LA_FINAL);
                    cmd.Parameters.AddWithValue("?LA_PROCEDENTE", objRessarcimentoNivelTensao.LA_PROCEDENTE);
                    cmd.Parameters.AddWithValue("?CR_SOLICITACAO", objRessarcimentoNivelTensao.CR_SOLICITACAO);
                    cmd.Parameters.AddWithValue("?CR_PROJETO", objRessarcimentoNivelTensao.CR_PROJETO);
                    cmd.Parameters.AddWithValue("?CR_CONCLUSAO", objRessarcimentoNivelTensao.CR_CONCLUSAO);
                    cmd.Parameters.AddWithValue("?CR_REPROVACAO", objRessarcimentoNivelTensao.CR_REPROVACAO);
                    cmd.Parameters.AddWithValue("?CR_CANCELAMENTO", objRessarcimentoNivelTensao.CR_CANCELAMENTO);
                    cmd.Parameters.AddWithValue("?CR_STATUS", objRessarcimentoNivelTensao.CR_STATUS);
                    cmd.Parameters.AddWithValue("?CR_STATUS_SUB", objRessarcimentoNivelTensao.CR_STATUS_SUB);
                    cmd.Parameters.AddWithValue("?NF_NUMNF", objRessarcimentoNivelTensao.NF_NUMNF);
                    cmd.Parameters.AddWithValue("?NF_MESANO", objRessarcimentoNivelTensao.NF_MESANO);
                    cmd.Parameters.AddWithValue("?NF_MESANO_REF", objRessarcimentoNivelTensao.NF_MESANO_REF);
                    // AddWithValue takes each parameter's type from the runtime type of the
                    // property value. Changing an entity property's type therefore changes what is
                    // sent for that column.
                    cmd.Parameters.AddWithValue("?NF_QTD_KWH_P", objRessarcimentoNivelTensao.NF_QTD_KWH_P);
                    cmd.Parameters.AddWithValue("?NF_QTD_KWH_FP", objRessarcimentoNivelTensao.NF_QTD_KWH_FP);
                    cmd.Parameters.AddWithValue("?NF_LEIT_ATUAL", objRessarcimentoNivelTensao.NF_LEIT_ATUAL);
                    cmd.Parameters.AddWithValue("?NF_LEIT_ANTERIOR", objRessarcimentoNivelTensao.NF_LEIT_ANTERIOR);
                    cmd.Parameters.AddWithValue("?NF_DIAS", objRessarcimentoNivelTensao.NF_DIAS);
                    cmd.Parameters.AddWithValue("?NF_KWH_DIARIO_P", objRessarcimentoNivelTensao.NF_KWH_DIARIO_P);
                    cmd.Parameters.AddWithValue("?NF_KWH_DIARIO_FP", objRessarcimentoNivelTensao.NF_KWH_DIARIO_FP);
                    cmd.Parameters.AddWithValue("?RE_MEDIDO_P", objRessarcimentoNivelTensao.RE_MEDIDO_P);
                    cmd.Parameters.AddWithValue("?RE_MEDIDO_FP", objRessarcimentoNivelTensao.RE_MEDIDO_FP);
                    cmd.Parameters.AddWithValue("?RE_DIAS", objRessarcimentoNivelTensao.RE_DIAS);
                    cmd.Parameters.AddWithValue("?RE_VALOR_BASE", objRessarcimentoNivelTensao.RE_VALOR_BASE);
                    cmd.Parameters.AddWithValue("?RE_HORAS", objRessarcimentoNivelTensao.RE_HORAS);
                    cmd.Parameters.AddWithValue("?RE_EUSD", objRessarcimentoNivelTensao.RE_EUSD);
                    cmd.Parameters.AddWithValue("?RE_DRP", objRessarcimentoNivelTensao.RE_DRP);
                    cmd.Parameters.AddWithValue("?RE_DRPM", objRessarcimentoNivelTensao.RE_DRPM);
                    cmd.Parameters.AddWithValue("?RE_K1", objRessarcimentoNivelTensao.RE_K1);
                    cmd.Parameters.AddWithValue("?RE_DRC", objRessarcimentoNivelTensao.RE_DRC);
                    cmd.Parameters.AddWithValue("?RE_DRCM", objRessarcimentoNivelTensao.RE_DRCM);
                    cmd.Parameters.AddWithValue("?RE_K2", objRessarcimentoNivelTensao.RE_K2);
                    cmd.Parameters.AddWithValue("?RE_PARCIAL", objRessarcimentoNivelTensao.RE_PARCIAL);
                    cmd.Parameters.AddWithValue("?RE_CREDITO", objRessarcimentoNivelTensao.RE_CREDITO);
                    cmd.Parameters.AddWithValue("?GERADO", objRessarcimentoNivelTensao.GERADO);
                    cmd.Parameters.AddWithValue("?PROCESSADO", objRessarcimentoNivelTensao.PROCESSADO);

                    // Execute runs the INSERT once, and no generated ID or row count is read back.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // The original exception is rethrown with its stack trace, and nothing is wrapped
                // or logged here.
                throw;
            }
            finally
            {
                // This disposes the command on success and failure alike, after the using block
                // has already disposed the manager.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
    }
}
