/*
 * Integration tests for the temporary invoice repositories. Most tests write rows through a
 * repository's Insert, Update or Execute methods, read them back with a Select variant, check
 * columns or entity fields, then delete the rows and check that nothing is left. Some repositories
 * return DataTable results, which Linhas turns into row arrays; several numbered Select methods
 * return typed entity sequences instead. The tests also fix the filtering, ordering and joining
 * each query must keep, such as print order by SEQUENCIA and the newest month first. DataRow
 * values are compared as boxed objects, so each expected literal has the column's exact CLR type:
 * double for NUMNF, long for QTDE, decimal for VALORTOT.
 */
using System;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using Xunit;

namespace dalmera.Tests
{
    /// <summary>
    /// Temporary invoice tables. Each test uses its own NUMNF values and machine name.
    /// </summary>
    public class TempFaturaTests
    {
        /// <summary>
        /// Copies the rows into an array in table order, so tests can use Single, Select and index
        /// access, and can compare the order a query returned.
        /// </summary>
        private static DataRow[] Linhas(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().ToArray();
        }

        [Fact]
        public void TempFatura_insert_update_codes_select_with_images_and_delete()
        {
            // Writes the invoice in stages: Insert, then Update, Update_1 and Update_2 on the same
            // entity. The asserts below expect each update to save its own fields without clearing
            // the ones written earlier.
            var repo = new repositorioTempFatura();
            var fatura = new entidadeTempFatura { NUMNF = 6001, MESANO = "01/2026", ROTA = "61", NOMECONS = "ANA", VALORTOT = 10.50m, DATAVENC = new DateTime(2026, 2, 10) };
            repo.Insert(fatura);
            fatura.NOMECONS = "ANA MARIA";
            repo.Update(fatura);
            fatura.CODBARRA = "83600000000";
            fatura.DVCODBARRA = "7";
            repo.Update_1(fatura);
            fatura.CODHASH = "HASH6001";
            repo.Update_2(fatura);
            // The image row shares NUMNF 6001 with the invoice, so SelectOthersTables can return
            // the PIX and IMAGEPIX columns alongside the invoice columns.
            new repositorioTempFaturaBImagePixBarras().Insert(new entidadeTempFaturaBImagePixBarras { NUMNF = 6001, GRUPO = "B", PIX = "000201", IMAGEPIX = new byte[] { 1, 2 } });

            // Single fails unless the combined query gives exactly one row for 6001, so a join
            // that duplicated or dropped the invoice would fail here.
            DataRow linha = Linhas(repo.SelectOthersTables(new entidadeTempFatura { NUMNF = 6001 })).Single();
            Assert.Equal("ANA MARIA", linha["NOMECONS"]);
            // Both values are boxed, so the column must come back as decimal. Decimal equality
            // ignores trailing zeros, so 10.50m matches a stored 10.5.
            Assert.Equal(10.50m, linha["VALORTOT"]);
            Assert.Equal("83600000000", linha["CODBARRA"]);
            Assert.Equal("HASH6001", linha["CODHASH"]);
            Assert.Equal("000201", linha["PIX"]);
            // The cast lets xUnit compare the two arrays element by element rather than by
            // reference.
            Assert.Equal(new byte[] { 1, 2 }, (byte[])linha["IMAGEPIX"]);

            // Delete is given both NUMNF and MESANO. The following select filters by NUMNF alone,
            // which proves no row for 6001 is left.
            repo.Delete(new entidadeTempFatura { NUMNF = 6001, MESANO = "01/2026" });
            Assert.Empty(repo.SelectOthersTables(new entidadeTempFatura { NUMNF = 6001 }).Rows);
        }

        [Fact]
        public void TempFatura_filters_by_the_fields_set_and_lists_the_items_of_each_invoice()
        {
            var repo = new repositorioTempFatura();
            repo.Insert(new entidadeTempFatura { NUMNF = 6011, MESANO = "02/2026", ROTA = "62", ZONA = "1", LIVRO = "2", CONTA = "3" });
            repo.Insert(new entidadeTempFatura { NUMNF = 6012, MESANO = "02/2026", ROTA = "63", ZONA = "1", LIVRO = "2", CONTA = "4" });
            var itens = new repositorioTempItemFaturaB();
            itens.Execute(new entidadeTempItemFaturaB { COD = 1, NUMNF = 6011, MESANO = "02/2026", CODITEM = "0601", DESCR = "CONSUMO", VALOR_ITEM = 80 });
            itens.Execute(new entidadeTempItemFaturaB { COD = 2, NUMNF = 6011, MESANO = "02/2026", CODITEM = "0602", DESCR = "CIP", VALOR_ITEM = 5 });

            // Only MESANO is set, so both invoices of 02/2026 match. The item rows inserted above
            // must not add rows to this result.
            Assert.Equal(2, repo.SelectOthersTables(new entidadeTempFatura { MESANO = "02/2026" }).Rows.Count);
            // Adding ROTA 63 narrows the result to 6012. The 6012d literal means NUMNF comes back
            // as a double column; an int or decimal holding the same value would fail this assert.
            Assert.Equal(6012d, Linhas(repo.SelectOthersTables(new entidadeTempFatura { MESANO = "02/2026", ROTA = "63" })).Single()["NUMNF"]);
            // ZONA, LIVRO and CONTA filter only together
            Assert.Equal(2, repo.SelectOthersTables(new entidadeTempFatura { MESANO = "02/2026", ZONA = "1", CONTA = "3" }).Rows.Count);
            // With all three fields set, CONTA 3 excludes 6012 (CONTA 4) and leaves only 6011.
            Assert.Equal(6011d, Linhas(repo.SelectOthersTables(new entidadeTempFatura { MESANO = "02/2026", ZONA = "1", LIVRO = "2", CONTA = "3" })).Single()["NUMNF"]);

            // SelectOthersTables_1 lists items by month. Invoice 6012 has no items, so every row
            // belongs to 6011, and the expected order is 0601 and then 0602.
            DataRow[] itensFatura = Linhas(repo.SelectOthersTables_1(new entidadeTempFatura { MESANO = "02/2026" }));
            Assert.Equal(new[] { "0601", "0602" }, itensFatura.Select(r => (string)r["CODITEM"]));
            Assert.All(itensFatura, r => Assert.Equal(6011d, r["NUMNF"]));
        }

        [Fact]
        public void TempFaturaA_insert_update_select_with_images_and_delete_per_machine()
        {
            var repo = new repositorioTempFaturaA();
            // SEQUENCIA 2 and ENVIADONF3E true are checked after the updates, to show they survive
            // Update and Update_1.
            var fatura = new entidadeTempFaturaA { NUMNF = 6101, MESANO = "01/2026", NOMEMAQUINA = "G6-A", SEQUENCIA = 2, KWH_FAT = 1500, ENVIADONF3E = true };
            repo.Insert(fatura);
            // Same machine with SEQUENCIA 1, so in the machine select this invoice must come
            // before 6101.
            repo.Insert(new entidadeTempFaturaA { NUMNF = 6102, MESANO = "01/2026", NOMEMAQUINA = "G6-A", SEQUENCIA = 1 });
            // Same NUMNF as the first invoice but a different machine. Rows are told apart by
            // machine as well as number, and this row must survive the G6-A delete below.
            repo.Insert(new entidadeTempFaturaA { NUMNF = 6101, MESANO = "01/2026", NOMEMAQUINA = "G6-A-OUTRA" });
            fatura.KWH_FAT = 1600;
            repo.Update(fatura);
            fatura.LINHADIGITAVEL = "83600000000-7";
            repo.Update_1(fatura);
            new repositorioTempFaturaAImagePixBarras().Insert(new entidadeTempFaturaAImagePixBarras { NUMNF = 6101, NOMEMAQUINA = "G6-A", GRUPO = "A", BARRAS = "836" });

            DataRow[] linhas = Linhas(repo.Select(new entidadeTempFaturaA { NOMEMAQUINA = "G6-A" }));
            // The expected order 6102 then 6101 follows SEQUENCIA 1 then 2, not insertion order.
            // linhas[1] is therefore invoice 6101.
            Assert.Equal(new[] { 6102d, 6101d }, linhas.Select(r => (double)r["NUMNF"]));
            Assert.Equal(1600d, linhas[1]["KWH_FAT"]);
            Assert.Equal("83600000000-7", linhas[1]["LINHADIGITAVEL"]);
            Assert.Equal(true, linhas[1]["ENVIADONF3E"]);
            // SelectOthersTables filters by machine and NUMNF and returns BARRAS from the image
            // table written above.
            Assert.Equal("836", Linhas(repo.SelectOthersTables(new entidadeTempFaturaA { NOMEMAQUINA = "G6-A", NUMNF = 6101 })).Single()["BARRAS"]);

            // The delete has only NOMEMAQUINA set. It must remove both G6-A invoices and keep the
            // G6-A-OUTRA row with the same NUMNF.
            repo.Delete(new entidadeTempFaturaA { NOMEMAQUINA = "G6-A" });
            Assert.Empty(repo.Select(new entidadeTempFaturaA { NOMEMAQUINA = "G6-A" }).Rows);
            Assert.Single(repo.Select(new entidadeTempFaturaA { NOMEMAQUINA = "G6-A-OUTRA" }).Rows);
        }

        [Fact]
        public void TempFaturaAImagePixBarras_insert_update_select_delete()
        {
            var repo = new repositorioTempFaturaAImagePixBarras();
            // Inserted with barcode data only. Update later adds the PIX fields, and the select
            // must return both sets.
            var imagem = new entidadeTempFaturaAImagePixBarras { NUMNF = 6201, GRUPO = "A", NOMEMAQUINA = "G6-AIMG", BARRAS = "836", IMAGEBARRAS = new byte[] { 9 } };
            repo.Insert(imagem);
            imagem.PIX = "000201";
            imagem.IMAGEPIX = new byte[] { 7, 8 };
            repo.Update(imagem);

            DataRow linha = Linhas(repo.Select(new entidadeTempFaturaAImagePixBarras { NOMEMAQUINA = "G6-AIMG" })).Single();
            Assert.Equal("836", linha["BARRAS"]);
            Assert.Equal("000201", linha["PIX"]);
            Assert.Equal(new byte[] { 7, 8 }, (byte[])linha["IMAGEPIX"]);

            // The delete gets machine and NUMNF, and the check filters by machine alone.
            repo.Delete(new entidadeTempFaturaAImagePixBarras { NOMEMAQUINA = "G6-AIMG", NUMNF = 6201 });
            Assert.Empty(repo.Select(new entidadeTempFaturaAImagePixBarras { NOMEMAQUINA = "G6-AIMG" }).Rows);
        }

        [Fact]
        public void TempFaturaBImagePixBarras_insert_update_select_delete()
        {
            var repo = new repositorioTempFaturaBImagePixBarras();
            // The reverse of the A test: inserted with PIX only, with BARRAS added by Update.
            var imagem = new entidadeTempFaturaBImagePixBarras { NUMNF = 6301, GRUPO = "B", NOMEMAQUINA = "G6-BIMG", PIX = "000201" };
            repo.Insert(imagem);
            imagem.BARRAS = "836";
            repo.Update(imagem);

            DataRow linha = Linhas(repo.Select(new entidadeTempFaturaBImagePixBarras { NUMNF = 6301 })).Single();
            Assert.Equal("836", linha["BARRAS"]);
            Assert.Equal("000201", linha["PIX"]);

            repo.Delete(new entidadeTempFaturaBImagePixBarras { NUMNF = 6301 });
            Assert.Empty(repo.Select(new entidadeTempFaturaBImagePixBarras { NUMNF = 6301 }).Rows);
        }

        [Fact]
        public void TempFaturaNF3EA_insert_update_select_and_delete()
        {
            var repo = new repositorioTempFaturaNF3EA();
            // In this table ANOMES_FAT is an integer of the form yyyymm (202601). NF3EB uses a
            // string for the same field.
            var fatura = new entidadeTempFaturaNF3EA { NUMNF = 6401, ANOMES_FAT = 202601, NOMEMAQUINA = "G6-NF3EA", NOMECONS = "JOSE", DATAVENC = new DateTime(2026, 2, 5) };
            repo.Insert(fatura);
            fatura.NOMECONS = "JOSE DA SILVA";
            repo.Update(fatura);
            fatura.CODBARRA = "836";
            fatura.LINHADIGITAVEL = "836-1";
            // Update_1 writes CODBARRA and LINHADIGITAVEL. The read-back checks that the earlier
            // NOMECONS update was not overwritten.
            repo.Update_1(fatura);

            // Select_1 returns typed entities, looked up by NUMNF and ANOMES_FAT. Select on the
            // next lines returns a DataTable filtered by machine.
            entidadeTempFaturaNF3EA lida = repo.Select_1(new entidadeTempFaturaNF3EA { NUMNF = 6401, ANOMES_FAT = 202601 }).Single();
            Assert.Equal("JOSE DA SILVA", lida.NOMECONS);
            Assert.Equal("836-1", lida.LINHADIGITAVEL);
            Assert.Equal(202601, lida.ANOMES_FAT);
            Assert.Equal(new DateTime(2026, 2, 5), lida.DATAVENC);
            Assert.Single(repo.Select(new entidadeTempFaturaNF3EA { NOMEMAQUINA = "G6-NF3EA" }).Rows);

            repo.Delete(new entidadeTempFaturaNF3EA { NUMNF = 6401, ANOMES_FAT = 202601 });
            // Select_1 returns a sequence, so Empty is checked on it directly rather than on Rows.
            Assert.Empty(repo.Select_1(new entidadeTempFaturaNF3EA { NUMNF = 6401, ANOMES_FAT = 202601 }));
        }

        [Fact]
        public void TempFaturaNF3EA_sent_flag_moves_invoices_from_pending_to_sent_and_month_delete()
        {
            var repo = new repositorioTempFaturaNF3EA();
            // These rows use 1990 months, while the other tests in this file use 2026 months.
            // Month-wide queries and Delete_1 here therefore see only these three rows.
            repo.Insert(new entidadeTempFaturaNF3EA { NUMNF = 6411, ANOMES_FAT = 199001, ROTA = "64", SEQUENCIA = 2, ZONA = "6", LIVRO = "4", CONTA = "11" });
            repo.Insert(new entidadeTempFaturaNF3EA { NUMNF = 6412, ANOMES_FAT = 199001, ROTA = "64", SEQUENCIA = 1 });
            repo.Insert(new entidadeTempFaturaNF3EA { NUMNF = 6413, ANOMES_FAT = 199002, ROTA = "64", ZONA = "6", LIVRO = "4", CONTA = "11" });

            // Update_2 is given only the key and ENVIADONF3E, and marks 6411 as sent.
            repo.Update_2(new entidadeTempFaturaNF3EA { NUMNF = 6411, ANOMES_FAT = 199001, ENVIADONF3E = true });
            // Select_2 lists the unsent invoices of the month, which leaves 6412. Select_3 on the
            // next line lists the sent ones, which leaves 6411.
            Assert.Equal(new[] { 6412d }, repo.Select_2(new entidadeTempFaturaNF3EA { ANOMES_FAT = 199001 }).Select(f => f.NUMNF));
            Assert.Equal(new[] { 6411d }, repo.Select_3(new entidadeTempFaturaNF3EA { ANOMES_FAT = 199001 }).Select(f => f.NUMNF));
            // Select_4 filters by ZONA, LIVRO and CONTA across months. 6413 (199002) comes before
            // 6411 (199001), so the later month is listed first. 6412 has no unit fields and is
            // excluded.
            Assert.Equal(new[] { 6413d, 6411d }, repo.Select_4(new entidadeTempFaturaNF3EA { ZONA = "6", LIVRO = "4", CONTA = "11" }).Select(f => f.NUMNF));
            // Select_5 filters by route and month. 6412 (SEQUENCIA 1) comes before 6411 (SEQUENCIA
            // 2).
            Assert.Equal(new[] { 6412d, 6411d }, repo.Select_5(new entidadeTempFaturaNF3EA { ROTA = "64", ANOMES_FAT = 199001 }).Select(f => f.NUMNF));

            // Delete_1 removes a whole month. The 199002 invoice on the same route must remain.
            repo.Delete_1(new entidadeTempFaturaNF3EA { ANOMES_FAT = 199001 });
            Assert.Empty(repo.Select_5(new entidadeTempFaturaNF3EA { ROTA = "64", ANOMES_FAT = 199001 }));
            Assert.Single(repo.Select_5(new entidadeTempFaturaNF3EA { ROTA = "64", ANOMES_FAT = 199002 }));
        }

        [Fact]
        public void TempFaturaNF3EB_insert_updates_select_and_delete()
        {
            var repo = new repositorioTempFaturaNF3EB();
            // ANOMES_FAT is a string here, unlike the integer in the NF3EA table.
            var fatura = new entidadeTempFaturaNF3EB { NUMNF = 6501, ANOMES_FAT = "202601", NOMECONS = "RITA", VALORTOT = 99.90m };
            repo.Insert(fatura);
            fatura.VALORTOT = 100.10m;
            // Four updates in a row, each for a different group of fields. The read-back expects
            // all four values together.
            repo.Update(fatura);
            fatura.CODBARRA = "836";
            repo.Update_1(fatura);
            fatura.CODHASH = "HASH6501";
            repo.Update_2(fatura);
            fatura.MENSAGEM = "PAGUE EM DIA";
            repo.Update_3(fatura);

            entidadeTempFaturaNF3EB lida = repo.Select_1(new entidadeTempFaturaNF3EB { NUMNF = 6501, ANOMES_FAT = "202601" }).Single();
            Assert.Equal(100.10m, lida.VALORTOT);
            Assert.Equal("836", lida.CODBARRA);
            Assert.Equal("HASH6501", lida.CODHASH);
            Assert.Equal("PAGUE EM DIA", lida.MENSAGEM);
            // Select filters by NUMNF alone and returns a DataTable, while Select_1 needs NUMNF
            // and ANOMES_FAT.
            Assert.Single(repo.Select(new entidadeTempFaturaNF3EB { NUMNF = 6501 }).Rows);

            repo.Delete(new entidadeTempFaturaNF3EB { NUMNF = 6501, ANOMES_FAT = "202601" });
            Assert.Empty(repo.Select_1(new entidadeTempFaturaNF3EB { NUMNF = 6501, ANOMES_FAT = "202601" }));
        }

        [Fact]
        public void TempFaturaNF3EB_selects_by_month_unit_route_consumer_and_month_delete()
        {
            var repo = new repositorioTempFaturaNF3EB();
            // 6512 is inserted before 6511, so the 6511, 6512 order expected from Select_2 is not
            // insertion order.
            repo.Insert(new entidadeTempFaturaNF3EB { NUMNF = 6512, ANOMES_FAT = "199101", ROTA = "65", ZONA = "6", LIVRO = "5", CONTA = "12", CONS_ID = 6512, UNID_ID = 6512 });
            repo.Insert(new entidadeTempFaturaNF3EB { NUMNF = 6511, ANOMES_FAT = "199101", ROTA = "66", CONS_ID = 6511, UNID_ID = 6511 });
            repo.Insert(new entidadeTempFaturaNF3EB { NUMNF = 6513, ANOMES_FAT = "199102", ROTA = "65", ZONA = "6", LIVRO = "5", CONTA = "12", CONS_ID = 6512, UNID_ID = 6512 });

            Assert.Equal(new[] { 6511d, 6512d }, repo.Select_2(new entidadeTempFaturaNF3EB { ANOMES_FAT = "199101" }).Select(f => f.NUMNF));
            // Select_3 matches ZONA, LIVRO and CONTA in any month. 6513 (199102) comes before 6512
            // (199101).
            Assert.Equal(new[] { 6513d, 6512d }, repo.Select_3(new entidadeTempFaturaNF3EB { ZONA = "6", LIVRO = "5", CONTA = "12" }).Select(f => f.NUMNF));
            // Route 65 plus month 199101 excludes 6513, which has the same route but another
            // month, and 6511, which is on route 66.
            Assert.Equal(new[] { 6512d }, repo.Select_4(new entidadeTempFaturaNF3EB { ROTA = "65", ANOMES_FAT = "199101" }).Select(f => f.NUMNF));
            // Select_6 matches the consumer in any month, later month first. Select_7 on the next
            // line matches the unit id, which only 6511 has.
            Assert.Equal(new[] { 6513d, 6512d }, repo.Select_6(new entidadeTempFaturaNF3EB { CONS_ID = 6512 }).Select(f => f.NUMNF));
            Assert.Equal(new[] { 6511d }, repo.Select_7(new entidadeTempFaturaNF3EB { UNID_ID = 6511 }).Select(f => f.NUMNF));

            repo.Delete_1(new entidadeTempFaturaNF3EB { ANOMES_FAT = "199101" });
            Assert.Empty(repo.Select_2(new entidadeTempFaturaNF3EB { ANOMES_FAT = "199101" }));
            Assert.Single(repo.Select_2(new entidadeTempFaturaNF3EB { ANOMES_FAT = "199102" }));
        }

        [Fact]
        public void TempHistFaturaA_execute_select_and_delete()
        {
            var repo = new repositorioTempHistFaturaA();
            // In the history table NUMNF is a string and the values are numbered per month slot
            // (MESANO1, PCONSP1, VALOR1, DATAPAG1).
            repo.Execute(new entidadeTempHistFaturaA { NUMNF = "6601", NOMEMAQUINA = "G6-HIST", MESANO1 = "01/2026", PCONSP1 = 120, VALOR1 = 310.5, DATAPAG1 = new DateTime(2026, 1, 20) });

            DataRow linha = Linhas(repo.Select(new entidadeTempHistFaturaA { NOMEMAQUINA = "G6-HIST" })).Single();
            Assert.Equal("01/2026", linha["MESANO1"]);
            // 120d means PCONSP1 comes back as a double even though it was assigned an integer
            // literal.
            Assert.Equal(120d, linha["PCONSP1"]);
            Assert.Equal(new DateTime(2026, 1, 20), linha["DATAPAG1"]);

            // The delete gets machine and NUMNF, and the check filters by machine alone.
            repo.Delete(new entidadeTempHistFaturaA { NOMEMAQUINA = "G6-HIST", NUMNF = "6601" });
            Assert.Empty(repo.Select(new entidadeTempHistFaturaA { NOMEMAQUINA = "G6-HIST" }).Rows);
        }

        [Fact]
        public void TempHistFaturaA_select_1_lists_only_histories_of_the_machines_invoices_in_print_order()
        {
            var faturas = new repositorioTempFaturaA();
            // Two invoice rows for the machine with reversed SEQUENCIA values. Select_1 is
            // expected to return histories in this sequence order: 6612, then 6611.
            faturas.Insert(new entidadeTempFaturaA { NUMNF = 6611, NOMEMAQUINA = "G6-HIST1", SEQUENCIA = 2 });
            faturas.Insert(new entidadeTempFaturaA { NUMNF = 6612, NOMEMAQUINA = "G6-HIST1", SEQUENCIA = 1 });
            var repo = new repositorioTempHistFaturaA();
            repo.Execute(new entidadeTempHistFaturaA { NUMNF = "6611", NOMEMAQUINA = "G6-HIST1" });
            repo.Execute(new entidadeTempHistFaturaA { NUMNF = "6612", NOMEMAQUINA = "G6-HIST1" });
            // History 6613 has no invoice row for the machine, and the expected result leaves it
            // out. Select_1 therefore lists only histories that match an invoice.
            repo.Execute(new entidadeTempHistFaturaA { NUMNF = "6613", NOMEMAQUINA = "G6-HIST1" });

            DataRow[] linhas = Linhas(repo.Select_1(new entidadeTempHistFaturaA { NOMEMAQUINA = "G6-HIST1" }));
            Assert.Equal(new[] { "6612", "6611" }, linhas.Select(r => (string)r["NUMNF"]));
        }

        [Fact]
        public void TempHistFaturaNF3EA_execute_select_and_delete()
        {
            // Gives the history a matching NF3EA invoice with the same number and machine before
            // Select_1 reads it.
            new repositorioTempFaturaNF3EA().Insert(new entidadeTempFaturaNF3EA { NUMNF = 6701, ANOMES_FAT = 202601, NOMEMAQUINA = "G6-HISTNF3E" });
            var repo = new repositorioTempHistFaturaNF3EA();
            repo.Execute(new entidadeTempHistFaturaNF3EA { NUMNF = "6701", NOMEMAQUINA = "G6-HISTNF3E", MESANO1 = "01/2026", PDEMP1 = 75.5, LISTENVIADONF3E = "6701" });

            // Select_1 returns typed entities by machine. Select on the next lines returns a
            // DataTable filtered by the string NUMNF.
            entidadeTempHistFaturaNF3EA lido = repo.Select_1(new entidadeTempHistFaturaNF3EA { NOMEMAQUINA = "G6-HISTNF3E" }).Single();
            Assert.Equal("6701", lido.NUMNF);
            Assert.Equal(75.5, lido.PDEMP1);
            Assert.Equal("6701", lido.LISTENVIADONF3E);
            Assert.Single(repo.Select(new entidadeTempHistFaturaNF3EA { NUMNF = "6701" }).Rows);

            // The delete is given only the machine name. The check then filters by NUMNF to show
            // the row is gone.
            repo.Delete(new entidadeTempHistFaturaNF3EA { NOMEMAQUINA = "G6-HISTNF3E" });
            Assert.Empty(repo.Select(new entidadeTempHistFaturaNF3EA { NUMNF = "6701" }).Rows);
        }

        [Fact]
        public void TempItemFatura_execute_count_select_totals_and_delete()
        {
            var repo = new repositorioTempItemFatura();
            // COD 2 is inserted before COD 1, so the 1, 2 order expected from Select shows an
            // order by COD, not insertion order.
            repo.Execute(new entidadeTempItemFatura { COD = 2, NUMNF = 6801, ANOMES_FAT = "202601", CODITEM = "0601", DESCR = "CONSUMO", VALOR_ITEM = 50, UN = "KWH" });
            repo.Execute(new entidadeTempItemFatura { COD = 1, NUMNF = 6801, ANOMES_FAT = "202601", CODITEM = "0601", DESCR = "CONSUMO", VALOR_ITEM = 25 });
            repo.Execute(new entidadeTempItemFatura { COD = 1, NUMNF = 6802, ANOMES_FAT = "202601", CODITEM = "0602", DESCR = "CIP", VALOR_ITEM = 4 });

            // SelectCount returns one row whose QTDE column must be a long (Int64), so the
            // expected value is 2L.
            Assert.Equal(2L, repo.SelectCount(new entidadeTempItemFatura { NUMNF = 6801 }).Rows[0]["QTDE"]);
            Assert.Equal(new[] { 1, 2 }, Linhas(repo.Select(new entidadeTempItemFatura { NUMNF = 6801 })).Select(r => (int)r["COD"]));
            // Select_1 totals the month's items by CODITEM. 0601 adds 50 and 25 to give 75, 0602
            // stays at 4, and the totals come back as doubles.
            DataRow[] totais = Linhas(repo.Select_1(new entidadeTempItemFatura { ANOMES_FAT = "202601" }));
            Assert.Equal(new[] { "0601", "0602" }, totais.Select(r => (string)r["CODITEM"]));
            Assert.Equal(new[] { 75d, 4d }, totais.Select(r => (double)r["VALOR_ITEM"]));

            // Deleting by NUMNF 6801 removes both of its items and leaves 6802's item.
            repo.Delete(new entidadeTempItemFatura { NUMNF = 6801 });
            Assert.Empty(repo.Select(new entidadeTempItemFatura { NUMNF = 6801 }).Rows);
            Assert.Single(repo.Select(new entidadeTempItemFatura { NUMNF = 6802 }).Rows);
        }

        [Fact]
        public void TempItemFaturaA_NF3e_execute_count_select_totals_and_delete()
        {
            var repo = new repositorioTempItemFaturaA_NF3e();
            repo.Execute(new entidadeTempItemFaturaA_NF3e { COD = 1, NUMNF = 6811, ANOMES_FAT = "202601", CODITEM = "0601", DESCR = "DEMANDA", VALOR_ITEM = 30 });

            // SelectCount here is filtered by NUMNF and ANOMES_FAT. After the delete it still
            // returns one row, with QTDE equal to 0L.
            Assert.Equal(1L, repo.SelectCount(new entidadeTempItemFaturaA_NF3e { NUMNF = 6811, ANOMES_FAT = "202601" }).Rows[0]["QTDE"]);
            Assert.Equal("DEMANDA", Linhas(repo.Select(new entidadeTempItemFaturaA_NF3e { NUMNF = 6811 })).Single()["DESCR"]);
            Assert.Equal(30d, Linhas(repo.Select_1(new entidadeTempItemFaturaA_NF3e { NUMNF = 6811 })).Single()["VALOR_ITEM"]);

            repo.Delete(new entidadeTempItemFaturaA_NF3e { NUMNF = 6811 });
            Assert.Equal(0L, repo.SelectCount(new entidadeTempItemFaturaA_NF3e { NUMNF = 6811 }).Rows[0]["QTDE"]);
        }

        [Fact]
        public void TempItemFaturaB_execute_count_select_totals_and_delete()
        {
            var repo = new repositorioTempItemFaturaB();
            repo.Execute(new entidadeTempItemFaturaB { COD = 1, NUMNF = 6821, MESANO = "01/2026", CODITEM = "0601", DESCR = "CONSUMO", VALOR_ITEM = 42 });

            // This item table keys the month as MESANO ("01/2026"), not ANOMES_FAT.
            Assert.Equal(1L, repo.SelectCount(new entidadeTempItemFaturaB { NUMNF = 6821, MESANO = "01/2026" }).Rows[0]["QTDE"]);
            Assert.Equal("CONSUMO", Linhas(repo.Select(new entidadeTempItemFaturaB { NUMNF = 6821 })).Single()["DESCR"]);
            Assert.Equal(42d, Linhas(repo.Select_1(new entidadeTempItemFaturaB { NUMNF = 6821 })).Single()["VALOR_ITEM"]);

            repo.Delete(new entidadeTempItemFaturaB { NUMNF = 6821 });
            Assert.Equal(0L, repo.SelectCount(new entidadeTempItemFaturaB { NUMNF = 6821 }).Rows[0]["QTDE"]);
        }

        [Fact]
        public void TempItemFaturaB_NF3e_execute_count_select_totals_and_delete()
        {
            var repo = new repositorioTempItemFaturaB_NF3e();
            repo.Execute(new entidadeTempItemFaturaB_NF3e { COD = 1, NUMNF = 6831, ANOMES_FAT = "202601", CODITEM = "0605", DESCR = "BANDEIRA", VALOR_ITEM = 3.5 });

            // SelectCount for this table is given NUMNF and CODITEM.
            Assert.Equal(1L, repo.SelectCount(new entidadeTempItemFaturaB_NF3e { NUMNF = 6831, CODITEM = "0605" }).Rows[0]["QTDE"]);
            Assert.Equal("BANDEIRA", Linhas(repo.Select(new entidadeTempItemFaturaB_NF3e { NUMNF = 6831 })).Single()["DESCR"]);
            // VALOR_ITEM must come back as a double, so 3.5 is compared as a double literal.
            Assert.Equal(3.5, Linhas(repo.Select_1(new entidadeTempItemFaturaB_NF3e { NUMNF = 6831 })).Single()["VALOR_ITEM"]);

            repo.Delete(new entidadeTempItemFaturaB_NF3e { NUMNF = 6831 });
            Assert.Equal(0L, repo.SelectCount(new entidadeTempItemFaturaB_NF3e { NUMNF = 6831 }).Rows[0]["QTDE"]);
        }
    }
}
