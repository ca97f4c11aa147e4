/*
 * Integration tests for the invoice, invoice-item, pix, e-mail dispatch and statistics or receipt
 * work-table repositories, run against the fat_BD MySQL database rather than mocks. Each test
 * writes its own rows through a repository or through Sql. It then reads them back through the
 * repository's Select or Execute_2 calls and asserts on counts, order and sums. The work-table
 * repositories are called in a fixed order: Execute prepares the table named in TABLE (a second
 * call leaves it empty), Execute_1 fills it, later calls read it, and some repositories drop it
 * with a further Execute_N.
 */
using System;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using Xunit;

namespace dalmera.Tests
{
    // Work tables (TABLE) and keys are distinct per test: the tests of the project share one database.
    public class FaturaRelatoriosTests
    {
        /// <summary>
        /// Runs a raw command through the transaction manager and returns its result as a
        /// DataTable. The tests use it to read work tables directly, to check with SHOW TABLES
        /// whether a table still exists, and to seed LEITMENSAL and OCORRENCIA rows, in which case
        /// the returned table is ignored.
        /// </summary>
        static DataTable Sql(string vComando)
        {
            // Points the connection at the fat_BD database before the manager is created, so the
            // command runs there.
            new ConexaoBD().SetarConexaoBanco(TipoBDConexao.fat_BD);
            // The manager and the command are both disposed after the single call, so nothing is
            // held between Sql calls.
            using (IGerenciadorTransacao gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            using (MySqlCommand cmd = new MySqlCommand(vComando))
            {
                return gerenciador.GetDataTable(cmd);
            }
        }

        /// <summary>
        /// Builds an invoice for 07/2091 whose ZONA is "Z" followed by the user id (7501 gives
        /// "Z7501"), so the statistics tests can pick out just their own invoices by zone. Every
        /// invoice gets the same demand figures: billed peak 60 against contracted 50, and billed
        /// off-peak 40 against contracted 50. The expected differences in the Execute_dif test rest
        /// on these figures.
        /// </summary>
        static entidadeFatura Fatura(int idUsuario, string conta, string classe, double total)
        {
            return new entidadeFatura
            {
                IDUSUARIO = idUsuario, MESANO = "07/2091", GRUPO = "A", FASE = "TRI", ZONA = "Z" + idUsuario, LIVRO = "01", CONTA = conta,
                CLASSE = classe, QKWH_FAT = 100, QKW_FAT_P = 60, QKW_CONTR_P = 50, VKW_FAT_P = 300, QKW_FAT_FP = 40,
                QKW_CONTR_FP = 50, VKW_FAT_FP = 200, TOTAL = total, DATAINCLUSAO = new DateTime(2091, 7, 1)
            };
        }

        [Fact]
        public void Fatura_Insert_then_Select_by_user()
        {
            var rep = new repositorioFatura();
            rep.Insert(Fatura(7101, "0001", "RES", 150.5));

            // Select filtered by IDUSUARIO alone must return exactly this row, so user 7101 can
            // belong to this test only.
            var lidas = rep.Select(new entidadeFatura { IDUSUARIO = 7101 });

            // Assert.Single fails on zero or several rows; the asserts after it check that the
            // doubles and the date come back unchanged.
            var fatura = Assert.Single(lidas);
            Assert.Equal("0001", fatura.CONTA);
            Assert.Equal("RES", fatura.CLASSE);
            Assert.Equal(150.5, fatura.TOTAL);
            Assert.Equal(300, fatura.VKW_FAT_P);
            Assert.Equal(new DateTime(2091, 7, 1), fatura.DATAINCLUSAO);
        }

        [Fact]
        public void Fatura_Select_limits_the_total_by_VALORINI_VALORFIM_and_Select_1_totals_by_class()
        {
            var rep = new repositorioFatura();
            rep.Insert(Fatura(7102, "0001", "RES", 50));
            rep.Insert(Fatura(7102, "0002", "RES", 250));
            rep.Insert(Fatura(7102, "0003", "COM", 400));

            Assert.Equal(3, rep.Select(new entidadeFatura { IDUSUARIO = 7102 }).Count);
            // With VALORINI 100 and VALORFIM 300, only the 250 invoice is in range; 50 and 400
            // fall outside it.
            var faixa = rep.Select(new entidadeFatura { IDUSUARIO = 7102, VALORINI = 100, VALORFIM = 300 });
            Assert.Equal("0002", Assert.Single(faixa).CONTA);
            Assert.Equal(2, rep.Select(new entidadeFatura { IDUSUARIO = 7102, CLASSE = "RES" }).Count);

            // Select_1 groups by class. The rows are expected in the order COM then RES, and RES
            // has QUANTIDADE 2 and TOTAL 50 + 250 = 300.
            DataTable totais = rep.Select_1(new entidadeFatura { IDUSUARIO = 7102 });
            Assert.Equal(new[] { "COM", "RES" }, totais.Rows.Cast<DataRow>().Select(r => r["CLASSE"].ToString()));
            Assert.Equal(2, Convert.ToInt32(totais.Rows[1]["QUANTIDADE"]));
            Assert.Equal(300, Convert.ToDouble(totais.Rows[1]["TOTAL"]));
        }

        [Fact]
        public void FaturaItens_Insert_then_Select()
        {
            var rep = new repositorioFaturaItens();
            // Two items for user 7201; filtering by IDUSUARIO returns both, and adding CODIGO
            // narrows the result to item 0601.
            rep.Insert(new entidadeFaturaItens { CODIGO = "0601", NOME = "CIP", VALOR = 12.3, GRUPO = "B", ZONA = "G7", IDUSUARIO = 7201, DATAINCLUSAO = DateTime.Today });
            rep.Insert(new entidadeFaturaItens { CODIGO = "0602", NOME = "MULTA", VALOR = 2, GRUPO = "B", ZONA = "G7", IDUSUARIO = 7201, DATAINCLUSAO = DateTime.Today });

            Assert.Equal(2, rep.Select(new entidadeFaturaItens { IDUSUARIO = 7201 }).Count);
            var item = Assert.Single(rep.Select(new entidadeFaturaItens { IDUSUARIO = 7201, CODIGO = "0601" }));
            Assert.Equal("CIP", item.NOME);
            Assert.Equal(12.3, item.VALOR);
            Assert.Equal(7201, item.IDUSUARIO);
        }

        [Fact]
        public void NfPix_Insert_Update_Delete_read_back_through_Select()
        {
            var rep = new repositorioNfPix();
            var pix = new entidadeNfPix { NUMNF = 7300001, MESANO = "07/2091", GRUPO = "B", PIXLEITURA = "00020101", ROTA = "7", NOSSONUMERO = "N1", BANARREC = 756, BANIDENT = "I1", TYPESCOPE = "cob" };
            rep.Insert(pix);
            Assert.Equal("00020101", Assert.Single(rep.Select(new entidadeNfPix { NUMNF = 7300001, MESANO = "07/2091" })).PIXLEITURA);

            // Update changes the stored row in place. Afterwards the row is found by NUMNF alone,
            // and a filter on the old BANARREC 756 finds nothing.
            pix.PIXLEITURA = "00020126";
            pix.BANARREC = 1;
            rep.Update(pix);
            var lido = Assert.Single(rep.Select(new entidadeNfPix { NUMNF = 7300001 }));
            Assert.Equal("00020126", lido.PIXLEITURA);
            Assert.Equal(1, lido.BANARREC);
            Assert.Empty(rep.Select(new entidadeNfPix { NUMNF = 7300001, BANARREC = 756 }));

            // Delete removes the row, so the same NUMNF filter then returns an empty list.
            rep.Delete(pix);
            Assert.Empty(rep.Select(new entidadeNfPix { NUMNF = 7300001 }));
        }

        [Fact]
        public void EnvioEmailFaturas_Insert_then_Select_by_day_and_sent_flag()
        {
            var rep = new repositorioEnvioEmailFaturas();
            // The first mail is dated 09:30 on the 10th and flagged as sent; the second is dated
            // midnight on the 11th and flagged as not sent.
            rep.Insert(new entidadeEnvioEmailFaturas { NUMNF = 7400001, ZONA = "G7", LIVRO = "02", CONTA = "0001", DATAENVIO = new DateTime(2091, 7, 10, 9, 30, 0), ROTA = "7", EMAIL = "a@g7.test", ENVIOEMAIL = true });
            rep.Insert(new entidadeEnvioEmailFaturas { NUMNF = 7400002, ZONA = "G7", LIVRO = "02", CONTA = "0002", DATAENVIO = new DateTime(2091, 7, 11), ROTA = "7", EMAIL = "b@g7.test", ENVIOEMAIL = false });

            // ENVIOEMAIL is left false here, yet both rows come back, so a false flag does not
            // filter; row 0 is expected to be the mail of the 10th.
            DataTable todos = rep.Select(new entidadeEnvioEmailFaturas { ZONA = "G7", LIVRO = "02" });
            Assert.Equal(2, todos.Rows.Count);
            Assert.Equal("a@g7.test", todos.Rows[0]["EMAIL"]);

            // Only the row of the 11th matches the day filter, and only the row flagged true
            // matches the sent filter.
            DataTable doDia = rep.Select(new entidadeEnvioEmailFaturas { ZONA = "G7", LIVRO = "02", DATAENVIO = new DateTime(2091, 7, 11) });
            Assert.Equal(7400002d, Convert.ToDouble(Assert.Single(doDia.Rows.Cast<DataRow>())["NUMNF"]));
            DataTable enviados = rep.Select(new entidadeEnvioEmailFaturas { ZONA = "G7", LIVRO = "02", ENVIOEMAIL = true });
            Assert.Equal(7400001d, Convert.ToDouble(Assert.Single(enviados.Rows.Cast<DataRow>())["NUMNF"]));
        }

        [Fact]
        public void TempEstatis_fills_the_work_table_from_the_invoices_and_reads_it_back()
        {
            new repositorioFatura().Insert(Fatura(7501, "0001", "RES", 100));
            new repositorioFatura().Insert(Fatura(7501, "0002", "COM", 200));
            var rep = new repositorioTempEstatis();
            // ZONA Z7501 is the zone that Fatura gave the two invoices above; the table name
            // G7_ESTATIS_A is used by this test alone.
            var estatis = new entidadeTempEstatis { TABLE = "G7_ESTATIS_A", MESANO = "07/2091", ZONA = "Z7501" };

            // Execute prepares the work table, and Execute_1 fills it from the 07/2091 invoices of
            // that zone.
            rep.Execute(estatis);
            rep.Execute_1(estatis);

            var linhas = rep.Select(new entidadeTempEstatis { TABLE = "G7_ESTATIS_A" });
            // Rows come back ordered by CONTA, and their totals add up to 100 + 200 = 300.
            Assert.Equal(new[] { "0001", "0002" }, linhas.Select(l => l.CONTA));
            Assert.Equal(300, linhas.Sum(l => l.TOTAL));
            Assert.Equal("COM", Assert.Single(rep.Select_1(new entidadeTempEstatis { TABLE = "G7_ESTATIS_A", CLASSE = "COM" })).CLASSE);

            // A second Execute leaves the table empty, so anything an earlier run left there is
            // cleared.
            rep.Execute(estatis);
            Assert.Empty(rep.Select(new entidadeTempEstatis { TABLE = "G7_ESTATIS_A" }));
        }

        [Fact]
        public void TempEstatis_Execute_dif_and_the_totals_by_class_group_phase_zone()
        {
            new repositorioFatura().Insert(Fatura(7502, "0001", "RES", 100));
            new repositorioFatura().Insert(Fatura(7502, "0002", "RES", 200));
            var rep = new repositorioTempEstatis();
            var estatis = new entidadeTempEstatis { TABLE = "G7_ESTATIS_B", MESANO = "07/2091", ZONA = "Z7502", LIVRO = "01" };
            rep.Execute(estatis);
            rep.Execute_1(estatis);

            // Execute_dif writes demand differences into the rows. For account 0001, the expected
            // 10 equals billed peak 60 minus contracted 50, and 50 equals 10 × (300 / 60).
            // Off-peak 40 is below contracted 50 and is expected as 0.
            rep.Execute_dif(new entidadeTempEstatis { TABLE = "G7_ESTATIS_B" });

            var linha = rep.Select(new entidadeTempEstatis { TABLE = "G7_ESTATIS_B", CONTA = "0001" }).Single();
            Assert.Equal(10, linha.QKW_DIF_FAT_P);
            Assert.Equal(50, linha.VKW_DIF_FAT_P, 6);
            Assert.Equal(0, linha.QKW_DIF_FAT_FP);
            Assert.Equal(0, linha.VKW_DIF_FAT_FP);

            // The unfiltered summaries cover the two RES rows: Select_1 totals 300, Select_2
            // groups them under GRUPO A, Select_3 sums the peak difference to 10 + 10 = 20, and
            // Select_4 gives one row for zone Z7502.
            var consulta = new entidadeTempEstatis { TABLE = "G7_ESTATIS_B" };
            Assert.Equal(300, Assert.Single(rep.Select_1(consulta)).TOTAL);
            Assert.Equal("A", Assert.Single(rep.Select_2(consulta)).GRUPO);
            Assert.Equal(20, Assert.Single(rep.Select_3(consulta)).QKW_DIF_FAT_P);
            Assert.Equal("Z7502", Assert.Single(rep.Select_4(consulta)).ZONA);
            // Execute_2 returns a totals table: QUANTIDADE 2 and QKWH_FAT 100 + 100 = 200.
            DataTable total = rep.Execute_2(consulta);
            Assert.Equal(2, Convert.ToInt32(total.Rows[0]["QUANTIDADE"]));
            Assert.Equal(200, Convert.ToDouble(total.Rows[0]["QKWH_FAT"]));
        }

        [Fact]
        public void TempEstatisItens_fills_from_the_invoice_items_adds_a_row_and_drops_the_work_table()
        {
            var itens = new repositorioFaturaItens();
            itens.Insert(new entidadeFaturaItens { CODIGO = "0601", NOME = "CIP", VALOR = 10, GRUPO = "B", ZONA = "G7EI", IDUSUARIO = 7601, DATAINCLUSAO = DateTime.Today });
            itens.Insert(new entidadeFaturaItens { CODIGO = "0601", NOME = "CIP", VALOR = 5, GRUPO = "B", ZONA = "G7EI", IDUSUARIO = 7602, DATAINCLUSAO = DateTime.Today });
            var rep = new repositorioTempEstatisItens();
            // Two 0601 items in zone G7EI, with values 10 and 5, belong to different users.
            var estatis = new entidadeTempEstatisItens { TABLE = "G7_ESTATISITENS", ZONA = "G7EI" };

            rep.Execute(estatis);
            // After Execute_1 the work table is expected to hold one 0601 row with VALOR 15.
            rep.Execute_1(estatis);
            // Execute_2 adds a row built from the entity's own fields, here with a negative value.
            rep.Execute_2(new entidadeTempEstatisItens { TABLE = "G7_ESTATISITENS", CODIGO = "0900", NOME = "DEVOLUCAO", VALOR = -3, GRUPO = "B", ZONA = "G7EI" });

            // The table is read directly, ordered by code, so the 0601 sum comes first and the
            // 0900 row second.
            DataTable linhas = Sql("SELECT CODIGO, VALOR FROM G7_ESTATISITENS ORDER BY CODIGO");
            Assert.Equal(2, linhas.Rows.Count);
            Assert.Equal(15, Convert.ToDouble(linhas.Rows[0]["VALOR"]));
            Assert.Equal(-3, Convert.ToDouble(linhas.Rows[1]["VALOR"]));

            // Execute_3 drops the work table, so SHOW TABLES LIKE finds no row.
            rep.Execute_3(estatis);
            Assert.Empty(Sql("SHOW TABLES LIKE 'G7_ESTATISITENS'").Rows.Cast<DataRow>());
        }

        [Fact]
        public void TempFatB33_Insert_into_the_prepared_work_table()
        {
            var rep = new repositorioTempFatB33();
            var b33 = new entidadeTempFatB33 { TABLE = "G7_B33_A", ZLC = "G7010001", NOME = "MARIA", MEDIA = 100, CONSUMO = 180, LEITANT = 1000, LEITATU = 1180, CONST = 1, ROTA = "7" };

            // Execute prepares the table before Insert writes this one entity into it.
            rep.Execute(b33);
            rep.Insert(b33);

            DataTable linhas = Sql("SELECT ZLC, NOME, CONSUMO FROM G7_B33_A");
            Assert.Equal("MARIA", Assert.Single(linhas.Rows.Cast<DataRow>())["NOME"]);
            Assert.Equal(180, Convert.ToDouble(linhas.Rows[0]["CONSUMO"]));
        }

        [Fact]
        public void TempFatB33_Insert_1_takes_the_readings_outside_the_limits_and_Execute_1_drops_the_table()
        {
            // Three readings on route G7B33, each with average 100; their consumption values are
            // 160, 40 and 110.
            Sql("INSERT INTO LEITMENSAL (ZONA, LIVRO, CONTA, ROTA, NOME, MEDIA, CONSUMO) VALUES " +
                "('G7', '03', '0001', 'G7B33', 'ACIMA', '100', 160), " +
                "('G7', '03', '0002', 'G7B33', 'ABAIXO', '100', 40), " +
                "('G7', '03', '0003', 'G7B33', 'NORMAL', '100', 110)");
            var rep = new repositorioTempFatB33();
            // With both limits at 50, the expected rows are the reading 60 above the average (160)
            // and the reading 60 below it (40); 110 is only 10 above and is left out.
            var b33 = new entidadeTempFatB33 { TABLE = "G7_B33_B", ROTA = "G7B33", ACIMAM = 50, ABAIXOM = 50 };

            rep.Execute(b33);
            rep.Insert_1(b33);

            // ZLC joins ZONA, LIVRO and CONTA, so "G7" + "03" + "0001" gives "G7030001". ACIMAM
            // and ABAIXOM are expected to hold 60 for the reading above and the reading below.
            DataTable linhas = Sql("SELECT ZLC, ACIMAM, ABAIXOM FROM G7_B33_B ORDER BY ZLC");
            Assert.Equal(new[] { "G7030001", "G7030002" }, linhas.Rows.Cast<DataRow>().Select(r => r["ZLC"].ToString()));
            Assert.Equal(60, Convert.ToDouble(linhas.Rows[0]["ACIMAM"]));
            Assert.Equal(60, Convert.ToDouble(linhas.Rows[1]["ABAIXOM"]));

            // Execute_1 drops the work table, so SHOW TABLES LIKE finds no row.
            rep.Execute_1(b33);
            Assert.Empty(Sql("SHOW TABLES LIKE 'G7_B33_B'").Rows.Cast<DataRow>());
        }

        [Fact]
        public void TempOcorrencias_Insert_Select_Delete()
        {
            var rep = new repositorioTempOcorrencias();
            rep.Insert(new entidadeTempOcorrencias { NM_USUARIO = "g7_ins", MESANO_REF = 209107, ZONA = "G7", LIVRO = "04", CONTA = "0001", ROTA = "7", NOME = "MARIA", CODOCOR = "12", DESOCOR = "PORTAO FECHADO" });
            rep.Insert(new entidadeTempOcorrencias { NM_USUARIO = "g7_ins", MESANO_REF = 209107, ZONA = "G7", LIVRO = "04", CONTA = "0002", ROTA = "7", NOME = "JOSE", CODOCOR = "15", DESOCOR = "CAO" });

            // Rows come back ordered by CONTA, with MESANO_REF and the description as they were
            // inserted.
            var lidas = rep.Select(new entidadeTempOcorrencias { NM_USUARIO = "g7_ins" });
            Assert.Equal(new[] { "0001", "0002" }, lidas.Select(o => o.CONTA));
            Assert.Equal(209107, lidas[0].MESANO_REF);
            Assert.Equal("PORTAO FECHADO", lidas[0].DESOCOR);

            // Delete with both user and account removes only account 0001.
            rep.Delete(new entidadeTempOcorrencias { NM_USUARIO = "g7_ins", CONTA = "0001" });
            Assert.Equal("0002", Assert.Single(rep.Select(new entidadeTempOcorrencias { NM_USUARIO = "g7_ins" })).CONTA);
        }

        [Fact]
        public void TempOcorrencias_Execute_takes_the_readings_with_an_occurrence_and_the_summaries_read_them()
        {
            // Readings A and C carry occurrence 7712; B carries "0" and D an empty code.
            Sql("INSERT INTO OCORRENCIA (COD, DESCRICAO) VALUES ('7712', 'G7 PORTAO FECHADO')");
            Sql("INSERT INTO LEITMENSAL (ZONA, LIVRO, CONTA, ROTA, NOME, OCORRENC) VALUES " +
                "('G7', '05', '0003', 'G7OC2', 'C', '7712'), ('G7', '05', '0001', 'G7OC1', 'A', '7712'), " +
                "('G7', '05', '0002', 'G7OC1', 'B', '0'), ('G7', '05', '0004', 'G7OC1', 'D', '')");
            var rep = new repositorioTempOcorrencias();

            // Each Execute copies, for one route, the readings that have an occurrence into this
            // user's rows; B and D are expected to be left out.
            rep.Execute(new entidadeTempOcorrencias { NM_USUARIO = "g7_exe", MESANO_REF = 209107, ROTA = "G7OC1" });
            rep.Execute(new entidadeTempOcorrencias { NM_USUARIO = "g7_exe", MESANO_REF = 209107, ROTA = "G7OC2" });

            var usuario = new entidadeTempOcorrencias { NM_USUARIO = "g7_exe" };
            // Select_4 lists one row per route in route order, with the description taken from
            // OCORRENCIA.
            var porRota = rep.Select_4(usuario);
            Assert.Equal(new[] { "G7OC1", "G7OC2" }, porRota.Select(o => o.ROTA));
            Assert.All(porRota, o => Assert.Equal("G7 PORTAO FECHADO", o.DESOCOR));
            // Select_1 groups by code, giving the single code 7712, and Select_2 counts the 2
            // readings.
            Assert.Equal("7712", Assert.Single(rep.Select_1(usuario)).CODOCOR);
            Assert.Equal(2, Convert.ToInt32(rep.Select_2(usuario).Rows[0]["QUANTIDADE"]));
        }

        [Fact]
        public void TempRecbtos_Execute_1_rows_summed_by_Execute_2()
        {
            var rep = new repositorioTempRecbtos();
            var dia = new DateTime(2091, 7, 10);
            // Execute prepares the table, and each Execute_1 inserts one payment row.
            rep.Execute(new entidadeTempRecbtos { TABLE = "G7_RECBTOS" });
            rep.Execute_1(new entidadeTempRecbtos { TABLE = "G7_RECBTOS", TIPO = 1, DATAPAG = dia, CLASSE = "RES", TA = "B1", BANCO = 756, NMBANCO = "SICOOB", KWH_FAT = 100, ICMS = 5.5m, TOTAL = 80.25m });
            rep.Execute_1(new entidadeTempRecbtos { TABLE = "G7_RECBTOS", TIPO = 1, DATAPAG = dia, CLASSE = "RES", TA = "B1", BANCO = 756, NMBANCO = "SICOOB", KWH_FAT = 50, ICMS = 2, TOTAL = 40 });

            // Both rows share type, day, class, TA and bank, and Execute_2 returns them as one
            // row: KWH_FAT 100 + 50 = 150, ICMS 5.5 + 2 = 7.5, TOTAL 80.25 + 40 = 120.25.
            DataTable dt = rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS" });

            DataRow linha = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal("SICOOB", linha["NMBANCO"]);
            Assert.Equal(150m, Convert.ToDecimal(linha["KWH_FAT"]));
            Assert.Equal(7.5m, Convert.ToDecimal(linha["ICMS"]));
            Assert.Equal(120.25m, Convert.ToDecimal(linha["TOTAL"]));
        }

        [Fact]
        public void TempRecbtos_Execute_empties_the_work_table_and_Execute_2_filters_by_the_fields_set()
        {
            var rep = new repositorioTempRecbtos();
            rep.Execute(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F" });
            rep.Execute_1(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", TIPO = 1, DATAPAG = new DateTime(2091, 7, 10), CLASSE = "RES", BANCO = 1, TOTAL = 10 });
            rep.Execute_1(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", TIPO = 2, DATAPAG = new DateTime(2091, 7, 11), CLASSE = "COM", BANCO = 756, TOTAL = 20 });

            // When only TABLE is set, the default TIPO 0 and BANCO 0 and the unset class and date
            // do not filter, so both rows come back.
            Assert.Equal(2, rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F" }).Rows.Count);
            // Each field that is set narrows the result: BANCO 756 gives the 20 row, the 10th
            // gives the 10 row, and TIPO 2 gives one row with CLASSE COM but none with RES.
            Assert.Equal(20m, Convert.ToDecimal(rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", BANCO = 756 }).Rows[0]["TOTAL"]));
            Assert.Equal(10m, Convert.ToDecimal(rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", DATAPAG = new DateTime(2091, 7, 10) }).Rows[0]["TOTAL"]));
            Assert.Equal(1, rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", TIPO = 2, CLASSE = "COM" }).Rows.Count);
            Assert.Equal(0, rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F", TIPO = 2, CLASSE = "RES" }).Rows.Count);

            // Execute on a filled table empties it.
            rep.Execute(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F" });
            Assert.Equal(0, rep.Execute_2(new entidadeTempRecbtos { TABLE = "G7_RECBTOS_F" }).Rows.Count);
        }

        [Fact]
        public void TempRecbtosItens_Execute_1_rows_summed_by_code()
        {
            var rep = new repositorioTempRecbtosItens();
            var dia = new DateTime(2091, 7, 10);
            rep.Execute(new entidadeTempRecbtosItens { TABLE = "G7_RECBTOSITENS" });
            rep.Execute_1(new entidadeTempRecbtosItens { TABLE = "G7_RECBTOSITENS", TIPO = 1, DATAPAG = dia, CODIGO = "0601", VALOR = 3 });
            rep.Execute_1(new entidadeTempRecbtosItens { TABLE = "G7_RECBTOSITENS", TIPO = 1, DATAPAG = dia, CODIGO = "0601", VALOR = 4.5m });
            rep.Execute_1(new entidadeTempRecbtosItens { TABLE = "G7_RECBTOSITENS", TIPO = 1, DATAPAG = dia, CODIGO = "0602", VALOR = 1 });

            // The two 0601 rows sum to 3 + 4.5 = 7.5, and the rows are ordered by code.
            DataTable dt = rep.Execute_2(new entidadeTempRecbtosItens { TABLE = "G7_RECBTOSITENS" });

            Assert.Equal(new[] { "0601", "0602" }, dt.Rows.Cast<DataRow>().Select(r => r["CODIGO"].ToString()));
            Assert.Equal(7.5m, Convert.ToDecimal(dt.Rows[0]["VALOR"]));
        }

        [Fact]
        public void TempRecbtosDiaBanco_Execute_1_rows_summed_by_day_and_bank()
        {
            var rep = new repositorioTempRecbtosDiaBanco();
            var dia = new DateTime(2091, 7, 10);
            rep.Execute(new entidadeTempRecbtosDiaBanco { TABLE = "G7_RECBTOSDIABANCO" });
            rep.Execute_1(new entidadeTempRecbtosDiaBanco { TABLE = "G7_RECBTOSDIABANCO", DATAPAG = dia, BANCO = 1, NMBANCO = "BB", CONSUMO = 10, ILUM = 2, TOTAL = 12 });
            rep.Execute_1(new entidadeTempRecbtosDiaBanco { TABLE = "G7_RECBTOSDIABANCO", DATAPAG = dia, BANCO = 1, NMBANCO = "BB", CONSUMO = 20, ILUM = 1, TOTAL = 21 });
            rep.Execute_1(new entidadeTempRecbtosDiaBanco { TABLE = "G7_RECBTOSDIABANCO", DATAPAG = dia, BANCO = 104, NMBANCO = "CAIXA", TOTAL = 5 });

            // The two bank 1 rows merge into one, with ILUM 2 + 1 = 3 and TOTAL 12 + 21 = 33. Bank
            // 104 keeps its own row, so there are 2 rows with BB first.
            DataTable dt = rep.Execute_2(new entidadeTempRecbtosDiaBanco { TABLE = "G7_RECBTOSDIABANCO" });

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("BB", dt.Rows[0]["NMBANCO"]);
            Assert.Equal(3m, Convert.ToDecimal(dt.Rows[0]["ILUM"]));
            Assert.Equal(33m, Convert.ToDecimal(dt.Rows[0]["TOTAL"]));
        }

        [Fact]
        public void TempRecbtosDiaBancoItens_Execute_1_rows_summed_by_code()
        {
            var rep = new repositorioTempRecbtosDiaBancoItens();
            rep.Execute(new entidadeTempRecbtosDiaBancoItens { TABLE = "G7_RECBTOSDIABANCOITENS" });
            rep.Execute_1(new entidadeTempRecbtosDiaBancoItens { TABLE = "G7_RECBTOSDIABANCOITENS", CODIGO = "0601", VALOR = 1.25m });
            rep.Execute_1(new entidadeTempRecbtosDiaBancoItens { TABLE = "G7_RECBTOSDIABANCOITENS", CODIGO = "0601", VALOR = 2 });

            // Both 0601 rows merge into a single row with VALOR 1.25 + 2 = 3.25.
            DataTable dt = rep.Execute_2(new entidadeTempRecbtosDiaBancoItens { TABLE = "G7_RECBTOSDIABANCOITENS" });

            Assert.Equal(3.25m, Convert.ToDecimal(Assert.Single(dt.Rows.Cast<DataRow>())["VALOR"]));
        }

        [Fact]
        public void TempRecbtosItensContabilidade_Execute_1_entries_summed_by_account()
        {
            var rep = new repositorioTempRecbtosItensContabilidade();
            var dia = new DateTime(2091, 7, 10);
            rep.Execute(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE" });
            rep.Execute_1(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE", CONTA = "1.1.01", DATA = dia, LOTE = "7", HISTORICO = "RECEBIMENTO", DEBITO = 10, DATAPAG = dia, CODIGO = "0601", VALOR = 10 });
            rep.Execute_1(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE", CONTA = "1.1.01", DATA = dia, LOTE = "7", HISTORICO = "RECEBIMENTO", DEBITO = 5, DATAPAG = dia, CODIGO = "0602", VALOR = 5 });
            rep.Execute_1(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE", CONTA = "3.1.01", DATA = dia, LOTE = "7", HISTORICO = "RECEBIMENTO", CREDITO = 15, DATAPAG = dia, CODIGO = "0601", VALOR = 15 });

            // Entries merge by account: 1.1.01 debits 10 + 5 = 15, 3.1.01 credits 15, and setting
            // CONTA narrows the result to one account.
            DataTable dt = rep.Execute_2(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE" });

            Assert.Equal(new[] { "1.1.01", "3.1.01" }, dt.Rows.Cast<DataRow>().Select(r => r["CONTA"].ToString()));
            Assert.Equal(15m, Convert.ToDecimal(dt.Rows[0]["DEBITO"]));
            Assert.Equal(15m, Convert.ToDecimal(dt.Rows[1]["CREDITO"]));
            Assert.Equal(1, rep.Execute_2(new entidadeTempRecbtosItensContabilidade { TABLE = "G7_CONTABILIDADE", CONTA = "3.1.01" }).Rows.Count);
        }
    }
}
