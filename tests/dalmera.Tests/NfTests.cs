using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using dalmera.BLL.Repositorio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;
using dalmera.ENTIDADE.Global;
using MySql.Data.MySqlClient;
using Xunit;

namespace dalmera.Tests
{
    // Each test uses its own MESANO_REF (2091xx) and ZONA, as all tests share one database.
    internal static class NfDados
    {
        public static T Nova<T>() where T : new()
        {
            T obj = new T();
            foreach (var p in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                p.SetValue(obj, "");
            return obj;
        }

        public static entidadeNfTransicao Transicao(int mesanoRef, double numnf, string zona, string conta, string rota, string grupo)
        {
            var t = Nova<entidadeNfTransicao>();
            t.NUMNF = numnf; t.MESANO = "01/2091"; t.MESANO_REF = mesanoRef; t.ANOMES_FAT = mesanoRef;
            t.ZONA = zona; t.LIVRO = "01"; t.CONTA = conta; t.ROTA = rota; t.GRUPO = grupo;
            t.CONS_ID = (int)numnf; t.UNID_ID = (int)numnf; t.DATAVENC = new DateTime(2091, 2, 10);
            return t;
        }

        public static entidadeNf Filtro(int mesanoRef)
        {
            var n = Nova<entidadeNf>();
            n.MESANO_REF = mesanoRef;
            n.MICRO_GERACAO = 2;
            return n;
        }

        public static void Sql(string comando)
        {
            using (var con = new MySqlConnection(AppSettingsWrapper.GetValue("fat_BD")))
            using (var cmd = new MySqlCommand(comando, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static double[] NumerosNf(int mesanoRef)
        {
            return new repositorioNf().Select(Filtro(mesanoRef)).Select(n => n.NUMNF).OrderBy(x => x).ToArray();
        }
    }

    public class NfRepositorioTests
    {
        [Fact]
        public void Insert_3_then_Select_and_Update_cancels_the_invoice()
        {
            var repo = new repositorioNf();
            var nf = NfDados.Nova<entidadeNf>();
            nf.NUMNF = 910101; nf.MESANO = "01/2091"; nf.MESANO_REF = 209101; nf.ANOMES_FAT = "209101";
            nf.ZONA = "911"; nf.LIVRO = "01"; nf.CONTA = "000001"; nf.ROTA = "0101"; nf.GRUPO = "B";
            nf.DATAVENC = new DateTime(2091, 2, 10); nf.FLGMEDFAT = "2"; nf.CANCELADA_NUMNF = 910100;
            repo.Insert_3(nf);

            var lida = repo.Select(NfDados.Filtro(209101)).Single();
            Assert.Equal(910101d, lida.NUMNF);
            Assert.Equal("S", lida.FLGMEDFAT);
            Assert.Equal(910100d, lida.CANCELADA_NUMNF);
            Assert.Equal(new DateTime(2091, 2, 10), lida.DATAVENC);

            nf.VALORLIQ = 150.5;
            repo.Update_2(nf);
            Assert.Equal(150.5, repo.Select(NfDados.Filtro(209101)).Single().VALORLIQ);

            nf.FLGST = "c"; nf.MOTIVOCANC = "erro de leitura"; nf.DATAST = new DateTime(2091, 2, 1); nf.ANOMES_CANCELAMENTO = "209102";
            repo.Update(nf);
            lida = repo.Select(NfDados.Filtro(209101)).Single();
            Assert.Equal("C", lida.FLGST);
            Assert.Equal("ERRO DE LEITURA", lida.MOTIVOCANC);
        }
    }

    public class NfTransicaoTests
    {
        [Fact]
        public void Insert_1_then_Update_2_and_Select_return_the_transition_invoice()
        {
            var t = NfDados.Transicao(209102, 910201, "912", "000001", "0101", "B");
            new dalNfTransicao().Insert_1(t);

            t.ITENSSERV = "0101;10.5|"; t.VALORTOT = 10.5m; t.VALORLIQ = 10.5m; t.DIAS = "30";
            t.CODBARRA = "836"; t.DVCODBARRA = "1"; t.CODHASH = "abc";
            new dalNfTransicao().Update_2(t);

            var filtro = NfDados.Nova<entidadeNfTransicao>();
            filtro.MESANO_REF = 209102; filtro.ZONA = "912";
            DataRow linha = new dalNfTransicao().Select(filtro).Rows.Cast<DataRow>().Single();
            Assert.Equal(910201d, Convert.ToDouble(linha["NUMNF"]));
            Assert.Equal("0101;10.5|", linha["ITENSSERV"]);
            Assert.Equal("ABC", linha["CODHASH"]);
            Assert.Equal(10.5, Convert.ToDouble(linha["VALORTOT"]));
            Assert.Equal("N", linha["FLGMEDFAT"]);

            Assert.Single(new dalNfTransicao().Select_7(t).Rows);
        }

        [Fact]
        public void Update_pays_only_the_invoice_of_that_number_among_those_of_the_same_value()
        {
            new dalNfTransicao().Insert_1(NfDados.Transicao(209110, 911001, "919", "000001", "0101", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209110, 911002, "919", "000002", "0101", "B"));
            NfDados.Sql("UPDATE NFTRANSICAO SET VALORLIQ = 25, MOBILE = 0 WHERE MESANO_REF = 209110");
            var paga = NfDados.Transicao(209110, 911002, "919", "000002", "0101", "B");
            paga.VALORLIQ = 25; paga.FLGST = "p"; paga.DATAPAG = new DateTime(2091, 10, 5); paga.BANARREC = 756;
            new dalNfTransicao().Update(paga);

            var filtro = NfDados.Nova<entidadeNfTransicao>();
            filtro.MESANO_REF = 209110; filtro.ZONA = "919";
            var pagas = new dalNfTransicao().Select(filtro).Rows.Cast<DataRow>().Where(r => r["FLGST"].ToString() == "P");
            Assert.Equal(911002d, Convert.ToDouble(pagas.Single()["NUMNF"]));
        }

        [Fact]
        public void SelectOthersTables_brings_the_months_when_no_dates_are_given()
        {
            new dalNfTransicao().Insert_1(NfDados.Transicao(209112, 911201, "919", "000004", "0101", "B"));
            NfDados.Sql("UPDATE NFTRANSICAO SET ITENSSERV = '0101;1|' WHERE MESANO_REF = 209112");
            var filtro = NfDados.Nova<entidadeNfTransicao>();
            filtro.MESANOINI = "209112"; filtro.MESANOFIM = "209112";

            Assert.Equal(911201d, Convert.ToDouble(new dalNfTransicao().SelectOthersTables(filtro).Rows.Cast<DataRow>().Single()["NUMNF"]));
        }
    }

    public class NfUCFaturamentoTests
    {
        static entidadeUCFaturamento Uc(string zona, string nome, string grupo)
        {
            var uc = NfDados.Nova<entidadeUCFaturamento>();
            uc.ZONA = zona; uc.LIVRO = "01"; uc.CONTA = "000001"; uc.ROTA = "0101"; uc.NOME = nome; uc.GRUPO = grupo;
            uc.CONS_ID = 913;
            return uc;
        }

        [Fact]
        public void Insert_takes_the_next_UNID_ID_and_Select_2_finds_the_unit()
        {
            NfDados.Sql("DELETE FROM UC_FATURAMENTO");
            var primeira = Uc("913", "Primeira", "B");
            primeira.CONTA = "000002";
            new dalUCFaturamento().Insert(primeira);
            Assert.Equal(1, primeira.UNID_ID);

            NfDados.Sql("INSERT INTO UC_FATURAMENTO (UNID_ID, ZONA, LIVRO, CONTA, NOME) VALUES (913000, '913', '02', '000001', 'SEMENTE')");
            var uc = Uc("913", "Maria da Silva", "B");
            new dalUCFaturamento().Insert(uc);
            Assert.True(uc.UNID_ID > 913000);

            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.ZONA = "913"; filtro.LIVRO = "01"; filtro.CONTA = "000001";
            DataRow linha = new dalUCFaturamento().Select_2(filtro).Rows.Cast<DataRow>().Single();
            Assert.Equal(uc.UNID_ID, Convert.ToInt32(linha["UNID_ID"]));
            Assert.Equal("MARIA DA SILVA", linha["NOME"]);

            // units inserted at the same time take each its own UNID_ID
            var juntas = Enumerable.Range(0, 200).Select(i => Uc("913", "Junta " + i, "B")).ToList();
            Parallel.ForEach(juntas, new ParallelOptions { MaxDegreeOfParallelism = 8 }, junta => new dalUCFaturamento().Insert(junta));
            Assert.Equal(200, juntas.Select(j => j.UNID_ID).Distinct().Count());
        }

        [Fact]
        public void Select_20_gives_the_average_consumption_of_the_months_before_ANO_MES()
        {
            NfDados.Sql("INSERT INTO UC_FATURAMENTO (UNID_ID, CONS_ID, ZONA, LIVRO, CONTA, ROTA, DATA_LIGACAO) VALUES (913101, 913101, '913', '03', '000001', '9131', '2020-01-01')");
            NfDados.Sql("INSERT INTO CONSUMOS (UNID_ID, CONS_ID, MESANO0, CONSUMO0, MESANO1, CONSUMO1, MESANO2, CONSUMO2) VALUES (913101, 913101, '02/2026', '300', '01/2026', '150', '12/2025', '140')");
            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.ROTA = "9131"; filtro.ANO_MES = "202602"; filtro.DATALIGACAO = "2026-12-31";

            DataRow linha = new dalUCFaturamento().Select_20(filtro).Rows.Cast<DataRow>().Single();
            Assert.Equal(145d, Convert.ToDouble(linha["MediaConsumoMensal"]));
            filtro.DIAVENC = "15";
            Assert.Empty(new dalUCFaturamento().Select_20(filtro).Rows);
        }

        [Fact]
        public void SelectOthersTables_3_filters_and_orders_by_the_field_that_is_set()
        {
            NfDados.Sql("INSERT INTO CLASSE (CODIGO, DESCRICAO) VALUES ('914', 'IRRIGACAO NOTURNA')");
            NfDados.Sql("INSERT INTO UC_FATURAMENTO (UNID_ID, CONS_ID, ZONA, LIVRO, CONTA, NOME, GRUPO, CLAS, NUM, ELETR, IRRIGACAO_AQUICULTURA) VALUES " +
                        "(914001, 914, '914', '01', '000001', 'JOAO', 'B', '914', 'M1', 'E1', 1), (914002, 914, '914', '01', '000002', 'ANA', 'A', '914', 'M2', 'E2', 0)");
            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.CONS_ID = 914; filtro.CLAS = null;

            filtro.GRUPO = "A";
            var porGrupoA = new dalUCFaturamento().SelectOthersTables_3(filtro);
            Assert.Equal(new[] { "E1", "E2" }, porGrupoA.Rows.Cast<DataRow>().Select(r => r["MEDIDOR"].ToString()).OrderBy(x => x));

            filtro.GRUPO = ""; filtro.NOME = "an";
            DataRow linha = new dalUCFaturamento().SelectOthersTables_3(filtro).Rows.Cast<DataRow>().Single();
            Assert.Equal("000002", linha["CONTA"]);
            filtro.NUM = "M2";
            Assert.Equal("000002", new dalUCFaturamento().SelectOthersTables_3(filtro).Rows.Cast<DataRow>().Single()["CONTA"]);

            filtro.NUM = ""; filtro.NOME = ""; filtro.IRRIGACAO_AQUICULTURA = 1; filtro.CLAS = "IRRIG";
            linha = new dalUCFaturamento().SelectOthersTables_3(filtro).Rows.Cast<DataRow>().Single();
            Assert.Equal("JOAO", linha["NOME"]);
        }
    }

    public class NfUCFaturamentoRegrasTests
    {
        [Fact]
        public void SelectOthersTables_24_gives_only_the_unit_of_the_account_among_those_of_the_consumer()
        {
            NfDados.Sql("INSERT INTO UC_FATURAMENTO (UNID_ID, CONS_ID, ZONA, LIVRO, CONTA, NOME) VALUES (915001, 915, '915', '01', '000001', 'PRIMEIRA'), (915002, 915, '915', '01', '000002', 'SEGUNDA')");
            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.CONS_ID = 915; filtro.ZONA = "915"; filtro.LIVRO = "01"; filtro.CONTA = "000002";

            Assert.Equal("SEGUNDA", new dalUCFaturamento().SelectOthersTables_24(filtro).Rows.Cast<DataRow>().Single()["NOMEUC"]);
        }

        [Fact]
        public void Select_10_hashes_the_text_itself()
        {
            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.HISTORICO = "abc";
            Assert.Equal("902fbdd2b1df0c4f70b4a5d23525e932", new dalUCFaturamento().Select_10(filtro).Rows[0]["HISTORICO"]);
        }

        [Fact]
        public void Select_18_counts_the_units_of_every_route_in_the_list()
        {
            NfDados.Sql("INSERT INTO UC_FATURAMENTO (UNID_ID, CONS_ID, ZONA, LIVRO, CONTA, ROTA, SITUACAO) VALUES " +
                        "(912001, 912, '912', '01', '000001', '912101', 'LIGADA'), (912002, 912, '912', '01', '000002', '912201', 'LIGADA')");
            var filtro = NfDados.Nova<entidadeUCFaturamento>();
            filtro.ZONA = "912"; filtro.ROTA = "9121, 9122";

            Assert.Equal(2L, Convert.ToInt64(new dalUCFaturamento().Select_18(filtro).Rows.Cast<DataRow>().Single()["QTDE"]));
        }
    }

    public class NfRegrasTests
    {
        [Fact]
        public void Insert_copies_the_listed_routes_the_given_account_and_the_micro_generation_choice()
        {
            new dalNfTransicao().Insert_1(NfDados.Transicao(209103, 910301, "915", "000001", "0101", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209103, 910302, "915", "000002", "0102", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209103, 910303, "915", "000003", "0103", "B"));
            var micro = NfDados.Transicao(209104, 910401, "915", "000004", "0101", "B");
            micro.MICRO_GERACAO = 1;
            new dalNfTransicao().Insert_1(micro);
            new dalNfTransicao().Insert_1(NfDados.Transicao(209104, 910402, "915", "000005", "0101", "B"));

            var porRota = NfDados.Filtro(209103);
            porRota.ROTA = " '0101' , \"0102\",, ";
            new repositorioNf().Insert(porRota);
            Assert.Equal(new[] { 910301d, 910302d }, NfDados.NumerosNf(209103));

            var porConta = NfDados.Filtro(209103);
            porConta.ZONA = "915"; porConta.LIVRO = "01"; porConta.CONTA = "000003";
            new repositorioNf().Insert(porConta);
            Assert.Equal(new[] { 910301d, 910302d, 910303d }, NfDados.NumerosNf(209103));

            var semMicro = NfDados.Filtro(209104);
            semMicro.MICRO_GERACAO = 0;
            new repositorioNf().Insert(semMicro);
            Assert.Equal(new[] { 910402d }, NfDados.NumerosNf(209104));

            var soMicro = NfDados.Filtro(209104);
            soMicro.MICRO_GERACAO = 1; soMicro.MICRO_GERACAO_DISTRIBUIDA = 1;
            new repositorioNf().Insert(soMicro);
            Assert.Equal(new[] { 910401d, 910402d }, NfDados.NumerosNf(209104));
        }

        [Fact]
        public void Insert_2_group_B_needs_a_reading_skips_unreturned_mobile_and_brings_the_pix()
        {
            new dalNfTransicao().Insert_1(NfDados.Transicao(209105, 910501, "916", "000001", "0101", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209105, 910502, "916", "000002", "0101", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209105, 910503, "916", "000003", "0101", "B"));
            new dalNfTransicao().Insert_1(NfDados.Transicao(209105, 910504, "916", "000004", "0101", "A"));
            var mobile = NfDados.Transicao(209105, 910503, "916", "000003", "0101", "B");
            new dalNfTransicao().UpdateMobile(mobile);
            NfDados.Sql("INSERT INTO LEITMENSAL (ZONA, LIVRO, CONTA, CONS_ID, UNID_ID, OCORRENC) VALUES " +
                        "('916','01','000001',910501,910501,0), ('916','01','000002',910502,910502,97), ('916','01','000003',910503,910503,0)");
            NfDados.Sql("INSERT INTO NFTRANSICAOPIX (NUMNF, MESANO, PIXLEITURA) VALUES (910501, '01/2091', 'PIX-910501')");

            var grupoB = NfDados.Filtro(209105);
            grupoB.GRUPO = "B";
            new repositorioNf().Insert_2(grupoB);
            Assert.Equal(new[] { 910501d }, NfDados.NumerosNf(209105));

            var grupoA = NfDados.Filtro(209105);
            grupoA.GRUPO = "A";
            new repositorioNf().Insert_2(grupoA);
            Assert.Equal(new[] { 910501d, 910504d }, NfDados.NumerosNf(209105));

            DataRow pix = new repositorioNf().SelectOthersTables_17(grupoB).Rows.Cast<DataRow>().Single();
            Assert.Equal("PIX-910501", pix["PIX_PIXLEITURA"]);
        }

        [Fact]
        public void Refaturadas_and_the_pix_copy_and_clean_up_of_the_transition_tables()
        {
            var refaturada = NfDados.Transicao(209106, 910601, "917", "000001", "0101", "B");
            refaturada.FLGMEDFAT = "2";
            new dalNfTransicao().Insert_1(refaturada);
            new dalNfTransicao().Insert_1(NfDados.Transicao(209106, 910602, "917", "000002", "0101", "B"));
            NfDados.Sql("INSERT INTO NFTRANSICAOPIX (NUMNF, MESANO, PIXLEITURA) VALUES (910601, '01/2091', 'PIX-910601'), (910602, '01/2091', 'PIX-910602')");

            var filtro = NfDados.Filtro(209106);
            filtro.GRUPO = "B";
            new repositorioNf().Insert_Refaturadas(filtro);
            Assert.Equal(new[] { 910601d }, NfDados.NumerosNf(209106));

            new repositorioNf().Execute(filtro);
            new repositorioNf().Execute(filtro);
            Assert.Equal("PIX-910601", new repositorioNf().SelectOthersTables_17(filtro).Rows[0]["PIX_PIXLEITURA"]);

            new repositorioNf().Execute_1(filtro);
            var transicao = NfDados.Nova<entidadeNfTransicao>();
            transicao.MESANO_REF = 209106;
            Assert.Equal(new[] { 910602d }, new dalNfTransicao().Select(transicao).Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["NUMNF"])));

            var umaNf = NfDados.Nova<entidadeNf>();
            umaNf.NUMNF = 910601; umaNf.MESANO = "01/2091";
            Assert.Equal(910601d, Convert.ToDouble(new repositorioNf().SelectOthersTables_18(umaNf).Rows.Cast<DataRow>().Single()["NUMNF"]));
        }

        [Fact]
        public void Select_10_sums_the_value_of_the_item_per_month_leaving_out_the_given_status()
        {
            NfDados.Sql("INSERT INTO NF (NUMNF, MESANO_REF, GRUPO, UNID_ID, FLGST, ITENSSERV) VALUES " +
                        "(910801, 209108, 'B', 910801, 'N', '0101;10.5|0202;3.25|'), (910802, 209108, 'B', 910801, 'N', '0202;1.75|'), (910803, 209108, 'B', 910801, 'C', '0202;100|')");
            var nf = NfDados.Nova<entidadeNf>();
            nf.ITENSSERV = "0202"; nf.GRUPO = "B"; nf.FLGST = "C"; nf.UNID_ID = 910801; nf.MESANO_REF = 12;

            DataRow linha = new dalNf().Select_10(nf).Rows.Cast<DataRow>().Single();
            Assert.Equal(209108, Convert.ToInt32(linha["MESANO_REF"]));
            Assert.Equal(5d, Convert.ToDouble(linha["ITENSSERV"]));
        }

        [Fact]
        public void SelectOthersTables_2_brings_the_months_and_the_invoices_whose_status_was_set_within_the_dates()
        {
            NfDados.Sql("INSERT INTO NF (NUMNF, MESANO_REF, ZONA, FLGST, DATAST, ITENSSERV) VALUES " +
                        "(910901, 209109, '918', 'N', NULL, ''), (910902, 209108, '918', 'P', '2091-09-12', ''), " +
                        "(910903, 209108, '918', 'P', '2091-10-02', ''), (910904, 209107, '918', 'N', NULL, '')");
            var nf = NfDados.Nova<entidadeNf>();
            nf.ZONA = "'918'"; nf.MESANOINI = "209109"; nf.MESANOFIM = "209109"; nf.FLGST = "P";
            nf.DATAINICIAL = new DateTime(2091, 9, 1); nf.DATAFINAL = new DateTime(2091, 9, 30);

            var numeros = new dalNf().SelectOthersTables_2(nf).Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["NUMNF"])).OrderBy(x => x);
            Assert.Equal(new[] { 910901d, 910902d }, numeros);
        }

        [Fact]
        public void Select_12_brings_the_unpaid_invoices_due_before_the_date()
        {
            NfDados.Sql("INSERT INTO NF (NUMNF, MESANO, MESANO_REF, ZONA, LIVRO, CONTA, UNID_ID, CONS_ID, FLGST, DATAVENC, ITENSSERV) VALUES " +
                        "(911101, '01/2091', 209111, '919', '01', '000003', 911101, 911101, '', '2091-01-25', ''), (911102, '02/2091', 209111, '919', '01', '000003', 911101, 911101, '', '2091-02-25', '')");
            var nf = NfDados.Nova<entidadeNf>();
            nf.ZONA = "919"; nf.LIVRO = "01"; nf.CONTA = "000003"; nf.UNID_ID = 911101; nf.CONS_ID = 911101; nf.DATAVENC = new DateTime(2091, 2, 5);

            Assert.Equal(911101d, Convert.ToDouble(new dalNf().Select_12(nf).Rows.Cast<DataRow>().Single()["NUMNF"]));
        }

        [Fact]
        public void SelectOthersTables_11_brings_the_month_and_the_invoices_paid_within_dates_across_the_year()
        {
            NfDados.Sql("INSERT INTO NF (NUMNF, MESANO_REF, ZONA, CONTA, FLGST, DATAST, ITENSSERV) VALUES " +
                        "(920101, 209201, '919', '920101', 'N', NULL, ''), (920102, 209112, '919', '920102', 'P', '2092-01-03', ''), (920103, 209112, '919', '920103', 'P', '2092-01-20', '')");
            var nf = NfDados.Nova<entidadeNf>();
            nf.MESANO_REF = 209201; nf.FLGST = "P";
            nf.DATAINICIAL = new DateTime(2091, 12, 25); nf.DATAFINAL = new DateTime(2092, 1, 5);

            var contas = new dalNf().SelectOthersTables_11(nf).Rows.Cast<DataRow>().Select(r => r["CONTA"].ToString()).OrderBy(x => x);
            Assert.Equal(new[] { "920101", "920102" }, contas);
        }

        [Fact]
        public void Execute_NF3e_clears_only_the_month_of_its_group_table()
        {
            NfDados.Sql("INSERT INTO TEMP_FATURA_NF3E_A (ANOMES_FAT) VALUES ('209107'), ('209108')");
            NfDados.Sql("INSERT INTO TEMP_FATURA_NF3E_B (NUMNF, ANOMES_FAT) VALUES (910701, '209107')");
            var nf = NfDados.Nova<entidadeNf>();
            nf.ANOMES_FAT = "209107";

            new repositorioNf().Execute_A_NF3e(nf);
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM TEMP_FATURA_NF3E_A WHERE ANOMES_FAT IN ('209107','209108')"));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM TEMP_FATURA_NF3E_B WHERE ANOMES_FAT = '209107'"));
            new repositorioNf().Execute_B_NF3e(nf);
            Assert.Equal(0, Contar("SELECT COUNT(*) FROM TEMP_FATURA_NF3E_B WHERE ANOMES_FAT = '209107'"));
        }

        static int Contar(string sql)
        {
            using (var con = new MySqlConnection(AppSettingsWrapper.GetValue("fat_BD")))
            using (var cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}
