/*
 * Integration tests that drive the data-access repositories against a live MySQL database and
 * check what each query writes, filters, orders and maps back into entity fields. Each test
 * creates rows under fixed ids or names tagged G5 and reads them back through the repository under
 * test. Where a repository only reads a table, the rows are first written as raw SQL through
 * G5Banco, which sends text to the same SQL runner that AtualizaBancoDadosTests checks. Some tests
 * rely on rows left by earlier steps in the same method, such as an update before a select, so
 * their statement order matters.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using dalmera.ENTIDADE.Global;
using Xunit;

namespace dalmera.Tests
{
    /// <summary>
    /// Data of the read-only tables of these tests, written with the SQL runner of repositorioAtualizaBancoDados
    /// </summary>
    internal static class G5Banco
    {
        /// <summary>
        /// Runs a statement that returns no rows, by wrapping the text in the QUERY_NAME field that
        /// the runner reads.
        /// </summary>
        public static void Executar(string sql)
        {
            new repositorioAtualizaBancoDados().Execute(new entidadeAtualizaBancoDados { QUERY_NAME = sql });
        }

        /// <summary>
        /// Runs a query and hands back its rows as a DataTable, for values the entity repositories
        /// do not expose.
        /// </summary>
        public static DataTable Consultar(string sql)
        {
            return new repositorioAtualizaBancoDados().Consultar(new entidadeAtualizaBancoDados { QUERY_NAME = sql });
        }
    }

    public class UsuariosTests
    {
        [Fact]
        public void Usuario_insert_select_update_and_delete()
        {
            var repositorio = new repositorioUsuario();
            repositorio.Insert(new entidadeUsuario { NOME = "MARIA G5", LOGIN = "g5.maria", SENHA = "Segredo1", ADMINISTRADOR = 1, PERFIL_MENU = 3 });

            // Single() assumes the login is unique at this point, so a leftover row with the same
            // login from an earlier run would throw here. The assertions show that Insert fills
            // the ID, and that ULTIMO_ACESSO stays null until Update_1 sets it.
            var usuario = repositorio.Select(new entidadeUsuario { LOGIN = "g5.maria" }).Single();
            Assert.True(usuario.ID > 0);
            Assert.Equal("MARIA G5", usuario.NOME);
            Assert.Equal(1, usuario.ADMINISTRADOR);
            Assert.Null(usuario.ULTIMO_ACESSO);

            usuario.NOME = "MARIA SILVA G5";
            usuario.PERFIL_MENU = 4;
            // Update writes the entity that Select returned, so every field that was read comes
            // back unchanged except the two edited above; the later SENHA check depends on that.
            repositorio.Update(usuario);
            // Update_1 gets only the ID and the access time, and the assertions below show that it
            // leaves the name, profile and password as Update left them.
            repositorio.Update_1(new entidadeUsuario { ID = usuario.ID, ULTIMO_ACESSO = new DateTime(2026, 3, 2, 8, 30, 0) });

            var alterado = repositorio.Select(new entidadeUsuario { ID = usuario.ID }).Single();
            Assert.Equal("MARIA SILVA G5", alterado.NOME);
            Assert.Equal(4, alterado.PERFIL_MENU);
            Assert.Equal("Segredo1", alterado.SENHA);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 30, 0), alterado.ULTIMO_ACESSO);

            repositorio.Delete(new entidadeUsuario { ID = usuario.ID });
            Assert.Empty(repositorio.Select(new entidadeUsuario { ID = usuario.ID }));
        }

        [Fact]
        public void Usuario_login_needs_the_exact_password_and_login_and_name_searches_count_and_match()
        {
            var repositorio = new repositorioUsuario();
            repositorio.Insert(new entidadeUsuario { NOME = "JOAO ACESSO G5", LOGIN = "g5.joao", SENHA = "Abc123" });
            repositorio.Insert(new entidadeUsuario { NOME = "ANA ACESSO G5", LOGIN = "g5.ana", SENHA = "Xyz789" });

            // A login with its password selects the user only on an exact match. The next three
            // checks show that a change of case, another user's password or an empty password each
            // give no row.
            Assert.Equal("JOAO ACESSO G5", repositorio.Select(new entidadeUsuario { LOGIN = "g5.joao", SENHA = "Abc123" }).Single().NOME);
            Assert.Empty(repositorio.Select(new entidadeUsuario { LOGIN = "g5.joao", SENHA = "abc123" }));
            Assert.Empty(repositorio.Select(new entidadeUsuario { LOGIN = "g5.joao", SENHA = "Xyz789" }));
            Assert.Empty(repositorio.Select(new entidadeUsuario { LOGIN = "g5.joao", SENHA = "" }));

            // SelectCount returns its total in the ID field of one entity, so a known login gives
            // 1 and an unknown one gives 0 rather than an empty list.
            Assert.Equal(1, repositorio.SelectCount(new entidadeUsuario { LOGIN = "g5.ana" }).Single().ID);
            Assert.Equal(0, repositorio.SelectCount(new entidadeUsuario { LOGIN = "g5.ninguem" }).Single().ID);

            // Select_1 matches the given text inside longer names, since "ACESSO G5" finds both
            // users. The expected order puts ANA before JOAO although JOAO was inserted first, so
            // the result must come sorted by name.
            var nomes = repositorio.Select_1(new entidadeUsuario { NOME = "ACESSO G5" }).Select(u => u.NOME).ToList();
            Assert.Equal(new[] { "ANA ACESSO G5", "JOAO ACESSO G5" }, nomes);
        }

        [Fact]
        public void UsuarioAPI_select_by_name_returns_the_database_of_the_user()
        {
            // The row is seeded directly because the test only reads through
            // repositorioUsuarioAPI. The port goes in as text and is compared as the string
            // "3307".
            G5Banco.Executar("INSERT INTO USUARIOS_API (ID, NOME, USER_BD, PASSWORD_BD, TABLE_BD, SERVER_BD, PORT_BD) " +
                             "VALUES (5101, 'API G5', 'api_g5', 'senha_g5', 'fat_g5', '10.0.0.5', '3307')");

            var usuario = new repositorioUsuarioAPI().Select(new entidadeUsuarioAPI { NOME = "API G5" }).Single();

            Assert.Equal(5101, usuario.ID);
            Assert.Equal("api_g5", usuario.USER_BD);
            Assert.Equal("senha_g5", usuario.PASSWORD_BD);
            Assert.Equal("fat_g5", usuario.TABLE_BD);
            Assert.Equal("10.0.0.5", usuario.SERVER_BD);
            Assert.Equal("3307", usuario.PORT_BD);
        }

        [Fact]
        public void UsuarioEmpresa_insert_select_and_delete_by_company_or_all_of_the_user()
        {
            var repositorio = new repositorioUsuarioEmpresa();
            // User 5102 gets two companies and user 5103 one, so the deletes below can show which
            // links each filter reaches.
            repositorio.Insert(new entidadeUsuarioEmpresa { ID_USUARIO = 5102, EMPRESA = "CERA", ID_SISTEMA = 1, ID_PERMISSAO = 2 });
            repositorio.Insert(new entidadeUsuarioEmpresa { ID_USUARIO = 5102, EMPRESA = "CERB", ID_SISTEMA = 1, ID_PERMISSAO = 5 });
            repositorio.Insert(new entidadeUsuarioEmpresa { ID_USUARIO = 5103, EMPRESA = "CERA", ID_SISTEMA = 1, ID_PERMISSAO = 1 });

            var empresas = repositorio.Select(new entidadeUsuarioEmpresa { ID_USUARIO = 5102 });
            // Both sequences are compared in order, so Select must return the companies sorted as
            // CERA then CERB, with each permission still paired with its company.
            Assert.Equal(new[] { "CERA", "CERB" }, empresas.Select(e => e.EMPRESA));
            Assert.Equal(new[] { 2, 5 }, empresas.Select(e => e.ID_PERMISSAO));

            // With company and system given, Delete removes only that one link of the user, and
            // CERB is left.
            repositorio.Delete(new entidadeUsuarioEmpresa { ID_USUARIO = 5102, EMPRESA = "CERA", ID_SISTEMA = 1 });
            Assert.Equal("CERB", repositorio.Select(new entidadeUsuarioEmpresa { ID_USUARIO = 5102 }).Single().EMPRESA);

            // With only the user id, Delete removes every remaining link of that user, while the
            // Single() on 5103 shows that other users keep theirs.
            repositorio.Delete(new entidadeUsuarioEmpresa { ID_USUARIO = 5102 });
            Assert.Empty(repositorio.Select(new entidadeUsuarioEmpresa { ID_USUARIO = 5102 }));
            Assert.Single(repositorio.Select(new entidadeUsuarioEmpresa { ID_USUARIO = 5103 }));
        }
    }

    public class SetoresTests
    {
        [Fact]
        public void SetoresGru_next_id_from_SelectMax_insert_select_update_and_delete()
        {
            var repositorio = new repositorioSetoresGru();
            // The group id is not assigned on insert, so the next one is taken as the current
            // maximum plus one. For a maximum of 41, proximo is 42, and SelectMax must then report
            // 42 after the insert.
            int proximo = repositorio.SelectMax(new entidadeSetoresGru()).Single().ID + 1;

            repositorio.Insert(new entidadeSetoresGru { ID = proximo, DESCRICAO = "COMERCIAL G5", SITUACAO = "A", IDUSUARIOS = 7 });
            Assert.Equal(proximo, repositorio.SelectMax(new entidadeSetoresGru()).Single().ID);

            repositorio.Update(new entidadeSetoresGru { ID = proximo, DESCRICAO = "COMERCIAL E ATENDIMENTO G5", SITUACAO = "A", IDUSUARIOS = 8 });
            var grupo = repositorio.Select(new entidadeSetoresGru { ID = proximo }).Single();
            Assert.Equal("COMERCIAL E ATENDIMENTO G5", grupo.DESCRICAO);
            Assert.Equal(8, grupo.IDUSUARIOS);

            // Update_1 changes only the situation and user fields. DESCRICAO is checked afterwards
            // to show that it survives the earlier full Update.
            repositorio.Update_1(new entidadeSetoresGru { ID = proximo, SITUACAO = "I", IDUSUARIOS = 9 });
            grupo = repositorio.Select(new entidadeSetoresGru { ID = proximo }).Single();
            Assert.Equal("I", grupo.SITUACAO);
            Assert.Equal("COMERCIAL E ATENDIMENTO G5", grupo.DESCRICAO);

            repositorio.Delete(new entidadeSetoresGru { ID = proximo });
            Assert.Empty(repositorio.Select(new entidadeSetoresGru { ID = proximo }));
        }

        [Fact]
        public void SetoresDet_select_filters_by_group_and_situation_update_and_delete()
        {
            var repositorio = new repositorioSetoresDet();
            repositorio.Insert(new entidadeSetoresDet { ID = 5201, IDSETORES_GRU = 52, DESCRICAO = "LEITURA G5", SITUACAO = "A", IDUSUARIOS = 1 });
            repositorio.Insert(new entidadeSetoresDet { ID = 5202, IDSETORES_GRU = 52, DESCRICAO = "CORTE G5", SITUACAO = "I", IDUSUARIOS = 1 });
            repositorio.Insert(new entidadeSetoresDet { ID = 5203, IDSETORES_GRU = 53, DESCRICAO = "CAIXA G5", SITUACAO = "A", IDUSUARIOS = 1 });

            // Both 52 rows come back whatever their situation, sorted by description, since CORTE
            // is expected before LEITURA although it was inserted second. Row 5203 is in group 53
            // and is left out.
            Assert.Equal(new[] { "CORTE G5", "LEITURA G5" }, repositorio.Select(new entidadeSetoresDet { IDSETORES_GRU = 52 }).Select(s => s.DESCRICAO));
            // Adding SITUACAO narrows the filter, so only the active row 5201 is left.
            Assert.Equal(5201, repositorio.Select(new entidadeSetoresDet { IDSETORES_GRU = 52, SITUACAO = "A" }).Single().ID);
            // The check is at least 5203, not equal to it, because other rows in the table may
            // already carry higher ids.
            Assert.True(repositorio.SelectMax(new entidadeSetoresDet()).Single().ID >= 5203);

            // Update moves 5202 into group 53. That is why deleting 5201 later leaves group 52
            // empty.
            repositorio.Update(new entidadeSetoresDet { ID = 5202, IDSETORES_GRU = 53, DESCRICAO = "CORTE E RELIGACAO G5", SITUACAO = "I", IDUSUARIOS = 2 });
            // Update_1 runs after the full Update and overrides only the situation and user, so
            // the group and description written by Update must still be there.
            repositorio.Update_1(new entidadeSetoresDet { ID = 5202, SITUACAO = "A", IDUSUARIOS = 3 });
            var setor = repositorio.Select(new entidadeSetoresDet { ID = 5202 }).Single();
            Assert.Equal(53, setor.IDSETORES_GRU);
            Assert.Equal("CORTE E RELIGACAO G5", setor.DESCRICAO);
            Assert.Equal("A", setor.SITUACAO);
            Assert.Equal(3, setor.IDUSUARIOS);

            repositorio.Delete(new entidadeSetoresDet { ID = 5201 });
            Assert.Empty(repositorio.Select(new entidadeSetoresDet { IDSETORES_GRU = 52 }));
        }

        [Fact]
        public void SetoresUsu_insert_select_by_user_update_and_delete()
        {
            var repositorio = new repositorioSetoresUsu();
            repositorio.Insert(new entidadeSetoresUsu { ID = 5211, IDSETORES_DET = 5201, IDUSUARIOS_SET = 5111, DESCRICAO = "LEITURA G5", SITUACAO = "A", IDUSUARIOS = 1 });
            Assert.True(repositorio.SelectMax(new entidadeSetoresUsu()).Single().ID >= 5211);

            repositorio.Update(new entidadeSetoresUsu { ID = 5211, IDSETORES_DET = 5203, IDUSUARIOS_SET = 5111, DESCRICAO = "CAIXA G5", SITUACAO = "A", IDUSUARIOS = 2 });
            repositorio.Update_1(new entidadeSetoresUsu { ID = 5211, SITUACAO = "I", IDUSUARIOS = 3 });

            // The select filters by IDUSUARIOS_SET, and Single() assumes that this user has only
            // the one link row made above.
            var setor = repositorio.Select(new entidadeSetoresUsu { IDUSUARIOS_SET = 5111 }).Single();
            Assert.Equal(5211, setor.ID);
            Assert.Equal(5203, setor.IDSETORES_DET);
            Assert.Equal("CAIXA G5", setor.DESCRICAO);
            Assert.Equal("I", setor.SITUACAO);
            Assert.Equal(3, setor.IDUSUARIOS);

            repositorio.Delete(new entidadeSetoresUsu { ID = 5211 });
            Assert.Empty(repositorio.Select(new entidadeSetoresUsu { IDUSUARIOS_SET = 5111 }));
        }

        [Fact]
        public void AtendComClaGru_insert_select_update_and_delete()
        {
            var repositorio = new repositorioAtendComClaGru();
            repositorio.Insert(new entidadeAtendComClaGru { ID = 5221, DESCRICAO = "RECLAMACAO G5", SITUACAO = "A", IDUSUARIOS = 1 });
            Assert.True(repositorio.SelectMax(new entidadeAtendComClaGru()).Single().ID >= 5221);

            repositorio.Update(new entidadeAtendComClaGru { ID = 5221, DESCRICAO = "RECLAMACOES G5", SITUACAO = "A", IDUSUARIOS = 2 });
            repositorio.Update_1(new entidadeAtendComClaGru { ID = 5221, SITUACAO = "I", IDUSUARIOS = 3 });

            // The row is found by its new description, which proves that Update changed it.
            // SITUACAO and IDUSUARIOS come from the later Update_1.
            var grupo = repositorio.Select(new entidadeAtendComClaGru { DESCRICAO = "RECLAMACOES G5" }).Single();
            Assert.Equal(5221, grupo.ID);
            Assert.Equal("I", grupo.SITUACAO);
            Assert.Equal(3, grupo.IDUSUARIOS);

            repositorio.Delete(new entidadeAtendComClaGru { ID = 5221 });
            Assert.Empty(repositorio.Select(new entidadeAtendComClaGru { ID = 5221 }));
        }

        [Fact]
        public void AtendComClaDet_insert_select_every_deadline_and_rule_update_and_delete()
        {
            var repositorio = new repositorioAtendComClaDet();
            repositorio.Insert(new entidadeAtendComClaDet
            {
                ID = 5231, IDATEND_COM_CLA_GRU = 5221, DESCRICAO = "FALTA DE ENERGIA G5",
                PRAZO_HORAS_URBANO = 4, PRAZO_HORAS_NAO_URBANO = 8.5, PRAZO_HORAS_URGENTE_URBANO = 2, PRAZO_HORAS_URGENTE_NAO_URBANO = 3.5,
                DIAS_HORAS_UTEIS = 1, NIVEL_GRAVIDADE = 3, REGRA_SITUACAO = "LG", REGRA_PROCESSO = "OS",
                REGRA_CROQUI = 1, REGRA_MEDIDOR = 0, REGRA_RAMAL = 1, REGRA_VERIFICAMEDIDOR = 0, REGRA_ATENDIMENTO = 6,
                SITUACAO = "A", IDUSUARIOS = 9
            });
            Assert.True(repositorio.SelectMax(new entidadeAtendComClaDet()).Single().ID >= 5231);

            var classe = repositorio.Select(new entidadeAtendComClaDet { IDATEND_COM_CLA_GRU = 5221 }).Single();
            Assert.Equal("FALTA DE ENERGIA G5", classe.DESCRICAO);
            // The array literal is inferred as double because of 8.5, so the whole-hour deadlines
            // 4 and 2 are compared as doubles too. Fractional hours must survive the round trip.
            Assert.Equal(new[] { 4, 8.5, 2, 3.5 }, new[] { classe.PRAZO_HORAS_URBANO, classe.PRAZO_HORAS_NAO_URBANO, classe.PRAZO_HORAS_URGENTE_URBANO, classe.PRAZO_HORAS_URGENTE_NAO_URBANO });
            // The order of the expected array follows the order of the fields on the right:
            // working-days flag, severity and the four rule flags.
            Assert.Equal(new[] { 1, 3, 1, 0, 1, 0 }, new[] { classe.DIAS_HORAS_UTEIS, classe.NIVEL_GRAVIDADE, classe.REGRA_CROQUI, classe.REGRA_MEDIDOR, classe.REGRA_RAMAL, classe.REGRA_VERIFICAMEDIDOR });
            Assert.Equal("LG", classe.REGRA_SITUACAO);
            Assert.Equal("OS", classe.REGRA_PROCESSO);
            Assert.Equal(6, classe.REGRA_ATENDIMENTO);
            Assert.Equal(9, classe.IDUSUARIOS);

            classe.PRAZO_HORAS_URBANO = 6;
            classe.REGRA_ATENDIMENTO = 2;
            // The entity loaded above is written back with two edits, so every other field,
            // including the rule codes, is re-saved with the value that was read.
            repositorio.Update(classe);
            // Update_1 carries only the id, situation and user. The assertions after it show that
            // the deadline and rule changes from Update are kept.
            repositorio.Update_1(new entidadeAtendComClaDet { ID = 5231, SITUACAO = "I", IDUSUARIOS = 10 });
            var alterada = repositorio.Select(new entidadeAtendComClaDet { ID = 5231 }).Single();
            Assert.Equal(6, alterada.PRAZO_HORAS_URBANO);
            Assert.Equal(2, alterada.REGRA_ATENDIMENTO);
            Assert.Equal("I", alterada.SITUACAO);
            Assert.Equal(10, alterada.IDUSUARIOS);

            repositorio.Delete(new entidadeAtendComClaDet { ID = 5231 });
            Assert.Empty(repositorio.Select(new entidadeAtendComClaDet { ID = 5231 }));
        }
    }

    public class EmpresaConfiguracaoTests
    {
        [Fact]
        public void Empresa_select_by_code_with_logo_all_data_and_the_company_databases()
        {
            // ID_EMPRESA is read back as CODIGO and RAZAO_SOCIAL as NOME, which the asserts below
            // rely on. The X'...' literal stores raw bytes in LOGOTIPO.
            G5Banco.Executar("INSERT INTO EMPRESA (ID_EMPRESA, RAZAO_SOCIAL, CNPJ, INSC, ENDERECO, NUMERO, BAIRRO, MUNICIPIO, UF, CEP, FONE, FAX, FONE2, WEBSITE, LOGOTIPO) " +
                             "VALUES (5301, 'COOPERATIVA G5', '12345678000199', '123456', 'RUA DAS FLORES', 150, 'CENTRO', 'ERECHIM', 'RS', '99700000', " +
                             "'5433210000', '5433210001', '5433210002', 'www.g5.coop.br', X'89504E47')");

            // Select returns the code, name and logo, and the logo bytes must come back exactly as
            // inserted.
            var empresa = new repositorioEmpresa().Select(new entidadeEmpresa { CODIGO = 5301 }).Single();
            Assert.Equal(5301, empresa.CODIGO);
            Assert.Equal("COOPERATIVA G5", empresa.NOME);
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, empresa.LOGOTIPO);

            // Select_1 reads the registration and address data of the same company; NUMERO was
            // inserted as a number and is compared as one.
            var dados = new repositorioEmpresa().Select_1(new entidadeEmpresa { CODIGO = 5301 }).Single();
            Assert.Equal("COOPERATIVA G5", dados.NOME);
            Assert.Equal("12345678000199", dados.CNPJ);
            Assert.Equal(150, dados.NUMERO);
            Assert.Equal("ERECHIM", dados.MUNICIPIO);
            Assert.Equal("www.g5.coop.br", dados.WEBSITE);

            // DATABASE() yields the name of the schema the connection is using.
            // SelectOthersTables, filtered by that name, must return exactly one entry with the
            // same NAME.
            string banco = G5Banco.Consultar("SELECT DATABASE() AS BANCO").Rows[0]["BANCO"].ToString();
            Assert.Equal(banco, new repositorioEmpresa().SelectOthersTables(new entidadeEmpresa { NOME = banco }).Single().NOME);
        }

        [Fact]
        public void Sistema_select_by_name()
        {
            // The C# text has four backslashes per separator. The SQL literal then holds two,
            // which MySQL reads as one, so the stored path matches the C# string with a single
            // backslash below.
            G5Banco.Executar("INSERT INTO SISTEMAS (ID, NOME, DESCRICAO, CAMINHO_EXE, PREFIXO_TABELAS, ICONE) " +
                             "VALUES (5311, 'FATURAMENTO G5', 'FATURAMENTO DE ENERGIA', 'C:\\\\dalmera\\\\fat.exe', 'FAT', X'0102')");

            var sistema = new repositorioSistema().Select(new entidadeSistema { NOME = "FATURAMENTO G5" }).Single();

            Assert.Equal(5311, sistema.ID);
            Assert.Equal("FATURAMENTO DE ENERGIA", sistema.DESCRICAO);
            Assert.Equal("C:\\dalmera\\fat.exe", sistema.CAMINHO_EXE);
            Assert.Equal("FAT", sistema.PREFIXO_TABELAS);
            Assert.Equal(new byte[] { 1, 2 }, sistema.ICONE);
        }

        [Fact]
        public void ConfiguracaoEmpresaSistema_execute_returns_the_database_of_the_company_system()
        {
            // The backticks quote the column names, since TABLE is a word MySQL reserves. Both
            // rows belong to company G5A and differ only by system, so the filter must use both
            // codes.
            G5Banco.Executar("INSERT INTO CONFIGURACAO_EMPRESA_SISTEMA (SIGLA_EMPRESA, SIGLA_SISTEMA, `USER`, `PASSWORD`, `TABLE`, `PORT`) " +
                             "VALUES ('G5A', 'FAT', 'fat_g5a', 'senha_a', 'fat_g5a', '3306'), ('G5A', 'ATD', 'atd_g5a', 'senha_b', 'atd_g5a', '3306')");

            // Execute returns a raw DataTable, so its columns are read by name rather than through
            // entity fields.
            DataTable dt = new repositorioConfiguracaoEmpresaSistema().Execute(new entidadeConfiguracaoEmpresaSistema { SIGLA_EMPRESA = "G5A", SIGLA_SISTEMA = "FAT" });

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("fat_g5a", dt.Rows[0]["USER"]);
            Assert.Equal("senha_a", dt.Rows[0]["PASSWORD"]);
            Assert.Equal("fat_g5a", dt.Rows[0]["TABLE"]);
            Assert.Equal("3306", dt.Rows[0]["PORT"]);
        }

        [Fact]
        public void Configuracoes_insert_count_select_value_and_default_and_update()
        {
            var repositorio = new repositorioConfiguracoes();
            repositorio.Insert(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO", TIPO = "INT", VALOR = "10", VALOR_PADRAO = "5", DESCRICAO = "DIAS PARA O VENCIMENTO", ACESSO = 1 });

            // SelectCount returns a DataTable with a QTDE column. Convert.ToInt64 accepts whatever
            // integer type the driver gives for the count.
            Assert.Equal(1L, Convert.ToInt64(repositorio.SelectCount(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO" }).Rows[0]["QTDE"]));
            Assert.Equal(0L, Convert.ToInt64(repositorio.SelectCount(new entidadeConfiguracoes { NOME = "G5_NAO_EXISTE" }).Rows[0]["QTDE"]));

            var valor = repositorio.Select(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO" }).Single();
            Assert.Equal("INT", valor.TIPO);
            Assert.Equal("10", valor.VALOR);
            // Select_2 returns the default value in the VALOR field, so it reads 5 where Select
            // read 10.
            Assert.Equal("5", repositorio.Select_2(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO" }).Single().VALOR);
            repositorio.Insert(new entidadeConfiguracoes { NOME = "G5_DIAS_TOLERANCIA", TIPO = "INT", VALOR = "3", VALOR_PADRAO = "1", DESCRICAO = "DIAS DE TOLERANCIA", ACESSO = 1 });
            // An entity with no name selects every setting, so both inserted values must be
            // present among any others in the table.
            var valores = repositorio.Select(new entidadeConfiguracoes()).Select(c => c.VALOR).ToList();
            Assert.Contains("10", valores);
            Assert.Contains("3", valores);

            // Update_1 needs only the name and the new value, and it changes VALOR alone.
            repositorio.Update_1(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO", VALOR = "12" });
            Assert.Equal("12", repositorio.Select(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO" }).Single().VALOR);

            repositorio.Update(new entidadeConfiguracoes { NOME = "G5_DIAS_VENCIMENTO", TIPO = "INT", VALOR = "15", VALOR_PADRAO = "7", DESCRICAO = "PRAZO DE VENCIMENTO", ACESSO = 2 });
            // Select_1 matches a partial name, since G5_DIAS_VENC finds G5_DIAS_VENCIMENTO. It
            // does not match G5_DIAS_TOLERANCIA, so Single() holds.
            var configuracao = repositorio.Select_1(new entidadeConfiguracoes { NOME = "G5_DIAS_VENC" }).Single();
            Assert.Equal("15", configuracao.VALOR);
            Assert.Equal("7", configuracao.VALOR_PADRAO);
            Assert.Equal("PRAZO DE VENCIMENTO", configuracao.DESCRICAO);
            Assert.Equal(2, configuracao.ACESSO);
        }

        [Fact]
        public void Mensagem_insert_select_by_date_and_title_update_and_delete()
        {
            var repositorio = new repositorioMensagem();
            repositorio.Insert(new entidadeMensagem { DIA = 25, MES = "12", TITULO = "NATAL G5", DESCRICAO = "FELIZ NATAL" });

            // Other messages may share the same day and month, so the row is picked by title
            // instead of assuming the filter returns only one.
            var mensagem = repositorio.Select(new entidadeMensagem { DIA = 25, MES = "12" }).Single(m => m.TITULO == "NATAL G5");
            Assert.True(mensagem.ID > 0);
            Assert.Equal("FELIZ NATAL", mensagem.DESCRICAO);

            mensagem.DIA = 24;
            mensagem.DESCRICAO = "BOAS FESTAS";
            // Update writes back the entity that was read, with its ID, so the changed day and
            // description are stored on the same row.
            repositorio.Update(mensagem);
            // Select_1 matches part of the title, as TAL G5 finds NATAL G5. The day read back
            // shows that Update moved the message from the 25th to the 24th.
            var alterada = repositorio.Select_1(new entidadeMensagem { TITULO = "TAL G5" }).Single();
            Assert.Equal(24, alterada.DIA);
            Assert.Equal("BOAS FESTAS", alterada.DESCRICAO);

            repositorio.Delete(new entidadeMensagem { ID = mensagem.ID });
            Assert.Empty(repositorio.Select(new entidadeMensagem { ID = mensagem.ID }));
        }

        [Fact]
        public void ConsultaAlteracoes_lists_tables_comment_columns_and_runs_the_query_of_the_screen()
        {
            // The table and its first column carry comments, and the columns cover an integer, a
            // decimal and a text type, so the metadata queries below have something to return for
            // each.
            G5Banco.Executar("CREATE TABLE IF NOT EXISTS G5_CONSULTA (CODIGO INT COMMENT 'codigo do item', VALOR DECIMAL(15,2), NOME VARCHAR(40)) COMMENT = 'tabela da consulta G5'");
            G5Banco.Executar("INSERT INTO G5_CONSULTA VALUES (1, 10.50, 'PRIMEIRO')");
            var repositorio = new repositorioConsultaAlteracoes();

            // Names are lowered before comparing because MySQL may report table names in a
            // different case from the one in the CREATE statement.
            Assert.Contains("g5_consulta", repositorio.Select(new entidadeConsultaAlteracoes()).Select(t => t.TABLE_NAME.ToLower()));
            Assert.Equal("tabela da consulta G5", repositorio.Select_2(new entidadeConsultaAlteracoes { TABLE_NAME = "G5_CONSULTA" }).Single().TABLE_COMMENT);

            // Select_3 returns the columns in declaration order with their metadata as strings: a
            // precision of 15 and a scale of 2 for DECIMAL(15,2), and a length of 40 for
            // VARCHAR(40).
            var colunas = repositorio.Select_3(new entidadeConsultaAlteracoes { TABLE_NAME = "G5_CONSULTA" });
            Assert.Equal(new[] { "CODIGO", "VALOR", "NOME" }, colunas.Select(c => c.COLUMN_NAME));
            Assert.Equal("codigo do item", colunas[0].COLUMN_COMMENT);
            Assert.Equal("15", colunas[1].NUMERIC_PRECISION);
            Assert.Equal("2", colunas[1].NUMERIC_SCALE);
            Assert.Equal("40", colunas[2].CHARACTER_MAXIMUM_LENGTH);

            // Select_4 lists the tables that have a column of the given name, and only setores_det
            // is expected to have IDSETORES_GRU.
            var tabelas = repositorio.Select_4(new entidadeConsultaAlteracoes { COLUMN_NAME = "IDSETORES_GRU" });
            Assert.Equal("setores_det", tabelas.Single().TABLE_NAME.ToLower());

            // Select_1 runs any query text and returns its rows, so the decimal column arrives as
            // a decimal value of 10.50.
            DataTable dados = repositorio.Select_1(new entidadeConsultaAlteracoes { QUERY_NAME = "SELECT NOME, VALOR FROM G5_CONSULTA WHERE CODIGO = 1" });
            Assert.Equal("PRIMEIRO", dados.Rows[0]["NOME"]);
            Assert.Equal(10.50m, dados.Rows[0]["VALOR"]);
        }
    }

    public class AtualizaBancoDadosTests
    {
        [Fact]
        public void AtualizaBancoDados_executes_the_update_and_reads_it_back()
        {
            var repositorio = new repositorioAtualizaBancoDados();
            repositorio.Execute(new entidadeAtualizaBancoDados { QUERY_NAME = "CREATE TABLE IF NOT EXISTS G5_ATUALIZA (CODIGO INT, NOME VARCHAR(40))" });
            repositorio.Execute(new entidadeAtualizaBancoDados { QUERY_NAME = "INSERT INTO G5_ATUALIZA VALUES (1, 'UM'), (2, 'DOIS')" });

            DataTable dt = repositorio.Consultar(new entidadeAtualizaBancoDados { QUERY_NAME = "SELECT NOME FROM G5_ATUALIZA WHERE CODIGO IN (1, 2) ORDER BY CODIGO" });
            Assert.Equal(new[] { "UM", "DOIS" }, dt.Rows.Cast<DataRow>().Select(r => r["NOME"].ToString()));

            // ExecuteScalar returns the first value of the query as an int, so the count of the
            // two rows compares equal to 2.
            Assert.Equal(2, repositorio.ExecuteScalar(new entidadeAtualizaBancoDados { QUERY_NAME = "SELECT COUNT(*) FROM G5_ATUALIZA WHERE CODIGO IN (1, 2)" }));
            // MAX over no rows gives SQL NULL, and ExecuteScalar reports that case as 0 rather
            // than throwing.
            Assert.Equal(0, repositorio.ExecuteScalar(new entidadeAtualizaBancoDados { QUERY_NAME = "SELECT MAX(CODIGO) FROM G5_ATUALIZA WHERE CODIGO < 0" }));
            // Consultar_TimeOut returns rows the same way as Consultar.
            Assert.Equal("DOIS", repositorio.Consultar_TimeOut(new entidadeAtualizaBancoDados { QUERY_NAME = "SELECT NOME FROM G5_ATUALIZA WHERE CODIGO = 2" }).Rows[0]["NOME"]);
        }

        [Fact]
        public void AtualizaBancoDados_2_runs_all_or_nothing_in_one_transaction_while_Execute_keeps_what_ran()
        {
            var repositorio = new repositorioAtualizaBancoDados();
            repositorio.Execute(new entidadeAtualizaBancoDados { QUERY_NAME = "CREATE TABLE IF NOT EXISTS G5_TRANSACAO (CODIGO INT)" });
            // Each batch inserts one row and then writes to a table that does not exist, so its
            // second statement always fails after the first has run.
            const string comErro = "INSERT INTO G5_TRANSACAO VALUES ({0}); INSERT INTO G5_TABELA_QUE_NAO_EXISTE VALUES (1)";
            const string contar = "SELECT COUNT(*) FROM G5_TRANSACAO WHERE CODIGO = {0}";

            // If Execute2 fails partway, the insert of 10 is undone, so the count below is 0.
            // Consultar2 behaves the same way for 11.
            Assert.ThrowsAny<Exception>(() => repositorio.Execute2(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(comErro, 10) }));
            Assert.Equal(0, repositorio.ExecuteScalar(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(contar, 10) }));

            Assert.ThrowsAny<Exception>(() => repositorio.Consultar2(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(comErro, 11) }));
            Assert.Equal(0, repositorio.ExecuteScalar(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(contar, 11) }));

            // Execute does not roll back, so the insert of 12 stays after the error and the count
            // is 1.
            Assert.ThrowsAny<Exception>(() => repositorio.Execute(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(comErro, 12) }));
            Assert.Equal(1, repositorio.ExecuteScalar(new entidadeAtualizaBancoDados { QUERY_NAME = string.Format(contar, 12) }));

            repositorio.Execute2(new entidadeAtualizaBancoDados { QUERY_NAME = "INSERT INTO G5_TRANSACAO VALUES (13); INSERT INTO G5_TRANSACAO VALUES (13)" });
            // Consultar2 runs the insert and then the select in one batch and returns the select's
            // table. Two rows of 13 plus one of 14 give QTDE 3, assuming no earlier run left rows
            // with those codes.
            DataTable dt = repositorio.Consultar2(new entidadeAtualizaBancoDados { QUERY_NAME = "INSERT INTO G5_TRANSACAO VALUES (14); SELECT COUNT(*) AS QTDE FROM G5_TRANSACAO WHERE CODIGO IN (13, 14)" });
            Assert.Equal(3L, Convert.ToInt64(dt.Rows[0]["QTDE"]));
        }

        [Fact]
        public void AtualizaBancoDados_AgenciaVirtual_runs_on_the_agenciaVirtual_BD_connection_and_fails_without_it()
        {
            var repositorio = new repositorioAtualizaBancoDados();
            var consulta = new entidadeAtualizaBancoDados { QUERY_NAME = "SELECT COUNT(*) AS QTDE FROM G5_AGENCIA WHERE CODIGO = 1" };

            // With no agenciaVirtual_BD setting, the call fails on configuration before it reaches
            // any database.
            Assert.Throws<ConfigurationErrorsException>(() => repositorio.Consultar_AgenciaVirtual(consulta));

            // The agenciaVirtual_BD setting is pointed at the same value as fat_BD, so the
            // AgenciaVirtual methods use the test database.
            AppSettingsMemory.Set("agenciaVirtual_BD", AppSettingsWrapper.GetValue("fat_BD"));
            try
            {
                repositorio.Execute_AgenciaVirtual(new entidadeAtualizaBancoDados { QUERY_NAME = "CREATE TABLE IF NOT EXISTS G5_AGENCIA (CODIGO INT)" });
                repositorio.Execute_AgenciaVirtual(new entidadeAtualizaBancoDados { QUERY_NAME = "INSERT INTO G5_AGENCIA VALUES (1)" });
                Assert.Equal(1L, Convert.ToInt64(repositorio.Consultar_AgenciaVirtual(consulta).Rows[0]["QTDE"]));
            }
            finally
            {
                // Clear runs in finally, so the override is removed even when a statement or
                // assertion above throws.
                AppSettingsMemory.Clear();
            }
        }

        [Fact]
        public void Verifica_UCs_LinkCenter_Sem_Rota_lists_the_units_with_a_blank_or_missing_route()
        {
            G5Banco.Executar("INSERT INTO UC_FATURAMENTO (ID, ZONA, LIVRO, CONTA, ROTA, NOME) VALUES " +
                             "(5401, 'G5', '01', '0001', '0101', 'COM ROTA'), (5402, 'G5', '01', '0002', '', 'ROTA EM BRANCO'), " +
                             "(5403, 'G5', '01', '0003', NULL, 'SEM ROTA')");

            // Rows from other zones may already be in the table, so only zone G5 is kept. Both the
            // empty route of 5402 and the NULL route of 5403 count as missing, while 5401 has a
            // route and is left out.
            var ucs = new repositorioAtualizaBancoDados().Verifica_UCs_LinkCenter_Sem_Rota(new entidadeAtualizaBancoDados())
                .Where(uc => uc.ZONA == "G5").ToList();

            // IDs are compared as long, so the entity ID is a 64-bit field. The expected order
            // 5402 then 5403 is also the order of the id values.
            Assert.Equal(new long[] { 5402, 5403 }, ucs.Select(uc => uc.ID));
            Assert.Equal(new[] { "0002", "0003" }, ucs.Select(uc => uc.CONTA));
            Assert.Equal("SEM ROTA", ucs[1].NOME);
        }
    }
}
