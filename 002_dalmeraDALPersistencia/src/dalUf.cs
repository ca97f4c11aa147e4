/*
 * Queries the UF table in two ways: it filters UF rows by code, abbreviation or description, or it
 * joins MUNIC to list the municipalities linked to one UF. Each method appends columns to vFILTER
 * and conditions to vAND, sets vINNERJOIN and vORDERBY, and then reads QuerySelect to build the
 * text. SelectOthersTables binds parameters only for filled fields, while the other three methods
 * always bind one. A MySql transaction manager runs each command and is disposed by its using
 * block, and finally disposes the command.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    public class dalUf
    {
        /* Variáveis */
        private string vFILTER;
        private string vINNERJOIN;
        private string vAND;
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM UF " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }

        /* Métodos */
        /// <summary>
        /// UFs filtradas pelos campos informados (COD, UF, CODNUM)
        /// </summary>
        public DataTable SelectOthersTables(entidadeUf objUf)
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
                    cmd = new MySqlCommand();

                    //campos da consulta
                    vFILTER += "COD, ";
                    vFILTER += "UF, ";
                    vFILTER += "DESCR, ";
                    vFILTER += "CODNUM ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    if (!string.IsNullOrEmpty(objUf.COD)) { vAND += "AND COD = ?COD "; cmd.Parameters.AddWithValue("?COD", objUf.COD); }
                    if (!string.IsNullOrEmpty(objUf.UF)) { vAND += "AND UF = ?UF "; cmd.Parameters.AddWithValue("?UF", objUf.UF); }
                    if (objUf.CODNUM != 0) { vAND += "AND CODNUM = ?CODNUM "; cmd.Parameters.AddWithValue("?CODNUM", objUf.CODNUM); }

                    vORDERBY = "ORDER BY UF ";

                    // Example: UF = "SP", COD empty and CODNUM 0 give SELECT COD, UF, DESCR,
                    // CODNUM FROM UF   WHERE 1 = 1 AND UF = ?UF  ORDER BY UF.
                    cmd.CommandText = QuerySelect;

                    // GetDataTable's result is kept in dtRetorno and returned after the using
                    // block has disposed the manager.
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
        /// UFs cuja descrição contém a DESCR informada
        /// </summary>
        public DataTable SelectOthersTables_1(entidadeUf objUf)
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
                    //campos da consulta
                    vFILTER += "COD, ";
                    vFILTER += "UF, ";
                    vFILTER += "DESCR ";

                    //junções
                    vINNERJOIN = " ";

                    //condições
                    vAND += "AND DESCR LIKE ?DESCR ";

                    vORDERBY = "ORDER BY DESCR ";

                    // Here the command is built after the text is complete, by passing QuerySelect
                    // to the constructor, and the parameter is added afterwards. Unlike
                    // SelectOthersTables, the condition is always present.
                    cmd = new MySqlCommand(QuerySelect);
                    // The value is wrapped in %, so LIKE matches DESCR anywhere in the text: DESCR
                    // = "ara" binds %ara%. A null DESCR concatenates as empty and gives %%, which
                    // matches every non-null DESCR. Any % or _ inside DESCR also act as wildcards.
                    cmd.Parameters.AddWithValue("?DESCR", "%" + objUf.DESCR + "%");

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
        /// Municípios (MUNIC) da UF de CODNUM informado
        /// </summary>
        public DataTable SelectOthersTables_2(entidadeUf objUf)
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
                    //campos da consulta
                    vFILTER += "MUNIC.COD, ";
                    // Columns are qualified with MUNIC. because UF also has COD and CODNUM
                    // columns, which would otherwise be ambiguous after the join.
                    vFILTER += "MUNIC.NOME, ";
                    vFILTER += "MUNIC.CODNUM ";

                    //junções
                    vINNERJOIN = "INNER JOIN MUNIC ON MUNIC.CODUF = UF.CODNUM ";

                    //condições
                    vAND += "AND UF.CODNUM = ?CODNUM ";

                    vORDERBY = "ORDER BY MUNIC.NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    // CODNUM is bound even when it is 0, so zero searches for municipalities of a
                    // UF whose CODNUM is 0 instead of dropping the filter. The inner join on
                    // MUNIC.CODUF = UF.CODNUM leaves out a UF that has no municipalities.
                    cmd.Parameters.AddWithValue("?CODNUM", objUf.CODNUM);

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
        /// Municípios (MUNIC) da UF de sigla informada
        /// </summary>
        public DataTable SelectOthersTables_3(entidadeUf objUf)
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
                    //campos da consulta
                    vFILTER += "MUNIC.COD, ";
                    vFILTER += "MUNIC.NOME, ";
                    vFILTER += "MUNIC.CODNUM, ";
                    // UF.UF is returned with the municipality columns, so each row also carries
                    // the abbreviation it was selected by.
                    vFILTER += "UF.UF ";

                    //junções
                    vINNERJOIN = "INNER JOIN MUNIC ON MUNIC.CODUF = UF.CODNUM ";

                    //condições
                    vAND += "AND UF.UF = ?UF ";

                    vORDERBY = "ORDER BY MUNIC.NOME ";

                    cmd = new MySqlCommand(QuerySelect);
                    // Bound with no emptiness check, unlike SelectOthersTables. The condition
                    // UF.UF = ?UF always stays in the WHERE, and rows come back ordered by
                    // MUNIC.NOME.
                    cmd.Parameters.AddWithValue("?UF", objUf.UF);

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
