/*
 * Exercises the billing repositories end to end against the MySQL database named by the fat_BD
 * setting. Each test writes rows, either through a repository's Insert methods or through raw SQL
 * in G4Banco.Scalar for tables the repositories only read, then reads them back through Select,
 * SelectCount and their numbered variants and asserts on the result. The database is the only
 * state the tests share, so every count or listing depends on the test's own zone, code or ID
 * keeping other rows out of the filter. Counts come back in a DataTable column QTDE as a long,
 * which is why those assertions compare with long literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using dalmera.ENTIDADE.Global;
using MySql.Data.MySqlClient;
using Xunit;

namespace dalmera.Tests
{
    // Tariffs, agreements and distributed generation. Each test uses its own keys (ZONA "G4..", IDs from SelectMax).
    static class G4Banco
    {
        // runs SQL the repositorios have no method for (seeding read-only tables, reading back insert-only ones)
        public static object Scalar(string sql)
        {
            // Opens a fresh connection on every call and closes it with the using block, so
            // seeding a table and reading it back through a repository run on separate
            // connections.
            using (var conexao = new MySqlConnection(AppSettingsWrapper.GetValue("fat_BD")))
            {
                conexao.Open();
                // ExecuteScalar returns the first column of the first row, which the read-back
                // tests compare directly: a string from CONCAT or a long from COUNT. For INSERT
                // statements the callers ignore the return value.
                return new MySqlCommand(sql, conexao).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Bandeira rows are keyed by an ID the caller computes, not by the database, so each test
    /// reads the current maximum before inserting.
    /// </summary>
    public class BandeiraTests
    {
        [Fact]
        public void Bandeira_insert_update_cancel_delete_with_the_id_from_SelectMax()
        {
            var repo = new repositorioBandeira();
            // SelectMax returns one row carrying the highest ID in the table, and adding one gives
            // an unused key.
            int id = repo.SelectMax(new entidadeBandeira()).Single().ID + 1;
            repo.Insert(new entidadeBandeira { ID = id, IDTIPO_BANDEIRA = 2, VIGENCIA = new DateTime(2031, 5, 1), VALOR = 1.885, SITUACAO = "V", IDUSUARIOS = 7, CLASSE = 1 });

            repo.Update(new entidadeBandeira { ID = id, IDTIPO_BANDEIRA = 3, VIGENCIA = new DateTime(2031, 5, 1), VALOR = 4.463, SITUACAO = "V", IDUSUARIOS = 8, CLASSE = 1 });
            var lida = repo.Select(new entidadeBandeira { ID = id }).Single();
            Assert.Equal(3, lida.IDTIPO_BANDEIRA);
            Assert.Equal(4.463, lida.VALOR);
            Assert.Equal(new DateTime(2031, 5, 1), lida.VIGENCIA);

            // Update_1 takes only ID, SITUACAO and IDUSUARIOS, and cancels the row with SITUACAO C
            // without touching its type, value or date.
            repo.Update_1(new entidadeBandeira { ID = id, SITUACAO = "C", IDUSUARIOS = 9 });
            Assert.Equal("C", repo.Select(new entidadeBandeira { ID = id }).Single().SITUACAO);
            // A cancelled row still counts for SelectMax, so the maximum stays at id and the
            // cancelled key is not handed out again.
            Assert.Equal(id, repo.SelectMax(new entidadeBandeira()).Single().ID);

            // Delete removes the row outright, unlike the cancel above, which leaves it readable.
            repo.Delete(new entidadeBandeira { ID = id });
            Assert.Empty(repo.Select(new entidadeBandeira { ID = id }));
        }

        [Fact]
        public void Bandeira_in_force_is_the_last_valid_one_up_to_the_date_and_Select_4_takes_only_approved()
        {
            var repo = new repositorioBandeira();
            // A CLASSE value no other test uses keeps the class-filtered selects confined to the
            // four rows inserted below.
            const int classe = 94;
            int id = repo.SelectMax(new entidadeBandeira()).Single().ID + 1;
            // Four rows in one class: id is valid and approved, id + 1 is valid but not approved
            // and has VALOR_BX 0.5, id + 2 is cancelled, and id + 3 is valid from a later month
            // than the query date.
            repo.Insert(new entidadeBandeira { ID = id, IDTIPO_BANDEIRA = 1, VIGENCIA = new DateTime(2030, 1, 1), VALOR = 1, SITUACAO = "V", CLASSE = classe, APROVACAO = true });
            repo.Insert(new entidadeBandeira { ID = id + 1, IDTIPO_BANDEIRA = 2, VIGENCIA = new DateTime(2030, 2, 1), VALOR = 2, SITUACAO = "V", CLASSE = classe, VALOR_BX = 0.5 });
            repo.Insert(new entidadeBandeira { ID = id + 2, IDTIPO_BANDEIRA = 3, VIGENCIA = new DateTime(2030, 2, 10), VALOR = 3, SITUACAO = "C", CLASSE = classe, APROVACAO = true });
            repo.Insert(new entidadeBandeira { ID = id + 3, IDTIPO_BANDEIRA = 4, VIGENCIA = new DateTime(2030, 3, 1), VALOR = 4, SITUACAO = "V", CLASSE = classe, APROVACAO = true });

            var emFevereiro = new entidadeBandeira { CLASSE = classe, VIGENCIA = new DateTime(2030, 2, 20) };
            // Select_1 picks the latest valid row with VIGENCIA on or before the date. id + 2 is
            // newer but cancelled, and id + 3 starts after the date, so id + 1 wins.
            Assert.Equal(id + 1, repo.Select_1(emFevereiro).Single().ID);
            Assert.Equal(new[] { id + 1 }, repo.Select_2(emFevereiro).Select(b => b.ID));
            // Select_4 applies the same rule but only over approved rows. id + 1 has no APROVACAO
            // set, so the answer falls back to id.
            Assert.Equal(id, repo.Select_4(emFevereiro).Single().ID);
            // Before the first VIGENCIA no row qualifies, and the result is an empty list, not an
            // error.
            Assert.Empty(repo.Select_1(new entidadeBandeira { CLASSE = classe, VIGENCIA = new DateTime(2029, 12, 31) }));

            var todas = repo.Select_3(new entidadeBandeira { CLASSE = classe });
            // Select_3 lists every row of the class, the cancelled one included, newest first.
            Assert.Equal(new[] { id + 3, id + 2, id + 1, id }, todas.Select(b => b.ID));
            Assert.Equal(0.5, todas[2].VALOR_BX);
            // VALOR_BX is nullable: left unset at insert, it reads back as null rather than zero.
            Assert.Null(todas[3].VALOR_BX);
            Assert.True(todas[0].APROVACAO);
            // The plain Select filters by whichever fields are set, here class and SITUACAO, so
            // only the cancelled row comes back.
            Assert.Equal(new[] { id + 2 }, repo.Select(new entidadeBandeira { CLASSE = classe, SITUACAO = "C" }).Select(b => b.ID));
        }

        [Fact]
        public void TipoBandeira_insert_update_cancel_delete_and_Select_1_lists_only_valid_ones()
        {
            var repo = new repositorioTipoBandeira();
            int id = repo.SelectMax(new entidadeTipoBandeira()).Single().ID + 1;
            repo.Insert(new entidadeTipoBandeira { ID = id, DESCRICAO = "G4 AMARELA", SITUACAO = "V", IDUSUARIOS = 1 });
            repo.Update(new entidadeTipoBandeira { ID = id, DESCRICAO = "G4 VERMELHA", SITUACAO = "V", IDUSUARIOS = 2 });

            var lido = repo.Select(new entidadeTipoBandeira { ID = id }).Single();
            Assert.Equal("G4 VERMELHA", lido.DESCRICAO);
            Assert.Equal(2, lido.IDUSUARIOS);
            // Select_1 lists only valid types. After the cancel in the next step the same row
            // drops out of this list, although it is still readable by ID.
            Assert.Contains(repo.Select_1(new entidadeTipoBandeira()), t => t.ID == id);

            repo.Update_1(new entidadeTipoBandeira { ID = id, SITUACAO = "C", IDUSUARIOS = 3 });
            Assert.DoesNotContain(repo.Select_1(new entidadeTipoBandeira()), t => t.ID == id);

            repo.Delete(new entidadeTipoBandeira { ID = id });
            Assert.Empty(repo.Select(new entidadeTipoBandeira { ID = id }));
        }
    }

    public class TarifasTests
    {
        [Fact]
        public void SobreTaxa_insert_select_update_flag_sums_and_delete()
        {
            var repo = new repositorioSobreTaxa();
            // All three rows share this MESANO string, which Select_1, Select_2 and Select_3
            // filter on.
            const string mesano = "012041";
            repo.Insert(new entidadeSobreTaxa { CONS_ID = 1, UNID_ID = 1, ZONA = "G4ST", LIVRO = "1", CONTA = "1", CODIGO = "501", VALOR = 10, MESANO = mesano, REFERENCIA = "R1", FLAG = "N" });
            repo.Insert(new entidadeSobreTaxa { CONS_ID = 1, UNID_ID = 1, ZONA = "G4ST", LIVRO = "1", CONTA = "1", CODIGO = "502", VALOR = 5, MESANO = mesano, REFERENCIA = "R2", FLAG = "N" });
            repo.Insert(new entidadeSobreTaxa { CONS_ID = 2, UNID_ID = 2, ZONA = "G4ST", LIVRO = "1", CONTA = "2", CODIGO = "501", VALOR = 1.5, MESANO = mesano, REFERENCIA = "R3", FLAG = "N" });

            var uc = new entidadeSobreTaxa { ZONA = "G4ST", LIVRO = "1", CONTA = "1", MESANO = mesano };
            var lidas = repo.Select_1(uc);
            // Select_1 returns the UC's charges for the month ordered by CODIGO, so index 1 is the
            // 502 row used below.
            Assert.Equal(new[] { "501", "502" }, lidas.Select(s => s.CODIGO));

            lidas[1].VALOR = 7;
            // Update writes back by ID, so the entity read from Select_1 already carries the key
            // it needs.
            repo.Update(lidas[1]);
            Assert.Equal(7, repo.Select(new entidadeSobreTaxa { ID = lidas[1].ID }).Single().VALOR);

            uc.FLAG = "S";
            // Update_1 takes the UC and month from uc and sets FLAG on that UC's rows. The conta 2
            // row is outside the UC and keeps FLAG N, which two lines below checks.
            repo.Update_1(uc);
            // Select_1 still returns both charges after the flag change.
            Assert.Equal(2, repo.Select_1(uc).Count);
            Assert.Single(repo.Select(new entidadeSobreTaxa { ZONA = "G4ST", FLAG = "N" }));

            var porUc = repo.Select_2(new entidadeSobreTaxa { MESANO = mesano });
            Assert.Equal(3, porUc.Count);
            // Select_3 totals VALOR per CODIGO for the month: for 501 that is 10 from conta 1 plus
            // 1.5 from conta 2, giving 11.5.
            Assert.Equal(11.5, repo.Select_3(new entidadeSobreTaxa { MESANO = mesano }).Single(s => s.CODIGO == "501").VALOR);

            // Delete goes by the ID of the row read earlier, so it removes only code 501 of conta
            // 1.
            repo.Delete(lidas[0]);
            Assert.Equal(new[] { "502" }, repo.Select_1(uc).Select(s => s.CODIGO));
        }

        [Fact]
        public void MultaJuros_pending_ones_are_the_not_charged_and_not_exempt()
        {
            // MULTA_JUROS is seeded directly with three rows: one pending, one exempt (ISENTO 1)
            // and one already charged (COBRADO S).
            G4Banco.Scalar("INSERT INTO MULTA_JUROS (CODIGO, ZONA, LIVRO, CONTA, NUMNF, MESANO, VLRMULTA, COBRADO, ISENTO) VALUES " +
                           "(94001, 'G4MJ', '1', '1', 11, '012041', 2.5, 'N', 0), (94002, 'G4MJ', '1', '1', 12, '022041', 3, 'N', 1), " +
                           "(94003, 'G4MJ', '1', '1', 13, '032041', 4, 'S', 0)");
            var repo = new repositorioMultaJuros();
            var uc = new entidadeMultaJuros { ZONA = "G4MJ", LIVRO = "1", CONTA = "1" };

            Assert.Equal(3, repo.Select(uc).Count);
            // Select_1 returns only the pending row, the one that is neither charged nor exempt,
            // so 94001 is the only result.
            Assert.Equal(94001, repo.Select_1(uc).Single().CODIGO);
            // SelectCount counts every row of the UC, while SelectCount_1 counts only the pending
            // ones: 3 against 1 here.
            Assert.Equal(3L, repo.SelectCount(uc).Rows[0]["QTDE"]);
            Assert.Equal(1L, repo.SelectCount_1(uc).Rows[0]["QTDE"]);

            var multa = repo.Select(new entidadeMultaJuros { CODIGO = 94001 }).Single();
            Assert.Equal(2.5, multa.VLRMULTA);
            multa.COBRADO = "S";
            multa.MESANO_FATUR = "042041";
            // Update writes COBRADO and MESANO_FATUR. Once the row is charged it leaves the
            // pending count, which falls to zero.
            repo.Update(multa);
            Assert.Equal(0L, repo.SelectCount_1(uc).Rows[0]["QTDE"]);
            Assert.Equal("042041", repo.Select(new entidadeMultaJuros { CODIGO = 94001 }).Single().MESANO_FATUR);

            repo.Delete(multa);
            Assert.Equal(2L, repo.SelectCount(uc).Rows[0]["QTDE"]);
        }

        [Fact]
        public void Contrato_items_of_the_consumer_with_the_code_description_update_by_old_keys_and_delete()
        {
            // The description comes from the CODIGO table, looked up by code, so that row is
            // inserted before Select reads DESCRI.
            G4Banco.Scalar("INSERT INTO CODIGO (NUM, DESCRI) VALUES ('G4K1', 'G4 DEMANDA CONTRATADA')");
            var repo = new repositorioContrato();
            var item = new entidadeContrato { CODIGO = "G4K1", VALOR = 150, REFERENCIA = new DateTime(2041, 1, 1), TA = "A", CONS_ID = 94101, UNID_ID = 1 };
            repo.Insert(item);

            var lido = repo.Select(new entidadeContrato { CONS_ID = 94101, UNID_ID = 1 }).Single();
            Assert.Equal("G4 DEMANDA CONTRATADA", lido.DESCRI);
            Assert.Equal(150, lido.VALOR);

            // The key columns (code, reference, consumer and unit) can change themselves, so
            // Update finds the row by the _OLD values and writes the new ones. Here REFERENCIA
            // moves one month later.
            repo.Update(new entidadeContrato { CODIGO = "G4K1", VALOR = 200, REFERENCIA = new DateTime(2041, 2, 1), TA = "A", CONS_ID = 94101, UNID_ID = 1,
                                               CODIGO_OLD = "G4K1", REFERENCIA_OLD = item.REFERENCIA, CONS_ID_OLD = 94101, UNID_ID_OLD = 1 });
            // Select2 searches by reference and code, and finds the row only under its new
            // reference.
            var porMes = repo.Select2(new entidadeContrato { REFERENCIA = new DateTime(2041, 2, 1), CODIGO = "G4K1" }).Single();
            Assert.Equal(94101, porMes.CONS_ID);
            Assert.Equal(200, porMes.VALOR);

            // Delete matches on the current key, so it must use the updated reference.
            repo.Delete(new entidadeContrato { CODIGO = "G4K1", REFERENCIA = new DateTime(2041, 2, 1), CONS_ID = 94101, UNID_ID = 1 });
            Assert.Empty(repo.Select(new entidadeContrato { CONS_ID = 94101, UNID_ID = 1 }));
        }

        [Fact]
        public void ControleUtrpDevol_insert_select_with_code_description_update_by_old_keys_and_delete()
        {
            G4Banco.Scalar("INSERT INTO CODIGO (NUM, DESCRI) VALUES ('G4U1', 'G4 DEVOLUCAO UTRP')");
            var repo = new repositorioControleUtrpDevol();
            repo.Insert(new entidadeControleUtrpDevol { CODIGO = "G4U1", VALOR = 30, REFERENCIA = new DateTime(2041, 3, 1), TA = "D", CONS_ID = 94201, UNID_ID = 2 });

            var lido = repo.Select(new entidadeControleUtrpDevol { CONS_ID = 94201 }).Single();
            // Here the description arrives in the nested entidadeCODIGO rather than in a flat
            // DESCRI field.
            Assert.Equal("G4 DEVOLUCAO UTRP", lido.entidadeCODIGO.DESCRI);
            Assert.Equal(2, lido.UNID_ID);

            // As in the Contrato test, the _OLD fields locate the row, and only VALOR changes,
            // from 30 to 45.
            repo.Update(new entidadeControleUtrpDevol { CODIGO = "G4U1", VALOR = 45, REFERENCIA = new DateTime(2041, 3, 1), TA = "D", CONS_ID = 94201, UNID_ID = 2,
                                                        CODIGO_OLD = "G4U1", REFERENCIA_OLD = new DateTime(2041, 3, 1), CONS_ID_OLD = 94201, UNID_ID_OLD = 2 });
            Assert.Equal(45, repo.Select(new entidadeControleUtrpDevol { CONS_ID = 94201 }).Single().VALOR);

            repo.Delete(new entidadeControleUtrpDevol { CODIGO = "G4U1", REFERENCIA = new DateTime(2041, 3, 1), CONS_ID = 94201, UNID_ID = 2 });
            Assert.Empty(repo.Select(new entidadeControleUtrpDevol { CONS_ID = 94201 }));
        }
    }

    public class ConveniosTests
    {
        /// <summary>
        /// Builds one active agreement (SIT A) for a UC in the given zone, in force from DT_INI to
        /// DT_FIM. numnf is optional and stays null when not given.
        /// </summary>
        private static entidadeConvenios Convenio(string zona, string numnf = null)
        {
            return new entidadeConvenios { ZONA = zona, LIVRO = "1", CONTA = "1", CONS_ID = 5, UNID_ID = 6, CONVENIO = "9070000099", VALOR = 12.5,
                                           DT_INI = new DateTime(2041, 1, 1), DT_FIM = new DateTime(2041, 12, 31), REF = "DOACAO", SIT = "A",
                                           DT_CADASTRO = new DateTime(2040, 12, 20), USUARIO_CADASTRO = "g4", DESCRICAO = "G4 CONVENIO", NUMNF = numnf };
        }

        [Fact]
        public void Convenios_register_change_cancel_remove_transfer_renumber_and_delete()
        {
            var repo = new repositorioConvenios();
            repo.Insert(Convenio("G4CV1"));
            // Select by zone finds the inserted row and supplies its generated ID, which the later
            // steps use.
            var lido = repo.Select(new entidadeConvenios { ZONA = "G4CV1" }).Single();
            Assert.Equal("9070000099", lido.CONVENIO);
            Assert.Equal(new DateTime(2041, 12, 31), lido.DT_FIM);

            // Update, Update_1 and Update_2 each write their own group of fields: values,
            // cancellation and removal. The final read therefore shows the cancellation date and
            // reason from Update_1 alongside the removal from Update_2.
            lido.VALOR = 20;
            lido.DT_ALTERACAO = new DateTime(2041, 2, 1);
            repo.Update(lido);
            lido.SIT = "C";
            lido.DT_CANCELADO = new DateTime(2041, 2, 2);
            lido.MOTIVO = "PEDIDO";
            repo.Update_1(lido);
            lido.SIT = "R";
            lido.DT_REMOVIDO = new DateTime(2041, 2, 3);
            repo.Update_2(lido);
            var alterado = repo.Select(new entidadeConvenios { ID = lido.ID }).Single();
            // VALOR is a double, so the expected 20 is written as 20d for the object comparison to
            // match.
            Assert.Equal(new object[] { 20d, "R", new DateTime(2041, 2, 2), new DateTime(2041, 2, 3), "PEDIDO" },
                         new object[] { alterado.VALOR, alterado.SIT, alterado.DT_CANCELADO, alterado.DT_REMOVIDO, alterado.MOTIVO });

            lido.ZONA = "G4CV1T";
            // Update_6 moves the agreement to another zone by ID, and the old zone then returns
            // nothing.
            repo.Update_6(lido);
            Assert.Empty(repo.Select(new entidadeConvenios { ZONA = "G4CV1" }));

            // Update_5 changes the row's ID from ID_ANTIGO to ID. Adding 1000000 gives a new key,
            // and reading back zone G4CV1T under that key shows it is the same row.
            repo.Update_5(new entidadeConvenios { ID = lido.ID + 1000000, ID_ANTIGO = lido.ID });
            Assert.Equal("G4CV1T", repo.Select(new entidadeConvenios { ID = lido.ID + 1000000 }).Single().ZONA);

            repo.Delete(new entidadeConvenios { ID = lido.ID + 1000000 });
            // After the delete by the new ID, the target zone counts zero.
            Assert.Equal(0L, repo.SelectCount(new entidadeConvenios { ZONA = "G4CV1T" }).Rows[0]["QTDE"]);
        }

        [Fact]
        public void Convenios_on_the_invoice_in_force_duplicates_and_payment()
        {
            var repo = new repositorioConvenios();
            // Insert_1 to Insert_4 write different column sets: a plain agreement with an invoice
            // number, one already paid, one cancelled, and one with a caller-given ID.
            repo.Insert_1(Convenio("G4CV2", "940001"));
            var pago = Convenio("G4CV2", "940002");
            pago.BANIDENT = "G4BANIDENT";
            pago.PAGO = true;
            pago.VLRPAGO = 12.5m;
            repo.Insert_2(pago);
            var cancelado = Convenio("G4CV2");
            cancelado.SIT = "C";
            cancelado.DT_CANCELADO = new DateTime(2041, 6, 1);
            repo.Insert_3(cancelado);
            const int idInformado = 940001;
            var comId = Convenio("G4CV2");
            comId.ID = idInformado;
            // Insert_4 stores the ID as given rather than a generated one, and the row is read
            // back by that ID below.
            repo.Insert_4(comId);

            // Select_2 lists the UC's agreements in force on the given DT_INI. The three active
            // rows span that date; the cancelled one has SIT C and is left out.
            var uc = new entidadeConvenios { ZONA = "G4CV2", LIVRO = "1", CONTA = "1", CONVENIO = "9070000099", SIT = "A", DT_INI = new DateTime(2041, 7, 1) };
            Assert.Equal(3, repo.Select_2(uc).Count);
            // A date after every DT_FIM finds nothing.
            Assert.Empty(repo.Select_2(new entidadeConvenios { ZONA = "G4CV2", LIVRO = "1", CONTA = "1", SIT = "A", DT_INI = new DateTime(2042, 1, 1) }));
            Assert.Equal(3L, repo.SelectCount_1(uc).Rows[0]["QTDE"]);
            Assert.Equal(idInformado, repo.Select(new entidadeConvenios { ID = idInformado }).Single().ID);

            // Select_1 finds the invoice's agreement by NUMNF and zone. It was inserted without
            // payment, so PAGO is false.
            var naFatura = repo.Select_1(new entidadeConvenios { NUMNF = "940001", ZONA = "G4CV2" }).Single();
            Assert.False(naFatura.PAGO);
            naFatura.ANOMES_FAT = "204107";
            // Update_3 records the billing month on the row, which SelectCount_2 then finds by
            // NUMNF and ANOMES_FAT.
            repo.Update_3(naFatura);
            Assert.Equal(1L, repo.SelectCount_2(new entidadeConvenios { NUMNF = "940001", ANOMES_FAT = "204107" }).Rows[0]["QTDE"]);
            // The test expects SelectCount_3 for the UC to give 3 here, and 2 after Update_4 marks
            // invoice 940001 paid.
            Assert.Equal(3L, repo.SelectCount_3(new entidadeConvenios { ZONA = "G4CV2", LIVRO = "1", CONTA = "1" }).Rows[0]["QTDE"]);

            // Update_4 marks the invoice paid by UC and NUMNF, setting bank, identifier, flag and
            // amount.
            repo.Update_4(new entidadeConvenios { ZONA = "G4CV2", LIVRO = "1", CONTA = "1", NUMNF = "940001", BANARREC = 1, BANIDENT = "G4BANIDENT", PAGO = true, VLRPAGO = 12.5m });
            var pagos = repo.Select_3(new entidadeConvenios { BANIDENT = "G4BANIDENT" });
            // Select_3 gathers payments by BANIDENT. The row order is not relied on, so the
            // invoice numbers are sorted before comparing.
            Assert.Equal(new[] { "940001", "940002" }, pagos.Select(c => c.NUMNF).OrderBy(n => n));
            Assert.All(pagos, c => Assert.Equal(12.5m, c.VLRPAGO));
            Assert.Equal(2L, repo.SelectCount_3(new entidadeConvenios { ZONA = "G4CV2", LIVRO = "1", CONTA = "1" }).Rows[0]["QTDE"]);
        }
    }

    public class MicrogeracaoTests
    {
        [Fact]
        public void MicrogeracaoDistribuida_destinations_of_a_generator_and_generators_of_a_destination()
        {
            var repo = new repositorioMicrogeracaoDistribuida();
            // One generator with two destinations, sequences 1 and 2, each with its own CONTA_D.
            foreach (int seq in new[] { 1, 2 })
                repo.Insert(new entidadeMicrogeracaoDistribuida { CONS_ID = 1, UNID_ID = 1, ZONA = "G4MG", LIVRO = "1", CONTA = "1", GRUPO = "B", NOME = "GERADORA",
                                                                  SEQUENCIA_D = seq, ZONA_D = "G4MD", LIVRO_D = "1", CONTA_D = seq.ToString(), VALOR = 50.25m,
                                                                  NOME_D = "DESTINO " + seq, SUPRIDORA = "N" });
            var geradora = new entidadeMicrogeracaoDistribuida { ZONA = "G4MG", LIVRO = "1", CONTA = "1" };

            // Select by the generator's UC lists its destinations in sequence order.
            var destinos = repo.Select(geradora);
            Assert.Equal(new[] { "DESTINO 1", "DESTINO 2" }, destinos.Select(d => d.NOME_D));
            Assert.Equal(50.25m, destinos[0].VALOR);
            // Select_1 goes the other way, from a destination UC to the generator that supplies
            // it.
            Assert.Equal("G4MG", repo.Select_1(new entidadeMicrogeracaoDistribuida { ZONA_D = "G4MD", LIVRO_D = "1", CONTA_D = "2" }).Single().ZONA);

            geradora.SEQUENCIA_D = 1;
            // Delete needs SEQUENCIA_D set; it removes that one destination and leaves sequence 2.
            repo.Delete(geradora);
            Assert.Equal(2, repo.Select(new entidadeMicrogeracaoDistribuida { ZONA = "G4MG" }).Single().SEQUENCIA_D);
        }

        [Fact]
        public void MicrogeracaoConvenioSefaz_insert_update_deactivate_delete_with_the_id_from_SelectMax()
        {
            var repo = new repositorioMicrogeracaoConvenioSefaz();
            // The caller supplies the ID here too, one above the current maximum.
            int id = repo.SelectMax(new entidadeMicrogeracaoConvenioSefaz()).Single().ID + 1;
            var beneficio = new entidadeMicrogeracaoConvenioSefaz { ID = id, NUMERO_CONCESSAO = "G4-001", NUMERO_BENEFICIO = 77, DATA_PEDIDO = new DateTime(2041, 1, 5),
                                                                   VIGENCIA_INICIO = new DateTime(2041, 2, 1), VIGENCIA_FIM = new DateTime(2045, 1, 31), ATIVO = 1,
                                                                   UNIDADE_CONSUMIDORA_SEFAZ = "UC-9", GRUPO = "B", UNID_ID = 3, ZONA = "G4SF", LIVRO = "1", CONTA = "1" };
            repo.Insert(beneficio);
            beneficio.NUMERO_BENEFICIO = 78;
            repo.Update(beneficio);
            Assert.Equal(78, repo.Select(new entidadeMicrogeracaoConvenioSefaz { ID = id }).Single().NUMERO_BENEFICIO);

            Assert.Single(repo.Select(new entidadeMicrogeracaoConvenioSefaz { ZONA = "G4SF", ATIVO = 1 }));
            // Update_1 only changes ATIVO and the user, so a filter on ATIVO 1 then excludes the
            // row while the row still exists until Delete.
            repo.Update_1(new entidadeMicrogeracaoConvenioSefaz { ID = id, ATIVO = 0, IDUSUARIOS = 4 });
            Assert.Empty(repo.Select(new entidadeMicrogeracaoConvenioSefaz { ZONA = "G4SF", ATIVO = 1 }));

            repo.Delete(beneficio);
            Assert.Empty(repo.Select(new entidadeMicrogeracaoConvenioSefaz { ID = id }));
        }

        [Fact]
        public void GDCompensacao_month_carries_the_last_balance_and_records_compensation_and_transfers()
        {
            var repo = new repositorioGDCompensacao();
            // The 204101 row holds SALDO_ATUAL 200 and SALDO_ATUAL_PONTA 20, which the month
            // opened next must inherit.
            repo.Insert(new entidadeGDCompensacao { ZONA = "G4GD", LIVRO = "1", CONTA = "1", CONS_ID = 9, UNID_ID = 9, INJETADO = 300, CONSUMO = 100,
                                                    SALDO_ATUAL = 200, SALDO_ATUAL_PONTA = 20, ANOMES_FAT = 204101 });
            var marco = new entidadeGDCompensacao { ZONA = "G4GD", LIVRO = "1", CONTA = "1", ANOMES_FAT = 204103 };
            // Insert_2 opens a month from UC and ANOMES_FAT alone, and the read-back shows the
            // consumer and last balances copied from the earlier row. There is no 204102 row, so
            // the values come from 204101.
            repo.Insert_2(marco);

            var aberto = repo.Select(marco).Single();
            Assert.Equal(new[] { 200d, 20d }, new[] { aberto.SALDO_ANTERIOR, aberto.SALDO_ANTERIOR_PONTA });
            Assert.Equal(9, aberto.CONS_ID);
            // Select_1 returns that earlier row, not the one just opened.
            Assert.Equal(204101, repo.Select_1(marco).Single().ANOMES_FAT);

            // Update, Update_1 and Update_2 each write a separate group: the reading, the
            // compensation and balance, and the transfers. The final read shows all of them kept.
            aberto.CONSUMO = 250;
            aberto.DATA_LEITURA = new DateTime(2041, 3, 3);
            repo.Update(aberto);
            aberto.COMPENSACAO_MES = 200;
            aberto.SALDO_ATUAL = 0;
            repo.Update_1(aberto);
            aberto.TRANSFERENCIA_OUTRO = 15;
            aberto.RECEBIDO_TRANSFERENCIA_PONTA = 5;
            repo.Update_2(aberto);
            var fechado = repo.Select(marco).Single();
            Assert.Equal(new[] { 250d, 200d, 0d, 15d, 5d }, new[] { fechado.CONSUMO, fechado.COMPENSACAO_MES, fechado.SALDO_ATUAL, fechado.TRANSFERENCIA_OUTRO, fechado.RECEBIDO_TRANSFERENCIA_PONTA });

            // Select_2 for the 204103 entity lists only 204101 and leaves the month itself out.
            Assert.Equal(new[] { 204101 }, repo.Select_2(marco).Select(c => c.ANOMES_FAT));
            Assert.Equal(2L, repo.SelectCount(new entidadeGDCompensacao { ZONA = "G4GD", LIVRO = "1", CONTA = "1" }).Rows[0]["QTDE"]);
        }

        [Fact]
        public void GDCompensacao_SelectBase_and_UpdateBase_take_fields_and_rules_by_name_and_refuse_unknown_ones()
        {
            var repo = new repositorioGDCompensacao();
            repo.Insert(new entidadeGDCompensacao { ZONA = "G4GB", LIVRO = "1", CONTA = "1", SALDO_ATUAL = 10, ANOMES_FAT = 204101 });
            repo.Insert(new entidadeGDCompensacao { ZONA = "G4GB", LIVRO = "1", CONTA = "1", SALDO_ATUAL = 20, ANOMES_FAT = 204102 });
            // Rule names choose which entity properties become filters. LIVRO and CONTA are not
            // among them, so they do not constrain the match.
            var regras = new List<string> { "ZONA", "ANOMES_FAT" };

            // The field list sets the returned columns and their order. The rules match ZONA G4GB
            // and month 204102, giving SALDO_ATUAL 20.
            DataTable lido = repo.SelectBase(new entidadeGDCompensacao { ZONA = "G4GB", ANOMES_FAT = 204102 }, new List<string> { "SALDO_ATUAL", "ANOMES_FAT" }, regras);
            Assert.Equal(new[] { "SALDO_ATUAL", "ANOMES_FAT" }, lido.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(20d, lido.Rows.Cast<DataRow>().Single()["SALDO_ATUAL"]);

            // Only the listed field is written: SALDO_ATUAL becomes 35 while INJETADO stays 0,
            // although the entity carries 1. The returned table holds the matched row with its
            // other columns too.
            DataTable alterado = repo.UpdateBase(new entidadeGDCompensacao { ZONA = "G4GB", ANOMES_FAT = 204102, SALDO_ATUAL = 35, INJETADO = 1 }, new List<string> { "SALDO_ATUAL" }, regras);
            Assert.Equal(35d, alterado.Rows.Cast<DataRow>().Single()["SALDO_ATUAL"]);
            Assert.Equal(0d, alterado.Rows[0]["INJETADO"]);
            // A null field list returns every column, and the 204101 row still has 10, so the
            // update touched only the matched month.
            Assert.Equal(10d, repo.SelectBase(new entidadeGDCompensacao { ZONA = "G4GB", ANOMES_FAT = 204101 }, null, regras).Rows[0]["SALDO_ATUAL"]);

            // A null field list writes every field from the entity, unset ones included. LIVRO 2,
            // CONTA 3 and SALDO_ATUAL 0 replace the 204101 row's values, which the rules still
            // locate by zone and month.
            DataTable todos = repo.UpdateBase(new entidadeGDCompensacao { ZONA = "G4GB", LIVRO = "2", CONTA = "3", ANOMES_FAT = 204101 }, null, regras);
            Assert.Equal(new object[] { "2", "3", 0d }, new[] { todos.Rows[0]["LIVRO"], todos.Rows[0]["CONTA"], todos.Rows[0]["SALDO_ATUAL"] });

            // A field name that does not match a column, here one carrying extra SQL text, raises
            // ArgumentException. The rules list may be omitted.
            Assert.Throws<ArgumentException>(() => repo.SelectBase(new entidadeGDCompensacao(), new List<string> { "SALDO_ATUAL; DROP TABLE GD_COMPENSACAO" }));
            // An unknown rule name is refused with the same exception.
            Assert.Throws<ArgumentException>(() => repo.UpdateBase(new entidadeGDCompensacao(), new List<string> { "SALDO_ATUAL" }, new List<string> { "NAO_EXISTE" }));
        }

        [Fact]
        public void GDMovimentacao_insert_update_count_and_delete_one_code_or_the_whole_month()
        {
            var repo = new repositorioGDMovimentacao();
            // Two codes for the same UC and billing month, with VALOR 10 and 20.
            foreach (int codigo in new[] { 1, 2 })
                repo.Insert(new entidadeGDMovimentacao { ZONA = "G4GM", LIVRO = "1", CONTA = "1", CONS_ID = 3, UNID_ID = 3, CODIGO = codigo, DESCRICAO = "INJETADO", VALOR = 10 * codigo, ANOMES = 204101, ANOMES_FAT = 204102 });
            var mes = new entidadeGDMovimentacao { ZONA = "G4GM", LIVRO = "1", CONTA = "1", ANOMES_FAT = 204102 };
            Assert.Equal(2L, repo.SelectCount(mes).Rows[0]["QTDE"]);

            // Update locates the row by UC, billing month and CODIGO and rewrites the rest, moving
            // ANOMES to 204012.
            repo.Update(new entidadeGDMovimentacao { ZONA = "G4GM", LIVRO = "1", CONTA = "1", CODIGO = 2, CONS_ID = 3, UNID_ID = 3, DESCRICAO = "RECEBIDO", VALOR = 5, ANOMES = 204012, ANOMES_FAT = 204102 });
            Assert.Equal(1L, repo.SelectCount(new entidadeGDMovimentacao { ZONA = "G4GM", ANOMES = 204012 }).Rows[0]["QTDE"]);

            // With CODIGO set, Delete removes only that code. With CODIGO left at 0, as in mes, it
            // removes the UC's whole billing month.
            repo.Delete(new entidadeGDMovimentacao { ZONA = "G4GM", LIVRO = "1", CONTA = "1", ANOMES_FAT = 204102, CODIGO = 1 });
            Assert.Equal(1L, repo.SelectCount(mes).Rows[0]["QTDE"]);
            repo.Delete(mes);
            Assert.Equal(0L, repo.SelectCount(mes).Rows[0]["QTDE"]);
        }

        [Fact]
        public void GDTipo_Insert_Update_inserts_without_id_and_updates_by_id()
        {
            var repo = new repositorioGDTipo();
            // Without an ID, Insert_Update inserts and the database assigns the ID, which reads
            // back as positive.
            repo.Insert_Update(new entidadeGDTipo { ZONA = "G4GT", LIVRO = "1", CONTA = "1", CONS_ID = 4, UNID_ID = 4, DATA_CADASTRO = new DateTime(2041, 1, 2), PERFIL = "GERADORA", TIPO = "AUTOCONSUMO LOCAL" });
            var tipo = repo.Select(new entidadeGDTipo { ZONA = "G4GT" }).Single();
            Assert.True(tipo.ID > 0);

            tipo.TIPO = "AUTOCONSUMO REMOTO";
            // With the ID set, the same call updates that row: a single row remains, and only TIPO
            // changed.
            repo.Insert_Update(tipo);
            var lido = repo.Select(new entidadeGDTipo { ZONA = "G4GT" }).Single();
            Assert.Equal(new object[] { tipo.ID, "AUTOCONSUMO REMOTO", "GERADORA", new DateTime(2041, 1, 2) }, new object[] { lido.ID, lido.TIPO, lido.PERFIL, lido.DATA_CADASTRO });
        }
    }

    public class ConsultasTests
    {
        [Fact]
        public void Conv115_selects_items_by_the_fields_set_in_sequence_order()
        {
            // Rows go in with sequence 02 first, and the listing below expects 94301 (sequence 01)
            // first.
            G4Banco.Scalar("INSERT INTO CONV115 (ID, SEQUENCIA, CODIGOVLR, CODIGOQTDE, DESCRI, BXRENDA) VALUES " +
                           "(94302, '02', '0602', '0603', 'G4 DEMANDA', 'N'), (94301, '01', '0601', '0604', 'G4 CONSUMO', 'S')");
            var repo = new repositorioConv115();
            var item = repo.Select(new entidadeConv115 { ID = 94301 }).Single();
            Assert.Equal(new[] { "01", "0601", "0604", "G4 CONSUMO", "S" }, new[] { item.SEQUENCIA, item.CODIGOVLR, item.CODIGOQTDE, item.DESCRI, item.BXRENDA });
            // An empty entity selects all rows, and the ID range keeps only the two seeded here.
            Assert.Equal(new[] { 94301, 94302 }, repo.Select(new entidadeConv115()).Where(c => c.ID > 94300 && c.ID < 94400).Select(c => c.ID));
        }

        [Fact]
        public void ConsfatIlumPublica_selects_the_consumption_by_days_of_the_consumer()
        {
            // Two UCs are seeded so the filter must separate conta 1 from conta 2.
            G4Banco.Scalar("INSERT INTO CONSFAT_ILUM_PUBLICA (ZONA, LIVRO, CONTA, VINTE_OITO_DIAS, VINTE_NOVE_DIAS, TRINTA_DIAS, TRINTA_UM_DIAS) VALUES ('G4IP', '1', '1', 280, 290, 300, 310), ('G4IP', '1', '2', 1, 2, 3, 4)");
            var lido = new repositorioConsfatIlumPublica().Select(new entidadeConsfatIlumPublica { ZONA = "G4IP", LIVRO = "1", CONTA = "1" }).Single();
            Assert.Equal(new[] { 280, 290, 300, 310 }, new[] { lido.VINTE_OITO_DIAS, lido.VINTE_NOVE_DIAS, lido.TRINTA_DIAS, lido.TRINTA_UM_DIAS });
        }

        [Fact]
        public void DeclaracaoDebito_counts_and_DeclaracaoDebitoFaturas_gives_first_and_last_due_date_per_year()
        {
            G4Banco.Scalar("INSERT INTO DECLARACAO_DEBITO (ANO, CONS_ID, ZONA, LIVRO, CONTA, ROTA) VALUES (2041, 1, 'G4DD', '1', '1', 'R94'), (2041, 2, 'G4DD', '1', '2', 'R94'), (2040, 1, 'G4DD', '1', '1', 'R94')");
            // The count filters by ANO and ROTA: two 2041 rows on R94, with the 2040 row excluded.
            Assert.Equal(2L, new repositorioDeclaracaoDebito().SelectCount(new entidadeDeclaracaoDebito { ANO = 2041, ROTA = "R94" }).Rows[0]["QTDE"]);

            // Due dates go in out of order, and Select groups them per year.
            G4Banco.Scalar("INSERT INTO DECLARACAO_DEBITO_FATURAS (ANO, CONS_ID, ZONA, LIVRO, CONTA, DATAVENC) VALUES " +
                           "(2041, 1, 'G4DD', '1', '1', '2041-03-10'), (2041, 1, 'G4DD', '1', '1', '2041-01-10'), (2041, 1, 'G4DD', '1', '1', '2041-12-10'), (2040, 1, 'G4DD', '1', '1', '2040-05-10')");
            var anos = new repositorioDeclaracaoDebitoFaturas().Select(new entidadeDeclaracaoDebitoFaturas { ZONA = "G4DD", LIVRO = "1", CONTA = "1" });
            // Years come back in ascending order, one entry per year.
            Assert.Equal(new[] { 2040, 2041 }, anos.Select(a => a.ANO));
            // For 2041, DATAVENC holds the earliest of the three due dates and DATAPAG the latest.
            Assert.Equal(new[] { new DateTime(2041, 1, 10), new DateTime(2041, 12, 10) }, new[] { anos[1].DATAVENC, anos[1].DATAPAG });
        }

        [Fact]
        public void RessarcimentoNivelTensao_insert_writes_the_entity_columns()
        {
            // The repository has only Insert, so the row is read back with raw SQL by CONS_ID.
            new repositorioRessarcimentoNivelTensao().Insert(new entidadeRessarcimentoNivelTensao { CONS_ID = 94501, ZONA = "G4RN", KEI = 2, LA_PROCEDENTE = true, RE_CREDITO = 12.34m, NF_NUMNF = 94501, NF_MESANO = "012041" });
            // CONCAT renders the boolean LA_PROCEDENTE as 1 and the decimal as 12.34, giving one
            // string to compare.
            Assert.Equal("2 1 12.34 012041", G4Banco.Scalar("SELECT CONCAT(KEI, ' ', LA_PROCEDENTE, ' ', RE_CREDITO, ' ', NF_MESANO) FROM RESSARCIMENTO_NIVEL_TENSAO WHERE CONS_ID = 94501"));
        }

        [Fact]
        public void Devolucao_insert_writes_null_for_the_fields_not_given()
        {
            // NF is left unset on the entity.
            new repositorioDevolucao().Insert(new entidadeDevolucao { ZONA = "G4DV", LIVRO = "1", CONTA = "1", VALOR = 9.5, MESANO = "012041", TIPO_PGTO = 2 });
            // IFNULL turns a null NF into the marker text so it shows up in the concatenated
            // string.
            Assert.Equal("9.5 2 NULO", G4Banco.Scalar("SELECT CONCAT(VALOR, ' ', TIPO_PGTO, ' ', IFNULL(NF, 'NULO')) FROM DEVOLUCAO WHERE ZONA = 'G4DV'"));
        }

        [Fact]
        public void RelatorioOficializado_insert_writes_the_month()
        {
            // The ANOMES value is stored as given, and the COUNT query returns a long.
            new repositorioRelatorioOficializado().Insert(new entidadeRelatorioOficializado { ANOMES = 294101 });
            Assert.Equal(1L, G4Banco.Scalar("SELECT COUNT(*) FROM RELATORIO_OFICIALIZADO WHERE ANOMES = 294101"));
        }
    }
}
