/*
 * Reads and writes the CONSUMOS table, where each consumer unit row carries a twelve-position
 * history of eight monthly fields, named by a prefix plus an index from 0 to 11. Each public
 * method builds SQL text in the instance fields vFILTER, vAND and vORDERBY through the private
 * helpers and binds values from an entidadeConsumos to a MySqlCommand. It then hands the command
 * to Executar, or to Consultar for reads, which run it through the manager returned by
 * FabricaGerenciadorTransacao. The helpers must run before a query property is read, because the
 * properties only concatenate whatever the fields hold at that moment.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// vFILTER and vAND are only ever appended to and never cleared, so a second call on the same
    /// instance builds its SQL on top of the text left by the first. Each method's statement reads
    /// correctly only when those fields start out null, which C# concatenation treats as an empty
    /// string.
    /// </summary>
    public class dalConsumos
    {
        /* Variáveis */
        private string vFILTER;
        /// <summary>
        /// A null field concatenates as an empty string, so any of these fields left unset simply
        /// adds nothing to the query text that reads it.
        /// </summary>
        private string vINNERJOIN;
        /// <summary>
        /// Holds the " AND ..." conditions that follow "WHERE 1 = 1" in QuerySelect, QueryUpdate
        /// and QueryDelete, so that every condition can begin with AND. With no conditions, those
        /// statements match every row. Insert_1 and Execute instead put a whole statement here,
        /// which they read through QueryExecute.
        /// </summary>
        private string vAND;
        /// <summary>
        /// Only Consultar assigns this, with = rather than +=. In Insert_1 and Execute it is still
        /// null when QueryExecute is read, so it adds nothing after their statement.
        /// </summary>
        private string vORDERBY;

        // Query Select
        protected string QuerySelect { get { return "SELECT " + vFILTER + " FROM CONSUMOS " + vINNERJOIN + " WHERE 1 = 1 " + vAND + " " + vORDERBY; } }
        // Query Insert
        protected string QueryInsert { get { return "INSERT INTO CONSUMOS SET " + vFILTER; } }
        // Query Update
        protected string QueryUpdate { get { return "UPDATE CONSUMOS SET " + vFILTER + " WHERE 1 = 1 " + vAND; } }
        // Query Delete
        protected string QueryDelete { get { return "DELETE FROM CONSUMOS WHERE 1 = 1 " + vAND; } }
        // Query Execute: comando completo montado em vAND
        protected string QueryExecute { get { return vAND + " " + vORDERBY; } }

        // campos de cada mês do histórico (posições 0 a 11)
        private static readonly string[] CAMPOS_MES = { "DIAS", "LEIT", "MESANO", "CONSUMO", "DATAPAG", "VALOR", "OCORRENCIA", "MEDIA" };

        // colunas da consulta: a unidade consumidora e os campos strCampos dos 12 meses, mês a mês (blnMesAMes) ou campo a campo
        private void ColunasDoHistorico(bool blnMesAMes, params string[] strCampos)
        {
            // The five unit columns always come first, and every listed field then follows as
            // prefix plus month index. With the eight CAMPOS_MES prefixes that is 5 + 8 × 12 = 101
            // columns. With the four fields of Select_2 it is 5 + 48 = 53.
            vFILTER += "ZONA, LIVRO, CONTA, CONS_ID, UNID_ID";
            if (blnMesAMes)
            {
                // Month-major order. For ("MESANO", "CONSUMO") the columns run MESANO0, CONSUMO0,
                // MESANO1, CONSUMO1, and so on up to MESANO11, CONSUMO11.
                for (int i = 0; i <= 11; i++)
                    foreach (string strCampo in strCampos)
                        vFILTER += ", " + strCampo + i;
            }
            else
            {
                // Field-major order. For ("MESANO", "CONSUMO") the columns run MESANO0 through
                // MESANO11 and then CONSUMO0 through CONSUMO11.
                foreach (string strCampo in strCampos)
                    for (int i = 0; i <= 11; i++)
                        vFILTER += ", " + strCampo + i;
            }
            vFILTER += " ";
        }

        // a unidade consumidora gravada na inclusão
        private void CamposDaUnidade(MySqlCommand cmd, entidadeConsumos objConsumos)
        {
            // Each assignment here ends with a comma because a field list from CamposDoHistorico
            // or CamposDoMesAtual must follow, and that list's last entry has none. Calling this
            // helper alone would leave a trailing comma in the SET clause.
            vFILTER += "ZONA         = ?ZONA, ";
            vFILTER += "LIVRO        = ?LIVRO, ";
            vFILTER += "CONTA        = ?CONTA, ";
            vFILTER += "CONS_ID      = ?CONS_ID, ";
            vFILTER += "UNID_ID      = ?UNID_ID, ";

            // Each parameter name must match its ?NAME placeholder in vFILTER exactly. These five
            // names do not clash with the month parameters that come after them.
            cmd.Parameters.AddWithValue("?ZONA", objConsumos.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConsumos.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConsumos.CONTA);
            cmd.Parameters.AddWithValue("?CONS_ID", objConsumos.CONS_ID);
            cmd.Parameters.AddWithValue("?UNID_ID", objConsumos.UNID_ID);
        }

        // os 12 meses do histórico
        private void CamposDoHistorico(MySqlCommand cmd, entidadeConsumos objConsumos)
        {
            // Writes all 96 history columns (8 prefixes × 12 positions), grouped by prefix. Only
            // the final MEDIA11 entry lacks a comma, so this list can close a SET clause, and any
            // assignment placed before it must end in ", ".
            vFILTER += "DIAS0        = ?DIAS0, ";
            vFILTER += "DIAS1        = ?DIAS1, ";
            vFILTER += "DIAS2        = ?DIAS2, ";
            vFILTER += "DIAS3        = ?DIAS3, ";
            vFILTER += "DIAS4        = ?DIAS4, ";
            vFILTER += "DIAS5        = ?DIAS5, ";
            vFILTER += "DIAS6        = ?DIAS6, ";
            vFILTER += "DIAS7        = ?DIAS7, ";
            vFILTER += "DIAS8        = ?DIAS8, ";
            vFILTER += "DIAS9        = ?DIAS9, ";
            vFILTER += "DIAS10       = ?DIAS10, ";
            vFILTER += "DIAS11       = ?DIAS11, ";
            vFILTER += "LEIT0        = ?LEIT0, ";
            vFILTER += "LEIT1        = ?LEIT1, ";
            vFILTER += "LEIT2        = ?LEIT2, ";
            vFILTER += "LEIT3        = ?LEIT3, ";
            vFILTER += "LEIT4        = ?LEIT4, ";
            vFILTER += "LEIT5        = ?LEIT5, ";
            vFILTER += "LEIT6        = ?LEIT6, ";
            vFILTER += "LEIT7        = ?LEIT7, ";
            vFILTER += "LEIT8        = ?LEIT8, ";
            vFILTER += "LEIT9        = ?LEIT9, ";
            vFILTER += "LEIT10       = ?LEIT10, ";
            vFILTER += "LEIT11       = ?LEIT11, ";
            vFILTER += "MESANO0      = ?MESANO0, ";
            vFILTER += "MESANO1      = ?MESANO1, ";
            vFILTER += "MESANO2      = ?MESANO2, ";
            vFILTER += "MESANO3      = ?MESANO3, ";
            vFILTER += "MESANO4      = ?MESANO4, ";
            vFILTER += "MESANO5      = ?MESANO5, ";
            vFILTER += "MESANO6      = ?MESANO6, ";
            vFILTER += "MESANO7      = ?MESANO7, ";
            vFILTER += "MESANO8      = ?MESANO8, ";
            vFILTER += "MESANO9      = ?MESANO9, ";
            vFILTER += "MESANO10     = ?MESANO10, ";
            vFILTER += "MESANO11     = ?MESANO11, ";
            vFILTER += "CONSUMO0     = ?CONSUMO0, ";
            vFILTER += "CONSUMO1     = ?CONSUMO1, ";
            vFILTER += "CONSUMO2     = ?CONSUMO2, ";
            vFILTER += "CONSUMO3     = ?CONSUMO3, ";
            vFILTER += "CONSUMO4     = ?CONSUMO4, ";
            vFILTER += "CONSUMO5     = ?CONSUMO5, ";
            vFILTER += "CONSUMO6     = ?CONSUMO6, ";
            vFILTER += "CONSUMO7     = ?CONSUMO7, ";
            vFILTER += "CONSUMO8     = ?CONSUMO8, ";
            vFILTER += "CONSUMO9     = ?CONSUMO9, ";
            vFILTER += "CONSUMO10    = ?CONSUMO10, ";
            vFILTER += "CONSUMO11    = ?CONSUMO11, ";
            vFILTER += "DATAPAG0     = ?DATAPAG0, ";
            vFILTER += "DATAPAG1     = ?DATAPAG1, ";
            vFILTER += "DATAPAG2     = ?DATAPAG2, ";
            vFILTER += "DATAPAG3     = ?DATAPAG3, ";
            vFILTER += "DATAPAG4     = ?DATAPAG4, ";
            vFILTER += "DATAPAG5     = ?DATAPAG5, ";
            vFILTER += "DATAPAG6     = ?DATAPAG6, ";
            vFILTER += "DATAPAG7     = ?DATAPAG7, ";
            vFILTER += "DATAPAG8     = ?DATAPAG8, ";
            vFILTER += "DATAPAG9     = ?DATAPAG9, ";
            vFILTER += "DATAPAG10    = ?DATAPAG10, ";
            vFILTER += "DATAPAG11    = ?DATAPAG11, ";
            vFILTER += "VALOR0       = ?VALOR0, ";
            vFILTER += "VALOR1       = ?VALOR1, ";
            vFILTER += "VALOR2       = ?VALOR2, ";
            vFILTER += "VALOR3       = ?VALOR3, ";
            vFILTER += "VALOR4       = ?VALOR4, ";
            vFILTER += "VALOR5       = ?VALOR5, ";
            vFILTER += "VALOR6       = ?VALOR6, ";
            vFILTER += "VALOR7       = ?VALOR7, ";
            vFILTER += "VALOR8       = ?VALOR8, ";
            vFILTER += "VALOR9       = ?VALOR9, ";
            vFILTER += "VALOR10      = ?VALOR10, ";
            vFILTER += "VALOR11      = ?VALOR11, ";
            vFILTER += "OCORRENCIA0  = ?OCORRENCIA0, ";
            vFILTER += "OCORRENCIA1  = ?OCORRENCIA1, ";
            vFILTER += "OCORRENCIA2  = ?OCORRENCIA2, ";
            vFILTER += "OCORRENCIA3  = ?OCORRENCIA3, ";
            vFILTER += "OCORRENCIA4  = ?OCORRENCIA4, ";
            vFILTER += "OCORRENCIA5  = ?OCORRENCIA5, ";
            vFILTER += "OCORRENCIA6  = ?OCORRENCIA6, ";
            vFILTER += "OCORRENCIA7  = ?OCORRENCIA7, ";
            vFILTER += "OCORRENCIA8  = ?OCORRENCIA8, ";
            vFILTER += "OCORRENCIA9  = ?OCORRENCIA9, ";
            vFILTER += "OCORRENCIA10 = ?OCORRENCIA10, ";
            vFILTER += "OCORRENCIA11 = ?OCORRENCIA11, ";
            vFILTER += "MEDIA0       = ?MEDIA0, ";
            vFILTER += "MEDIA1       = ?MEDIA1, ";
            vFILTER += "MEDIA2       = ?MEDIA2, ";
            vFILTER += "MEDIA3       = ?MEDIA3, ";
            vFILTER += "MEDIA4       = ?MEDIA4, ";
            vFILTER += "MEDIA5       = ?MEDIA5, ";
            vFILTER += "MEDIA6       = ?MEDIA6, ";
            vFILTER += "MEDIA7       = ?MEDIA7, ";
            vFILTER += "MEDIA8       = ?MEDIA8, ";
            vFILTER += "MEDIA9       = ?MEDIA9, ";
            vFILTER += "MEDIA10      = ?MEDIA10, ";
            vFILTER += "MEDIA11      = ?MEDIA11 ";

            // One parameter for each of the 96 placeholders above, taking the same-named property
            // of the entity.
            cmd.Parameters.AddWithValue("?DIAS0", objConsumos.DIAS0);
            cmd.Parameters.AddWithValue("?DIAS1", objConsumos.DIAS1);
            cmd.Parameters.AddWithValue("?DIAS2", objConsumos.DIAS2);
            cmd.Parameters.AddWithValue("?DIAS3", objConsumos.DIAS3);
            cmd.Parameters.AddWithValue("?DIAS4", objConsumos.DIAS4);
            cmd.Parameters.AddWithValue("?DIAS5", objConsumos.DIAS5);
            cmd.Parameters.AddWithValue("?DIAS6", objConsumos.DIAS6);
            cmd.Parameters.AddWithValue("?DIAS7", objConsumos.DIAS7);
            cmd.Parameters.AddWithValue("?DIAS8", objConsumos.DIAS8);
            cmd.Parameters.AddWithValue("?DIAS9", objConsumos.DIAS9);
            cmd.Parameters.AddWithValue("?DIAS10", objConsumos.DIAS10);
            cmd.Parameters.AddWithValue("?DIAS11", objConsumos.DIAS11);
            cmd.Parameters.AddWithValue("?LEIT0", objConsumos.LEIT0);
            cmd.Parameters.AddWithValue("?LEIT1", objConsumos.LEIT1);
            cmd.Parameters.AddWithValue("?LEIT2", objConsumos.LEIT2);
            cmd.Parameters.AddWithValue("?LEIT3", objConsumos.LEIT3);
            cmd.Parameters.AddWithValue("?LEIT4", objConsumos.LEIT4);
            cmd.Parameters.AddWithValue("?LEIT5", objConsumos.LEIT5);
            cmd.Parameters.AddWithValue("?LEIT6", objConsumos.LEIT6);
            cmd.Parameters.AddWithValue("?LEIT7", objConsumos.LEIT7);
            cmd.Parameters.AddWithValue("?LEIT8", objConsumos.LEIT8);
            cmd.Parameters.AddWithValue("?LEIT9", objConsumos.LEIT9);
            cmd.Parameters.AddWithValue("?LEIT10", objConsumos.LEIT10);
            cmd.Parameters.AddWithValue("?LEIT11", objConsumos.LEIT11);
            cmd.Parameters.AddWithValue("?MESANO0", objConsumos.MESANO0);
            cmd.Parameters.AddWithValue("?MESANO1", objConsumos.MESANO1);
            cmd.Parameters.AddWithValue("?MESANO2", objConsumos.MESANO2);
            cmd.Parameters.AddWithValue("?MESANO3", objConsumos.MESANO3);
            cmd.Parameters.AddWithValue("?MESANO4", objConsumos.MESANO4);
            cmd.Parameters.AddWithValue("?MESANO5", objConsumos.MESANO5);
            cmd.Parameters.AddWithValue("?MESANO6", objConsumos.MESANO6);
            cmd.Parameters.AddWithValue("?MESANO7", objConsumos.MESANO7);
            cmd.Parameters.AddWithValue("?MESANO8", objConsumos.MESANO8);
            cmd.Parameters.AddWithValue("?MESANO9", objConsumos.MESANO9);
            cmd.Parameters.AddWithValue("?MESANO10", objConsumos.MESANO10);
            cmd.Parameters.AddWithValue("?MESANO11", objConsumos.MESANO11);
            cmd.Parameters.AddWithValue("?CONSUMO0", objConsumos.CONSUMO0);
            cmd.Parameters.AddWithValue("?CONSUMO1", objConsumos.CONSUMO1);
            cmd.Parameters.AddWithValue("?CONSUMO2", objConsumos.CONSUMO2);
            cmd.Parameters.AddWithValue("?CONSUMO3", objConsumos.CONSUMO3);
            cmd.Parameters.AddWithValue("?CONSUMO4", objConsumos.CONSUMO4);
            cmd.Parameters.AddWithValue("?CONSUMO5", objConsumos.CONSUMO5);
            cmd.Parameters.AddWithValue("?CONSUMO6", objConsumos.CONSUMO6);
            cmd.Parameters.AddWithValue("?CONSUMO7", objConsumos.CONSUMO7);
            cmd.Parameters.AddWithValue("?CONSUMO8", objConsumos.CONSUMO8);
            cmd.Parameters.AddWithValue("?CONSUMO9", objConsumos.CONSUMO9);
            cmd.Parameters.AddWithValue("?CONSUMO10", objConsumos.CONSUMO10);
            cmd.Parameters.AddWithValue("?CONSUMO11", objConsumos.CONSUMO11);
            cmd.Parameters.AddWithValue("?DATAPAG0", objConsumos.DATAPAG0);
            cmd.Parameters.AddWithValue("?DATAPAG1", objConsumos.DATAPAG1);
            cmd.Parameters.AddWithValue("?DATAPAG2", objConsumos.DATAPAG2);
            cmd.Parameters.AddWithValue("?DATAPAG3", objConsumos.DATAPAG3);
            cmd.Parameters.AddWithValue("?DATAPAG4", objConsumos.DATAPAG4);
            cmd.Parameters.AddWithValue("?DATAPAG5", objConsumos.DATAPAG5);
            cmd.Parameters.AddWithValue("?DATAPAG6", objConsumos.DATAPAG6);
            cmd.Parameters.AddWithValue("?DATAPAG7", objConsumos.DATAPAG7);
            cmd.Parameters.AddWithValue("?DATAPAG8", objConsumos.DATAPAG8);
            cmd.Parameters.AddWithValue("?DATAPAG9", objConsumos.DATAPAG9);
            cmd.Parameters.AddWithValue("?DATAPAG10", objConsumos.DATAPAG10);
            cmd.Parameters.AddWithValue("?DATAPAG11", objConsumos.DATAPAG11);
            cmd.Parameters.AddWithValue("?VALOR0", objConsumos.VALOR0);
            cmd.Parameters.AddWithValue("?VALOR1", objConsumos.VALOR1);
            cmd.Parameters.AddWithValue("?VALOR2", objConsumos.VALOR2);
            cmd.Parameters.AddWithValue("?VALOR3", objConsumos.VALOR3);
            cmd.Parameters.AddWithValue("?VALOR4", objConsumos.VALOR4);
            cmd.Parameters.AddWithValue("?VALOR5", objConsumos.VALOR5);
            cmd.Parameters.AddWithValue("?VALOR6", objConsumos.VALOR6);
            cmd.Parameters.AddWithValue("?VALOR7", objConsumos.VALOR7);
            cmd.Parameters.AddWithValue("?VALOR8", objConsumos.VALOR8);
            cmd.Parameters.AddWithValue("?VALOR9", objConsumos.VALOR9);
            cmd.Parameters.AddWithValue("?VALOR10", objConsumos.VALOR10);
            cmd.Parameters.AddWithValue("?VALOR11", objConsumos.VALOR11);
            cmd.Parameters.AddWithValue("?OCORRENCIA0", objConsumos.OCORRENCIA0);
            cmd.Parameters.AddWithValue("?OCORRENCIA1", objConsumos.OCORRENCIA1);
            cmd.Parameters.AddWithValue("?OCORRENCIA2", objConsumos.OCORRENCIA2);
            cmd.Parameters.AddWithValue("?OCORRENCIA3", objConsumos.OCORRENCIA3);
            cmd.Parameters.AddWithValue("?OCORRENCIA4", objConsumos.OCORRENCIA4);
            cmd.Parameters.AddWithValue("?OCORRENCIA5", objConsumos.OCORRENCIA5);
            cmd.Parameters.AddWithValue("?OCORRENCIA6", objConsumos.OCORRENCIA6);
            cmd.Parameters.AddWithValue("?OCORRENCIA7", objConsumos.OCORRENCIA7);
            cmd.Parameters.AddWithValue("?OCORRENCIA8", objConsumos.OCORRENCIA8);
            cmd.Parameters.AddWithValue("?OCORRENCIA9", objConsumos.OCORRENCIA9);
            cmd.Parameters.AddWithValue("?OCORRENCIA10", objConsumos.OCORRENCIA10);
            cmd.Parameters.AddWithValue("?OCORRENCIA11", objConsumos.OCORRENCIA11);
            cmd.Parameters.AddWithValue("?MEDIA0", objConsumos.MEDIA0);
            cmd.Parameters.AddWithValue("?MEDIA1", objConsumos.MEDIA1);
            cmd.Parameters.AddWithValue("?MEDIA2", objConsumos.MEDIA2);
            cmd.Parameters.AddWithValue("?MEDIA3", objConsumos.MEDIA3);
            cmd.Parameters.AddWithValue("?MEDIA4", objConsumos.MEDIA4);
            cmd.Parameters.AddWithValue("?MEDIA5", objConsumos.MEDIA5);
            cmd.Parameters.AddWithValue("?MEDIA6", objConsumos.MEDIA6);
            cmd.Parameters.AddWithValue("?MEDIA7", objConsumos.MEDIA7);
            cmd.Parameters.AddWithValue("?MEDIA8", objConsumos.MEDIA8);
            cmd.Parameters.AddWithValue("?MEDIA9", objConsumos.MEDIA9);
            cmd.Parameters.AddWithValue("?MEDIA10", objConsumos.MEDIA10);
            cmd.Parameters.AddWithValue("?MEDIA11", objConsumos.MEDIA11);
        }

        // o mês atual (posição 0) do histórico
        private void CamposDoMesAtual(MySqlCommand cmd, entidadeConsumos objConsumos)
        {
            // Only the eight columns of position 0. As with CamposDoHistorico, the last entry has
            // no comma, so this list can close a SET clause.
            vFILTER += "DIAS0       = ?DIAS0, ";
            vFILTER += "LEIT0       = ?LEIT0, ";
            vFILTER += "MESANO0     = ?MESANO0, ";
            vFILTER += "CONSUMO0    = ?CONSUMO0, ";
            vFILTER += "DATAPAG0    = ?DATAPAG0, ";
            vFILTER += "VALOR0      = ?VALOR0, ";
            vFILTER += "OCORRENCIA0 = ?OCORRENCIA0, ";
            vFILTER += "MEDIA0      = ?MEDIA0 ";

            cmd.Parameters.AddWithValue("?DIAS0", objConsumos.DIAS0);
            cmd.Parameters.AddWithValue("?LEIT0", objConsumos.LEIT0);
            cmd.Parameters.AddWithValue("?MESANO0", objConsumos.MESANO0);
            cmd.Parameters.AddWithValue("?CONSUMO0", objConsumos.CONSUMO0);
            cmd.Parameters.AddWithValue("?DATAPAG0", objConsumos.DATAPAG0);
            cmd.Parameters.AddWithValue("?VALOR0", objConsumos.VALOR0);
            cmd.Parameters.AddWithValue("?OCORRENCIA0", objConsumos.OCORRENCIA0);
            cmd.Parameters.AddWithValue("?MEDIA0", objConsumos.MEDIA0);
        }

        // o histórico da unidade consumidora: ZONA, LIVRO, CONTA e UNID_ID
        private void FiltrarUnidade(MySqlCommand cmd, entidadeConsumos objConsumos)
        {
            // All four conditions are added whatever the entity holds. An empty ZONA, LIVRO or
            // CONTA, or a zero UNID_ID, is still compared, so it matches only rows holding that
            // same value. CONS_ID is not part of this key.
            vAND += " AND ZONA = ?ZONA ";
            vAND += " AND LIVRO = ?LIVRO ";
            vAND += " AND CONTA = ?CONTA ";
            vAND += " AND UNID_ID = ?UNID_ID ";
            cmd.Parameters.AddWithValue("?ZONA", objConsumos.ZONA);
            cmd.Parameters.AddWithValue("?LIVRO", objConsumos.LIVRO);
            cmd.Parameters.AddWithValue("?CONTA", objConsumos.CONTA);
            cmd.Parameters.AddWithValue("?UNID_ID", objConsumos.UNID_ID);
        }

        // filtros: os campos informados na entidade
        private void FiltrarCamposInformados(MySqlCommand cmd, entidadeConsumos objConsumos)
        {
            // A condition and its parameter are added only for the key values the entity actually
            // carries. An entity with every key empty or zero adds no condition at all, and the
            // statement then reaches every row of CONSUMOS.
            if (!string.IsNullOrEmpty(objConsumos.ZONA))
            {
                vAND += " AND ZONA = ?ZONA ";
                cmd.Parameters.AddWithValue("?ZONA", objConsumos.ZONA);
            }
            if (!string.IsNullOrEmpty(objConsumos.LIVRO))
            {
                vAND += " AND LIVRO = ?LIVRO ";
                cmd.Parameters.AddWithValue("?LIVRO", objConsumos.LIVRO);
            }
            if (!string.IsNullOrEmpty(objConsumos.CONTA))
            {
                vAND += " AND CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?CONTA", objConsumos.CONTA);
            }
            // A zero UNID_ID counts as not given, so a unit whose id really is 0 cannot be
            // selected through this filter.
            if (objConsumos.UNID_ID != 0)
            {
                vAND += " AND UNID_ID = ?UNID_ID ";
                cmd.Parameters.AddWithValue("?UNID_ID", objConsumos.UNID_ID);
            }
            // CONS_ID can narrow the match here, unlike in FiltrarUnidade.
            if (objConsumos.CONS_ID != 0)
            {
                vAND += " AND CONS_ID = ?CONS_ID ";
                cmd.Parameters.AddWithValue("?CONS_ID", objConsumos.CONS_ID);
            }
        }

        // executa o comando montado em cmd com o texto strQuery
        private void Executar(MySqlCommand cmd, string strQuery)
        {
            // Runs a statement that returns no rows. The caller must already have bound every
            // parameter its text refers to.
            IGerenciadorTransacao gerenciador = null;

            try
            {
                // The connection is set to fat_BD before the manager is obtained; Consultar keeps
                // the same order.
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                // The using block disposes the manager when the statement finishes or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // The text is assigned only now, so it carries everything the caller's helpers
                    // appended to the fields.
                    cmd.CommandText = strQuery;
                    gerenciador.Execute(cmd);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
            finally
            {
                // The command is disposed here in every case, so the caller cannot reuse cmd after
                // this returns.
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        // SELECT das colunas postas em vFILTER, filtrado pelos campos informados, na ordem da unidade consumidora
        private DataTable Consultar(entidadeConsumos objConsumos)
        {
            // The caller must already have put the column list in vFILTER, as ColunasDoHistorico
            // does. Otherwise the text would read "SELECT  FROM CONSUMOS" with no columns.
            DataTable dtRetorno = null;
            MySqlCommand cmd = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {
                ConexaoBD objConexao = new ConexaoBD();
                objConexao.SetarConexaoBanco(TipoBDConexao.fat_BD);

                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Here the command is created inside the manager's using block. The filters go
                    // straight onto it, so they bind their parameters to the same command that
                    // will run.
                    cmd = new MySqlCommand();

                    FiltrarCamposInformados(cmd, objConsumos);

                    // Rows come back sorted by the unit key: ZONA, then LIVRO, then CONTA.
                    vORDERBY = " ORDER BY ZONA, LIVRO, CONTA ";

                    cmd.CommandText = QuerySelect;
                    // GetDataTable fills the result from the command. Any exception reaches the
                    // caller through the bare rethrow, after the finally block has disposed the
                    // command.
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

        #region Insert
        /// <summary>
        /// Inclui o histórico de consumo da unidade consumidora
        /// </summary>
        public void Insert(entidadeConsumos objConsumos)
        {
            // Produces "INSERT INTO CONSUMOS SET ZONA = ?ZONA, ..., MEDIA11 = ?MEDIA11", which
            // covers 101 columns.
            MySqlCommand cmd = new MySqlCommand();

            // This call must come first: its list ends in a comma and needs the history list to
            // close the SET clause.
            CamposDaUnidade(cmd, objConsumos);
            CamposDoHistorico(cmd, objConsumos);

            Executar(cmd, QueryInsert);
        }
        #endregion

        #region Insert_1
        /// <summary>
        /// Cria o histórico de consumo (vazio) das unidades consumidoras do cadastro que ainda não o têm
        /// </summary>
        public void Insert_1(entidadeConsumos objConsumos)
        {
            // Builds a complete INSERT ... SELECT in vAND, which QueryExecute then returns as is.
            MySqlCommand cmd = new MySqlCommand();

            // Only the five unit columns are given, so the history columns of each new row take
            // the table's defaults.
            vAND += " INSERT INTO CONSUMOS (ZONA, LIVRO, CONTA, CONS_ID, UNID_ID) ";
            vAND += " SELECT UC_FATURAMENTO.ZONA, UC_FATURAMENTO.LIVRO, UC_FATURAMENTO.CONTA, UC_FATURAMENTO.CONS_ID, UC_FATURAMENTO.UNID_ID ";
            vAND += " FROM UC_FATURAMENTO ";
            // A unit is skipped when any CONSUMOS row already has its UNID_ID, whatever its ZONA,
            // LIVRO or CONTA. Running this a second time with the same filters inserts nothing
            // more.
            vAND += " WHERE NOT EXISTS (SELECT 1 FROM CONSUMOS WHERE CONSUMOS.UNID_ID = UC_FATURAMENTO.UNID_ID) ";
            // Optional filters on UC_FATURAMENTO. They follow the same empty-or-zero rule as
            // FiltrarCamposInformados, without CONS_ID. With no filter given, every unit missing
            // from CONSUMOS gets a row.
            if (!string.IsNullOrEmpty(objConsumos.ZONA))
            {
                vAND += " AND UC_FATURAMENTO.ZONA = ?ZONA ";
                cmd.Parameters.AddWithValue("?ZONA", objConsumos.ZONA);
            }
            if (!string.IsNullOrEmpty(objConsumos.LIVRO))
            {
                vAND += " AND UC_FATURAMENTO.LIVRO = ?LIVRO ";
                cmd.Parameters.AddWithValue("?LIVRO", objConsumos.LIVRO);
            }
            if (!string.IsNullOrEmpty(objConsumos.CONTA))
            {
                vAND += " AND UC_FATURAMENTO.CONTA = ?CONTA ";
                cmd.Parameters.AddWithValue("?CONTA", objConsumos.CONTA);
            }
            if (objConsumos.UNID_ID != 0)
            {
                vAND += " AND UC_FATURAMENTO.UNID_ID = ?UNID_ID ";
                cmd.Parameters.AddWithValue("?UNID_ID", objConsumos.UNID_ID);
            }

            Executar(cmd, QueryExecute);
        }
        #endregion

        #region Insert_2
        /// <summary>
        /// Inclui o histórico de consumo só com o mês atual (posição 0)
        /// </summary>
        public void Insert_2(entidadeConsumos objConsumos)
        {
            // Writes the unit columns and position 0 only, so positions 1 to 11 of the new row
            // take the table's defaults.
            MySqlCommand cmd = new MySqlCommand();

            CamposDaUnidade(cmd, objConsumos);
            CamposDoMesAtual(cmd, objConsumos);

            Executar(cmd, QueryInsert);
        }
        #endregion

        #region Update
        /// <summary>
        /// Altera o histórico de consumo da unidade consumidora
        /// </summary>
        public void Update(entidadeConsumos objConsumos)
        {
            // Rewrites CONS_ID and all 96 history columns of the rows that match the unit key.
            MySqlCommand cmd = new MySqlCommand();

            // This entry needs its trailing comma because the history list follows it in the same
            // SET clause.
            vFILTER += "CONS_ID      = ?CONS_ID, ";
            cmd.Parameters.AddWithValue("?CONS_ID", objConsumos.CONS_ID);
            CamposDoHistorico(cmd, objConsumos);

            // The WHERE conditions always use ZONA, LIVRO, CONTA and UNID_ID, and never CONS_ID,
            // since CONS_ID is the value being written.
            FiltrarUnidade(cmd, objConsumos);

            Executar(cmd, QueryUpdate);
        }
        #endregion

        #region Update_1
        /// <summary>
        /// Altera o mês atual (posição 0) do histórico de consumo
        /// </summary>
        public void Update_1(entidadeConsumos objConsumos)
        {
            // Only position 0 changes; positions 1 to 11 keep their values.
            MySqlCommand cmd = new MySqlCommand();

            CamposDoMesAtual(cmd, objConsumos);

            FiltrarUnidade(cmd, objConsumos);

            Executar(cmd, QueryUpdate);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Exclui o histórico de consumo
        /// </summary>
        public void Delete(entidadeConsumos objConsumos)
        {
            // The conditions follow the empty-or-zero rule of FiltrarCamposInformados. An entity
            // with no key given leaves only "WHERE 1 = 1", which removes every row of CONSUMOS.
            MySqlCommand cmd = new MySqlCommand();

            FiltrarCamposInformados(cmd, objConsumos);

            Executar(cmd, QueryDelete);
        }
        #endregion

        #region Execute
        /// <summary>
        /// Virada do mês: desloca o histórico de consumo, liberando a posição 0 para o mês novo
        /// </summary>
        public void Execute(entidadeConsumos objConsumos)
        {
            // Builds "UPDATE CONSUMOS SET DIAS11 = DIAS10, ..., MEDIA1 = MEDIA0 WHERE 1 = 1 AND
            // ..." in vAND. That is 11 × 8 = 88 assignments, and QueryExecute returns the text as
            // is.
            MySqlCommand cmd = new MySqlCommand();

            // desloca os meses do histórico uma posição (11 <- 10 ... 1 <- 0); o MySQL atribui da esquerda para a direita
            vAND += " UPDATE CONSUMOS SET ";
            // Counting down matters because each assignment sees the values already written to its
            // left. If 1 <- 0 came first, 2 <- 1 would copy the new value at 1, and every position
            // would end up with the position-0 values. The old position 11 is overwritten and
            // lost. Position 0 keeps its old values, since nothing here clears it.
            for (int i = 11; i > 0; i--)
            {
                vAND += "DIAS" + i + " = DIAS" + (i - 1) + ", LEIT" + i + " = LEIT" + (i - 1) + ", MESANO" + i + " = MESANO" + (i - 1) + ", CONSUMO" + i + " = CONSUMO" + (i - 1) + ", ";
                // Every group but the last (i = 1) ends in ", ". That last group ends in a space,
                // so no comma comes before WHERE.
                vAND += "DATAPAG" + i + " = DATAPAG" + (i - 1) + ", VALOR" + i + " = VALOR" + (i - 1) + ", OCORRENCIA" + i + " = OCORRENCIA" + (i - 1) + ", MEDIA" + i + " = MEDIA" + (i - 1) + (i > 1 ? ", " : " ");
            }
            vAND += " WHERE 1 = 1 ";
            // The conditions come after the WHERE inside vAND. An entity with no key given shifts
            // the history of every row.
            FiltrarCamposInformados(cmd, objConsumos);

            Executar(cmd, QueryExecute);
        }
        #endregion

        #region Select
        /// <summary>
        /// Consulta o histórico de consumo
        /// </summary>
        public DataTable Select(entidadeConsumos objConsumos)
        {
            // Field-major order: each prefix's twelve positions sit together, across 101 columns
            // in all.
            ColunasDoHistorico(false, CAMPOS_MES);

            return Consultar(objConsumos);
        }
        #endregion

        #region Select_1
        /// <summary>
        /// Consulta o histórico de consumo completo
        /// </summary>
        public DataTable Select_1(entidadeConsumos objConsumos)
        {
            // Month-major order: the eight fields of each position sit together, across 101
            // columns in all.
            ColunasDoHistorico(true, CAMPOS_MES);

            return Consultar(objConsumos);
        }
        #endregion

        #region Select_2
        /// <summary>
        /// Consulta os consumos mensais do histórico
        /// </summary>
        public DataTable Select_2(entidadeConsumos objConsumos)
        {
            // 53 columns: the unit key, then MESANO, CONSUMO, DIAS and MEDIA for position 0, then
            // for position 1, and so on up to 11.
            ColunasDoHistorico(true, "MESANO", "CONSUMO", "DIAS", "MEDIA");

            return Consultar(objConsumos);
        }
        #endregion

        #region Select_3
        /// <summary>
        /// Consulta os pagamentos mensais do histórico
        /// </summary>
        public DataTable Select_3(entidadeConsumos objConsumos)
        {
            // 41 columns: the unit key, then MESANO, DATAPAG and VALOR for each position from 0 to
            // 11.
            ColunasDoHistorico(true, "MESANO", "DATAPAG", "VALOR");

            return Consultar(objConsumos);
        }
        #endregion

        #region Select_4
        /// <summary>
        /// Consulta as leituras e ocorrências mensais do histórico
        /// </summary>
        public DataTable Select_4(entidadeConsumos objConsumos)
        {
            // 41 columns: the unit key, then MESANO, LEIT and OCORRENCIA for each position from 0
            // to 11.
            ColunasDoHistorico(true, "MESANO", "LEIT", "OCORRENCIA");

            return Consultar(objConsumos);
        }
        #endregion
    }
}
