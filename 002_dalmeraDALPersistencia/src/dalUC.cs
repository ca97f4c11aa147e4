/*
 * Writes changes to UC rows, matched by ID, from the values held in an entidadeUC. Update rewrites
 * the whole registration record. Update_1 touches only the situation, its image, the cut,
 * reconnection and disconnection dates, and the user stamp. Both methods append SET assignments to
 * vFILTER and the ID condition to vAND, then read QueryUpdate, so the fields must be complete
 * before that property is read. A MySql transaction manager executes the command, exceptions are
 * rethrown unchanged, and finally disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// The SQL fragments are instance fields rather than locals, so QueryUpdate returns whatever
    /// the methods of this instance have appended so far.
    /// </summary>
    public class dalUC
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        /// <summary>
        /// Holds the WHERE conditions. QueryUpdate places it after WHERE 1 = 1, so every fragment
        /// appended here must begin with AND.
        /// </summary>
        private string vAND;
        private string vORDERBY;

        // Query Update
        protected string QueryUpdate { get { return "UPDATE UC SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }

        #region Update
        /// <summary>
        /// Altera o cadastro da unidade consumidora
        /// </summary>
        public void Update(entidadeUC objUC)
        {
            // Declared outside the try so finally can dispose the command even when building or
            // executing it throws. It stays null if the failure happens before it is created.
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // Called before the manager is requested from the factory. The ConexaoBD object is
                // not used again in this method.
                ConexaoBD objConexao = new ConexaoBD();
                // Every method in these classes passes the same fat_BD value here.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager whether the update succeeds or throws,
                // before finally disposes the command.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command is created with no text, connection or transaction. Its text is
                    // set only after every SET assignment and the WHERE condition exist, and it is
                    // only ever handed to gerenciador.Execute.
                    cmd = new MySqlCommand();

                    // Each assignment pairs a column with a ?-prefixed named parameter, the
                    // placeholder form MySQL Connector/NET accepts. These names must match the
                    // AddWithValue names below exactly, or execution fails because a parameter is
                    // not defined.
                    vFILTER += "ID_CONSUMIDOR            = ?ID_CONSUMIDOR, ";
                    vFILTER += "ZLC                      = ?ZLC, ";
                    vFILTER += "ROTA                     = ?ROTA, ";
                    vFILTER += "SEQUENCIA                = ?SEQUENCIA, ";
                    vFILTER += "ID_BANCO                 = ?ID_BANCO, ";
                    vFILTER += "AGENCIA                  = ?AGENCIA, ";
                    vFILTER += "CONTA_CORRENTE           = ?CONTA_CORRENTE, ";
                    vFILTER += "GRUPO                    = ?GRUPO, ";
                    vFILTER += "ID_CLASSE                = ?ID_CLASSE, ";
                    vFILTER += "ID_CLASSE_TARIFARIA      = ?ID_CLASSE_TARIFARIA, ";
                    // Dates are written exactly as the entity holds them. A DATA_CADASTRO that
                    // should stay unchanged must still be loaded into objUC before Update is
                    // called.
                    vFILTER += "DATA_CADASTRO            = ?DATA_CADASTRO, ";
                    vFILTER += "DATA_LIGACAO             = ?DATA_LIGACAO, ";
                    vFILTER += "ID_RAMAL                 = ?ID_RAMAL, ";
                    vFILTER += "ID_MEDIDOR               = ?ID_MEDIDOR, ";
                    vFILTER += "NUMERO_MEDIDOR           = ?NUMERO_MEDIDOR, ";
                    vFILTER += "NOME                     = ?NOME, ";
                    vFILTER += "CPF_CNPJ                 = ?CPF_CNPJ, ";
                    vFILTER += "IE                       = ?IE, ";
                    vFILTER += "RG                       = ?RG, ";
                    vFILTER += "ORGAO_EXPEDICAO          = ?ORGAO_EXPEDICAO, ";
                    vFILTER += "ID_NACIONALIDADE         = ?ID_NACIONALIDADE, ";
                    vFILTER += "ESTADO_CIVIL             = ?ESTADO_CIVIL, ";
                    // SITUACAO is written here too, so a full Update also overwrites the situation
                    // that Update_1 manages. IMG_SITUACAO is not in this list and keeps its stored
                    // value.
                    vFILTER += "SITUACAO                 = ?SITUACAO, ";
                    vFILTER += "TIPO                     = ?TIPO, ";
                    vFILTER += "ID_ENDERECO              = ?ID_ENDERECO, ";
                    vFILTER += "ENDERECO                 = ?ENDERECO, ";
                    vFILTER += "ID_CIDADE                = ?ID_CIDADE, ";
                    vFILTER += "CIDADE                   = ?CIDADE, ";
                    vFILTER += "CEP                      = ?CEP, ";
                    vFILTER += "NUMERO                   = ?NUMERO, ";
                    vFILTER += "BAIRRO                   = ?BAIRRO, ";
                    vFILTER += "DISTRITO                 = ?DISTRITO, ";
                    vFILTER += "UF                       = ?UF, ";
                    vFILTER += "COMPLEMENTO              = ?COMPLEMENTO, ";
                    vFILTER += "QUADRA                   = ?QUADRA, ";
                    vFILTER += "LOTE                     = ?LOTE, ";
                    vFILTER += "ID_ENDERECO_ENTREGA      = ?ID_ENDERECO_ENTREGA, ";
                    vFILTER += "ENDERECO_ENTREGA         = ?ENDERECO_ENTREGA, ";
                    vFILTER += "CIDADE_ENTREGA           = ?CIDADE_ENTREGA, ";
                    vFILTER += "CEP_ENTREGA              = ?CEP_ENTREGA, ";
                    vFILTER += "NUMERO_ENTREGA           = ?NUMERO_ENTREGA, ";
                    vFILTER += "BAIRRO_ENTREGA           = ?BAIRRO_ENTREGA, ";
                    vFILTER += "DISTRITO_ENTREGA         = ?DISTRITO_ENTREGA, ";
                    vFILTER += "UF_ENTREGA               = ?UF_ENTREGA, ";
                    vFILTER += "COMPLEMENTO_ENTREGA      = ?COMPLEMENTO_ENTREGA, ";
                    vFILTER += "QUADRA_ENTREGA           = ?QUADRA_ENTREGA, ";
                    vFILTER += "LOTE_ENTREGA             = ?LOTE_ENTREGA, ";
                    vFILTER += "ID_UC_REFERENCIA         = ?ID_UC_REFERENCIA, ";
                    vFILTER += "CONJUNTO                 = ?CONJUNTO, ";
                    vFILTER += "TIPO_LIGACAO             = ?TIPO_LIGACAO, ";
                    vFILTER += "FASE_LIGACAO             = ?FASE_LIGACAO, ";
                    vFILTER += "TIPO_FASE                = ?TIPO_FASE, ";
                    vFILTER += "TENSAO                   = ?TENSAO, ";
                    vFILTER += "REGIAO                   = ?REGIAO, ";
                    vFILTER += "DIA_VENCIMENTO           = ?DIA_VENCIMENTO, ";
                    vFILTER += "ID_AGRUPAMENTO           = ?ID_AGRUPAMENTO, ";
                    vFILTER += "ID_UC_AGRUPAMENTO        = ?ID_UC_AGRUPAMENTO, ";
                    vFILTER += "APARELHO_SAUDE           = ?APARELHO_SAUDE, ";
                    vFILTER += "PAGAMENTO_GOVERNO        = ?PAGAMENTO_GOVERNO, ";
                    vFILTER += "VIP_COMERCIAL            = ?VIP_COMERCIAL, ";
                    vFILTER += "VIP_TECNICO              = ?VIP_TECNICO, ";
                    vFILTER += "QH                       = ?QH, ";
                    vFILTER += "VENCIMENTO_PROX_MES      = ?VENCIMENTO_PROX_MES, ";
                    vFILTER += "PAGAMENTO_DUVIDOSO       = ?PAGAMENTO_DUVIDOSO, ";
                    vFILTER += "ISENTO_ILUMINACAO        = ?ISENTO_ILUMINACAO, ";
                    vFILTER += "ALIQUOTA_DIFERENTE       = ?ALIQUOTA_DIFERENTE, ";
                    vFILTER += "DEMANDA_CONTRATADA       = ?DEMANDA_CONTRATADA, ";
                    vFILTER += "DEMANDA_CONTRATADA_PONTA = ?DEMANDA_CONTRATADA_PONTA, ";
                    vFILTER += "DEMANDA_CONTRATADA_FP    = ?DEMANDA_CONTRATADA_FP, ";
                    vFILTER += "DATA_CONTRATO_DEMANDA    = ?DATA_CONTRATO_DEMANDA, ";
                    vFILTER += "TELEFONE                 = ?TELEFONE, ";
                    vFILTER += "FAX                      = ?FAX, ";
                    vFILTER += "CELULAR                  = ?CELULAR, ";
                    // The user and timestamp columns are plain assignments from the entity.
                    // Nothing in this method fills DATA_HORA_USUARIO, so the caller must set it on
                    // objUC.
                    vFILTER += "ID_USUARIO               = ?ID_USUARIO, ";
                    vFILTER += "DATA_HORA_USUARIO        = ?DATA_HORA_USUARIO, ";
                    vFILTER += "UNID_ID_FATWIN           = ?UNID_ID_FATWIN, ";
                    vFILTER += "HISTORICO                = ?HISTORICO, ";
                    vFILTER += "DATA_RELIGACAO           = ?DATA_RELIGACAO, ";
                    vFILTER += "DATA_CORTE               = ?DATA_CORTE, ";
                    vFILTER += "DATA_DESLIGAMENTO        = ?DATA_DESLIGAMENTO, ";
                    vFILTER += "PERDAS                   = ?PERDAS, ";
                    vFILTER += "ID_CNAE                  = ?ID_CNAE, ";
                    vFILTER += "AGRUPA_ID_UC             = ?AGRUPA_ID_UC, ";
                    vFILTER += "ULTIMA_LEITURA_KWH       = ?ULTIMA_LEITURA_KWH, ";
                    vFILTER += "LACRE                    = ?LACRE, ";
                    vFILTER += "DOACAO_MATERIAL          = ?DOACAO_MATERIAL, ";
                    vFILTER += "DOACAO_MATERIAL_RAMAL    = ?DOACAO_MATERIAL_RAMAL, ";
                    vFILTER += "DOACAO_MATERIAL_PADRAO   = ?DOACAO_MATERIAL_PADRAO, ";
                    vFILTER += "DOACAO_MATERIAL_KIT      = ?DOACAO_MATERIAL_KIT, ";
                    vFILTER += "SGDENVIO                 = ?SGDENVIO, ";
                    vFILTER += "SGD_DATA_PRIMEIRO_ENVIO  = ?SGD_DATA_PRIMEIRO_ENVIO, ";
                    vFILTER += "SGD_DATA_ULTIMO_ENVIO    = ?SGD_DATA_ULTIMO_ENVIO, ";
                    vFILTER += "BLOQUEAR_TRANSFERENCIA   = ?BLOQUEAR_TRANSFERENCIA, ";
                    vFILTER += "ALTA_TENSAO              = ?ALTA_TENSAO, ";
                    vFILTER += "LATITUDE                 = ?LATITUDE, ";
                    vFILTER += "LONGITUDE                = ?LONGITUDE, ";
                    vFILTER += "REGISTRO_IMOVEL          = ?REGISTRO_IMOVEL, ";
                    vFILTER += "CONJUGE_FATURA           = ?CONJUGE_FATURA, ";
                    // The last assignment ends with a space and no comma because it closes the SET
                    // list. A column added after it needs a comma on this line first.
                    vFILTER += "EMAIL                    = ?EMAIL ";

                    // Parameters are bound by name, so their order need not follow the SET list.
                    // Every column is bound from objUC whether or not the property was filled, so
                    // the stored record is overwritten with whatever the entity holds.
                    cmd.Parameters.AddWithValue("?ID_CONSUMIDOR", objUC.ID_CONSUMIDOR);
                    cmd.Parameters.AddWithValue("?ZLC", objUC.ZLC);
                    cmd.Parameters.AddWithValue("?ROTA", objUC.ROTA);
                    cmd.Parameters.AddWithValue("?SEQUENCIA", objUC.SEQUENCIA);
                    cmd.Parameters.AddWithValue("?ID_BANCO", objUC.ID_BANCO);
                    cmd.Parameters.AddWithValue("?AGENCIA", objUC.AGENCIA);
                    cmd.Parameters.AddWithValue("?CONTA_CORRENTE", objUC.CONTA_CORRENTE);
                    cmd.Parameters.AddWithValue("?GRUPO", objUC.GRUPO);
                    cmd.Parameters.AddWithValue("?ID_CLASSE", objUC.ID_CLASSE);
                    cmd.Parameters.AddWithValue("?ID_CLASSE_TARIFARIA", objUC.ID_CLASSE_TARIFARIA);
                    cmd.Parameters.AddWithValue("?DATA_CADASTRO", objUC.DATA_CADASTRO);
                    cmd.Parameters.AddWithValue("?DATA_LIGACAO", objUC.DATA_LIGACAO);
                    cmd.Parameters.AddWithValue("?ID_RAMAL", objUC.ID_RAMAL);
                    cmd.Parameters.AddWithValue("?ID_MEDIDOR", objUC.ID_MEDIDOR);
                    cmd.Parameters.AddWithValue("?NUMERO_MEDIDOR", objUC.NUMERO_MEDIDOR);
                    cmd.Parameters.AddWithValue("?NOME", objUC.NOME);
                    cmd.Parameters.AddWithValue("?CPF_CNPJ", objUC.CPF_CNPJ);
                    cmd.Parameters.AddWithValue("?IE", objUC.IE);
                    cmd.Parameters.AddWithValue("?RG", objUC.RG);
                    cmd.Parameters.AddWithValue("?ORGAO_EXPEDICAO", objUC.ORGAO_EXPEDICAO);
                    cmd.Parameters.AddWithValue("?ID_NACIONALIDADE", objUC.ID_NACIONALIDADE);
                    cmd.Parameters.AddWithValue("?ESTADO_CIVIL", objUC.ESTADO_CIVIL);
                    cmd.Parameters.AddWithValue("?SITUACAO", objUC.SITUACAO);
                    cmd.Parameters.AddWithValue("?TIPO", objUC.TIPO);
                    cmd.Parameters.AddWithValue("?ID_ENDERECO", objUC.ID_ENDERECO);
                    cmd.Parameters.AddWithValue("?ENDERECO", objUC.ENDERECO);
                    cmd.Parameters.AddWithValue("?ID_CIDADE", objUC.ID_CIDADE);
                    cmd.Parameters.AddWithValue("?CIDADE", objUC.CIDADE);
                    cmd.Parameters.AddWithValue("?CEP", objUC.CEP);
                    cmd.Parameters.AddWithValue("?NUMERO", objUC.NUMERO);
                    cmd.Parameters.AddWithValue("?BAIRRO", objUC.BAIRRO);
                    cmd.Parameters.AddWithValue("?DISTRITO", objUC.DISTRITO);
                    cmd.Parameters.AddWithValue("?UF", objUC.UF);
                    cmd.Parameters.AddWithValue("?COMPLEMENTO", objUC.COMPLEMENTO);
                    cmd.Parameters.AddWithValue("?QUADRA", objUC.QUADRA);
                    cmd.Parameters.AddWithValue("?LOTE", objUC.LOTE);
                    cmd.Parameters.AddWithValue("?ID_ENDERECO_ENTREGA", objUC.ID_ENDERECO_ENTREGA);
                    cmd.Parameters.AddWithValue("?ENDERECO_ENTREGA", objUC.ENDERECO_ENTREGA);
                    cmd.Parameters.AddWithValue("?CIDADE_ENTREGA", objUC.CIDADE_ENTREGA);
                    cmd.Parameters.AddWithValue("?CEP_ENTREGA", objUC.CEP_ENTREGA);
                    cmd.Parameters.AddWithValue("?NUMERO_ENTREGA", objUC.NUMERO_ENTREGA);
                    cmd.Parameters.AddWithValue("?BAIRRO_ENTREGA", objUC.BAIRRO_ENTREGA);
                    cmd.Parameters.AddWithValue("?DISTRITO_ENTREGA", objUC.DISTRITO_ENTREGA);
                    cmd.Parameters.AddWithValue("?UF_ENTREGA", objUC.UF_ENTREGA);
                    cmd.Parameters.AddWithValue("?COMPLEMENTO_ENTREGA", objUC.COMPLEMENTO_ENTREGA);
                    cmd.Parameters.AddWithValue("?QUADRA_ENTREGA", objUC.QUADRA_ENTREGA);
                    cmd.Parameters.AddWithValue("?LOTE_ENTREGA", objUC.LOTE_ENTREGA);
                    cmd.Parameters.AddWithValue("?ID_UC_REFERENCIA", objUC.ID_UC_REFERENCIA);
                    cmd.Parameters.AddWithValue("?CONJUNTO", objUC.CONJUNTO);
                    cmd.Parameters.AddWithValue("?TIPO_LIGACAO", objUC.TIPO_LIGACAO);
                    cmd.Parameters.AddWithValue("?FASE_LIGACAO", objUC.FASE_LIGACAO);
                    cmd.Parameters.AddWithValue("?TIPO_FASE", objUC.TIPO_FASE);
                    cmd.Parameters.AddWithValue("?TENSAO", objUC.TENSAO);
                    cmd.Parameters.AddWithValue("?REGIAO", objUC.REGIAO);
                    cmd.Parameters.AddWithValue("?DIA_VENCIMENTO", objUC.DIA_VENCIMENTO);
                    cmd.Parameters.AddWithValue("?ID_AGRUPAMENTO", objUC.ID_AGRUPAMENTO);
                    cmd.Parameters.AddWithValue("?ID_UC_AGRUPAMENTO", objUC.ID_UC_AGRUPAMENTO);
                    cmd.Parameters.AddWithValue("?APARELHO_SAUDE", objUC.APARELHO_SAUDE);
                    cmd.Parameters.AddWithValue("?PAGAMENTO_GOVERNO", objUC.PAGAMENTO_GOVERNO);
                    cmd.Parameters.AddWithValue("?VIP_COMERCIAL", objUC.VIP_COMERCIAL);
                    cmd.Parameters.AddWithValue("?VIP_TECNICO", objUC.VIP_TECNICO);
                    cmd.Parameters.AddWithValue("?QH", objUC.QH);
                    cmd.Parameters.AddWithValue("?VENCIMENTO_PROX_MES", objUC.VENCIMENTO_PROX_MES);
                    cmd.Parameters.AddWithValue("?PAGAMENTO_DUVIDOSO", objUC.PAGAMENTO_DUVIDOSO);
                    cmd.Parameters.AddWithValue("?ISENTO_ILUMINACAO", objUC.ISENTO_ILUMINACAO);
                    cmd.Parameters.AddWithValue("?ALIQUOTA_DIFERENTE", objUC.ALIQUOTA_DIFERENTE);
                    cmd.Parameters.AddWithValue("?DEMANDA_CONTRATADA", objUC.DEMANDA_CONTRATADA);
                    cmd.Parameters.AddWithValue("?DEMANDA_CONTRATADA_PONTA", objUC.DEMANDA_CONTRATADA_PONTA);
                    cmd.Parameters.AddWithValue("?DEMANDA_CONTRATADA_FP", objUC.DEMANDA_CONTRATADA_FP);
                    cmd.Parameters.AddWithValue("?DATA_CONTRATO_DEMANDA", objUC.DATA_CONTRATO_DEMANDA);
                    cmd.Parameters.AddWithValue("?TELEFONE", objUC.TELEFONE);
                    cmd.Parameters.AddWithValue("?FAX", objUC.FAX);
                    cmd.Parameters.AddWithValue("?CELULAR", objUC.CELULAR);
                    cmd.Parameters.AddWithValue("?ID_USUARIO", objUC.ID_USUARIO);
                    cmd.Parameters.AddWithValue("?DATA_HORA_USUARIO", objUC.DATA_HORA_USUARIO);
                    cmd.Parameters.AddWithValue("?UNID_ID_FATWIN", objUC.UNID_ID_FATWIN);
                    cmd.Parameters.AddWithValue("?HISTORICO", objUC.HISTORICO);
                    cmd.Parameters.AddWithValue("?DATA_RELIGACAO", objUC.DATA_RELIGACAO);
                    cmd.Parameters.AddWithValue("?DATA_CORTE", objUC.DATA_CORTE);
                    cmd.Parameters.AddWithValue("?DATA_DESLIGAMENTO", objUC.DATA_DESLIGAMENTO);
                    cmd.Parameters.AddWithValue("?PERDAS", objUC.PERDAS);
                    cmd.Parameters.AddWithValue("?ID_CNAE", objUC.ID_CNAE);
                    cmd.Parameters.AddWithValue("?AGRUPA_ID_UC", objUC.AGRUPA_ID_UC);
                    cmd.Parameters.AddWithValue("?ULTIMA_LEITURA_KWH", objUC.ULTIMA_LEITURA_KWH);
                    cmd.Parameters.AddWithValue("?LACRE", objUC.LACRE);
                    cmd.Parameters.AddWithValue("?DOACAO_MATERIAL", objUC.DOACAO_MATERIAL);
                    cmd.Parameters.AddWithValue("?DOACAO_MATERIAL_RAMAL", objUC.DOACAO_MATERIAL_RAMAL);
                    cmd.Parameters.AddWithValue("?DOACAO_MATERIAL_PADRAO", objUC.DOACAO_MATERIAL_PADRAO);
                    cmd.Parameters.AddWithValue("?DOACAO_MATERIAL_KIT", objUC.DOACAO_MATERIAL_KIT);
                    cmd.Parameters.AddWithValue("?SGDENVIO", objUC.SGDENVIO);
                    cmd.Parameters.AddWithValue("?SGD_DATA_PRIMEIRO_ENVIO", objUC.SGD_DATA_PRIMEIRO_ENVIO);
                    cmd.Parameters.AddWithValue("?SGD_DATA_ULTIMO_ENVIO", objUC.SGD_DATA_ULTIMO_ENVIO);
                    cmd.Parameters.AddWithValue("?BLOQUEAR_TRANSFERENCIA", objUC.BLOQUEAR_TRANSFERENCIA);
                    cmd.Parameters.AddWithValue("?ALTA_TENSAO", objUC.ALTA_TENSAO);
                    // AddWithValue infers each parameter's type from the value passed, so these
                    // columns receive the entity properties' own types.
                    cmd.Parameters.AddWithValue("?LATITUDE", objUC.LATITUDE);
                    cmd.Parameters.AddWithValue("?LONGITUDE", objUC.LONGITUDE);
                    cmd.Parameters.AddWithValue("?REGISTRO_IMOVEL", objUC.REGISTRO_IMOVEL);
                    cmd.Parameters.AddWithValue("?CONJUGE_FATURA", objUC.CONJUGE_FATURA);
                    cmd.Parameters.AddWithValue("?EMAIL", objUC.EMAIL);

                    // The leading space keeps the fragment apart from 1 = 1. The final clause
                    // reads WHERE 1 = 1  AND ID = ?ID, which limits the update to rows whose ID
                    // equals objUC.ID.
                    vAND += " AND ID = ?ID ";
                    // The ID is not checked before executing. An ID that matches no row makes the
                    // UPDATE change nothing, and no error is raised here.
                    cmd.Parameters.AddWithValue("?ID", objUC.ID);

                    // Read here, QueryUpdate gives UPDATE UC SET ID_CONSUMIDOR = ?ID_CONSUMIDOR,
                    // ..., EMAIL = ?EMAIL  WHERE 1 = 1  AND ID = ?ID. Reading it before vAND is
                    // filled would capture a statement with no ID condition.
                    cmd.CommandText = QueryUpdate;
                    // The manager runs the command. Any value Execute may return is discarded, so
                    // callers cannot learn from Update how many rows changed.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // throw; with no variable rethrows the same exception with its original stack
                // trace. Callers see the database or driver error directly, and this catch adds no
                // handling of its own.
                throw;
            }
            finally
            {
                // Disposal here covers success and failure alike. The null check covers an
                // exception raised before the command was created, such as one from
                // SetarConexaoBanco or the factory.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion

        #region Update_1
        /// <summary>
        /// Altera a situação da unidade consumidora (corte, religação, desligamento) e a imagem da situação
        /// </summary>
        public void Update_1(entidadeUC objUC)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // Connection setup and the factory call sit inside the try, so their exceptions
                // reach the same rethrow and finally as execution errors.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    cmd = new MySqlCommand();

                    // Only these columns change. Every other UC column, including the registration
                    // data written by Update, keeps its stored value.
                    vFILTER += "SITUACAO          = ?SITUACAO, ";
                    vFILTER += "IMG_SITUACAO      = ?IMG_SITUACAO, ";
                    // All three dates are written on every call. A caller recording a cut must
                    // still pass the current DATA_RELIGACAO and DATA_DESLIGAMENTO, or those
                    // columns take whatever objUC holds.
                    vFILTER += "DATA_CORTE        = ?DATA_CORTE, ";
                    vFILTER += "DATA_RELIGACAO    = ?DATA_RELIGACAO, ";
                    vFILTER += "DATA_DESLIGAMENTO = ?DATA_DESLIGAMENTO, ";
                    vFILTER += "ID_USUARIO        = ?ID_USUARIO, ";
                    // As in Update, the final assignment has no trailing comma because it closes
                    // the SET list that QueryUpdate places before WHERE.
                    vFILTER += "DATA_HORA_USUARIO = ?DATA_HORA_USUARIO ";

                    // IMG_SITUACAO is bound only in this method, so the situation image changes
                    // through Update_1 and never through Update.
                    cmd.Parameters.AddWithValue("?SITUACAO", objUC.SITUACAO);
                    cmd.Parameters.AddWithValue("?IMG_SITUACAO", objUC.IMG_SITUACAO);
                    cmd.Parameters.AddWithValue("?DATA_CORTE", objUC.DATA_CORTE);
                    cmd.Parameters.AddWithValue("?DATA_RELIGACAO", objUC.DATA_RELIGACAO);
                    cmd.Parameters.AddWithValue("?DATA_DESLIGAMENTO", objUC.DATA_DESLIGAMENTO);
                    cmd.Parameters.AddWithValue("?ID_USUARIO", objUC.ID_USUARIO);
                    cmd.Parameters.AddWithValue("?DATA_HORA_USUARIO", objUC.DATA_HORA_USUARIO);

                    // Example for ID = 42: the clause becomes WHERE 1 = 1  AND ID = ?ID with ?ID
                    // bound to 42, so only rows with that ID are touched.
                    vAND += " AND ID = ?ID ";
                    cmd.Parameters.AddWithValue("?ID", objUC.ID);

                    // Read after vFILTER and vAND are complete, the text is UPDATE UC SET SITUACAO
                    // = ?SITUACAO, ..., DATA_HORA_USUARIO = ?DATA_HORA_USUARIO  WHERE 1 = 1  AND
                    // ID = ?ID.
                    cmd.CommandText = QueryUpdate;
                    // Runs inside the using block while the manager is still open. The manager is
                    // disposed as soon as the block ends.
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged and keeps the original stack trace. No rollback or logging
                // happens in this catch.
                throw;
            }
            finally
            {
                // Releases the command after the using block has already disposed the manager.
                if (cmd != null)
                    cmd.Dispose();
            }
        }
        #endregion
    }
}
