/*
 * Integration tests that run the data repositories against a MySQL database. Most tests seed rows
 * with raw SQL through the G3Banco helper, call a repository's Select, Insert, Update or Delete
 * variants, and assert on the entities they return or on rows read back by hand. Some tests skip
 * the seeding and write only through the repositories. Tests use their own keys in the 93xxxx
 * range and zone or route codes beginning with G3 or 93, and filter on them. No test removes the
 * rows it seeds with G3Banco, so reruns against the same database can meet keys that are already
 * there.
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
    // Comandos diretos para preparar e conferir as tabelas que os repositórios só leem ou só alteram
    static class G3Banco
    {
        /// <summary>
        /// Runs one statement that returns no rows. Each call selects the fat_BD connection, opens
        /// a fresh MySql transaction manager and disposes it once the command has run.
        /// </summary>
        public static void Executar(string sql)
        {
            // Picks the connection before the factory call below creates the manager that runs the
            // command.
            new ConexaoBD().SetarConexaoBanco(TipoBDConexao.fat_BD);
            // The using block disposes the manager after this single command, so no manager is
            // kept between calls.
            using (var gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                gerenciador.Execute(new MySqlCommand(sql));
        }

        /// <summary>
        /// Same steps as Executar, but returns the whole result as a DataTable so a test can read
        /// columns the repositories do not expose.
        /// </summary>
        public static DataTable Consultar(string sql)
        {
            new ConexaoBD().SetarConexaoBanco(TipoBDConexao.fat_BD);
            // The table is returned from inside the using block, and the manager is disposed as
            // the method exits.
            using (var gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                return gerenciador.GetDataTable(new MySqlCommand(sql));
        }
    }

    /// <summary>
    /// Lookups on the CEG reference tables (modality, situation and type), each keyed by a
    /// different field.
    /// </summary>
    public class CegTests
    {
        [Fact]
        public void CegModalidade_Select_by_id()
        {
            // Seeds ATIVO as 1, which the entity exposes as the bool checked below.
            G3Banco.Executar("INSERT INTO CEG_MODALIDADE (ID, SIGLA, DESCRICAO, ATIVO) VALUES (93001, 'MC', 'MICROGERACAO', 1)");
            var m = new repositorioCegModalidade().Select(new entidadeCegModalidade { ID = 93001 }).Single();
            Assert.Equal("MC", m.SIGLA);
            Assert.Equal("MICROGERACAO", m.DESCRICAO);
            Assert.True(m.ATIVO);
        }

        [Fact]
        public void CegSituacao_Select_by_sigla()
        {
            G3Banco.Executar("INSERT INTO CEG_SITUACAO (ID, SIGLA, DESCRICAO, ATIVO) VALUES (93002, 'G3OP', 'EM OPERACAO', 1)");
            // The filter sets only SIGLA, so the lookup works without knowing the ID, and the
            // seeded ID comes back.
            var s = new repositorioCegSituacao().Select(new entidadeCegSituacao { SIGLA = "G3OP" }).Single();
            Assert.Equal(93002, s.ID);
            Assert.Equal("EM OPERACAO", s.DESCRICAO);
        }

        [Fact]
        public void CegTipos_Select_keeps_only_active_ones_when_ATIVO_is_set()
        {
            // Both rows share SIGLA G3T, but only the first is active.
            G3Banco.Executar("INSERT INTO CEG_TIPOS (ID, SIGLA, DESCRICAO, ATIVO) VALUES (93003, 'G3T', 'SOLAR', 1), (93004, 'G3T', 'EOLICA', 0)");
            var repositorio = new repositorioCegTipos();
            // Without ATIVO set, both rows come back, with EOLICA before SOLAR even though SOLAR
            // has the lower ID. The returned order therefore does not follow ID.
            Assert.Equal(new[] { "EOLICA", "SOLAR" }, repositorio.Select(new entidadeCegTipos { SIGLA = "G3T" }).Select(t => t.DESCRICAO));
            // With ATIVO = true, the inactive EOLICA row (93004) drops out and only 93003 is left.
            Assert.Equal(93003, repositorio.Select(new entidadeCegTipos { SIGLA = "G3T", ATIVO = true }).Single().ID);
        }
    }

    /// <summary>
    /// Reads and writes of consumer units: the billing view, the UC register, CEG plants and
    /// control dates.
    /// </summary>
    public class UnidadeConsumidoraTests
    {
        [Fact]
        public void UnidadeConsumidora_Select_reads_UC_FATURAMENTO_with_route_and_meter()
        {
            // ROTA is stored as the text '0042' and DATA_CORTE as a date string, to check how the
            // repository converts them.
            G3Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, UNID_ID, CONS_ID, GRUPO, NOME, NUM, ROTA, SEQUENCIA, DATA_CORTE) " +
                             "VALUES (930101, 'G3U', '01', '001', 930101, 930101, 'B', 'JOSE DA SILVA', 'MED-77', '0042', 7, '2026-03-05')");
            var uc = new repositorioUnidadeConsumidora().Select(new entidadeUnidadeConsumidora { UNID_ID = 930101 }).Single();
            Assert.Equal("MED-77", uc.MEDIDOR);
            // The route text '0042' comes back as the number 42, with its leading zeros dropped.
            Assert.Equal(42, uc.ROTA_NUMERO);
            Assert.Equal(7, uc.ROTA_SEQUENCIA);
            Assert.Equal(new DateTime(2026, 3, 5), uc.DT_CORTE);

            // filtros por parte do nome e pelo número da rota
            Assert.Single(new repositorioUnidadeConsumidora().Select(new entidadeUnidadeConsumidora { ZONA = "G3U", NOME = "DA SIL", ROTA_NUMERO = 42 }));
            // With route 43 nothing matches, even though the zone matches, so the route filter
            // narrows the search rather than being ignored.
            Assert.Empty(new repositorioUnidadeConsumidora().Select(new entidadeUnidadeConsumidora { ZONA = "G3U", ROTA_NUMERO = 43 }));
        }

        [Fact]
        public void UC_Update_writes_the_register_and_Update_1_only_the_situation()
        {
            // Seeds only the fields that the two updates below overwrite or are expected to keep.
            G3Banco.Executar("INSERT INTO UC (ID, NOME, SITUACAO) VALUES (930201, 'ANTIGO', 'LIGADA')");
            var repositorio = new repositorioUC();
            // Update writes the full register: name, ZLC and route.
            repositorio.Update(new entidadeUC { ID = 930201, ZLC = "G3-01-001", NOME = "MARIA", SITUACAO = "LIGADA", ROTA = 12 });
            // Update_1 also gets NOME = "IGNORADO". The assertions expect the name to stay MARIA,
            // so only the situation, cut date and image are written.
            repositorio.Update_1(new entidadeUC { ID = 930201, NOME = "IGNORADO", SITUACAO = "CORTADA", DATA_CORTE = new DateTime(2026, 4, 1), IMG_SITUACAO = new byte[] { 1, 2 } });

            // Reads the row directly because the test checks columns, such as IMG_SITUACAO, as
            // stored.
            DataRow linha = G3Banco.Consultar("SELECT NOME, ZLC, ROTA, SITUACAO, DATA_CORTE, IMG_SITUACAO FROM UC WHERE ID = 930201").Rows[0];
            Assert.Equal("MARIA", linha["NOME"]);
            Assert.Equal("G3-01-001", linha["ZLC"]);
            // ROTA goes through Convert.ToInt32, so the check holds whichever integer type the
            // provider returns.
            Assert.Equal(12, Convert.ToInt32(linha["ROTA"]));
            Assert.Equal("CORTADA", linha["SITUACAO"]);
            Assert.Equal(new DateTime(2026, 4, 1), linha["DATA_CORTE"]);
            Assert.Equal(new byte[] { 1, 2 }, (byte[])linha["IMG_SITUACAO"]);
        }

        [Fact]
        public void UnidadeConsumidoraCeg_insert_select_update_delete_with_next_id()
        {
            // The unit names its class G3R, and the CLASSE row and CEG_TIPOS row below provide the
            // descriptions that the CEG select is expected to join in.
            G3Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, UNID_ID, NOME, CLAS) VALUES (930301, 'G3C', '01', '001', 930301, 'USINA G3', 'G3R')");
            G3Banco.Executar("INSERT INTO CLASSE (CODIGO, DESCRICAO) VALUES ('G3R', 'RESIDENCIAL G3')");
            G3Banco.Executar("INSERT INTO CEG_TIPOS (ID, SIGLA, DESCRICAO, ATIVO) VALUES (93301, 'UFV', 'FOTOVOLTAICA', 1)");
            var repositorio = new repositorioUnidadeConsumidoraCeg();

            // SelectMax returns the next free ID rather than the current maximum. After inserting
            // with it, the next call gives id + 1.
            long id = repositorio.SelectMax(new entidadeUnidadeConsumidoraCeg()).Single().ID;
            repositorio.Insert(new entidadeUnidadeConsumidoraCeg { ID = id, ZONA = "G3C", LIVRO = "01", CONTA = "001", UNID_ID = 930301, CEG = "UFV.RS.001", POTENCIA = 5.5m, ID_CEG_TIPOS = 93301, ATIVO = true });
            // If the first SelectMax returned 10, the insert uses 10 and the second call must
            // return 11.
            Assert.Equal(id + 1, repositorio.SelectMax(new entidadeUnidadeConsumidoraCeg()).Single().ID);

            var ceg = repositorio.Select(new entidadeUnidadeConsumidoraCeg { ID = id }).Single();
            // NOME is not set on the inserted entity; it comes from the UC_FATURAMENTO row of unit
            // 930301.
            Assert.Equal("USINA G3", ceg.NOME);
            Assert.Equal("RESIDENCIAL G3", ceg.DESCRICAO_CLAS);
            Assert.Equal("FOTOVOLTAICA", ceg.DESCRICAO_CEG_TIPOS);
            Assert.Equal(5.5m, ceg.POTENCIA);

            ceg.CEG = "UFV.RS.002";
            // Update sends the whole entity that was read back, with only CEG changed.
            repositorio.Update(ceg);
            // Update_1 carries just the situation fields and ATIVO, and the earlier CEG change
            // must survive it.
            repositorio.Update_1(new entidadeUnidadeConsumidoraCeg { ID = id, ID_CEG_SITUACAO = 2, DT_SITUACAO = new DateTime(2026, 5, 1), ATIVO = false });
            ceg = repositorio.Select(new entidadeUnidadeConsumidoraCeg { ID = id }).Single();
            Assert.Equal("UFV.RS.002", ceg.CEG);
            Assert.Equal(2, ceg.ID_CEG_SITUACAO);
            Assert.False(ceg.ATIVO);
            // With ATIVO = false now stored, the active-only filter for this unit finds nothing.
            Assert.Empty(repositorio.Select(new entidadeUnidadeConsumidoraCeg { UNID_ID = 930301, ATIVO = true }));

            repositorio.Delete(new entidadeUnidadeConsumidoraCeg { ID = id });
            Assert.Empty(repositorio.Select(new entidadeUnidadeConsumidoraCeg { ID = id }));
        }

        [Fact]
        public void UnidadeConsumidoraDatasControle_insert_select_and_delete_by_type()
        {
            var repositorio = new repositorioUnidadeConsumidoraDatasControle();
            // Two control dates for the same unit, told apart by ID_TIPOS.
            repositorio.Insert(new entidadeUnidadeConsumidoraDatasControle { UNID_ID = 930401, ZONA = "G3D", ID_TIPOS = 1, DS_TIPOS = "LIGACAO", DT_MOVTO = new DateTime(2026, 1, 10) });
            repositorio.Insert(new entidadeUnidadeConsumidoraDatasControle { UNID_ID = 930401, ZONA = "G3D", ID_TIPOS = 2, DS_TIPOS = "CORTE", DT_MOVTO = new DateTime(2026, 2, 10) });
            // The expected order LIGACAO then CORTE matches insertion order, ID_TIPOS and DT_MOVTO
            // all at once, so this test does not show which of them sets the order.
            Assert.Equal(new[] { "LIGACAO", "CORTE" }, repositorio.Select(new entidadeUnidadeConsumidoraDatasControle { UNID_ID = 930401 }).Select(d => d.DS_TIPOS));

            // Delete keyed by unit and type removes only the CORTE row.
            repositorio.Delete(new entidadeUnidadeConsumidoraDatasControle { UNID_ID = 930401, ID_TIPOS = 2 });
            Assert.Equal(new DateTime(2026, 1, 10), repositorio.Select(new entidadeUnidadeConsumidoraDatasControle { UNID_ID = 930401 }).Single().DT_MOVTO);
        }
    }

    /// <summary>
    /// Monthly readings in LEITMENSAL: manual insert, generation from the billing register, app
    /// readings, critical-average flags and photos.
    /// </summary>
    public class LeitmensalTests
    {
        /// <summary>
        /// Builds a reading with CONTA equal to the unit number as text and a previous reading of
        /// "100" taken on 2026-01-05.
        /// </summary>
        static entidadeLeitmensal Leitura(int unid, string rota) =>
            new entidadeLeitmensal { ZONA = "G3L", LIVRO = "01", CONTA = unid.ToString(), UNID_ID = unid, ROTA = rota, SEQ = "1", LEIT_ANT = "100", DT_LEITANT = new DateTime(2026, 1, 5) };

        [Fact]
        public void Leitmensal_insert_update_reading_select_and_delete()
        {
            var repositorio = new repositorioLeitmensal();
            repositorio.Insert(Leitura(930501, "9301"));
            // Update_1 finds the row by zone, book, account and unit, and writes the current
            // reading, the occurrence, the status and the reading date.
            repositorio.Update_1(new entidadeLeitmensal { ZONA = "G3L", LIVRO = "01", CONTA = "930501", UNID_ID = 930501, LEIT_ATUAL = "250", OCORRENC = "0", STATUS = 1, DT_LEIT = new DateTime(2026, 2, 5) });

            var leitura = repositorio.Select_1(new entidadeLeitmensal { UNID_ID = 930501 }).Single();
            // LEIT_ANT is not in the update, so it keeps the inserted "100".
            Assert.Equal("100", leitura.LEIT_ANT);
            Assert.Equal("250", leitura.LEIT_ATUAL);
            Assert.Equal(new DateTime(2026, 2, 5), leitura.DT_LEIT);
            // Plain Select also sees the updated reading, so the two selects read the same row.
            Assert.Equal("250", repositorio.Select(new entidadeLeitmensal { UNID_ID = 930501 }).Single().LEIT_ATUAL);

            repositorio.Delete(new entidadeLeitmensal { ZONA = "G3L", LIVRO = "01", CONTA = "930501", UNID_ID = 930501 });
            Assert.Empty(repositorio.Select(new entidadeLeitmensal { UNID_ID = 930501 }));
        }

        [Fact]
        public void Leitmensal_generated_from_the_register_once_counted_per_route_and_received_from_the_app()
        {
            // Four units: routes 9361 (two units) and 9362 (one) fall in the range used below, and
            // 9369 is outside it. ULTLEIT holds each unit's last reading.
            G3Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, UNID_ID, CONS_ID, ROTA, SEQUENCIA, NUM, ULTLEIT) VALUES " +
                             "(930601, 'G3G', '01', '001', 930601, 1, '9361', 1, 'M1', 500), (930602, 'G3G', '01', '002', 930602, 2, '9361', 2, 'M2', 600), " +
                             "(930603, 'G3G', '01', '003', 930603, 3, '9362', 1, 'M3', 700), (930604, 'G3G', '01', '004', 930604, 4, '9369', 1, 'M4', 800)");
            var repositorio = new repositorioLeitmensal();
            // A zone and route range, not a unit, serves as the key for generating readings from
            // the register.
            var faixa = new entidadeLeitmensal { ZONA = "G3G", ROTA_INICIAL = "9361", ROTA_FINAL = "9362", DT_LEITANT = new DateTime(2026, 1, 5) };
            repositorio.Insert_1(faixa);
            // The second Insert_1 with the same range is expected to add nothing: the counts below
            // stay 2 and 1, not 4 and 2.
            repositorio.Insert_1(faixa);

            // SelectCountRota puts the number of readings per route in UNID_ID. Route 9369 is
            // absent because it was outside the generated range.
            var porRota = repositorio.SelectCountRota(new entidadeLeitmensal { ZONA = "G3G" });
            Assert.Equal(new[] { "9361", "9362" }, porRota.Select(r => r.ROTA));
            Assert.Equal(new[] { 2, 1 }, porRota.Select(r => r.UNID_ID));
            // Readings of route 9361 come back in SEQUENCIA order (M1 at 1, M2 at 2).
            Assert.Equal(new[] { "M1", "M2" }, repositorio.Select_3(new entidadeLeitmensal { ROTA = "9361", ZONA = "G3G" }).Select(l => l.MEDIDOR));
            // The generated previous reading is the unit's ULTLEIT: 600 for unit 930602 becomes
            // the text "600".
            Assert.Equal("600", repositorio.Select_1(new entidadeLeitmensal { UNID_ID = 930602 }).Single().LEIT_ANT);

            // The app reading 655 and occurrence 12 are stored as the texts "655" and "12". With
            // Atualiza_Data set, DT_LEIT takes the Atualizacao date.
            repositorio.UpdateLeituraAtualAPP(new entidadeAgenciaVirtual { Zona = "G3G", Livro = "01", Conta = "002", UC = 930602, canal_003_comum_leitura_atual = 655, TipoOcorrenciaId = 12, Atualiza_Data = true, Atualizacao = new DateTime(2026, 2, 6) });
            // Select_5 returns only readings received from the app, here the single one just
            // written.
            var recebida = repositorio.Select_5(new entidadeLeitmensal { ZONA = "G3G" }).Single();
            Assert.Equal("655", recebida.LEIT_ATUAL);
            Assert.Equal("12", recebida.OCORRENC);
            Assert.Equal(new DateTime(2026, 2, 6), recebida.DT_LEIT);
            // The expected 2 equals the three generated rows less the one received.
            Assert.Equal(2, repositorio.Select_4(new entidadeLeitmensal { ZONA = "G3G" }).Count);
            // Only route 9361 has a received reading, with a count of 1.
            Assert.Equal(1, repositorio.SelectCountRotaRecebida(new entidadeLeitmensal { ZONA = "G3G" }).Single().UNID_ID);
            repositorio.Update_4(new entidadeLeitmensal { ZONA = "G3G", LIVRO = "01", CONTA = "001", UNID_ID = 930601, MEDIA_CRITICA = true });
            // After Update_4 sets MEDIA_CRITICA, Select_7 lists that unit for its route.
            Assert.Equal(930601, repositorio.Select_7(new entidadeLeitmensal { ROTA = "9361" }).Single().UNID_ID);

            // Delete_2 removes by route range, so both generated routes are cleared.
            repositorio.Delete_2(new entidadeLeitmensal { ROTA_INICIAL = "9361", ROTA_FINAL = "9362" });
            Assert.Empty(repositorio.Select_3(new entidadeLeitmensal { ZONA = "G3G" }));
        }

        [Fact]
        public void Leitmensal_critical_average_adjusted_reading_and_route_status()
        {
            var repositorio = new repositorioLeitmensal();
            repositorio.Insert(Leitura(930701, "9371"));
            repositorio.Insert(Leitura(930702, "9371"));
            // One entity carries both the critical flag and the adjusted reading, and is reused
            // for three updates.
            var chave = new entidadeLeitmensal { ZONA = "G3L", LIVRO = "01", CONTA = "930701", UNID_ID = 930701, MEDIA_CRITICA = true, LEIT_AJUST = "240" };
            repositorio.Update_4(chave);
            // Update_5 writes LEIT_AJUST, which Select_2 returns below.
            repositorio.Update_5(chave);
            Assert.Equal(930701, repositorio.Select_7(new entidadeLeitmensal { ROTA = "9371" }).Single().UNID_ID);
            Assert.Equal("240", repositorio.Select_2(new entidadeLeitmensal { UNID_ID = 930701 }).Single().LEIT_AJUST);

            chave.VERIFICADO = true;
            // Setting VERIFICADO through Update_3 takes the unit off the Select_7 list even though
            // MEDIA_CRITICA is still set.
            repositorio.Update_3(chave);
            Assert.Empty(repositorio.Select_7(new entidadeLeitmensal { ROTA = "9371" }));

            // Update_7 is keyed only by route, so the status of both readings on route 9371
            // becomes 2.
            repositorio.Update_7(new entidadeLeitmensal { ROTA = "9371", STATUS = 2 });
            Assert.Equal(new[] { 2, 2 }, repositorio.Select_3(new entidadeLeitmensal { ROTA = "9371" }).Select(l => l.STATUS));
            repositorio.Delete_1(new entidadeLeitmensal { ROTA = "9371" });
            Assert.Empty(repositorio.Select_3(new entidadeLeitmensal { ROTA = "9371" }));
        }

        [Fact]
        public void LeituraMensalFoto_insert_photo_select_with_the_reading_and_delete_all()
        {
            // The reading with occurrence "31" must exist first, because the photo select returns
            // the reading's occurrence next to the photo.
            new repositorioLeitmensal().Insert(new entidadeLeitmensal { ZONA = "G3F", LIVRO = "01", CONTA = "001", UNID_ID = 930801, ROTA = "9381", OCORRENC = "31" });
            var repositorio = new repositorioLeituraMensalFoto();
            // The photo is keyed by unit, zone, book and account, the same key as the reading
            // inserted above.
            repositorio.InsereImagemDoApp(new entidadeAgenciaVirtualFoto { RotaItemId = 5, Base64 = new byte[] { 7, 8, 9 }, unid_id = 930801, zona = "G3F", livro = "01", conta = "001" });

            // The unit number is passed as text along with the photo table name and the reading
            // table name.
            var foto = repositorio.Select_Fotos_UC("930801", "LEITMENSAL_FOTO", "LEITMENSAL").Single();
            Assert.Equal(new byte[] { 7, 8, 9 }, foto.Base64);
            Assert.Equal(5, foto.RotaItemId);
            // Ocorrenc is the number 31, taken from the reading's text "31".
            Assert.Equal(31, foto.Ocorrenc);

            // Delete takes no key. The test expects no photo left for this unit afterwards.
            repositorio.Delete();
            Assert.Empty(repositorio.Select_Fotos_UC("930801", "LEITMENSAL_FOTO", "LEITMENSAL"));
        }
    }

    /// <summary>
    /// Consumer records, consumption history, handheld readings and their selects.
    /// </summary>
    public class ConsumoTests
    {
        [Fact]
        public void Consum_insert_with_next_code_select_and_update_contact()
        {
            var repositorio = new repositorioConsum();
            // SelectMax returns the code for the next consumer, which the insert then uses.
            int codigo = repositorio.SelectMax(new entidadeConsum()).Single().CONSREG;
            repositorio.Insert(new entidadeConsum { CONSREG = codigo, NOME = "ANA G3", CPF_CNPJ = "93000000001", TELEFONE = "1111" });
            // The test only requires the next code to be higher, not exactly codigo + 1.
            Assert.True(repositorio.SelectMax(new entidadeConsum()).Single().CONSREG > codigo);

            Assert.Equal("ANA G3", repositorio.Select(new entidadeConsum { CONSREG = codigo }).Single().NOME);
            // Update_1 changes contact data only, so the name is expected to stay "ANA G3".
            repositorio.Update_1(new entidadeConsum { CONSREG = codigo, TELEFONE = "2222", EMAIL = "ana@g3" });
            var consumidor = repositorio.SelectOthersTables_1(new entidadeConsum { CONSREG = codigo }).Single();
            Assert.Equal("2222", consumidor.TELEFONE);
            Assert.Equal("ANA G3", consumidor.NOME);

            // Update rewrites the name, and the lookup below finds the consumer by CPF_CNPJ alone.
            repositorio.Update(new entidadeConsum { CONSREG = codigo, NOME = "ANA MARIA G3", CPF_CNPJ = "93000000001" });
            Assert.Equal("ANA MARIA G3", repositorio.Select(new entidadeConsum { CPF_CNPJ = "93000000001" }).Single().NOME);
        }

        [Fact]
        public void Consum_OthersTables_only_holders_of_a_unit_and_the_unit_name_or_the_consumer_name()
        {
            // Two consumers share one CPF_CNPJ, but only 930901 holds a unit below.
            G3Banco.Executar("INSERT INTO CONSUM (CONSREG, NOME, CPF_CNPJ) VALUES (930901, 'TITULAR G3', '93000000002'), (930902, 'SEM UC G3', '93000000002')");
            // Both units belong to consumer 930901. The second has a NULL unit name.
            G3Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, UNID_ID, CONS_ID, NOME) VALUES (930901, 'G3K', '01', '001', 930901, 930901, 'SITIO G3'), (930902, 'G3K', '01', '002', 930902, 930901, NULL)");
            var repositorio = new repositorioConsum();
            // SelectOthersTables returns only consumers that hold a unit, so 930902 is dropped
            // despite the matching CPF. In SelectOthersTables_2, unit 930901 shows its own name
            // and unit 930902, whose name is NULL, shows the consumer's name "TITULAR G3".
            Assert.Equal(930901, repositorio.SelectOthersTables(new entidadeConsum { CPF_CNPJ = "93000000002" }).Single().CONSREG);
            // repositorioConsum devolve NOMEUC em BAIRRO
            Assert.Equal(new[] { "SITIO G3", "TITULAR G3" }, repositorio.SelectOthersTables_2(new entidadeConsum { CONSREG = 930901 }).Select(c => c.BAIRRO));
        }

        [Fact]
        public void Consumos_insert_update_month_shift_and_delete()
        {
            var repositorio = new repositorioConsumos();
            var chave = new entidadeConsumos { ZONA = "G3H", LIVRO = "01", CONTA = "001", UNID_ID = 931001 };
            // Slot 0 holds the newest month and slot 1 the one before.
            repositorio.Insert(new entidadeConsumos { ZONA = "G3H", LIVRO = "01", CONTA = "001", UNID_ID = 931001, MESANO0 = "01/2026", CONSUMO0 = "150", MESANO1 = "12/2025", CONSUMO1 = "140" });
            Assert.Equal("150", repositorio.Select_1(chave).Single().CONSUMO0);

            // Execute shifts the history one month back before the new month is written. Running
            // Update_1 first would overwrite 01/2026 in slot 0 before it could move to slot 1.
            repositorio.Execute(chave);
            repositorio.Update_1(new entidadeConsumos { ZONA = "G3H", LIVRO = "01", CONTA = "001", UNID_ID = 931001, MESANO0 = "02/2026", CONSUMO0 = "160" });
            var historico = repositorio.Select_2(chave).Single();
            // After the shift and update: slot 0 is 02/2026, slot 1 is 01/2026 and slot 2 is
            // 12/2025, with consumptions 160, 150 and 140.
            Assert.Equal(new[] { "02/2026", "01/2026", "12/2025" }, new[] { historico.MESANO0, historico.MESANO1, historico.MESANO2 });
            Assert.Equal(new[] { "160", "150", "140" }, new[] { historico.CONSUMO0, historico.CONSUMO1, historico.CONSUMO2 });

            repositorio.Delete(chave);
            Assert.Empty(repositorio.Select_1(chave));
        }

        [Fact]
        public void Consumos_Insert_1_creates_history_only_for_units_without_one()
        {
            G3Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, UNID_ID, CONS_ID) VALUES (931101, 'G3I', '01', '001', 931101, 1), (931102, 'G3I', '01', '002', 931102, 2)");
            var repositorio = new repositorioConsumos();
            // Insert_2 creates a history for 931101 with a reading of 90, before the zone-wide
            // generation runs.
            repositorio.Insert_2(new entidadeConsumos { ZONA = "G3I", LIVRO = "01", CONTA = "001", UNID_ID = 931101, MESANO0 = "01/2026", LEIT0 = 90 });
            // Insert_1 works on the whole zone and is expected to add a history only for 931102,
            // leaving 931101's row unchanged.
            repositorio.Insert_1(new entidadeConsumos { ZONA = "G3I" });

            var historicos = repositorio.Select_4(new entidadeConsumos { ZONA = "G3I" });
            Assert.Equal(new[] { 931101, 931102 }, historicos.Select(h => h.UNID_ID));
            // LEIT0 = 90 survives, and exactly two rows exist, so 931101 got no second history.
            Assert.Equal(90, historicos[0].LEIT0);
            // The generated history of 931102 has no month in slot 0.
            Assert.True(string.IsNullOrEmpty(historicos[1].MESANO0));
        }

        [Fact]
        public void ConsumiPalm_insert_select_changed_records_and_delete_route()
        {
            var repositorio = new repositorioConsumiPalm();
            repositorio.Insert(new entidadeConsumiPalm { UNIQUEID = 931201, ROTA = "9312", SEQ = "1", ZONA = "G3P", LEIT_ANT = "10" });
            // Only this record has a current reading and DIRTY = 1.
            repositorio.Insert(new entidadeConsumiPalm { UNIQUEID = 931202, ROTA = "9312", SEQ = "2", ZONA = "G3P", LEIT_ANT = "20", LEIT_ATUAL = "35", DIRTY = 1 });

            // Select by route returns both records, in sequence order.
            Assert.Equal(new[] { "10", "20" }, repositorio.Select(new entidadeConsumiPalm { ROTA = "9312" }).Select(p => p.LEIT_ANT));
            // Select_1 returns only the changed record, the one with DIRTY = 1.
            Assert.Equal("35", repositorio.Select_1(new entidadeConsumiPalm { ROTA = "9312" }).Single().LEIT_ATUAL);

            repositorio.Delete(new entidadeConsumiPalm { ROTA = "9312" });
            Assert.Empty(repositorio.Select(new entidadeConsumiPalm { ROTA = "9312" }));
        }
    }

    /// <summary>
    /// Cut notices, quality indicators, service requests, reservations and groupings.
    /// </summary>
    public class CorteIndicadoresTests
    {
        [Fact]
        public void Concorte_delivery_cut_payment_and_count_by_situation()
        {
            // Two open notices (SIT 'A') on route 9313 for the same month, with separate invoice
            // numbers.
            G3Banco.Executar("INSERT INTO CONCORTE (REGNUM, ZONA, LIVRO, CONTA, ROTA, NUMNF, MESANO, SIT, VALOR) VALUES " +
                             "(931301, 'G3X', '01', '001', '9313', 931301, '01/2026', 'A', 80.5), (931302, 'G3X', '01', '002', '9313', 931302, '01/2026', 'A', 20)");
            var repositorio = new repositorioConcorte();
            Assert.Equal(80.5m, repositorio.Select(new entidadeConcorte { REGNUM = 931301 }).Single().VALOR);

            // Delivery sets the delivery date, the re-check deadline and SIT 'E' for notice
            // 931301.
            repositorio.Update_1(new entidadeConcorte { REGNUM = 931301, DATAENTREGA = new DateTime(2026, 2, 1), PRAZOREAV = new DateTime(2026, 2, 16), SIT = "E" });
            // The cut adds the cut date and meter reading, and SIT 'C', to the same notice.
            repositorio.Update_2(new entidadeConcorte { REGNUM = 931301, DATACORTE = new DateTime(2026, 2, 20), LEITURA = 1234, SIT = "C" });
            // Payment is keyed by invoice number and month, not by REGNUM, and marks notice 931302
            // as 'P'.
            repositorio.Update_3(new entidadeConcorte { NUMNF = 931302, MESANO = "01/2026", DATAPAG = new DateTime(2026, 2, 3), SIT = "P" });

            var cortado = repositorio.Select_1(new entidadeConcorte { REGNUM = 931301 }).Single();
            // The delivery date from Update_1 is still there after Update_2, so each update writes
            // only its own fields.
            Assert.Equal(new DateTime(2026, 2, 1), cortado.DATAENTREGA);
            Assert.Equal(1234, cortado.LEITURA);
            Assert.Equal(new DateTime(2026, 2, 3), repositorio.Select_1(new entidadeConcorte { REGNUM = 931302 }).Single().DATAPAG);

            // SelectCount groups the route's notices by situation. After the updates, one is 'C'
            // and one is 'P', and no 'A' group is left.
            DataTable porSituacao = repositorio.SelectCount(new entidadeConcorte { ROTA = "9313" });
            Assert.Equal(new[] { "C", "P" }, porSituacao.Rows.Cast<DataRow>().Select(r => r["SIT"].ToString()));
        }

        [Fact]
        public void Concorte_Select_Alternativo_lists_notices_whose_deadline_has_passed()
        {
            G3Banco.Executar("INSERT INTO CONCORTE (REGNUM, ZONA, ROTA, MESANO, SIT, PRAZOREAV) VALUES " +
                             "(931401, 'G3Y', '9314', '01/2026', 'E', '2026-02-10'), (931402, 'G3Y', '9314', '01/2026', 'E', '2026-02-20')");
            var repositorio = new repositorioConcorte();
            // A deadline of 2026-02-10 is before the 15th and is listed. A deadline of 2026-02-20
            // has not passed, so only 931401 comes back.
            Assert.Equal(931401, repositorio.Select_Alternativo(new entidadeConcorte { ROTA = "9314", SIT = "E", PRAZOREAV = new DateTime(2026, 2, 15) }).Single().REGNUM);
            // With only the route set, neither situation nor deadline filters, and both notices
            // come back.
            Assert.Equal(2, repositorio.Select_Alternativo(new entidadeConcorte { ROTA = "9314" }).Count);
        }

        [Fact]
        public void ICDicficdmic_Select_and_monthly_maxima_of_the_code()
        {
            // Two rows share code 93150, so the maximum of each column can be checked: DIC 7.25,
            // FIC 4, DMIC 2.5.
            G3Banco.Executar("INSERT INTO ICDICFICDMIC (ID, ID_CODIGO, DIC_MENSAL, FIC_MENSAL, DMIC_MENSAL) VALUES (931501, 93150, 5.5, 3, 2.5), (931502, 93150, 7.25, 4, 1.5)");
            var repositorio = new repositorioICDicficdmic();
            var filtro = new entidadeICDicficdmic { ID_CODIGO = 93150 };
            Assert.Equal(new[] { 5.5, 7.25 }, repositorio.Select(filtro).Select(i => i.DIC_MENSAL));
            // SelectMax returns the largest DMIC_MENSAL: 2.5 against 1.5.
            Assert.Equal(2.5, repositorio.SelectMax(filtro).Single().DMIC_MENSAL);
            // SelectMax_1 returns the largest DIC_MENSAL: 7.25 against 5.5.
            Assert.Equal(7.25, repositorio.SelectMax_1(filtro).Single().DIC_MENSAL);
            // SelectMax_2 returns the largest FIC_MENSAL: 4 against 3.
            Assert.Equal(4, repositorio.SelectMax_2(filtro).Single().FIC_MENSAL);
        }

        [Fact]
        public void ICDicficdmic2_Select_and_each_monthly_limit()
        {
            // Each column has a separate value, so each Select variant below can be matched to the
            // one limit it returns.
            G3Banco.Executar("INSERT INTO ICDICFICDMIC2 (ID, ID_CODIGO, DIC_ANUAL, DIC_MENSAL, FIC_MENSAL, DMIC_MENSAL, DICRI_MENSAL) VALUES (931601, 93160, 20, 6.5, 4, 3.5, 9)");
            var repositorio = new repositorioICDicficdmic2();
            var filtro = new entidadeICDicficdmic2 { ID_CODIGO = 93160 };
            Assert.Equal(20, repositorio.Select(filtro).Single().DIC_ANUAL);
            Assert.Equal(9, repositorio.Select_1(filtro).Single().DICRI_MENSAL);
            Assert.Equal(6.5, repositorio.Select_2(filtro).Single().DIC_MENSAL);
            Assert.Equal(4, repositorio.Select_3(filtro).Single().FIC_MENSAL);
            Assert.Equal(3.5, repositorio.Select_4(filtro).Single().DMIC_MENSAL);
        }

        [Fact]
        public void SolServ_SelectCount_counts_the_requests_matching_the_fields()
        {
            G3Banco.Executar("INSERT INTO SOLSERV (COD, ZLC, UNID_ID, SIT) VALUES (931701, 'G3-S', 931701, 'A'), (931702, 'G3-S', 931701, 'A'), (931703, 'G3-S', 931701, 'F')");
            var repositorio = new repositorioSolServ();
            // The count comes back in a column named QTDE. All three requests share ZLC G3-S.
            Assert.Equal(3, Convert.ToInt32(repositorio.SelectCount(new entidadeSolServ { ZLC = "G3-S" }).Rows[0]["QTDE"]));
            // Filtering by unit and SIT 'A' excludes the 'F' request, leaving 2.
            Assert.Equal(2, Convert.ToInt32(repositorio.SelectCount(new entidadeSolServ { UNID_ID = 931701, SIT = "A" }).Rows[0]["QTDE"]));
        }

        [Fact]
        public void Reserva_Select_brings_the_invoice_values_of_reservations_up_to_the_date()
        {
            G3Banco.Executar("INSERT INTO NF (NUMNF, MESANO, FLGST, VALORTOT, VALORLIQ) VALUES (931801, '03/2026', 'R', 99.9, 90), (931802, '03/2026', 'R', 10, 9)");
            G3Banco.Executar("INSERT INTO RESERVA (NUMNF, MESANO, ZONA, DATARES) VALUES (931801, '03/2026', 'G3R', '2026-03-10'), (931802, '03/2026', 'G3R', '2026-03-20')");
            // Only reservations up to the 15th count: the one on the 10th is kept and the one on
            // the 20th is left out.
            var reservas = new repositorioReserva().Select(new entidadeReserva { ZONA = "G3R", MESANO = "03/2026", DATARES = new DateTime(2026, 3, 15) });
            Assert.Equal(931801, reservas.Single().NUMNF);
            // VALORTOT and FLGST come from the NF row of the same invoice and month.
            Assert.Equal(99.9m, reservas.Single().VALORTOT);
            Assert.Equal("R", reservas.Single().FLGST);
        }

        [Fact]
        public void Agrupa_SelectOthersTables_by_code_and_part_of_description()
        {
            G3Banco.Executar("INSERT INTO AGRUPA (CODIGO, DESCRICAO) VALUES (931901, 'PREFEITURA G3'), (931902, 'ESCOLAS G3')");
            var repositorio = new repositorioAgrupa();
            // The lookup by code returns the full description.
            Assert.Equal("ESCOLAS G3", repositorio.SelectOthersTables(new entidadeAgrupa { CODIGO = 931902 }).Single().DESCRICAO);
            // A partial description matches: "FEITURA G3" finds "PREFEITURA G3" and not "ESCOLAS
            // G3".
            Assert.Equal(931901, repositorio.SelectOthersTables(new entidadeAgrupa { DESCRICAO = "FEITURA G3" }).Single().CODIGO);
        }
    }
}
