/*
 * Reads and writes rows of the MySQL table LEITMENSAL by building SQL text in the string fields
 * and running it through a MySqlCommand with named ?-parameters. Each public method appends a
 * column or SET list to vFILTER, conditions to vAND and a trailing ORDER BY or GROUP BY to
 * vORDERBY. It then passes the command either to Executar for writes or to Consultar, which adds
 * the entity's filters and returns a DataTable. The Query properties join the fields into a
 * statement only at the moment they are read, so everything must be appended before that read.
 * vFILTER, vAND and vORDERBY are appended to or assigned but never cleared, so text left by one
 * call stays in the instance. Values reach the database only as command parameters; the
 * concatenated text is column names, clauses and fixed conditions written in this class.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Every WHERE in QuerySelect, QueryUpdate and QueryDelete starts with 1 = 1, so each condition
    /// appended to vAND can begin with AND, and with nothing appended the statement reaches every
    /// row. Example: vAND = " AND ROTA = ?ROTA " makes QueryDelete read DELETE FROM LEITMENSAL
    /// WHERE 1 = 1  AND ROTA = ?ROTA.
    /// </summary>
    public class dalLeitmensal
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Text placed between FROM LEITMENSAL and WHERE in QuerySelect; while it is null it adds
        /// nothing, because C# string concatenation treats null as an empty string.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions appended after WHERE 1 = 1, each beginning with AND. Insert_1 instead stores
        /// a whole INSERT ... SELECT statement here, which QueryExecute then returns as the command
        /// text.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Trailing clause for QuerySelect and QueryExecute, assigned rather than appended. The
        /// counting selects also put GROUP BY ROTA here, which works because QuerySelect places
        /// this field after all of vAND. While it is null, MySQL returns the rows in no defined
        /// order.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM LEITMENSAL " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO LEITMENSAL SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE LEITMENSAL SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM LEITMENSAL WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        // colunas da leitura mensal, para as consultas convertidas em entidadeLeitmensal
        private const string CAMPOS =
            "STATUS, ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, " +
            "ROTA, SEQ, NOME, SIT, FASE, CLASSE, " +
            "TA, DT_APREST, DT_FATURAMENTO, DT_LEITANT, DT_LEIT, DT_PROXIMA_LEIT, " +
            "DT_VCTO, DT_VECTOPP, MEDIDOR, MEDKVARH, CONST, CONSTFP, " +
            "FP, MEDIA, OCORRENC, LEIT_ANT, LEIT_ATUAL, RESIDUO, " +
            "CONSUMO, CONSUMOFAT, LEITURA_ANT_PONTA, LEITURA_ATUAL_PONTA, RESIDUO_PONTA, KWH_PONTA, " +
            "LEITURA_ANT_INTERMEDIARIO, LEITURA_ATUAL_INTERMEDIARIO, RESIDUO_INTERMEDIARIO, KWH_INTERMEDIARIO, LEITURA_ANT_FORA_PONTA, LEITURA_ATUAL_FORA_PONTA, " +
            "RESIDUO_FORA_PONTA, KWH_FORA_PONTA, LEIT_IRRIGANTE_ANT, LEIT_IRRIGANTE_ATUAL, RESIDUO_IRRIGANTE, KWH_IRRIGANTE, " +
            "KWH_IRRIGANTE_FAT, LEIT_REVERSO_ANT, LEIT_REVERSO_ATUAL, KWH_REVERSO_RES, KWH_REVERSO, KWH_REVERSO_FAT, " +
            "LEIT_ANTERIOR_REVERSO_PONTA, LEIT_ATUAL_REVERSO_PONTA, RESIDUO_REVERSO_PONTA, KWH_REVERSO_PONTA, LEIT_ANTERIOR_REVERSO_INTERMEDIARIO, LEIT_ATUAL_REVERSO_INTERMEDIARIO, " +
            "RESIDUO_REVERSO_INTERMEDIARIO, KWH_REVERSO_INTERMEDIARIO, LEIT_ANTERIOR_REVERSO_FORA_PONTA, LEIT_ATUAL_REVERSO_FORA_PONTA, RESIDUO_REVERSO_FORA_PONTA, KWH_REVERSO_FORA_PONTA, " +
            "KVARH, KVARHATUAL, CONSUMOKVARH, VERIFICADO, MEDIA_CRITICA, INT_MICRO_GERACAO, " +
            "MICRO_GERACAO_DISTRIBUIDA, ULT_LEIT_CORTE, KWH_REVERSO_MES_ANT, KWH_IRRIGANTE_RES, KWH_RECEBIDO_PONTA, KWH_RECEBIDO_INTERMEDIARIA, " +
            "KWH_RECEBIDO_FORA_PONTA, ENDERECO, MUNICIP, DIAVENC, ARREDONDA, CPOF, " +
            "TENSAO, CPFCNPJ, RGIE, INSC, BANCO, AGENCIA, " +
            "CONTACORRENTE, BANARREC, LEIT_AJUST, CONSTI, CUSTO_CONEXAO, FOTO_EVIDENCIA, " +
            "MICRO_GERACAO ";

        // filtros das consultas: os campos informados na entidade
        private void Filtrar(MySqlCommand cmd, entidadeLeitmensal objLeitmensal)
        {
            // Each entity field adds one condition and its parameter only when set: strings must
            // be non-null and non-empty, ids non-zero. An entity with nothing set adds no
            // condition, so the select returns every row. Conditions are appended to whatever vAND
            // already holds, so fixed conditions from ConsultarNaOrdemDaRota or Select_9 combine
            // with these by AND.
            if (!string.IsNullOrEmpty(objLeitmensal.ZONA))
            {
                vAND += " AND ZONA = ?ZONA ";
                cmd.Parameters.AddWithValue("?ZONA", objLeitmensal.ZONA);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.LIVRO))
            {
                vAND += " AND LIVRO = ?LIVRO ";
                cmd.Parameters.AddWithValue("?LIVRO", objLeitmensal.LIVRO);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.CONTA))
            {
                vAND += " AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?CONTA", objLeitmensal.CONTA);
            }
            // UNID_ID and CONS_ID treat 0 as not informed, so an id equal to 0 is never used as a
            // filter.
            if (objLeitmensal.UNID_ID != 0)
            {
                vAND += " AND UNID_ID = ?UNID_ID ";
                cmd.Parameters.AddWithValue("?UNID_ID", objLeitmensal.UNID_ID);
            }
            if (objLeitmensal.CONS_ID != 0)
            {
                vAND += " AND CONS_ID = ?CONS_ID ";
                cmd.Parameters.AddWithValue("?CONS_ID", objLeitmensal.CONS_ID);
            }
            // ROTA and the ROTA_INICIAL/ROTA_FINAL range are tested independently. Both may apply
            // at once, and a row then has to satisfy both to be returned.
            if (!string.IsNullOrEmpty(objLeitmensal.ROTA))
            {
                vAND += " AND ROTA = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objLeitmensal.ROTA);
            }
            // faixa de rotas: só quando a inicial e a final forem informadas
            if (!string.IsNullOrEmpty(objLeitmensal.ROTA_INICIAL) && !string.IsNullOrEmpty(objLeitmensal.ROTA_FINAL))
            {
                // CAST to UNSIGNED compares routes as numbers, not text, and BETWEEN includes both
                // ends. With ROTA_INICIAL 10 and ROTA_FINAL 20, rota '0015' becomes 15 and
                // matches, as do 10 and 20. Rota '9' becomes 9 and is left out, even though as
                // text it sorts after '10'.
                vAND += " AND CAST(ROTA AS UNSIGNED) BETWEEN ?ROTA_INICIAL AND ?ROTA_FINAL ";
                cmd.Parameters.AddWithValue("?ROTA_INICIAL", objLeitmensal.ROTA_INICIAL);
                cmd.Parameters.AddWithValue("?ROTA_FINAL", objLeitmensal.ROTA_FINAL);
            }
        }

        // a leitura da unidade consumidora: ZONA, LIVRO, CONTA e UNID_ID
        private void FiltrarUnidade(MySqlCommand cmd, string strZona, string strLivro, string strConta, object objUnidId)
        {
            // Adds all four key conditions whether or not the values are set, unlike Filtrar. The
            // statement therefore reaches only rows whose ZONA, LIVRO, CONTA and UNID_ID all
            // match, and the caller must supply every key value.
            vAND += " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND UNID_ID = ?UNID_ID ";
            // objUnidId is typed object so it takes both the entity's UNID_ID and
            // entidadeAgenciaVirtual.UC from UpdateLeituraAtualAPP. These four parameter names are
            // the ones Gravar adds itself only on insert, so the update path gets them from here
            // alone.
            cmd.Parameters.AddWithValue("?ZONA", strZona);
            cmd.Parameters.AddWithValue("?LIVRO", strLivro);
            cmd.Parameters.AddWithValue("?CONTA", strConta);
            cmd.Parameters.AddWithValue("?UNID_ID", objUnidId);
        }

        // UPDATE dos campos já postos em vFILTER e em cmd, na leitura da unidade consumidora
        private void AtualizarUnidade(MySqlCommand cmd, entidadeLeitmensal objLeitmensal)
        {
            // The key conditions must be in vAND before QueryUpdate is read on the next line,
            // because the property builds its text from the fields at that moment. The SET list in
            // vFILTER and its parameters are put in place by the caller beforehand.
            FiltrarUnidade(cmd, objLeitmensal.ZONA, objLeitmensal.LIVRO, objLeitmensal.CONTA, objLeitmensal.UNID_ID);
            Executar(cmd, QueryUpdate);
        }

        // INSERT de todos os campos, ou UPDATE na leitura da unidade consumidora de todos menos a chave (ZONA, LIVRO, CONTA, UNID_ID)
        private void Gravar(entidadeLeitmensal objLeitmensal, bool blnInsert)
        {
            // One command carries the parameters for either statement. Parameters are matched by
            // name, so their order in Parameters does not have to follow the column order in
            // vFILTER.
            MySqlCommand cmd = new MySqlCommand();

            // The SET list is built as column = ?parameter pairs separated by commas, with the
            // last pair (MICRO_GERACAO) written without one so the list closes cleanly. ZONA,
            // LIVRO, CONTA and UNID_ID are placed only on insert. An update leaves them out of SET
            // and uses them only in the WHERE added by AtualizarUnidade, so an update never
            // changes a row's key.
            vFILTER += "STATUS                              = ?STATUS, ";
            if (blnInsert)
            {
                vFILTER += "ZONA                                = ?ZONA, ";
                vFILTER += "LIVRO                               = ?LIVRO, ";
                vFILTER += "CONTA                               = ?CONTA, ";
            }
            vFILTER += "CONS_ID                             = ?CONS_ID, ";
            // UNID_ID follows CONS_ID on insert. CONS_ID is written on both paths, so it is an
            // ordinary column, not part of the key used by AtualizarUnidade.
            if (blnInsert)
                vFILTER += "UNID_ID                             = ?UNID_ID, ";
            vFILTER += "ROTA                                = ?ROTA, ";
            vFILTER += "SEQ                                 = ?SEQ, ";
            vFILTER += "NOME                                = ?NOME, ";
            vFILTER += "SIT                                 = ?SIT, ";
            vFILTER += "FASE                                = ?FASE, ";
            vFILTER += "CLASSE                              = ?CLASSE, ";
            vFILTER += "TA                                  = ?TA, ";
            vFILTER += "DT_APREST                           = ?DT_APREST, ";
            vFILTER += "DT_FATURAMENTO                      = ?DT_FATURAMENTO, ";
            vFILTER += "DT_LEITANT                          = ?DT_LEITANT, ";
            vFILTER += "DT_LEIT                             = ?DT_LEIT, ";
            vFILTER += "DT_PROXIMA_LEIT                     = ?DT_PROXIMA_LEIT, ";
            vFILTER += "DT_VCTO                             = ?DT_VCTO, ";
            vFILTER += "DT_VECTOPP                          = ?DT_VECTOPP, ";
            vFILTER += "MEDIDOR                             = ?MEDIDOR, ";
            vFILTER += "MEDKVARH                            = ?MEDKVARH, ";
            vFILTER += "CONST                               = ?CONST, ";
            vFILTER += "CONSTFP                             = ?CONSTFP, ";
            vFILTER += "FP                                  = ?FP, ";
            vFILTER += "MEDIA                               = ?MEDIA, ";
            vFILTER += "OCORRENC                            = ?OCORRENC, ";
            vFILTER += "LEIT_ANT                            = ?LEIT_ANT, ";
            vFILTER += "LEIT_ATUAL                          = ?LEIT_ATUAL, ";
            vFILTER += "RESIDUO                             = ?RESIDUO, ";
            vFILTER += "CONSUMO                             = ?CONSUMO, ";
            vFILTER += "CONSUMOFAT                          = ?CONSUMOFAT, ";
            vFILTER += "LEITURA_ANT_PONTA                   = ?LEITURA_ANT_PONTA, ";
            vFILTER += "LEITURA_ATUAL_PONTA                 = ?LEITURA_ATUAL_PONTA, ";
            vFILTER += "RESIDUO_PONTA                       = ?RESIDUO_PONTA, ";
            vFILTER += "KWH_PONTA                           = ?KWH_PONTA, ";
            vFILTER += "LEITURA_ANT_INTERMEDIARIO           = ?LEITURA_ANT_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ATUAL_INTERMEDIARIO         = ?LEITURA_ATUAL_INTERMEDIARIO, ";
            vFILTER += "RESIDUO_INTERMEDIARIO               = ?RESIDUO_INTERMEDIARIO, ";
            vFILTER += "KWH_INTERMEDIARIO                   = ?KWH_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ANT_FORA_PONTA              = ?LEITURA_ANT_FORA_PONTA, ";
            vFILTER += "LEITURA_ATUAL_FORA_PONTA            = ?LEITURA_ATUAL_FORA_PONTA, ";
            vFILTER += "RESIDUO_FORA_PONTA                  = ?RESIDUO_FORA_PONTA, ";
            vFILTER += "KWH_FORA_PONTA                      = ?KWH_FORA_PONTA, ";
            vFILTER += "LEIT_IRRIGANTE_ANT                  = ?LEIT_IRRIGANTE_ANT, ";
            vFILTER += "LEIT_IRRIGANTE_ATUAL                = ?LEIT_IRRIGANTE_ATUAL, ";
            vFILTER += "RESIDUO_IRRIGANTE                   = ?RESIDUO_IRRIGANTE, ";
            vFILTER += "KWH_IRRIGANTE                       = ?KWH_IRRIGANTE, ";
            vFILTER += "KWH_IRRIGANTE_FAT                   = ?KWH_IRRIGANTE_FAT, ";
            vFILTER += "LEIT_REVERSO_ANT                    = ?LEIT_REVERSO_ANT, ";
            vFILTER += "LEIT_REVERSO_ATUAL                  = ?LEIT_REVERSO_ATUAL, ";
            vFILTER += "KWH_REVERSO_RES                     = ?KWH_REVERSO_RES, ";
            vFILTER += "KWH_REVERSO                         = ?KWH_REVERSO, ";
            vFILTER += "KWH_REVERSO_FAT                     = ?KWH_REVERSO_FAT, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_PONTA         = ?LEIT_ANTERIOR_REVERSO_PONTA, ";
            vFILTER += "LEIT_ATUAL_REVERSO_PONTA            = ?LEIT_ATUAL_REVERSO_PONTA, ";
            vFILTER += "RESIDUO_REVERSO_PONTA               = ?RESIDUO_REVERSO_PONTA, ";
            vFILTER += "KWH_REVERSO_PONTA                   = ?KWH_REVERSO_PONTA, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_INTERMEDIARIO = ?LEIT_ANTERIOR_REVERSO_INTERMEDIARIO, ";
            vFILTER += "LEIT_ATUAL_REVERSO_INTERMEDIARIO    = ?LEIT_ATUAL_REVERSO_INTERMEDIARIO, ";
            vFILTER += "RESIDUO_REVERSO_INTERMEDIARIO       = ?RESIDUO_REVERSO_INTERMEDIARIO, ";
            vFILTER += "KWH_REVERSO_INTERMEDIARIO           = ?KWH_REVERSO_INTERMEDIARIO, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_FORA_PONTA    = ?LEIT_ANTERIOR_REVERSO_FORA_PONTA, ";
            vFILTER += "LEIT_ATUAL_REVERSO_FORA_PONTA       = ?LEIT_ATUAL_REVERSO_FORA_PONTA, ";
            vFILTER += "RESIDUO_REVERSO_FORA_PONTA          = ?RESIDUO_REVERSO_FORA_PONTA, ";
            vFILTER += "KWH_REVERSO_FORA_PONTA              = ?KWH_REVERSO_FORA_PONTA, ";
            vFILTER += "KVARH                               = ?KVARH, ";
            vFILTER += "KVARHATUAL                          = ?KVARHATUAL, ";
            vFILTER += "CONSUMOKVARH                        = ?CONSUMOKVARH, ";
            vFILTER += "VERIFICADO                          = ?VERIFICADO, ";
            vFILTER += "MEDIA_CRITICA                       = ?MEDIA_CRITICA, ";
            vFILTER += "INT_MICRO_GERACAO                   = ?INT_MICRO_GERACAO, ";
            vFILTER += "MICRO_GERACAO_DISTRIBUIDA           = ?MICRO_GERACAO_DISTRIBUIDA, ";
            vFILTER += "ULT_LEIT_CORTE                      = ?ULT_LEIT_CORTE, ";
            vFILTER += "KWH_REVERSO_MES_ANT                 = ?KWH_REVERSO_MES_ANT, ";
            vFILTER += "KWH_IRRIGANTE_RES                   = ?KWH_IRRIGANTE_RES, ";
            vFILTER += "KWH_RECEBIDO_PONTA                  = ?KWH_RECEBIDO_PONTA, ";
            vFILTER += "KWH_RECEBIDO_INTERMEDIARIA          = ?KWH_RECEBIDO_INTERMEDIARIA, ";
            vFILTER += "KWH_RECEBIDO_FORA_PONTA             = ?KWH_RECEBIDO_FORA_PONTA, ";
            vFILTER += "ENDERECO                            = ?ENDERECO, ";
            vFILTER += "MUNICIP                             = ?MUNICIP, ";
            vFILTER += "DIAVENC                             = ?DIAVENC, ";
            vFILTER += "ARREDONDA                           = ?ARREDONDA, ";
            vFILTER += "CPOF                                = ?CPOF, ";
            vFILTER += "TENSAO                              = ?TENSAO, ";
            vFILTER += "CPFCNPJ                             = ?CPFCNPJ, ";
            vFILTER += "RGIE                                = ?RGIE, ";
            vFILTER += "INSC                                = ?INSC, ";
            vFILTER += "BANCO                               = ?BANCO, ";
            vFILTER += "AGENCIA                             = ?AGENCIA, ";
            vFILTER += "CONTACORRENTE                       = ?CONTACORRENTE, ";
            vFILTER += "BANARREC                            = ?BANARREC, ";
            vFILTER += "LEIT_AJUST                          = ?LEIT_AJUST, ";
            vFILTER += "CONSTI                              = ?CONSTI, ";
            vFILTER += "CUSTO_CONEXAO                       = ?CUSTO_CONEXAO, ";
            vFILTER += "FOTO_EVIDENCIA                      = ?FOTO_EVIDENCIA, ";
            vFILTER += "MICRO_GERACAO                       = ?MICRO_GERACAO ";

            // Every non-key column named in the SET list above gets its value here from the entity
            // property of the same name, in the same order.
            cmd.Parameters.AddWithValue("?STATUS", objLeitmensal.STATUS);
            cmd.Parameters.AddWithValue("?CONS_ID", objLeitmensal.CONS_ID);
            cmd.Parameters.AddWithValue("?ROTA", objLeitmensal.ROTA);
            cmd.Parameters.AddWithValue("?SEQ", objLeitmensal.SEQ);
            cmd.Parameters.AddWithValue("?NOME", objLeitmensal.NOME);
            cmd.Parameters.AddWithValue("?SIT", objLeitmensal.SIT);
            cmd.Parameters.AddWithValue("?FASE", objLeitmensal.FASE);
            cmd.Parameters.AddWithValue("?CLASSE", objLeitmensal.CLASSE);
            cmd.Parameters.AddWithValue("?TA", objLeitmensal.TA);
            cmd.Parameters.AddWithValue("?DT_APREST", objLeitmensal.DT_APREST);
            cmd.Parameters.AddWithValue("?DT_FATURAMENTO", objLeitmensal.DT_FATURAMENTO);
            cmd.Parameters.AddWithValue("?DT_LEITANT", objLeitmensal.DT_LEITANT);
            cmd.Parameters.AddWithValue("?DT_LEIT", objLeitmensal.DT_LEIT);
            cmd.Parameters.AddWithValue("?DT_PROXIMA_LEIT", objLeitmensal.DT_PROXIMA_LEIT);
            cmd.Parameters.AddWithValue("?DT_VCTO", objLeitmensal.DT_VCTO);
            cmd.Parameters.AddWithValue("?DT_VECTOPP", objLeitmensal.DT_VECTOPP);
            cmd.Parameters.AddWithValue("?MEDIDOR", objLeitmensal.MEDIDOR);
            cmd.Parameters.AddWithValue("?MEDKVARH", objLeitmensal.MEDKVARH);
            cmd.Parameters.AddWithValue("?CONST", objLeitmensal.CONST);
            cmd.Parameters.AddWithValue("?CONSTFP", objLeitmensal.CONSTFP);
            cmd.Parameters.AddWithValue("?FP", objLeitmensal.FP);
            cmd.Parameters.AddWithValue("?MEDIA", objLeitmensal.MEDIA);
            cmd.Parameters.AddWithValue("?OCORRENC", objLeitmensal.OCORRENC);
            cmd.Parameters.AddWithValue("?LEIT_ANT", objLeitmensal.LEIT_ANT);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objLeitmensal.LEIT_ATUAL);
            cmd.Parameters.AddWithValue("?RESIDUO", objLeitmensal.RESIDUO);
            cmd.Parameters.AddWithValue("?CONSUMO", objLeitmensal.CONSUMO);
            cmd.Parameters.AddWithValue("?CONSUMOFAT", objLeitmensal.CONSUMOFAT);
            cmd.Parameters.AddWithValue("?LEITURA_ANT_PONTA", objLeitmensal.LEITURA_ANT_PONTA);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_PONTA", objLeitmensal.LEITURA_ATUAL_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_PONTA", objLeitmensal.RESIDUO_PONTA);
            cmd.Parameters.AddWithValue("?KWH_PONTA", objLeitmensal.KWH_PONTA);
            cmd.Parameters.AddWithValue("?LEITURA_ANT_INTERMEDIARIO", objLeitmensal.LEITURA_ANT_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_INTERMEDIARIO", objLeitmensal.LEITURA_ATUAL_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?RESIDUO_INTERMEDIARIO", objLeitmensal.RESIDUO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?KWH_INTERMEDIARIO", objLeitmensal.KWH_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?LEITURA_ANT_FORA_PONTA", objLeitmensal.LEITURA_ANT_FORA_PONTA);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_FORA_PONTA", objLeitmensal.LEITURA_ATUAL_FORA_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_FORA_PONTA", objLeitmensal.RESIDUO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?KWH_FORA_PONTA", objLeitmensal.KWH_FORA_PONTA);
            cmd.Parameters.AddWithValue("?LEIT_IRRIGANTE_ANT", objLeitmensal.LEIT_IRRIGANTE_ANT);
            cmd.Parameters.AddWithValue("?LEIT_IRRIGANTE_ATUAL", objLeitmensal.LEIT_IRRIGANTE_ATUAL);
            cmd.Parameters.AddWithValue("?RESIDUO_IRRIGANTE", objLeitmensal.RESIDUO_IRRIGANTE);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE", objLeitmensal.KWH_IRRIGANTE);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE_FAT", objLeitmensal.KWH_IRRIGANTE_FAT);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_ANT", objLeitmensal.LEIT_REVERSO_ANT);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_ATUAL", objLeitmensal.LEIT_REVERSO_ATUAL);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES", objLeitmensal.KWH_REVERSO_RES);
            cmd.Parameters.AddWithValue("?KWH_REVERSO", objLeitmensal.KWH_REVERSO);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_FAT", objLeitmensal.KWH_REVERSO_FAT);
            cmd.Parameters.AddWithValue("?LEIT_ANTERIOR_REVERSO_PONTA", objLeitmensal.LEIT_ANTERIOR_REVERSO_PONTA);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL_REVERSO_PONTA", objLeitmensal.LEIT_ATUAL_REVERSO_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_REVERSO_PONTA", objLeitmensal.RESIDUO_REVERSO_PONTA);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_PONTA", objLeitmensal.KWH_REVERSO_PONTA);
            cmd.Parameters.AddWithValue("?LEIT_ANTERIOR_REVERSO_INTERMEDIARIO", objLeitmensal.LEIT_ANTERIOR_REVERSO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL_REVERSO_INTERMEDIARIO", objLeitmensal.LEIT_ATUAL_REVERSO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?RESIDUO_REVERSO_INTERMEDIARIO", objLeitmensal.RESIDUO_REVERSO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_INTERMEDIARIO", objLeitmensal.KWH_REVERSO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?LEIT_ANTERIOR_REVERSO_FORA_PONTA", objLeitmensal.LEIT_ANTERIOR_REVERSO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?LEIT_ATUAL_REVERSO_FORA_PONTA", objLeitmensal.LEIT_ATUAL_REVERSO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_REVERSO_FORA_PONTA", objLeitmensal.RESIDUO_REVERSO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_FORA_PONTA", objLeitmensal.KWH_REVERSO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?KVARH", objLeitmensal.KVARH);
            cmd.Parameters.AddWithValue("?KVARHATUAL", objLeitmensal.KVARHATUAL);
            cmd.Parameters.AddWithValue("?CONSUMOKVARH", objLeitmensal.CONSUMOKVARH);
            cmd.Parameters.AddWithValue("?VERIFICADO", objLeitmensal.VERIFICADO);
            cmd.Parameters.AddWithValue("?MEDIA_CRITICA", objLeitmensal.MEDIA_CRITICA);
            cmd.Parameters.AddWithValue("?INT_MICRO_GERACAO", objLeitmensal.INT_MICRO_GERACAO);
            cmd.Parameters.AddWithValue("?MICRO_GERACAO_DISTRIBUIDA", objLeitmensal.MICRO_GERACAO_DISTRIBUIDA);
            cmd.Parameters.AddWithValue("?ULT_LEIT_CORTE", objLeitmensal.ULT_LEIT_CORTE);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_MES_ANT", objLeitmensal.KWH_REVERSO_MES_ANT);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE_RES", objLeitmensal.KWH_IRRIGANTE_RES);
            cmd.Parameters.AddWithValue("?KWH_RECEBIDO_PONTA", objLeitmensal.KWH_RECEBIDO_PONTA);
            cmd.Parameters.AddWithValue("?KWH_RECEBIDO_INTERMEDIARIA", objLeitmensal.KWH_RECEBIDO_INTERMEDIARIA);
            cmd.Parameters.AddWithValue("?KWH_RECEBIDO_FORA_PONTA", objLeitmensal.KWH_RECEBIDO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?ENDERECO", objLeitmensal.ENDERECO);
            cmd.Parameters.AddWithValue("?MUNICIP", objLeitmensal.MUNICIP);
            cmd.Parameters.AddWithValue("?DIAVENC", objLeitmensal.DIAVENC);
            cmd.Parameters.AddWithValue("?ARREDONDA", objLeitmensal.ARREDONDA);
            cmd.Parameters.AddWithValue("?CPOF", objLeitmensal.CPOF);
            cmd.Parameters.AddWithValue("?TENSAO", objLeitmensal.TENSAO);
            cmd.Parameters.AddWithValue("?CPFCNPJ", objLeitmensal.CPFCNPJ);
            cmd.Parameters.AddWithValue("?RGIE", objLeitmensal.RGIE);
            cmd.Parameters.AddWithValue("?INSC", objLeitmensal.INSC);
            cmd.Parameters.AddWithValue("?BANCO", objLeitmensal.BANCO);
            cmd.Parameters.AddWithValue("?AGENCIA", objLeitmensal.AGENCIA);
            cmd.Parameters.AddWithValue("?CONTACORRENTE", objLeitmensal.CONTACORRENTE);
            cmd.Parameters.AddWithValue("?BANARREC", objLeitmensal.BANARREC);
            cmd.Parameters.AddWithValue("?LEIT_AJUST", objLeitmensal.LEIT_AJUST);
            cmd.Parameters.AddWithValue("?CONSTI", objLeitmensal.CONSTI);
            cmd.Parameters.AddWithValue("?CUSTO_CONEXAO", objLeitmensal.CUSTO_CONEXAO);
            cmd.Parameters.AddWithValue("?FOTO_EVIDENCIA", objLeitmensal.FOTO_EVIDENCIA);
            cmd.Parameters.AddWithValue("?MICRO_GERACAO", objLeitmensal.MICRO_GERACAO);

            // Only the insert path adds the four key parameters, because only its SET list names
            // them. INSERT INTO ... SET is the MySQL form that takes the same column = value list
            // the update uses.
            if (blnInsert)
            {
                cmd.Parameters.AddWithValue("?ZONA", objLeitmensal.ZONA);
                cmd.Parameters.AddWithValue("?LIVRO", objLeitmensal.LIVRO);
                cmd.Parameters.AddWithValue("?CONTA", objLeitmensal.CONTA);
                cmd.Parameters.AddWithValue("?UNID_ID", objLeitmensal.UNID_ID);
                Executar(cmd, QueryInsert);
            }
            else
                AtualizarUnidade(cmd, objLeitmensal);
        }

        // executa o comando montado em cmd com o texto strQuery
        private void Executar(MySqlCommand cmd, string strQuery)
        {
            // Shared by every write. The caller has already put the parameters on cmd, and
            // strQuery arrives as a statement already built from the fields.
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // SetarConexaoBanco is called with TipoBDConexao.fat_BD before the manager is
                // taken from the factory; Consultar follows the same order.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager whether Execute returns or throws. The
                // command is disposed separately in finally, so the caller must not use cmd after
                // this call.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CommandText is set only here, just before execution, so the parameters added
                    // by the caller and the text passed in meet only at this point.
                    cmd.CommandText = strQuery;
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so errors from the connection setup, the
                // factory or the statement reach the caller unchanged after finally has disposed
                // the command.
                throw;
            }
            finally
            {
                // The check guards only against a null cmd coming from the caller.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // SELECT das colunas postas em vFILTER, com as condições de vAND e os campos informados (Filtrar), na ordem de vORDERBY
        private DataTable Consultar(entidadeLeitmensal objLeitmensal)
        {
            // Returns the table built by GetDataTable. The columns come from vFILTER as the caller
            // left it, and the rows are limited by the caller's vAND text plus whatever Filtrar
            // adds from the entity.
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The command is created inside the using block. cmd starts as null so that
                    // finally can tell whether it was ever created, for example when
                    // SetarConexaoBanco or the factory throws first.
                    cmd = new MySqlCommand();

                    // Filtrar must run before QuerySelect is read on the next line, because the
                    // property copies vAND at that moment. With the two lines swapped, the entity
                    // filters would be missing from the SQL while their parameters stayed on the
                    // command.
                    Filtrar(cmd, objLeitmensal);

                    cmd.CommandText = QuerySelect;
                    dtRetorno = gerenciador.GetDataTable(cmd);
                }

                return dtRetorno;
            }
            catch (Exception)
            {
                // Rethrows as-is; finally still disposes the command if it was created.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // leituras com todas as colunas (CAMPOS) na ordem da rota: a condição strCondicao e os campos informados
        private DataTable ConsultarNaOrdemDaRota(entidadeLeitmensal objLeitmensal, string strCondicao)
        {
            // Assignment, not +=, replaces any column list already in vFILTER with the full CAMPOS
            // list. strCondicao is appended to vAND before Consultar calls Filtrar, so the fixed
            // condition comes first. With "" (as in Select_3), nothing is added.
            vFILTER = CAMPOS;
            vAND += strCondicao;
            // ROTA then SEQ gives the reading order within each route. It is assigned, so it
            // replaces any ORDER BY already in vORDERBY.
            vORDERBY = " ORDER BY ROTA, SEQ ";

            return Consultar(objLeitmensal);
        }

        #region Insert
        /// <summary>
        /// Inclui a leitura mensal da unidade consumidora
        /// </summary>
        public void Insert(entidadeLeitmensal objLeitmensal)
        {
            // true selects Gravar's INSERT ... SET path, which writes every column including the
            // four key columns from the entity.
            Gravar(objLeitmensal, true);
        }
        #endregion

        #region Insert_1
        /// <summary>
        /// Gera as leituras do mês das unidades consumidoras do cadastro (UC_FATURAMENTO) da rota ou da faixa de rotas
        /// </summary>
        public void Insert_1(entidadeLeitmensal objLeitmensal)
        {
            // A single command holds the five date parameters and any optional cadastro filters
            // for the INSERT ... SELECT built below.
            MySqlCommand cmd = new MySqlCommand();

            // The whole statement goes into vAND and runs through QueryExecute. The column list
            // here and the SELECT list below are paired by position, so a column added to one must
            // be added to the other at the same place. For example, NUM fills MEDIDOR, ULTLEIT
            // fills LEIT_ANT, and SITUACAO fills SIT.
            vAND += " INSERT INTO LEITMENSAL (STATUS, ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, ROTA, SEQ, NOME, SIT, FASE, CLASSE, TA, MEDIDOR, MEDKVARH, CONST, CONSTFP, LEIT_ANT, KVARH, LEIT_REVERSO_ANT, LEIT_IRRIGANTE_ANT, INT_MICRO_GERACAO, ENDERECO, MUNICIP, DIAVENC, ARREDONDA, TENSAO, CPFCNPJ, RGIE, INSC, BANCO, AGENCIA, CONTACORRENTE, BANARREC, DT_LEITANT, DT_PROXIMA_LEIT, DT_VCTO, DT_APREST, DT_FATURAMENTO) ";
            // Each new row starts with STATUS 0, which Select_4 lists as pending and
            // SelectCountRotaRecebida does not count. ROTA keeps only the first four characters of
            // the cadastro route, so '01234567' is written as '0123'. The five dates are the same
            // for every generated row and come from the entity as parameters.
            vAND += " SELECT 0, ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, MID(ROTA, 1, 4), SEQUENCIA, NOME, SITUACAO, FASE, CLAS, TA, NUM, MEDKVARH, CONST, CONSTFP, ULTLEIT, ULTKVARH, ULTLEIT_REVERSO, ULTLEIT_IRRIGANTE, MICRO_GERACAO, END, CIDADE, DIAVENC, ARREDONDA, TENSAO, CPF_CNPJ, RG, INSC, BANCO, AGENC, CC, BANARREC, ?DT_LEITANT, ?DT_PROXIMA_LEIT, ?DT_VCTO, ?DT_APREST, ?DT_FATURAMENTO ";
            vAND += " FROM UC_FATURAMENTO ";
            // a unidade que já tem leitura no mês não é gerada de novo
            vAND += " WHERE NOT EXISTS (SELECT 1 FROM LEITMENSAL L WHERE L.UNID_ID = UC_FATURAMENTO.UNID_ID AND L.ZONA = UC_FATURAMENTO.ZONA AND L.LIVRO = UC_FATURAMENTO.LIVRO AND L.CONTA = UC_FATURAMENTO.CONTA) ";
            // These five parameters are always added, because the SELECT list above always names
            // them.
            cmd.Parameters.AddWithValue("?DT_LEITANT", objLeitmensal.DT_LEITANT);
            cmd.Parameters.AddWithValue("?DT_PROXIMA_LEIT", objLeitmensal.DT_PROXIMA_LEIT);
            cmd.Parameters.AddWithValue("?DT_VCTO", objLeitmensal.DT_VCTO);
            cmd.Parameters.AddWithValue("?DT_APREST", objLeitmensal.DT_APREST);
            cmd.Parameters.AddWithValue("?DT_FATURAMENTO", objLeitmensal.DT_FATURAMENTO);
            // These conditions continue the WHERE that NOT EXISTS opened, so each can start with
            // AND, and they name the UC_FATURAMENTO columns explicitly. UNID_ID and CONS_ID are
            // not offered as filters here, unlike in Filtrar.
            if (!string.IsNullOrEmpty(objLeitmensal.ZONA))
            {
                vAND += " AND UC_FATURAMENTO.ZONA = ?ZONA ";
                cmd.Parameters.AddWithValue("?ZONA", objLeitmensal.ZONA);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.LIVRO))
            {
                vAND += " AND UC_FATURAMENTO.LIVRO = ?LIVRO ";
                cmd.Parameters.AddWithValue("?LIVRO", objLeitmensal.LIVRO);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.CONTA))
            {
                vAND += " AND UC_FATURAMENTO.CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?CONTA", objLeitmensal.CONTA);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.ROTA))
            {
                // The route is matched on the same four-character prefix that is written to
                // LEITMENSAL.ROTA. A ROTA of '0123' therefore selects cadastro routes '0123',
                // '01230001' and so on.
                vAND += " AND MID(UC_FATURAMENTO.ROTA, 1, 4) = ?ROTA ";
                cmd.Parameters.AddWithValue("?ROTA", objLeitmensal.ROTA);
            }
            if (!string.IsNullOrEmpty(objLeitmensal.ROTA_INICIAL) && !string.IsNullOrEmpty(objLeitmensal.ROTA_FINAL))
            {
                // The range also applies to the four-character prefix cast to a number. With 1 to
                // 5, prefix '0003' becomes 3 and is included, while '0006' is left out.
                vAND += " AND CAST(MID(UC_FATURAMENTO.ROTA, 1, 4) AS UNSIGNED) BETWEEN ?ROTA_INICIAL AND ?ROTA_FINAL ";
                cmd.Parameters.AddWithValue("?ROTA_INICIAL", objLeitmensal.ROTA_INICIAL);
                cmd.Parameters.AddWithValue("?ROTA_FINAL", objLeitmensal.ROTA_FINAL);
            }

            // QueryExecute returns vAND followed by vORDERBY; this method sets no ORDER BY of its
            // own.
            Executar(cmd, QueryExecute);
        }
        #endregion

        #region Update
        /// <summary>
        /// Altera a leitura mensal da unidade consumidora
        /// </summary>
        public void Update(entidadeLeitmensal objLeitmensal)
        {
            // false selects Gravar's update path. Every column except the key is overwritten with
            // whatever the entity holds, so fields the caller did not load are written as they
            // stand.
            Gravar(objLeitmensal, false);
        }
        #endregion

        #region Update_1
        /// <summary>
        /// Registra a leitura do mês
        /// </summary>
        public void Update_1(entidadeLeitmensal objLeitmensal)
        {
            // Writes the current reading of each register, the occurrence, the reading date and
            // STATUS in one UPDATE keyed by ZONA, LIVRO, CONTA and UNID_ID. The consumption
            // columns are written separately by Update_2.
            MySqlCommand cmd = new MySqlCommand();

            vFILTER += "LEIT_ATUAL                  = ?LEIT_ATUAL, ";
            vFILTER += "LEITURA_ATUAL_PONTA         = ?LEITURA_ATUAL_PONTA, ";
            vFILTER += "LEITURA_ATUAL_INTERMEDIARIO = ?LEITURA_ATUAL_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ATUAL_FORA_PONTA    = ?LEITURA_ATUAL_FORA_PONTA, ";
            vFILTER += "LEIT_REVERSO_ATUAL          = ?LEIT_REVERSO_ATUAL, ";
            vFILTER += "LEIT_IRRIGANTE_ATUAL        = ?LEIT_IRRIGANTE_ATUAL, ";
            vFILTER += "KVARHATUAL                  = ?KVARHATUAL, ";
            vFILTER += "OCORRENC                    = ?OCORRENC, ";
            vFILTER += "DT_LEIT                     = ?DT_LEIT, ";
            // STATUS is the last pair and has no trailing comma, which closes the SET list before
            // AtualizarUnidade adds the WHERE.
            vFILTER += "STATUS                      = ?STATUS ";

            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objLeitmensal.LEIT_ATUAL);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_PONTA", objLeitmensal.LEITURA_ATUAL_PONTA);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_INTERMEDIARIO", objLeitmensal.LEITURA_ATUAL_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_FORA_PONTA", objLeitmensal.LEITURA_ATUAL_FORA_PONTA);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_ATUAL", objLeitmensal.LEIT_REVERSO_ATUAL);
            cmd.Parameters.AddWithValue("?LEIT_IRRIGANTE_ATUAL", objLeitmensal.LEIT_IRRIGANTE_ATUAL);
            cmd.Parameters.AddWithValue("?KVARHATUAL", objLeitmensal.KVARHATUAL);
            cmd.Parameters.AddWithValue("?OCORRENC", objLeitmensal.OCORRENC);
            cmd.Parameters.AddWithValue("?DT_LEIT", objLeitmensal.DT_LEIT);
            cmd.Parameters.AddWithValue("?STATUS", objLeitmensal.STATUS);

            AtualizarUnidade(cmd, objLeitmensal);
        }
        #endregion

        #region Update_2
        /// <summary>
        /// Grava o consumo calculado da leitura
        /// </summary>
        public void Update_2(entidadeLeitmensal objLeitmensal)
        {
            // Writes the computed consumption, residues, media and kWh per register for the unit's
            // key. The columns set here do not overlap those set by Update_1, so neither update
            // overwrites the other's values.
            MySqlCommand cmd = new MySqlCommand();

            vFILTER += "CONSUMO               = ?CONSUMO, ";
            vFILTER += "CONSUMOFAT            = ?CONSUMOFAT, ";
            vFILTER += "RESIDUO               = ?RESIDUO, ";
            vFILTER += "MEDIA                 = ?MEDIA, ";
            vFILTER += "KWH_PONTA             = ?KWH_PONTA, ";
            vFILTER += "RESIDUO_PONTA         = ?RESIDUO_PONTA, ";
            vFILTER += "KWH_INTERMEDIARIO     = ?KWH_INTERMEDIARIO, ";
            vFILTER += "RESIDUO_INTERMEDIARIO = ?RESIDUO_INTERMEDIARIO, ";
            vFILTER += "KWH_FORA_PONTA        = ?KWH_FORA_PONTA, ";
            vFILTER += "RESIDUO_FORA_PONTA    = ?RESIDUO_FORA_PONTA, ";
            vFILTER += "KWH_IRRIGANTE         = ?KWH_IRRIGANTE, ";
            vFILTER += "RESIDUO_IRRIGANTE     = ?RESIDUO_IRRIGANTE, ";
            vFILTER += "KWH_IRRIGANTE_FAT     = ?KWH_IRRIGANTE_FAT, ";
            vFILTER += "KWH_IRRIGANTE_RES     = ?KWH_IRRIGANTE_RES, ";
            vFILTER += "KWH_REVERSO           = ?KWH_REVERSO, ";
            vFILTER += "KWH_REVERSO_RES       = ?KWH_REVERSO_RES, ";
            vFILTER += "KWH_REVERSO_FAT       = ?KWH_REVERSO_FAT, ";
            // CONSUMOKVARH closes the SET list, so it is written without a comma.
            vFILTER += "CONSUMOKVARH          = ?CONSUMOKVARH ";

            cmd.Parameters.AddWithValue("?CONSUMO", objLeitmensal.CONSUMO);
            cmd.Parameters.AddWithValue("?CONSUMOFAT", objLeitmensal.CONSUMOFAT);
            cmd.Parameters.AddWithValue("?RESIDUO", objLeitmensal.RESIDUO);
            cmd.Parameters.AddWithValue("?MEDIA", objLeitmensal.MEDIA);
            cmd.Parameters.AddWithValue("?KWH_PONTA", objLeitmensal.KWH_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_PONTA", objLeitmensal.RESIDUO_PONTA);
            cmd.Parameters.AddWithValue("?KWH_INTERMEDIARIO", objLeitmensal.KWH_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?RESIDUO_INTERMEDIARIO", objLeitmensal.RESIDUO_INTERMEDIARIO);
            cmd.Parameters.AddWithValue("?KWH_FORA_PONTA", objLeitmensal.KWH_FORA_PONTA);
            cmd.Parameters.AddWithValue("?RESIDUO_FORA_PONTA", objLeitmensal.RESIDUO_FORA_PONTA);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE", objLeitmensal.KWH_IRRIGANTE);
            cmd.Parameters.AddWithValue("?RESIDUO_IRRIGANTE", objLeitmensal.RESIDUO_IRRIGANTE);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE_FAT", objLeitmensal.KWH_IRRIGANTE_FAT);
            cmd.Parameters.AddWithValue("?KWH_IRRIGANTE_RES", objLeitmensal.KWH_IRRIGANTE_RES);
            cmd.Parameters.AddWithValue("?KWH_REVERSO", objLeitmensal.KWH_REVERSO);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_RES", objLeitmensal.KWH_REVERSO_RES);
            cmd.Parameters.AddWithValue("?KWH_REVERSO_FAT", objLeitmensal.KWH_REVERSO_FAT);
            cmd.Parameters.AddWithValue("?CONSUMOKVARH", objLeitmensal.CONSUMOKVARH);

            AtualizarUnidade(cmd, objLeitmensal);
        }
        #endregion

        #region Update_3
        /// <summary>
        /// Marca a leitura como verificada na crítica
        /// </summary>
        public void Update_3(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // A single-column SET keyed on the unit. Select_7 lists rows with MEDIA_CRITICA = 1
            // and VERIFICADO = 0, so writing a non-zero VERIFICADO here takes the row off that
            // list.
            vFILTER += "VERIFICADO = ?VERIFICADO ";
            cmd.Parameters.AddWithValue("?VERIFICADO", objLeitmensal.VERIFICADO);

            AtualizarUnidade(cmd, objLeitmensal);
        }
        #endregion

        #region Update_4
        /// <summary>
        /// Marca a leitura com média crítica
        /// </summary>
        public void Update_4(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Writing 1 here places the row in Select_7's list for as long as its VERIFICADO stays
            // 0.
            vFILTER += "MEDIA_CRITICA = ?MEDIA_CRITICA ";
            cmd.Parameters.AddWithValue("?MEDIA_CRITICA", objLeitmensal.MEDIA_CRITICA);

            AtualizarUnidade(cmd, objLeitmensal);
        }
        #endregion

        #region Update_5
        /// <summary>
        /// Grava a leitura ajustada
        /// </summary>
        public void Update_5(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Only LEIT_AJUST changes; Select_2 reads it back next to LEIT_ATUAL.
            vFILTER += "LEIT_AJUST = ?LEIT_AJUST ";
            cmd.Parameters.AddWithValue("?LEIT_AJUST", objLeitmensal.LEIT_AJUST);

            AtualizarUnidade(cmd, objLeitmensal);
        }
        #endregion

        #region Update_7
        /// <summary>
        /// Altera a situação (STATUS) de todas as leituras da rota
        /// </summary>
        public void Update_7(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Unlike the other updates, this one is keyed by ROTA alone, so every LEITMENSAL row
            // with that exact route value receives the new STATUS.
            vFILTER += "STATUS = ?STATUS ";
            cmd.Parameters.AddWithValue("?STATUS", objLeitmensal.STATUS);

            // An exact text match, not the numeric range used elsewhere, so '0012' and '12' are
            // different routes here.
            vAND += " AND ROTA = ?ROTA ";
            cmd.Parameters.AddWithValue("?ROTA", objLeitmensal.ROTA);

            Executar(cmd, QueryUpdate);
        }
        #endregion

        #region UpdateLeituraAtualAPP
        /// <summary>
        /// Grava a leitura atual e a ocorrência enviadas pelo aplicativo de leitura
        /// </summary>
        public void UpdateLeituraAtualAPP(entidadeAgenciaVirtual objAgenciaVirtual)
        {
            // Copies the app's channel readings onto the register columns of LEITMENSAL, then keys
            // the UPDATE with the app's Zona, Livro, Conta and UC.
            MySqlCommand cmd = new MySqlCommand();

            vFILTER += "LEIT_ATUAL                  = ?LEIT_ATUAL, ";
            vFILTER += "LEITURA_ATUAL_PONTA         = ?LEITURA_ATUAL_PONTA, ";
            vFILTER += "LEITURA_ATUAL_INTERMEDIARIO = ?LEITURA_ATUAL_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ATUAL_FORA_PONTA    = ?LEITURA_ATUAL_FORA_PONTA, ";
            vFILTER += "LEIT_REVERSO_ATUAL          = ?LEIT_REVERSO_ATUAL, ";
            vFILTER += "LEIT_IRRIGANTE_ATUAL        = ?LEIT_IRRIGANTE_ATUAL, ";
            vFILTER += "OCORRENC                    = ?OCORRENC, ";
            // leitura recebida do aplicativo
            vFILTER += "STATUS = 1 ";

            // Each channel field feeds the column it is paired with in the SET list above. For
            // example, canal_004_ponta_leitura_atual goes to LEITURA_ATUAL_PONTA,
            // canal_103_reverso_leitura_atual to LEIT_REVERSO_ATUAL, and TipoOcorrenciaId to
            // OCORRENC.
            cmd.Parameters.AddWithValue("?LEIT_ATUAL", objAgenciaVirtual.canal_003_comum_leitura_atual);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_PONTA", objAgenciaVirtual.canal_004_ponta_leitura_atual);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_INTERMEDIARIO", objAgenciaVirtual.canal_006_intermediario_leitura_atual);
            cmd.Parameters.AddWithValue("?LEITURA_ATUAL_FORA_PONTA", objAgenciaVirtual.canal_008_foraponta_leitura_atual);
            cmd.Parameters.AddWithValue("?LEIT_REVERSO_ATUAL", objAgenciaVirtual.canal_103_reverso_leitura_atual);
            cmd.Parameters.AddWithValue("?LEIT_IRRIGANTE_ATUAL", objAgenciaVirtual.canal_003_irrigante_leitura_atual);
            cmd.Parameters.AddWithValue("?OCORRENC", objAgenciaVirtual.TipoOcorrenciaId);

            // DT_LEIT is written only when Atualiza_Data is true; otherwise the stored date is
            // kept. The clause starts with a comma because the STATUS pair ends without one,
            // giving STATUS = 1 , DT_LEIT = ?DT_LEIT.
            if (objAgenciaVirtual.Atualiza_Data)
            {
                vFILTER += ", DT_LEIT = ?DT_LEIT ";
                cmd.Parameters.AddWithValue("?DT_LEIT", objAgenciaVirtual.Atualizacao);
            }

            // The key is appended only after the SET list is final, because QueryUpdate is read on
            // the next line.
            FiltrarUnidade(cmd, objAgenciaVirtual.Zona, objAgenciaVirtual.Livro, objAgenciaVirtual.Conta, objAgenciaVirtual.UC);
            Executar(cmd, QueryUpdate);
        }
        #endregion

        #region Select
        /// <summary>
        /// Consulta a leitura atual e o consumo
        /// </summary>
        public DataTable Select(entidadeLeitmensal objLeitmensal)
        {
            // Returns the current readings, consumption, media and kWh per register for the rows
            // Filtrar selects. No vORDERBY is set here, so the row order is not defined.
            vFILTER += "LEIT_ATUAL, ";
            vFILTER += "LEITURA_ATUAL_PONTA, ";
            vFILTER += "LEITURA_ATUAL_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ATUAL_FORA_PONTA, ";
            vFILTER += "LEIT_REVERSO_ATUAL, ";
            vFILTER += "LEIT_IRRIGANTE_ATUAL, ";
            vFILTER += "CONSUMO, ";
            vFILTER += "OCORRENC, ";
            vFILTER += "MEDIA, ";
            vFILTER += "KVARHATUAL, ";
            vFILTER += "KVARH, ";
            vFILTER += "KWH_PONTA, ";
            vFILTER += "KWH_INTERMEDIARIO, ";
            vFILTER += "KWH_FORA_PONTA ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Select_1
        /// <summary>
        /// Consulta as leituras anterior e atual, resíduos e consumos da unidade consumidora
        /// </summary>
        public DataTable Select_1(entidadeLeitmensal objLeitmensal)
        {
            // The key columns come back with the previous and current readings, residues and kWh
            // of every register, so each row carries the values the unit-keyed updates need. Rows
            // are sorted by ROTA and SEQ.
            vFILTER += "STATUS, ";
            vFILTER += "UNID_ID, ";
            vFILTER += "ZONA, ";
            vFILTER += "LIVRO, ";
            vFILTER += "CONTA, ";
            vFILTER += "LEIT_ANT, ";
            vFILTER += "LEIT_ATUAL, ";
            vFILTER += "KVARH, ";
            vFILTER += "KVARHATUAL, ";
            vFILTER += "OCORRENC, ";
            vFILTER += "MEDIA, ";
            vFILTER += "RESIDUO, ";
            vFILTER += "CONSUMO, ";
            vFILTER += "LEIT_REVERSO_ANT, ";
            vFILTER += "LEIT_REVERSO_ATUAL, ";
            vFILTER += "KWH_REVERSO, ";
            vFILTER += "KWH_REVERSO_RES, ";
            vFILTER += "LEIT_IRRIGANTE_ANT, ";
            vFILTER += "LEIT_IRRIGANTE_ATUAL, ";
            vFILTER += "KWH_IRRIGANTE, ";
            vFILTER += "KWH_IRRIGANTE_RES, ";
            vFILTER += "LEITURA_ANT_PONTA, ";
            vFILTER += "LEITURA_ATUAL_PONTA, ";
            vFILTER += "LEITURA_ANT_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ATUAL_INTERMEDIARIO, ";
            vFILTER += "LEITURA_ANT_FORA_PONTA, ";
            vFILTER += "LEITURA_ATUAL_FORA_PONTA, ";
            vFILTER += "KWH_PONTA, ";
            vFILTER += "KWH_INTERMEDIARIO, ";
            vFILTER += "KWH_FORA_PONTA, ";
            vFILTER += "RESIDUO_PONTA, ";
            vFILTER += "RESIDUO_INTERMEDIARIO, ";
            vFILTER += "RESIDUO_FORA_PONTA, ";
            vFILTER += "VERIFICADO, ";
            vFILTER += "MEDIA_CRITICA, ";
            vFILTER += "FOTO_EVIDENCIA, ";
            vFILTER += "MEDIDOR, ";
            vFILTER += "MEDKVARH, ";
            vFILTER += "DT_LEIT, ";
            vFILTER += "DT_LEITANT, ";
            vFILTER += "INT_MICRO_GERACAO, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_PONTA, ";
            vFILTER += "LEIT_ATUAL_REVERSO_PONTA, ";
            vFILTER += "RESIDUO_REVERSO_PONTA, ";
            vFILTER += "KWH_REVERSO_PONTA, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_INTERMEDIARIO, ";
            vFILTER += "LEIT_ATUAL_REVERSO_INTERMEDIARIO, ";
            vFILTER += "RESIDUO_REVERSO_INTERMEDIARIO, ";
            vFILTER += "KWH_REVERSO_INTERMEDIARIO, ";
            vFILTER += "LEIT_ANTERIOR_REVERSO_FORA_PONTA, ";
            vFILTER += "LEIT_ATUAL_REVERSO_FORA_PONTA, ";
            vFILTER += "RESIDUO_REVERSO_FORA_PONTA, ";
            vFILTER += "KWH_REVERSO_FORA_PONTA ";

            vORDERBY = " ORDER BY ROTA, SEQ ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Select_2
        /// <summary>
        /// Consulta a leitura atual e a leitura ajustada
        /// </summary>
        public DataTable Select_2(entidadeLeitmensal objLeitmensal)
        {
            // Returns the two values that Update_1 and Update_5 write, for the rows Filtrar
            // selects.
            vFILTER += "LEIT_ATUAL, ";
            vFILTER += "LEIT_AJUST ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Select_3
        /// <summary>
        /// Consulta as leituras na ordem da rota (rota e sequência)
        /// </summary>
        public DataTable Select_3(entidadeLeitmensal objLeitmensal)
        {
            // An empty condition leaves only Filtrar's entity filters, so an entity with nothing
            // set lists the whole table in route order.
            return ConsultarNaOrdemDaRota(objLeitmensal, "");
        }
        #endregion

        #region Select_4
        /// <summary>
        /// Consulta as leituras ainda não feitas
        /// </summary>
        public DataTable Select_4(entidadeLeitmensal objLeitmensal)
        {
            // leituras pendentes
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND STATUS = 0 ");
        }
        #endregion

        #region Select_5
        /// <summary>
        /// Consulta as leituras já feitas ou recebidas
        /// </summary>
        public DataTable Select_5(entidadeLeitmensal objLeitmensal)
        {
            // leituras feitas
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND STATUS <> 0 ");
        }
        #endregion

        #region Select_6
        /// <summary>
        /// Consulta as leituras com ocorrência
        /// </summary>
        public DataTable Select_6(entidadeLeitmensal objLeitmensal)
        {
            // leituras com ocorrência informada
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND IFNULL(OCORRENC, '') NOT IN ('', '0') ");
        }
        #endregion

        #region Select_7
        /// <summary>
        /// Consulta as leituras com média crítica ainda não verificadas
        /// </summary>
        public DataTable Select_7(entidadeLeitmensal objLeitmensal)
        {
            // média crítica sem verificação
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND MEDIA_CRITICA = 1 AND VERIFICADO = 0 ");
        }
        #endregion

        #region Select_8
        /// <summary>
        /// Quantidade de leituras e consumo total por rota
        /// </summary>
        public DataTable Select_8(entidadeLeitmensal objLeitmensal)
        {
            // Produces ROTA, the row count as QTDE and SUM(CONSUMO) as CONSUMO for each route.
            // GROUP BY sits in vORDERBY so it lands after the conditions, as in SELECT ROTA,
            // COUNT(*) AS QTDE, SUM(CONSUMO) AS CONSUMO FROM LEITMENSAL WHERE 1 = 1 AND ZONA =
            // ?ZONA GROUP BY ROTA ORDER BY ROTA. A route whose CONSUMO values are all NULL gets
            // NULL rather than 0.
            vFILTER += "ROTA, ";
            vFILTER += "COUNT(*) AS QTDE, ";
            vFILTER += "SUM(CONSUMO) AS CONSUMO ";

            vORDERBY = " GROUP BY ROTA ORDER BY ROTA ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Select_9
        /// <summary>
        /// Consulta as leituras com foto de evidência
        /// </summary>
        public DataTable Select_9(entidadeLeitmensal objLeitmensal)
        {
            // Returns the key columns, route position, occurrence and reading date, enough to
            // identify each unit whose reading has FOTO_EVIDENCIA = 1.
            vFILTER += "ZONA, ";
            vFILTER += "LIVRO, ";
            vFILTER += "CONTA, ";
            vFILTER += "UNID_ID, ";
            vFILTER += "ROTA, ";
            vFILTER += "SEQ, ";
            vFILTER += "OCORRENC, ";
            vFILTER += "DT_LEIT ";

            // leituras com foto de evidência
            vAND += " AND FOTO_EVIDENCIA = 1 ";

            // The FOTO_EVIDENCIA condition sits in vAND before Consultar adds the entity filters,
            // and the rows come back in route order.
            vORDERBY = " ORDER BY ROTA, SEQ ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Select_10
        /// <summary>
        /// Consulta as leituras das unidades com microgeração
        /// </summary>
        public DataTable Select_10(entidadeLeitmensal objLeitmensal)
        {
            // unidades com microgeração
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND INT_MICRO_GERACAO = 1 ");
        }
        #endregion

        #region Select_10_1
        /// <summary>
        /// Consulta as leituras das unidades com microgeração distribuída
        /// </summary>
        public DataTable Select_10_1(entidadeLeitmensal objLeitmensal)
        {
            // unidades com microgeração distribuída
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND MICRO_GERACAO_DISTRIBUIDA = 1 ");
        }
        #endregion

        #region Select_11
        /// <summary>
        /// Consulta as leituras das unidades com medição de irrigante
        /// </summary>
        public DataTable Select_11(entidadeLeitmensal objLeitmensal)
        {
            // unidades com leitura de irrigante
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND IFNULL(LEIT_IRRIGANTE_ANT, '') <> '' ");
        }
        #endregion

        #region Select_12
        /// <summary>
        /// Consulta as leituras das unidades com medição horária (ponta e fora de ponta)
        /// </summary>
        public DataTable Select_12(entidadeLeitmensal objLeitmensal)
        {
            // unidades com leitura de ponta
            return ConsultarNaOrdemDaRota(objLeitmensal, " AND IFNULL(LEITURA_ANT_PONTA, '') <> '' ");
        }
        #endregion

        #region SelectCount
        /// <summary>
        /// Quantidade de leituras
        /// </summary>
        public DataTable SelectCount(entidadeLeitmensal objLeitmensal)
        {
            // Without GROUP BY, COUNT(*) returns exactly one row, with QTDE 0 when nothing
            // matches. An entity with nothing set counts the whole table.
            vFILTER += "COUNT(*) AS QTDE ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region SelectCountRota
        /// <summary>
        /// Quantidade de unidades consumidoras por rota (em UNID_ID)
        /// </summary>
        public DataTable SelectCountRota(entidadeLeitmensal objLeitmensal)
        {
            // The count is aliased UNID_ID, so in the returned table that column holds the number
            // of rows per route, not a unit id.
            vFILTER += "ROTA, ";
            vFILTER += "COUNT(*) AS UNID_ID ";

            vORDERBY = " GROUP BY ROTA ORDER BY ROTA ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region SelectCountRotaRecebida
        /// <summary>
        /// Quantidade de leituras recebidas por rota (em UNID_ID)
        /// </summary>
        public DataTable SelectCountRotaRecebida(entidadeLeitmensal objLeitmensal)
        {
            // Same shape as SelectCountRota, limited to STATUS <> 0. A route with no such row is
            // absent from the result rather than reported as 0. Paired by ROTA with
            // SelectCountRota's rows, it gives received against total, for example 40 of 50.
            vFILTER += "ROTA, ";
            vFILTER += "COUNT(*) AS UNID_ID ";

            // leituras já recebidas
            vAND += " AND STATUS <> 0 ";

            vORDERBY = " GROUP BY ROTA ORDER BY ROTA ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region SelectOthersTables_1
        /// <summary>
        /// Datas de leitura anterior e atual
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeLeitmensal objLeitmensal)
        {
            // DISTINCT is written at the start of vFILTER, so it applies to the pair (DT_LEITANT,
            // DT_LEIT). Rows sharing both dates collapse into one, while rows with two different
            // DT_LEIT values return two rows.
            vFILTER += "DISTINCT DT_LEITANT AS DT_LEITANT, ";
            vFILTER += "DT_LEIT ";

            return Consultar(objLeitmensal);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Exclui a leitura mensal da unidade consumidora
        /// </summary>
        public void Delete(entidadeLeitmensal objLeitmensal)
        {
            // Removes the rows whose ZONA, LIVRO, CONTA and UNID_ID all match the entity.
            // FiltrarUnidade adds all four conditions whether or not they are set, so every key
            // value must be supplied.
            MySqlCommand cmd = new MySqlCommand();

            FiltrarUnidade(cmd, objLeitmensal.ZONA, objLeitmensal.LIVRO, objLeitmensal.CONTA, objLeitmensal.UNID_ID);

            Executar(cmd, QueryDelete);
        }
        #endregion

        #region Delete_1
        /// <summary>
        /// Exclui as leituras mensais da rota
        /// </summary>
        public void Delete_1(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // Removes every row with exactly this ROTA text; a route written with a different
            // number of leading zeros does not match, unlike the numeric range of Delete_2.
            vAND += " AND ROTA = ?ROTA ";
            cmd.Parameters.AddWithValue("?ROTA", objLeitmensal.ROTA);

            Executar(cmd, QueryDelete);
        }
        #endregion

        #region Delete_2
        /// <summary>
        /// Exclui as leituras mensais da faixa de rotas
        /// </summary>
        public void Delete_2(entidadeLeitmensal objLeitmensal)
        {
            MySqlCommand cmd = new MySqlCommand();

            // The range is added without checking either end, unlike Filtrar, so both ROTA_INICIAL
            // and ROTA_FINAL must be set. Rows whose ROTA, cast to a number, lies between them
            // inclusively are removed. For example, 1 to 3 removes '0001', '2' and '03'.
            vAND += " AND CAST(ROTA AS UNSIGNED) BETWEEN ?ROTA_INICIAL AND ?ROTA_FINAL ";
            cmd.Parameters.AddWithValue("?ROTA_INICIAL", objLeitmensal.ROTA_INICIAL);
            cmd.Parameters.AddWithValue("?ROTA_FINAL", objLeitmensal.ROTA_FINAL);

            Executar(cmd, QueryDelete);
        }
        #endregion
    }
}
