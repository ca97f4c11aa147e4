/*
 * Reads and writes rows of the CODIGO table in MySQL, keyed by the string NUM, from an
 * entidadeCodigo. Inserts and updates come in three widths, picked by the _1 and _2 suffixes, and
 * all go through Gravar. Its flags add the accounting columns and the CODCLASS and CODPROD pair.
 * Deletes match either NUM or SITUACAO. Select through Select_3 only append their conditions and
 * order, then share Consultar, which adds the full column list and binds every value a condition
 * might use; SelectMax computes the next NUM on its own. Every method appends to the instance's
 * string fields, which are never cleared, and reads a Query property only once its parts are in
 * place.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalCodigo
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// Set to a single space by the reads; CODIGO is queried without joins.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Conditions after "WHERE 1 = 1", each starting with "AND "; with none, every row matches.
        /// Select with NUM "12" and SITUACAO "A" leaves "AND NUM = ?NUM AND SITUACAO = ?SITUACAO ".
        /// </summary>
        private string vAND;
        /// <summary>
        /// Assigned, not appended, by each select before Consultar runs; Consultar itself never
        /// sets it.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CODIGO " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CODIGO SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CODIGO SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CODIGO WHERE 1 = 1 " + vAND; } }

        /* Métodos */
        /// <summary>
        /// Grava o código com os dados do código
        /// </summary>
        public void Insert(entidadeCodigo objCodigo)
        {
            // Gravar's three flags are insert-or-update, accounting columns, and CODCLASS/CODPROD.
            // Insert writes only the base columns plus NUM.
            Gravar(objCodigo, true, false, false);
        }

        /// <summary>
        /// Grava o código com os dados do código e as contas contábeis
        /// </summary>
        public void Insert_1(entidadeCodigo objCodigo)
        {
            // Adds the ten CTA_ and ID_CTA_ columns to the base set.
            Gravar(objCodigo, true, true, false);
        }

        /// <summary>
        /// Grava o código com os dados do código, as contas contábeis e a classificação da NF3e (CODCLASS, CODPROD)
        /// </summary>
        public void Insert_2(entidadeCodigo objCodigo)
        {
            // Widest insert: the base columns, the ten accounting columns, then CODCLASS and
            // CODPROD.
            Gravar(objCodigo, true, true, true);
        }

        /// <summary>
        /// Atualiza os dados do código pelo NUM
        /// </summary>
        public void Update(entidadeCodigo objCodigo)
        {
            // Updates match on NUM, which goes into vAND instead of the SET list, so NUM itself is
            // never changed.
            Gravar(objCodigo, false, false, false);
        }

        /// <summary>
        /// Atualiza os dados do código e as contas contábeis pelo NUM
        /// </summary>
        public void Update_1(entidadeCodigo objCodigo)
        {
            // Same columns as Insert_1, written to the row whose NUM matches.
            Gravar(objCodigo, false, true, false);
        }

        /// <summary>
        /// Atualiza os dados do código, as contas contábeis e a classificação da NF3e pelo NUM
        /// </summary>
        public void Update_2(entidadeCodigo objCodigo)
        {
            // Same columns as Insert_2, written to the row whose NUM matches.
            Gravar(objCodigo, false, true, true);
        }

        /// <summary>
        /// Exclui o código pelo NUM
        /// </summary>
        public void Delete(entidadeCodigo objCodigo)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                // fat_BD is chosen before the transaction manager is obtained.
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Limits the delete to one NUM. It must be appended before QueryDelete is
                    // read; without it the statement is "DELETE FROM CODIGO WHERE 1 = 1 ".
                    vAND += "AND NUM = ?NUM ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?NUM", objCodigo.NUM);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // cmd is still null when the connection or factory step throws first.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Exclui os códigos da SITUACAO informada
        /// </summary>
        public void Delete_1(entidadeCodigo objCodigo)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Removes every row sharing the given SITUACAO, not a single code.
                    vAND += "AND SITUACAO = ?SITUACAO ";

                    cmd = new MySqlCommand(QueryDelete);
                    cmd.Parameters.AddWithValue("?SITUACAO", objCodigo.SITUACAO);

                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the caller sees the original exception after the command
                // is disposed.
                throw;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Códigos filtrados pelos campos informados (NUM, SITUACAO)
        /// </summary>
        public DataTable Select(entidadeCodigo objCodigo)
        {
            // NUM and SITUACAO filter only when non-empty. No parameters are bound here because
            // Consultar binds them all. An entity with both empty returns every code.
            if (!string.IsNullOrEmpty(objCodigo.NUM)) { vAND += "AND NUM = ?NUM "; }
            if (!string.IsNullOrEmpty(objCodigo.SITUACAO)) { vAND += "AND SITUACAO = ?SITUACAO "; }
            vORDERBY = "ORDER BY NUM ";

            return Consultar(objCodigo);
        }

        /// <summary>
        /// Códigos cuja descrição contém a DESCRI informada
        /// </summary>
        public DataTable Select_1(entidadeCodigo objCodigo)
        {
            // Unlike Select, this condition is always added. Consultar binds ?DESCRI as "%" +
            // DESCRI + "%", so "TAR" matches any description containing it.
            vAND += "AND DESCRI LIKE ?DESCRI ";
            vORDERBY = "ORDER BY NUM ";

            return Consultar(objCodigo);
        }

        /// <summary>
        /// Códigos com valor novo a vigorar até a DATANOVA informada
        /// </summary>
        public DataTable Select_2(entidadeCodigo objCodigo)
        {
            // Returns the codes whose DATANOVA falls on or before the given value, earliest first,
            // with NUM breaking ties.
            vAND += "AND DATANOVA <= ?DATANOVA ";
            vORDERBY = "ORDER BY DATANOVA, NUM ";

            return Consultar(objCodigo);
        }

        /// <summary>
        /// Códigos da classificação da NF3e CODCLASS informada
        /// </summary>
        public DataTable Select_3(entidadeCodigo objCodigo)
        {
            // Exact match on CODCLASS; its value is bound in Consultar.
            vAND += "AND CODCLASS = ?CODCLASS ";
            vORDERBY = "ORDER BY NUM ";

            return Consultar(objCodigo);
        }

        /// <summary>
        /// Próximo número de código (maior NUM + 1) em NUMNOVO
        /// </summary>
        public DataTable SelectMax(entidadeCodigo objCodigo)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The select has no parameters; the text is "SELECT IFNULL(...) + 1 AS NUMNOVO
                // FROM CODIGO WHERE 1 = 1" followed by whatever vAND holds.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //campos da consulta
                    vFILTER += "IFNULL(MAX(CAST(NUM AS UNSIGNED)), 0) + 1 AS NUMNOVO ";

                    //junções
                    vINNERJOIN = " ";

                    // The aggregate yields a single row, so no order is needed. MAX runs over NUM
                    // cast to UNSIGNED, so values compare as numbers: with NUMs "9" and "10" the
                    // result is 11, where a text maximum would pick "9". An empty table gives
                    // IFNULL(NULL, 0) + 1 = 1.
                    vORDERBY = " ";

                    cmd = new MySqlCommand(QuerySelect);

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
        /// INSERT (NUM informado) ou UPDATE pelo NUM dos dados do código, com as contas contábeis e a classificação da NF3e quando pedidas
        /// </summary>
        private void Gravar(entidadeCodigo objCodigo, bool blnInsert, bool blnContas, bool blnNF3e)
        {
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The base SET list, written on every insert and update. It ends without a
                    // comma, so the optional groups below must each begin with ", ".
                    vFILTER += "DESCRI               = ?DESCRI, ";
                    vFILTER += "UN                   = ?UN, ";
                    vFILTER += "LIMITKWH             = ?LIMITKWH, ";
                    vFILTER += "VALOR                = ?VALOR, ";
                    vFILTER += "DATANOVA             = ?DATANOVA, ";
                    vFILTER += "FLGCASC              = ?FLGCASC, ";
                    vFILTER += "FLGPISCOF            = ?FLGPISCOF, ";
                    vFILTER += "FLGCONV115           = ?FLGCONV115, ";
                    vFILTER += "CLASCONV115          = ?CLASCONV115, ";
                    vFILTER += "SITUACAO             = ?SITUACAO, ";
                    vFILTER += "FLGSITUC             = ?FLGSITUC, ";
                    vFILTER += "FLGPROC              = ?FLGPROC, ";
                    vFILTER += "FLGMEDIDOR           = ?FLGMEDIDOR, ";
                    vFILTER += "FLG_MEDIDORES        = ?FLG_MEDIDORES, ";
                    vFILTER += "FLG_RAMAL            = ?FLG_RAMAL, ";
                    vFILTER += "FLG_VERIFICAMEDIDOR  = ?FLG_VERIFICAMEDIDOR ";

                    // The optional pairs start with a comma because they follow the last base
                    // pair: with blnContas true the text continues "FLG_VERIFICAMEDIDOR =
                    // ?FLG_VERIFICAMEDIDOR , CTA_CRED_REC_ASS = ?CTA_CRED_REC_ASS ...".
                    if (blnContas)
                    {
                        vFILTER += ", CTA_CRED_REC_ASS     = ?CTA_CRED_REC_ASS ";
                        vFILTER += ", CTA_CRED_REC_NASS    = ?CTA_CRED_REC_NASS ";
                        vFILTER += ", CTA_CRE_ARRE         = ?CTA_CRE_ARRE ";
                        vFILTER += ", CTA_DEB_ARRE         = ?CTA_DEB_ARRE ";
                        vFILTER += ", CTA_DEB_FAT          = ?CTA_DEB_FAT ";
                        vFILTER += ", ID_CTA_CRED_REC_ASS  = ?ID_CTA_CRED_REC_ASS ";
                        vFILTER += ", ID_CTA_CRED_REC_NASS = ?ID_CTA_CRED_REC_NASS ";
                        vFILTER += ", ID_CTA_CRE_ARRE      = ?ID_CTA_CRE_ARRE ";
                        vFILTER += ", ID_CTA_DEB_ARRE      = ?ID_CTA_DEB_ARRE ";
                        vFILTER += ", ID_CTA_DEB_FAT       = ?ID_CTA_DEB_FAT ";
                    }
                    // Checked separately from blnContas, though the public methods only pass it as
                    // true together with blnContas.
                    if (blnNF3e)
                    {
                        vFILTER += ", CODCLASS             = ?CODCLASS ";
                        vFILTER += ", CODPROD              = ?CODPROD ";
                    }

                    // On insert, NUM is a written column and must come from the caller, since no
                    // key is generated here. On update it only identifies the row, so Update_1's
                    // text ends "... WHERE 1 = 1 AND NUM = ?NUM ".
                    if (blnInsert) { vFILTER += ", NUM = ?NUM "; }
                    else { vAND += "AND NUM = ?NUM "; }

                    // The Query property is read only now, after vFILTER and vAND are final.
                    cmd = new MySqlCommand(blnInsert ? QueryInsert : QueryUpdate);
                    // Every value is bound regardless of the flags; the text built above decides
                    // which placeholders are referenced.
                    cmd.Parameters.AddWithValue("?NUM", objCodigo.NUM);
                    cmd.Parameters.AddWithValue("?DESCRI", objCodigo.DESCRI);
                    cmd.Parameters.AddWithValue("?UN", objCodigo.UN);
                    cmd.Parameters.AddWithValue("?LIMITKWH", objCodigo.LIMITKWH);
                    cmd.Parameters.AddWithValue("?VALOR", objCodigo.VALOR);
                    cmd.Parameters.AddWithValue("?DATANOVA", objCodigo.DATANOVA);
                    cmd.Parameters.AddWithValue("?FLGCASC", objCodigo.FLGCASC);
                    cmd.Parameters.AddWithValue("?FLGPISCOF", objCodigo.FLGPISCOF);
                    cmd.Parameters.AddWithValue("?FLGCONV115", objCodigo.FLGCONV115);
                    cmd.Parameters.AddWithValue("?CLASCONV115", objCodigo.CLASCONV115);
                    cmd.Parameters.AddWithValue("?SITUACAO", objCodigo.SITUACAO);
                    cmd.Parameters.AddWithValue("?FLGSITUC", objCodigo.FLGSITUC);
                    cmd.Parameters.AddWithValue("?FLGPROC", objCodigo.FLGPROC);
                    cmd.Parameters.AddWithValue("?FLGMEDIDOR", objCodigo.FLGMEDIDOR);
                    cmd.Parameters.AddWithValue("?FLG_MEDIDORES", objCodigo.FLG_MEDIDORES);
                    cmd.Parameters.AddWithValue("?FLG_RAMAL", objCodigo.FLG_RAMAL);
                    cmd.Parameters.AddWithValue("?FLG_VERIFICAMEDIDOR", objCodigo.FLG_VERIFICAMEDIDOR);
                    cmd.Parameters.AddWithValue("?CTA_CRED_REC_ASS", objCodigo.CTA_CRED_REC_ASS);
                    cmd.Parameters.AddWithValue("?CTA_CRED_REC_NASS", objCodigo.CTA_CRED_REC_NASS);
                    cmd.Parameters.AddWithValue("?CTA_CRE_ARRE", objCodigo.CTA_CRE_ARRE);
                    cmd.Parameters.AddWithValue("?CTA_DEB_ARRE", objCodigo.CTA_DEB_ARRE);
                    cmd.Parameters.AddWithValue("?CTA_DEB_FAT", objCodigo.CTA_DEB_FAT);
                    cmd.Parameters.AddWithValue("?ID_CTA_CRED_REC_ASS", objCodigo.ID_CTA_CRED_REC_ASS);
                    cmd.Parameters.AddWithValue("?ID_CTA_CRED_REC_NASS", objCodigo.ID_CTA_CRED_REC_NASS);
                    cmd.Parameters.AddWithValue("?ID_CTA_CRE_ARRE", objCodigo.ID_CTA_CRE_ARRE);
                    cmd.Parameters.AddWithValue("?ID_CTA_DEB_ARRE", objCodigo.ID_CTA_DEB_ARRE);
                    cmd.Parameters.AddWithValue("?ID_CTA_DEB_FAT", objCodigo.ID_CTA_DEB_FAT);
                    cmd.Parameters.AddWithValue("?CODCLASS", objCodigo.CODCLASS);
                    cmd.Parameters.AddWithValue("?CODPROD", objCodigo.CODPROD);

                    // Nothing is returned, so callers get no row count.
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
        /// Consulta os códigos com as condições e a ordem montadas em vAND e vORDERBY
        /// </summary>
        private DataTable Consultar(entidadeCodigo objCodigo)
        {
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The column list covers every field Gravar can write, including both optional
                // groups, so every select returns the same shape.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    //campos da consulta
                    vFILTER += "NUM, ";
                    vFILTER += "DESCRI, ";
                    vFILTER += "UN, ";
                    vFILTER += "LIMITKWH, ";
                    vFILTER += "VALOR, ";
                    vFILTER += "DATANOVA, ";
                    vFILTER += "FLGCASC, ";
                    vFILTER += "FLGPISCOF, ";
                    vFILTER += "FLGCONV115, ";
                    vFILTER += "CLASCONV115, ";
                    vFILTER += "SITUACAO, ";
                    vFILTER += "FLGSITUC, ";
                    vFILTER += "FLGPROC, ";
                    vFILTER += "FLGMEDIDOR, ";
                    vFILTER += "FLG_MEDIDORES, ";
                    vFILTER += "FLG_RAMAL, ";
                    vFILTER += "FLG_VERIFICAMEDIDOR, ";
                    vFILTER += "CTA_CRED_REC_ASS, ";
                    vFILTER += "CTA_CRED_REC_NASS, ";
                    vFILTER += "CTA_CRE_ARRE, ";
                    vFILTER += "CTA_DEB_ARRE, ";
                    vFILTER += "CTA_DEB_FAT, ";
                    vFILTER += "ID_CTA_CRED_REC_ASS, ";
                    vFILTER += "ID_CTA_CRED_REC_NASS, ";
                    vFILTER += "ID_CTA_CRE_ARRE, ";
                    vFILTER += "ID_CTA_DEB_ARRE, ";
                    vFILTER += "ID_CTA_DEB_FAT, ";
                    vFILTER += "CODCLASS, ";
                    // Last column without a comma, since " FROM CODIGO" follows in QuerySelect.
                    vFILTER += "CODPROD ";

                    vINNERJOIN = " ";

                    // QuerySelect is read here, after the caller set vAND and vORDERBY and this
                    // method set vFILTER and vINNERJOIN.
                    cmd = new MySqlCommand(QuerySelect);
                    // All five values a select can reference are bound, because Consultar does not
                    // know which conditions the caller appended; Select_2's text, for example,
                    // uses only ?DATANOVA.
                    cmd.Parameters.AddWithValue("?NUM", objCodigo.NUM);
                    cmd.Parameters.AddWithValue("?SITUACAO", objCodigo.SITUACAO);
                    // The % wrapping serves the LIKE in Select_1, the only condition that refers
                    // to ?DESCRI.
                    cmd.Parameters.AddWithValue("?DESCRI", "%" + objCodigo.DESCRI + "%");
                    cmd.Parameters.AddWithValue("?DATANOVA", objCodigo.DATANOVA);
                    cmd.Parameters.AddWithValue("?CODCLASS", objCodigo.CODCLASS);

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
    }
}
