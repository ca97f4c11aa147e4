/*
 * Integration tests that run the registry repositories against the test MariaDB database. They
 * cover banks, districts, neighborhoods, states, regions, holidays, classes, CNAE, charge codes,
 * services, situations and executors. Most tests write rows through a repository, or through G1Sql
 * for tables the repositories only read, then read them back through the select variants and
 * assert on the entities or on DataTable counts. Selects that join parent tables need the chain
 * UF, MUNIC, DISTRITO, BAIRRO in place first. The database is shared, so tests use their own codes
 * and ids (Q1 to Q5, 9xxx) to keep filters and counts to their own rows.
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
    // Grava direto no MariaDB dos testes os cadastros que os repositorios só leem (UF, MUNIC, CNAE, UC_FATURAMENTO)
    internal static class G1Sql
    {
        /// <summary>
        /// Runs one statement on the fat_BD connection, selecting that connection on every call
        /// before the transaction manager is taken. Values bind by position to ?p0, ?p1 and so on,
        /// so a placeholder may appear more than once and the values must cover every placeholder
        /// in the text.
        /// </summary>
        public static void Executar(string sql, params object[] valores)
        {
            new ConexaoBD().SetarConexaoBanco(TipoBDConexao.fat_BD);
            using (IGerenciadorTransacao gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
            using (MySqlCommand cmd = new MySqlCommand(sql))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("?p" + i, valores[i]);
                gerenciador.Execute(cmd);
            }
        }

        // UF -> MUNIC, com os códigos informados
        public static void UfMunic(int idUf, string uf, int idCid, string nomeCid)
        {
            // Writes a state and one of its cities so repository selects that join through MUNIC
            // and UF find their parent rows. ?p1 fills both COD and UF, DESCR becomes 'ESTADO '
            // plus the code, and the city COD joins code and id. For example, UfMunic(9105, "Q5",
            // 91051, ...) gives DESCR 'ESTADO Q5' and city COD 'Q591051'.
            Executar("INSERT INTO UF SET CODNUM = ?p0, COD = ?p1, UF = ?p1, DESCR = ?p2", idUf, uf, "ESTADO " + uf);
            Executar("INSERT INTO MUNIC SET CODNUM = ?p0, COD = ?p1, NOME = ?p2, CODUF = ?p3", idCid, uf + idCid, nomeCid, idUf);
        }
    }

    /// <summary>
    /// Both bank tests use NRBCO 901 and differ by agency, so a filter on NRBCO and NRAG reaches
    /// one test's rows.
    /// </summary>
    public class BancoTests
    {
        /// <summary>
        /// Fills every column with fixed values so a select can show that numeric fields such as
        /// SEQUENCIAL and the two account ids survive the round trip.
        /// </summary>
        private static entidadeBanco Banco(string nrag, string nome, string convenio, string tipo)
        {
            return new entidadeBanco { NRBCO = "901", NRAG = nrag, NMBCO = nome, ENDER = "RUA A", BAIRRO = "CENTRO", CIDADE = "JATAI", UF = "GO",
                CEP = "75800000", DDDTEL = "64", TEL = "36320000", TIPO = tipo, CONVENIO = convenio, SEQUENCIAL = 7, NMARQUIVO = "CB01",
                NMARQEXTESAO = "RET", TPMOVTO = "R", GRUPO = "G1", MASC_CONTA = "9.9", CONTA_DEBITO = "1.1", CONTA_CREDITO = "2.1", ATIVO = "S",
                COMERCIO = "N", CONTABILIZA = "S", ID_CONTA_DEBITO = 11, ID_CONTA_CREDITO = 21 };
        }

        [Fact]
        public void Banco_insert_select_update_delete()
        {
            var rep = new repositorioBanco();
            rep.Insert(Banco("0001", "BANCO G1 CRUD", "CONV-CRUD", "A"));
            var filtro = new entidadeBanco { NRBCO = "901", NRAG = "0001" };

            // Single() fails on zero or several rows, so this also checks that agency 0001 holds
            // only one bank.
            var lido = rep.Select(filtro).Single();
            Assert.Equal("BANCO G1 CRUD", lido.NMBCO);
            Assert.Equal(7, lido.SEQUENCIAL);
            Assert.Equal(11, lido.ID_CONTA_DEBITO);
            Assert.Equal(21, lido.ID_CONTA_CREDITO);

            lido.NMBCO = "BANCO G1 ALTERADO";
            rep.Update(lido);
            // BAN_ID is not set before Insert; it is read from the selected row, so the update and
            // this lookup use the key the database assigned.
            Assert.Equal("BANCO G1 ALTERADO", rep.Select(new entidadeBanco { BAN_ID = lido.BAN_ID }).Single().NMBCO);

            rep.Delete(lido);
            Assert.Empty(rep.Select(filtro));
        }

        [Fact]
        public void Banco_selects_by_name_agreement_active_and_type()
        {
            var rep = new repositorioBanco();
            rep.Insert(Banco("0002", "G1 NOME BUSCA", "CONV-G1-2", "X"));
            var inativo = Banco("0003", "G1 INATIVO", "CONV-G1-3", "X");
            inativo.ATIVO = "N";
            rep.Insert(inativo);

            // Select_1 matches part of the name: 'NOME BUS' finds 'G1 NOME BUSCA'.
            Assert.Equal("0002", rep.Select_1(new entidadeBanco { NMBCO = "NOME BUS" }).Single().NRAG);
            Assert.Equal("G1 INATIVO", rep.Select_2(new entidadeBanco { CONVENIO = "CONV-G1-3" }).Single().NMBCO);

            // The active filter decides here: the inactive bank shares TIPO X but must be left
            // out.
            var ativos = rep.SelectOthersTables(new entidadeBanco { ATIVO = "S" }).Select(b => b.NMBCO).ToList();
            Assert.Contains("G1 NOME BUSCA", ativos);
            Assert.DoesNotContain("G1 INATIVO", ativos);
            // Filtering by TIPO returns the inactive bank too, and 'G1 INATIVO' is expected first
            // although it was inserted second, so the result is expected in name order, not
            // insertion order.
            Assert.Equal(new[] { "G1 INATIVO", "G1 NOME BUSCA" },
                rep.SelectOthersTables_1(new entidadeBanco { TIPO = "X" }).Select(b => b.NMBCO).ToArray());
        }
    }

    public class DistritoTests
    {
        [Fact]
        public void Distrito_insert_select_update_delete()
        {
            // The state and city must exist first because Select fills entidadeMUNIC and
            // entidadeUF from CODCID; without them the asserts on those two entities have nothing
            // to read.
            G1Sql.UfMunic(9101, "Q1", 9101, "CIDADE Q1");
            var rep = new repositorioDistrito();
            rep.Insert(new entidadeDistrito { COD = "Q1D01", NOME = "DISTRITO Q1", CODCID = 9101 });

            var lido = rep.Select(new entidadeDistrito { COD = "Q1D01" }).Single();
            Assert.Equal("DISTRITO Q1", lido.NOME);
            Assert.Equal("CIDADE Q1", lido.entidadeMUNIC.NOME);
            Assert.Equal("Q1", lido.entidadeUF.UF);

            // Update receives a fresh entity carrying all the values the row should keep, with
            // CODNUM taken from the inserted row as the key.
            rep.Update(new entidadeDistrito { CODNUM = lido.CODNUM, COD = "Q1D01", NOME = "DISTRITO Q1 NOVO", CODCID = 9101 });
            Assert.Equal("DISTRITO Q1 NOVO", rep.Select(new entidadeDistrito { CODNUM = lido.CODNUM }).Single().NOME);

            rep.Delete(lido);
            Assert.Empty(rep.Select(new entidadeDistrito { COD = "Q1D01" }));
        }

        [Fact]
        public void Distrito_lists_by_city_code_name_state_and_counts()
        {
            G1Sql.UfMunic(9102, "Q2", 9102, "CIDADE Q2");
            var rep = new repositorioDistrito();
            // Insert2 takes CODNUM from the entity while Insert leaves it to the database, so
            // 91021 can be looked up directly below.
            rep.Insert2(new entidadeDistrito { CODNUM = 91021, COD = "Q2D01", NOME = "ALFA Q2", CODCID = 9102 });
            rep.Insert(new entidadeDistrito { COD = "Q2D02", NOME = "BETA Q2", CODCID = 9102 });

            Assert.Equal("ALFA Q2", rep.Select(new entidadeDistrito { CODNUM = 91021 }).Single().NOME);
            Assert.Equal(new[] { "ALFA Q2", "BETA Q2" },
                rep.Select2(new entidadeDistrito { entidadeUF = new entidadeUf { CODNUM = 9102 } }).Select(d => d.NOME).ToArray());
            // SelectCount returns a DataTable whose first row holds the total in a COUNT column;
            // the cell arrives as an object, hence Convert.ToInt32.
            Assert.Equal(2, Convert.ToInt32(rep.SelectCount(new entidadeDistrito { CODCID = 9102 }).Rows[0]["COUNT"]));
            Assert.Equal(1, Convert.ToInt32(rep.SelectCount(new entidadeDistrito { NOME = "BETA Q2" }).Rows[0]["COUNT"]));

            // First() expects the row with the explicit key 91021 ahead of the one inserted after
            // it.
            Assert.Equal(91021, rep.SelectOthersTables(new entidadeDistrito { CODCID = 9102 }).First().CODNUM);
            // The partial code 'Q2D' finds both districts, while SelectOthersTables_2 matches
            // inside the name: 'ETA Q' hits 'BETA Q2' and not 'ALFA Q2'.
            Assert.Equal(new[] { "Q2D01", "Q2D02" }, rep.SelectOthersTables_1(new entidadeDistrito { COD = "Q2D" }).Select(d => d.COD).ToArray());
            Assert.Equal("Q2D02", rep.SelectOthersTables_2(new entidadeDistrito { NOME = "ETA Q" }).Single().COD);
            // SelectOthersTables_3 reads its filters from the nested city name and state code, not
            // from fields of the district itself.
            var porCidade = new entidadeDistrito { entidadeMUNIC = new entidadeMunic { NOME = "CIDADE Q2" }, entidadeUF = new entidadeUf { UF = "Q2" } };
            Assert.Equal(new[] { "ALFA Q2", "BETA Q2" }, rep.SelectOthersTables_3(porCidade).Select(d => d.NOME).ToArray());
        }
    }

    public class BairroTests
    {
        [Fact]
        public void Bairro_insert_select_update_delete()
        {
            // Builds UF, MUNIC and DISTRITO before the neighborhood, since the select below reads
            // district, city and state through that chain.
            G1Sql.UfMunic(9103, "Q3", 9103, "CIDADE Q3");
            new repositorioDistrito().Insert2(new entidadeDistrito { CODNUM = 91031, COD = "Q3D01", NOME = "DISTRITO Q3", CODCID = 9103 });
            var rep = new repositorioBairro();
            rep.Insert(new entidadeBairro { COD = "Q3D01B01", NOME = "BAIRRO Q3", CODDIST = 91031 });

            var lido = rep.Select(new entidadeBairro { COD = "Q3D01B01" }).Single();
            Assert.Equal("BAIRRO Q3", lido.NOME);
            Assert.Equal("DISTRITO Q3", lido.entidadeDISTRITO.NOME);
            Assert.Equal("CIDADE Q3", lido.entidadeMUNIC.NOME);
            Assert.Equal(9103, lido.entidadeUF.CODNUM);

            rep.Update(new entidadeBairro { CODNUM = lido.CODNUM, COD = "Q3D01B01", NOME = "BAIRRO Q3 NOVO", CODDIST = 91031 });
            Assert.Equal("BAIRRO Q3 NOVO", rep.Select(new entidadeBairro { CODNUM = lido.CODNUM }).Single().NOME);

            rep.Delete(lido);
            Assert.Empty(rep.Select(new entidadeBairro { COD = "Q3D01B01" }));
        }

        [Fact]
        public void Bairro_lists_by_district_code_name_and_book()
        {
            var rep = new repositorioBairro();
            // District 9104 is never created here, so these inserts and queries are expected to
            // work without that parent row.
            rep.Insert2(new entidadeBairro { CODNUM = 91041, COD = "Q4D01B01", NOME = "CENTRO Q4", CODDIST = 9104 });
            rep.Insert(new entidadeBairro { COD = "Q4D01B02", NOME = "VILA Q4", CODDIST = 9104 });
            // The billing row's CODEND begins with the code of VILA Q4, and the lookup by book Q4L
            // below is expected to reach that neighborhood through it.
            G1Sql.Executar("INSERT INTO UC_FATURAMENTO SET LIVRO = ?p0, CODEND = ?p1", "Q4L", "Q4D01B02R001");

            Assert.Equal(2, Convert.ToInt32(rep.SelectCount(new entidadeBairro { CODDIST = 9104 }).Rows[0]["COUNT"]));
            // A count with no match still yields one row, holding 0.
            Assert.Equal(0, Convert.ToInt32(rep.SelectCount(new entidadeBairro { COD = "Q4D01B09" }).Rows[0]["COUNT"]));
            Assert.Equal(91041, rep.SelectOthersTables(new entidadeBairro { CODDIST = 9104 }).First().CODNUM);
            Assert.Equal(new[] { "Q4D01B01", "Q4D01B02" }, rep.SelectOthersTables_1(new entidadeBairro { COD = "Q4D01" }).Select(b => b.COD).ToArray());
            Assert.Equal("Q4D01B02", rep.SelectOthersTables_2(new entidadeBairro { NOME = "VILA Q" }).Single().COD);
            Assert.Equal("VILA Q4", rep.SelectOthersTables_3(new entidadeBairro { LIVRO = "Q4L" }).Single().NOME);
        }
    }

    public class UfTests
    {
        [Fact]
        public void Uf_lists_states_and_their_cities()
        {
            G1Sql.UfMunic(9105, "Q5", 91051, "BETA Q5");
            // Named ALFA, this city comes before BETA Q5 in the name order asserted below, though
            // it was inserted after it.
            G1Sql.Executar("INSERT INTO MUNIC SET CODNUM = 91052, COD = 'Q5A', NOME = 'ALFA Q5', CODUF = 9105");

            var rep = new repositorioUf();
            var uf = rep.SelectOthersTables(new entidadeUf { UF = "Q5" }).Single();
            Assert.Equal(9105, uf.CODNUM);
            Assert.Equal("ESTADO Q5", uf.DESCR);
            // UfMunic wrote DESCR as 'ESTADO Q5', so the partial text 'ADO Q5' finds the state.
            Assert.Equal("Q5", rep.SelectOthersTables_1(new entidadeUf { DESCR = "ADO Q5" }).Single().UF);

            var cidades = rep.SelectOthersTables_2(new entidadeUf { CODNUM = 9105 });
            // Cities come back as DataRows in name order; insertion order would have put BETA Q5
            // first.
            Assert.Equal(new[] { "ALFA Q5", "BETA Q5" }, cidades.Rows.Cast<DataRow>().Select(r => r["NOME"].ToString()).ToArray());
            // The first row of SelectOthersTables_3 is expected to be ALFA Q5's 91052, not the
            // earlier-inserted 91051.
            Assert.Equal(91052, Convert.ToInt32(rep.SelectOthersTables_3(new entidadeUf { UF = "Q5" }).Rows[0]["CODNUM"]));
        }
    }

    public class RegiaoTests
    {
        [Fact]
        public void Regiao_insert_select_update_delete()
        {
            var rep = new repositorioRegiao();
            rep.Insert(new entidadeRegiao { DESCRICAO = "REGIAO G1 NORTE", SIGLA = "G1N" });

            var lida = rep.Select(new entidadeRegiao { SIGLA = "G1N" }).Single();
            Assert.Equal("REGIAO G1 NORTE", lida.DESCRICAO);
            // Select_1 matches part of the description: 'G1 NOR' finds 'REGIAO G1 NORTE'.
            Assert.Equal("G1N", rep.Select_1(new entidadeRegiao { DESCRICAO = "G1 NOR" }).Single().SIGLA);

            lida.DESCRICAO = "REGIAO G1 SUL";
            rep.Update(lida);
            Assert.Equal("REGIAO G1 SUL", rep.Select(new entidadeRegiao { ID = lida.ID }).Single().DESCRICAO);

            rep.Delete(lida);
            Assert.Empty(rep.Select(new entidadeRegiao { SIGLA = "G1N" }));
        }
    }

    public class FeriadoTests
    {
        [Fact]
        public void Feriado_insert_select_update_delete()
        {
            // Select by DATA ends in Single(), so no other holiday may exist on this date in the
            // test database.
            var dia = new DateTime(2091, 4, 21);
            var rep = new repositorioFeriado();
            rep.Insert(new entidadeFeriado { DATA = dia, DESCRICAO = "TIRADENTES", TIPO = "N", MUNICIPIO = 0 });

            var lido = rep.Select(new entidadeFeriado { DATA = dia }).Single();
            Assert.Equal("TIRADENTES", lido.DESCRICAO);

            lido.DESCRICAO = "TIRADENTES G1";
            rep.Update(lido);
            Assert.Equal("TIRADENTES G1", rep.Select(new entidadeFeriado { COD = lido.COD }).Single().DESCRICAO);

            rep.Delete(lido);
            Assert.Empty(rep.Select(new entidadeFeriado { DATA = dia }));
        }

        [Fact]
        public void Feriado_counts_by_date_and_city_and_deletes_a_date()
        {
            var dia = new DateTime(2092, 7, 31);
            var rep = new repositorioFeriado();
            // Insert_1 keeps the given COD while Insert gets one from the database; both rows
            // share the date and differ by MUNICIPIO.
            rep.Insert_1(new entidadeFeriado { COD = 9201, DATA = dia, DESCRICAO = "ANIVERSARIO", TIPO = "M", MUNICIPIO = 9201 });
            rep.Insert(new entidadeFeriado { DATA = dia, DESCRICAO = "ANIVERSARIO", TIPO = "M", MUNICIPIO = 9202 });

            Assert.Equal(9201, rep.Select(new entidadeFeriado { COD = 9201 }).Single().MUNICIPIO);
            // A filter ten hours after midnight still counts both rows, so SelectCount does not
            // require the same time of day.
            Assert.Equal(2, Convert.ToInt32(rep.SelectCount(new entidadeFeriado { DATA = dia.AddHours(10) }).Rows[0]["COUNT"]));
            // SelectCount_1 needs date and city together: city 9202 has one holiday that day and
            // 9203 has none.
            Assert.Equal(1, Convert.ToInt32(rep.SelectCount_1(new entidadeFeriado { DATA = dia, MUNICIPIO = 9202 }).Rows[0]["COUNT"]));
            Assert.Equal(0, Convert.ToInt32(rep.SelectCount_1(new entidadeFeriado { DATA = dia, MUNICIPIO = 9203 }).Rows[0]["COUNT"]));

            // Delete2 removes every holiday on the date whatever its city, leaving a count of 0.
            rep.Delete2(new entidadeFeriado { DATA = dia });
            Assert.Equal(0, Convert.ToInt32(rep.SelectCount(new entidadeFeriado { DATA = dia }).Rows[0]["COUNT"]));
        }
    }

    public class ClasseTests
    {
        [Fact]
        public void Classe_insert_select_update_delete()
        {
            var rep = new repositorioClasse();
            // The insert fills both billing accounts, and reading CONTA_FATURAMENTO_PARC back
            // shows the second one is stored.
            rep.Insert(new entidadeClasse { CODIGO = "G1R", DESCRICAO = "RESIDENCIAL G1", GRUPOTAR = "B", TCLA_SUBCLA = "1", CONTA_FATURAMENTO = "6.1", CONTA_FATURAMENTO_PARC = "6.2" });

            var lida = rep.Select(new entidadeClasse { CODIGO = "G1R" }).Single();
            Assert.Equal("6.2", lida.CONTA_FATURAMENTO_PARC);

            lida.DESCRICAO = "RESIDENCIAL G1 NOVA";
            lida.GRUPOTAR = "B";
            rep.Update(lida);
            Assert.Equal("RESIDENCIAL G1 NOVA", rep.Select(new entidadeClasse { CODIGO = "G1R" }).Single().DESCRICAO);

            rep.Delete(lida);
            Assert.Empty(rep.Select(new entidadeClasse { CODIGO = "G1R" }));
        }

        [Fact]
        public void Classe_lists_by_tariff_group_and_classes_in_use()
        {
            var rep = new repositorioClasse();
            rep.Insert(new entidadeClasse { CODIGO = "G1A", DESCRICAO = "INDUSTRIAL G1", GRUPOTAR = "G1" });
            rep.Insert(new entidadeClasse { CODIGO = "G1B", DESCRICAO = "RURAL G1", GRUPOTAR = "G1" });
            // Two billing units use class G1B and none uses G1A, so the 'in use' query gets a
            // duplicate to collapse.
            G1Sql.Executar("INSERT INTO UC_FATURAMENTO SET CLAS = 'G1B'");
            G1Sql.Executar("INSERT INTO UC_FATURAMENTO SET CLAS = 'G1B'");

            // Select_1 filters by tariff group and is expected to return the codes in the order
            // G1A, G1B.
            Assert.Equal(new[] { "G1A", "G1B" }, rep.Select_1(new entidadeClasse { GRUPOTAR = "G1" }).Select(c => c.CODIGO).ToArray());
            var emUso = rep.SelectOthersTables(new entidadeClasse()).Select(c => c.CODIGO).ToList();
            // Assert.Single with a value requires G1B to appear exactly once, so
            // SelectOthersTables lists a class once however many units use it.
            Assert.Single(emUso, "G1B");
            Assert.DoesNotContain("G1A", emUso);
        }
    }

    public class ClassesTests
    {
        [Fact]
        public void Classes_insert_select_update_delete()
        {
            var rep = new repositorioClasses();
            // No ID is given; the database assigns it, and the test recovers it through Select_1
            // by description.
            rep.Insert(new entidadeClasses { DESCRICAO = "CLASSES G1", CONTROLE = "G1", ORD_CTA = 3, IDPRODIST_MOD06_TCLA_SUBCLA = 12, SITUACAO = "V",
                EXTRAS = "X", IDUSUARIO = 5, DATAINCLUSAO = new DateTime(2026, 3, 1) });

            int id = rep.Select_1(new entidadeClasses { DESCRICAO = "CLASSES G1" }).Single().ID;
            var lida = rep.Select(new entidadeClasses { ID = id }).Single();
            Assert.Equal(12, lida.IDPRODIST_MOD06_TCLA_SUBCLA);
            // DATAINCLUSAO is compared as a full DateTime, so the stored value must come back as
            // midnight of that day.
            Assert.Equal(new DateTime(2026, 3, 1), lida.DATAINCLUSAO);
            Assert.Equal(id, rep.Select(new entidadeClasses { CONTROLE = "G1", SITUACAO = "V" }).Single().ID);

            lida.SITUACAO = "C";
            rep.Update(lida);
            Assert.Equal("C", rep.Select(new entidadeClasses { ID = id }).Single().SITUACAO);

            rep.Delete(lida);
            Assert.Empty(rep.Select(new entidadeClasses { ID = id }));
        }
    }

    public class CnaeTests
    {
        [Fact]
        public void Cnae_selects_by_fields_and_by_description()
        {
            // CNAE rows go straight into the table; both share IDCLASSES 9301 and differ in
            // SITUACAO.
            G1Sql.Executar("INSERT INTO CNAE SET ID = 9301, CODIGO = 'G1-0111', DESCRICAO = 'CULTIVO DE ARROZ G1', SECAO = 'A', IDCLASSES = 9301, SITUACAO = 'V', IDUSUARIOS = 1");
            G1Sql.Executar("INSERT INTO CNAE SET ID = 9302, CODIGO = 'G1-0112', DESCRICAO = 'CULTIVO DE MILHO G1', SECAO = 'A', IDCLASSES = 9301, SITUACAO = 'C', IDUSUARIOS = 1");

            var rep = new repositorioCnae();
            var lido = rep.Select(new entidadeCnae { CODIGO = "G1-0111" }).Single();
            Assert.Equal(9301, lido.ID);
            Assert.Equal("A", lido.SECAO);
            Assert.Equal(2, rep.Select(new entidadeCnae { IDCLASSES = 9301 }).Count);
            // Adding SITUACAO 'C' to the class filter narrows two rows to 9302, so filled fields
            // combine.
            Assert.Equal(9302, rep.Select(new entidadeCnae { IDCLASSES = 9301, SITUACAO = "C" }).Single().ID);
            // Select_1 matches part of the description: 'MILHO G1' finds 'CULTIVO DE MILHO G1'.
            Assert.Equal("G1-0112", rep.Select_1(new entidadeCnae { DESCRICAO = "MILHO G1" }).Single().CODIGO);
        }
    }

    public class CodigoTests
    {
        private static entidadeCodigo Codigo(string num, string descri)
        {
            // VALOR is text with a comma as decimal separator and must come back as '1,50'
            // unchanged.
            return new entidadeCodigo { NUM = num, DESCRI = descri, UN = "KWH", LIMITKWH = "0", VALOR = "1,50", SITUACAO = "V", FLGCASC = "N",
                CTA_DEB_FAT = "1.1.2", ID_CTA_DEB_FAT = 112, CODCLASS = "0100101", CODPROD = "P1" };
        }

        [Fact]
        public void Codigo_takes_the_next_number_and_inserts_selects_updates_deletes()
        {
            var rep = new repositorioCodigo();
            // SelectMax returns the next free NUM, not the current maximum. If it gives '120', the
            // row is inserted as 120 and the next call gives '121'.
            string num = rep.SelectMax(new entidadeCodigo()).Single().NUM;
            rep.Insert(Codigo(num, "CONSUMO G1"));
            Assert.Equal((int.Parse(num) + 1).ToString(), rep.SelectMax(new entidadeCodigo()).Single().NUM);

            var lido = rep.Select(new entidadeCodigo { NUM = num }).Single();
            Assert.Equal("CONSUMO G1", lido.DESCRI);
            Assert.Equal("1,50", lido.VALOR);
            Assert.Equal("", lido.CTA_DEB_FAT); // Insert não grava as contas

            lido.DESCRI = "CONSUMO G1 NOVO";
            rep.Update(lido);
            // Select_4 also finds the row by NUM and shows the new description.
            Assert.Equal("CONSUMO G1 NOVO", rep.Select_4(new entidadeCodigo { NUM = num }).Single().DESCRI);

            rep.Delete(lido);
            Assert.Empty(rep.Select(new entidadeCodigo { NUM = num }));
        }

        [Fact]
        public void Codigo_writes_accounts_and_nf3e_class_and_selects_by_description_date_and_class()
        {
            var rep = new repositorioCodigo();
            // The insert variants differ in what they write. Insert_1 stores the accounts but not
            // CODCLASS, which reads back empty, and Insert_2 stores CODCLASS and DATANOVA.
            rep.Insert_1(Codigo("9401", "MULTA G1"));
            var com = Codigo("9402", "JUROS G1");
            com.DATANOVA = new DateTime(2026, 2, 1);
            com.CODCLASS = "G1CLASS";
            rep.Insert_2(com);

            var multa = rep.Select(new entidadeCodigo { NUM = "9401" }).Single();
            Assert.Equal(112, multa.ID_CTA_DEB_FAT);
            Assert.Equal("", multa.CODCLASS);
            Assert.Equal("G1CLASS", rep.Select_1(new entidadeCodigo { DESCRI = "JUROS G1" }).Single().CODCLASS);
            Assert.Equal("9402", rep.Select_3(new entidadeCodigo { CODCLASS = "G1CLASS" }).Single().NUM);
            // Select_2 finds the code on its own DATANOVA but not when given the day before.
            Assert.Contains("9402", rep.Select_2(new entidadeCodigo { DATANOVA = new DateTime(2026, 2, 1) }).Select(c => c.NUM));
            Assert.DoesNotContain("9402", rep.Select_2(new entidadeCodigo { DATANOVA = new DateTime(2026, 1, 31) }).Select(c => c.NUM));

            multa.CTA_DEB_FAT = "9.9.9";
            multa.CODCLASS = "G1OUTRA";
            // Update_1 leaves CODCLASS as it was; only after Update_2 do the new account and the
            // new class both read back.
            rep.Update_1(multa);
            Assert.Equal("", rep.Select_1(new entidadeCodigo { DESCRI = "MULTA G1" }).Single().CODCLASS);
            rep.Update_2(multa);
            var lida = rep.Select(new entidadeCodigo { NUM = "9401" }).Single();
            Assert.Equal("9.9.9", lida.CTA_DEB_FAT);
            Assert.Equal("G1OUTRA", lida.CODCLASS);

            com.SITUACAO = "X";
            rep.Update(com);
            // Delete_1 removes rows by SITUACAO, so after 9402 is marked 'X' it is removed and
            // 9401 stays.
            rep.Delete_1(new entidadeCodigo { SITUACAO = "X" });
            Assert.Empty(rep.Select(new entidadeCodigo { NUM = "9402" }));
            Assert.Single(rep.Select(new entidadeCodigo { NUM = "9401" }));
        }
    }

    public class ServicosTests
    {
        [Fact]
        public void Servicos_insert_select_update_delete()
        {
            var rep = new repositorioServicos();
            // EXECUTADO is not set on insert and reads back false.
            rep.Insert(new entidadeServicos { IDSERVICO = 9501, NOME = "/srv/relatorio", DATA = new DateTime(2026, 5, 1, 8, 0, 0), QTDTOTAL = 10 });

            var lido = rep.Select(new entidadeServicos { IDSERVICO = 9501 }).Single();
            Assert.False(lido.EXECUTADO);
            Assert.Equal(1, rep.Select_1(new entidadeServicos { ID = lido.ID }).Rows.Count);

            lido.EXECUTADO = true;
            lido.QTDEXECUTADO = 10;
            rep.Update(lido);
            var atualizado = rep.Select(new entidadeServicos { ID = lido.ID }).Single();
            Assert.True(atualizado.EXECUTADO);
            Assert.Equal(10, atualizado.QTDEXECUTADO);

            rep.Delete(new entidadeServicos { IDSERVICO = 9501 });
            Assert.Empty(rep.Select(new entidadeServicos { IDSERVICO = 9501 }));
        }

        [Fact]
        public void Servicos_paths_errors_pending_and_period()
        {
            var rep = new repositorioServicos();
            // Two rows share IDSERVICO 9502: A, pending, on 10 Jan and B, executed, on 20 Jan.
            rep.Insert(new entidadeServicos { IDSERVICO = 9502, NOME = "A", DATA = new DateTime(2093, 1, 10) });
            rep.Insert(new entidadeServicos { IDSERVICO = 9502, NOME = "B", DATA = new DateTime(2093, 1, 20), EXECUTADO = true });
            // The LINQ predicate keeps only this test's service among the rows named A.
            var pendente = rep.Select(new entidadeServicos { NOME = "A" }).Single(s => s.IDSERVICO == 9502);

            // Select_2 and Select_3 list pending rows only. B lies inside the January period but
            // is executed, and starting the period on 11 Jan drops A too, leaving nothing.
            Assert.Equal(new[] { "A" }, rep.Select_2(new entidadeServicos { IDSERVICO = 9502 }).Select(s => s.NOME).ToArray());
            Assert.Equal(new[] { "A" }, rep.Select_3(new DateTime(2093, 1, 1), new DateTime(2093, 1, 31)).Select(s => s.NOME).ToArray());
            Assert.Empty(rep.Select_3(new DateTime(2093, 1, 11), new DateTime(2093, 1, 31)));

            rep.Update_1(new entidadeServicos { ID = pendente.ID, NOME = "/caminho/a" });
            Assert.Equal("/caminho/a", rep.Select(new entidadeServicos { ID = pendente.ID }).Single().NOME);
            // Update_2 renames by IDSERVICO yet leaves B's name alone, so it touches only the
            // pending row; the expected order lists that row before B.
            rep.Update_2(new entidadeServicos { IDSERVICO = 9502, NOME = "/caminho/arquivo.pdf" });
            Assert.Equal(new[] { "/caminho/arquivo.pdf", "B" }, rep.Select(new entidadeServicos { IDSERVICO = 9502 }).Select(s => s.NOME).ToArray());

            Assert.Empty(rep.Select_Verifica_Erro(new entidadeServicos { IDSERVICO = 9502 }));
            rep.Update_Erro(pendente);
            // Update_Erro marks the pending row, after which the error query, unfiltered here,
            // includes it.
            Assert.Equal(pendente.ID, rep.Select_Verifica_Erro(new entidadeServicos()).Single(s => s.IDSERVICO == 9502).ID);

            // An entity with no fields filled deletes every row, as the unfiltered select that
            // follows shows.
            rep.Delete(new entidadeServicos());
            Assert.Empty(rep.Select(new entidadeServicos()));
        }
    }

    public class SituacaoTests
    {
        [Fact]
        public void Situacao_takes_the_next_id_and_inserts_selects_updates_deletes()
        {
            var rep = new repositorioSituacao();
            // SelectMax gives the next id: after the insert it returns that id plus one.
            int id = rep.SelectMax(new entidadeSituacao()).Single().ID;
            rep.Insert(new entidadeSituacao { ID = id, DESCRICAO = "LIGADA G1", REGRA_RAMAL = "S", SITUACAO = "V", IDUSUARIOS = 1 });
            Assert.Equal(id + 1, rep.SelectMax(new entidadeSituacao()).Single().ID);

            var lida = rep.Select(new entidadeSituacao { ID = id }).Single();
            Assert.Equal("LIGADA G1", lida.DESCRICAO);

            lida.DESCRICAO = "CORTADA G1";
            rep.Update(lida);
            // Update_1 sets SITUACAO and IDUSUARIOS by ID and leaves DESCRICAO alone, which is why
            // 'CORTADA G1' survives.
            rep.Update_1(new entidadeSituacao { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            lida = rep.Select(new entidadeSituacao { ID = id }).Single();
            Assert.Equal("CORTADA G1", lida.DESCRICAO);
            Assert.Equal("C", lida.SITUACAO);
            // With SITUACAO 'V' added to the ID filter the row is no longer found.
            Assert.Empty(rep.Select(new entidadeSituacao { ID = id, SITUACAO = "V" }));

            rep.Delete(lida);
            Assert.Empty(rep.Select(new entidadeSituacao { ID = id }));
        }
    }

    public class ExecutorTests
    {
        [Fact]
        public void Executor_insert_select_update_delete()
        {
            var rep = new repositorioExecutor();
            // COD is not given; it is taken from the selected row for the lookup after the update.
            rep.Insert(new entidadeExecutor { MATRICULA = 9601, DESCRICAO = "EQUIPE G1" });

            var lido = rep.Select(new entidadeExecutor { MATRICULA = 9601 }).Single();
            Assert.Equal("EQUIPE G1", lido.DESCRICAO);

            lido.DESCRICAO = "EQUIPE G1 NOVA";
            rep.Update(lido);
            Assert.Equal("EQUIPE G1 NOVA", rep.Select(new entidadeExecutor { COD = lido.COD }).Single().DESCRICAO);

            rep.Delete(lido);
            Assert.Empty(rep.Select(new entidadeExecutor { MATRICULA = 9601 }));
        }
    }
}
