/*
 * Integration tests for the network and metering repositories, run against the MySQL database in
 * the app settings. Tables the repositories write to are driven through the repository itself:
 * SelectMax supplies the next ID, then Insert, Update, the cancelling Update_1, Select and Delete
 * run in order, so the row is gone at the end. Tables the repositories only read are seeded or
 * cleared with the Sql helper, which deletes the fixed keys first so a rerun starts from the same
 * state. The tests then check the filters, joins and sort order of the Select and
 * SelectOthersTables variants.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;
using MySql.Data.MySqlClient;
using Xunit;

namespace dalmera.Tests
{
    // Network and metering. Tables read-only to the repositorios are filled here with plain SQL;
    // the keys 92xxx and the 'G2' names are this file's own.
    public class RedeMedicaoTests
    {
        /// <summary>
        /// Opens a fresh connection for each call and sends the whole text as one command, so
        /// several semicolon-separated statements run in order. The DELETE before each INSERT keeps
        /// reseeding from hitting duplicate keys.
        /// </summary>
        private static void Sql(string comando)
        {
            using (var conexao = new MySqlConnection(ConfigurationManager.AppSettings["fat_BD"]))
            {
                conexao.Open();
                using (var cmd = new MySqlCommand(comando, conexao))
                    cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Disjuntor_next_id_insert_update_cancel_filter_and_delete()
        {
            var repositorio = new repositorioDisjuntor();
            // SelectMax returns one entity whose ID is one above the highest in use: after
            // inserting it, SelectMax yields id + 1. Reading it at run time keeps the test clear
            // of existing rows.
            int id = repositorio.SelectMax(new entidadeDisjuntor()).Single().ID;
            repositorio.Insert(new entidadeDisjuntor { ID = id, DESCRICAO = "G2 DISJUNTOR 40A", SITUACAO = "V", IDUSUARIOS = 7 });
            Assert.Equal(id + 1, repositorio.SelectMax(new entidadeDisjuntor()).Single().ID);

            repositorio.Update(new entidadeDisjuntor { ID = id, DESCRICAO = "G2 DISJUNTOR 50A", SITUACAO = "V", IDUSUARIOS = 8 });
            // Update_1 is given only SITUACAO and IDUSUARIOS; the checks below show it keeps the
            // description written by Update and changes only situation and user.
            repositorio.Update_1(new entidadeDisjuntor { ID = id, SITUACAO = "C", IDUSUARIOS = 9 });

            var lido = repositorio.Select(new entidadeDisjuntor { ID = id }).Single();
            Assert.Equal("G2 DISJUNTOR 50A", lido.DESCRICAO);
            Assert.Equal("C", lido.SITUACAO);
            Assert.Equal(9, lido.IDUSUARIOS);
            // Description and situation filters combine: the same description matches no vigent
            // (V) row but exactly one cancelled (C) row.
            Assert.Empty(repositorio.Select(new entidadeDisjuntor { DESCRICAO = "G2 DISJUNTOR 50A", SITUACAO = "V" }));
            Assert.Single(repositorio.Select(new entidadeDisjuntor { DESCRICAO = "G2 DISJUNTOR 50A", SITUACAO = "C" }));

            // Delete needs only the ID.
            repositorio.Delete(new entidadeDisjuntor { ID = id });
            Assert.Empty(repositorio.Select(new entidadeDisjuntor { ID = id }));
        }

        [Fact]
        public void BobinaCorrente_insert_update_cancel_and_delete()
        {
            var repositorio = new repositorioBobinaCorrente();
            // Same cycle as for the breaker, except that Delete is given the row read back.
            int id = repositorio.SelectMax(new entidadeBobinaCorrente()).Single().ID;
            repositorio.Insert(new entidadeBobinaCorrente { ID = id, DESCRICAO = "G2 BC 5A", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeBobinaCorrente { ID = id, DESCRICAO = "G2 BC 10A", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeBobinaCorrente { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            var lido = repositorio.Select(new entidadeBobinaCorrente { ID = id }).Single();
            // Description proves Update ran and situation proves Update_1 ran, so both are
            // compared in one array.
            Assert.Equal(new[] { "G2 BC 10A", "C" }, new[] { lido.DESCRICAO, lido.SITUACAO });
            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeBobinaCorrente { ID = id }));
        }

        [Fact]
        public void BobinaTensao_insert_update_cancel_and_delete()
        {
            var repositorio = new repositorioBobinaTensao();
            // Same insert, update, cancel and delete cycle on the voltage coil table.
            int id = repositorio.SelectMax(new entidadeBobinaTensao()).Single().ID;
            repositorio.Insert(new entidadeBobinaTensao { ID = id, DESCRICAO = "G2 BT 120V", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeBobinaTensao { ID = id, DESCRICAO = "G2 BT 240V", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeBobinaTensao { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            var lido = repositorio.Select(new entidadeBobinaTensao { ID = id }).Single();
            Assert.Equal(new[] { "G2 BT 240V", "C" }, new[] { lido.DESCRICAO, lido.SITUACAO });
            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeBobinaTensao { ID = id }));
        }

        [Fact]
        public void Fabricante_insert_update_cancel_and_delete()
        {
            var repositorio = new repositorioFabricante();
            // Same cycle on manufacturers; the meter test below also creates a manufacturer this
            // way.
            int id = repositorio.SelectMax(new entidadeFabricante()).Single().ID;
            repositorio.Insert(new entidadeFabricante { ID = id, DESCRICAO = "G2 FABRICANTE", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeFabricante { ID = id, DESCRICAO = "G2 FABRICANTE SA", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeFabricante { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            var lido = repositorio.Select(new entidadeFabricante { ID = id }).Single();
            Assert.Equal(new[] { "G2 FABRICANTE SA", "C" }, new[] { lido.DESCRICAO, lido.SITUACAO });
            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeFabricante { ID = id }));
        }

        [Fact]
        public void TipoFase_insert_update_cancel_and_delete()
        {
            var repositorio = new repositorioTipoFase();
            // Same cycle on phase types.
            int id = repositorio.SelectMax(new entidadeTipoFase()).Single().ID;
            repositorio.Insert(new entidadeTipoFase { ID = id, DESCRICAO = "G2 MONOFASICO", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeTipoFase { ID = id, DESCRICAO = "G2 BIFASICO", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeTipoFase { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            var lido = repositorio.Select(new entidadeTipoFase { ID = id }).Single();
            Assert.Equal(new[] { "G2 BIFASICO", "C" }, new[] { lido.DESCRICAO, lido.SITUACAO });
            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeTipoFase { ID = id }));
        }

        [Fact]
        public void TipoGrandezaMedida_insert_update_cancel_and_delete()
        {
            var repositorio = new repositorioTipoGrandezaMedida();
            // Same cycle on measured-quantity types.
            int id = repositorio.SelectMax(new entidadeTipoGrandezaMedida()).Single().ID;
            repositorio.Insert(new entidadeTipoGrandezaMedida { ID = id, DESCRICAO = "G2 KWH", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeTipoGrandezaMedida { ID = id, DESCRICAO = "G2 KVARH", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeTipoGrandezaMedida { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            var lido = repositorio.Select(new entidadeTipoGrandezaMedida { ID = id }).Single();
            Assert.Equal(new[] { "G2 KVARH", "C" }, new[] { lido.DESCRICAO, lido.SITUACAO });
            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeTipoGrandezaMedida { ID = id }));
        }

        [Fact]
        public void TipoMedidor_register_and_list_for_other_tables_only_the_vigentes()
        {
            var repositorio = new repositorioTipoMedidor();
            int id = repositorio.SelectMax(new entidadeTipoMedidor()).Single().ID;
            repositorio.Insert(new entidadeTipoMedidor { ID = id, DESCRICAO = "G2 ELETRONICO", SITUACAO = "V", IDUSUARIOS = 1 });
            // Two rows: id stays vigent and is renamed, and id + 1 is cancelled, so the list below
            // must hold only the first.
            repositorio.Insert(new entidadeTipoMedidor { ID = id + 1, DESCRICAO = "G2 ANALOGICO", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeTipoMedidor { ID = id, DESCRICAO = "G2 DIGITAL", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeTipoMedidor { ID = id + 1, SITUACAO = "C", IDUSUARIOS = 2 });

            // SelectOthersTables returns the vigent rows of the whole table; keeping IDs from id
            // upward drops rows that existed before the test.
            var lista = repositorio.SelectOthersTables(new entidadeTipoMedidor()).Where(t => t.ID >= id).ToList();
            Assert.Equal("G2 DIGITAL", lista.Single().DESCRICAO);
            // The cancelled row is still returned by Select; only the list for other tables hides
            // it.
            Assert.Equal("C", repositorio.Select(new entidadeTipoMedidor { ID = id + 1 }).Single().SITUACAO);

            // Both rows are deleted, but only the first is checked.
            repositorio.Delete(new entidadeTipoMedidor { ID = id });
            repositorio.Delete(new entidadeTipoMedidor { ID = id + 1 });
            Assert.Empty(repositorio.Select(new entidadeTipoMedidor { ID = id }));
        }

        [Fact]
        public void TipoPadraoMedicao_register_and_list_for_other_tables_only_the_vigentes()
        {
            var repositorio = new repositorioTipoPadraoMedicao();
            int id = repositorio.SelectMax(new entidadeTipoPadraoMedicao()).Single().ID;
            // Same check for measuring standard types: one row renamed and vigent, one cancelled.
            repositorio.Insert(new entidadeTipoPadraoMedicao { ID = id, DESCRICAO = "G2 POSTE", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Insert(new entidadeTipoPadraoMedicao { ID = id + 1, DESCRICAO = "G2 MURO", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeTipoPadraoMedicao { ID = id, DESCRICAO = "G2 POSTE AUXILIAR", SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update_1(new entidadeTipoPadraoMedicao { ID = id + 1, SITUACAO = "C", IDUSUARIOS = 2 });

            var lista = repositorio.SelectOthersTables(new entidadeTipoPadraoMedicao()).Where(t => t.ID >= id).ToList();
            Assert.Equal("G2 POSTE AUXILIAR", lista.Single().DESCRICAO);
            Assert.Equal("C", repositorio.Select(new entidadeTipoPadraoMedicao { ID = id + 1 }).Single().SITUACAO);

            repositorio.Delete(new entidadeTipoPadraoMedicao { ID = id });
            repositorio.Delete(new entidadeTipoPadraoMedicao { ID = id + 1 });
            Assert.Empty(repositorio.Select(new entidadeTipoPadraoMedicao { ID = id }));
        }

        [Fact]
        public void Alimentador_lists_the_vigentes_by_description()
        {
            // Three feeders: two vigent whose descriptions sort in reverse ID order, and one
            // cancelled.
            Sql("DELETE FROM ALIMENTADOR WHERE ID IN (92001, 92002, 92003); " +
                "INSERT INTO ALIMENTADOR (ID, DESCRICAO, SITUACAO) VALUES (92001, 'G2 AL-02', 'V'), (92002, 'G2 AL-01', 'V'), (92003, 'G2 AL-00', 'C')");

            var lista = new repositorioAlimentador().SelectOthersTables(new entidadeAlimentador()).Where(a => a.ID >= 92001 && a.ID <= 92003).ToList();
            // The order 92002 then 92001 follows the descriptions AL-01 before AL-02, so the list
            // is sorted by DESCRICAO; the cancelled 92003 is left out.
            Assert.Equal(new[] { 92002, 92001 }, lista.Select(a => a.ID));
            // Setting ID narrows SelectOthersTables to that one feeder.
            Assert.Equal("G2 AL-02", new repositorioAlimentador().SelectOthersTables(new entidadeAlimentador { ID = 92001 }).Single().DESCRICAO);
        }

        [Fact]
        public void AlimentadorLigacao_selects_by_route_or_by_feeder()
        {
            // Feeder 92011 serves routes 92001 and 92002, and route 92002 also has feeder 92012.
            Sql("DELETE FROM ALIMENTADOR_LIGACAO WHERE IDROTA IN (92001, 92002); " +
                "INSERT INTO ALIMENTADOR_LIGACAO (IDROTA, IDALIMENTADOR) VALUES (92001, 92011), (92002, 92011), (92002, 92012)");

            var repositorio = new repositorioAlimentadorLigacao();
            // By feeder, both routes come back in route order; by route, its two feeders; with
            // both filters set, a single link.
            Assert.Equal(new[] { 92001, 92002 }, repositorio.Select(new entidadeAlimentadorLigacao { IDALIMENTADOR = 92011 }).Select(l => l.IDROTA));
            Assert.Equal(2, repositorio.Select(new entidadeAlimentadorLigacao { IDROTA = 92002 }).Count);
            Assert.Equal(92012, repositorio.Select(new entidadeAlimentadorLigacao { IDROTA = 92002, IDALIMENTADOR = 92012 }).Single().IDALIMENTADOR);
        }

        [Fact]
        public void Transformador_selects_by_feeder_and_situation()
        {
            // Both transformers are on the same feeder, one vigent and one cancelled; each
            // foreign-key column gets a distinct small number so a swapped column would show.
            Sql("DELETE FROM TRANSFORMADOR WHERE ID IN (92001, 92002); " +
                "INSERT INTO TRANSFORMADOR (ID, DESCRICAO, IDTRANSFORMADOR_TIPO_UNIDADE, IDTRANSFORMADOR_TIPO_POSTO, IDPROPRIETARIO, IDSITUACAO, IDALIMENTADOR, SITUACAO, IDUSUARIOS) " +
                "VALUES (92001, 'G2 TR 75KVA', 1, 2, 3, 4, 92011, 'V', 5), (92002, 'G2 TR 45KVA', 1, 2, 3, 4, 92011, 'C', 5)");

            var repositorio = new repositorioTransformador();
            // Situation narrows the result to the vigent row, and without it both rows return;
            // every ID column is compared to catch a column mapped to the wrong property.
            var lido = repositorio.Select(new entidadeTransformador { IDALIMENTADOR = 92011, SITUACAO = "V" }).Single();
            Assert.Equal(new[] { 92001, 1, 2, 3, 4, 92011, 5 }, new[] { lido.ID, lido.IDTRANSFORMADOR_TIPO_UNIDADE, lido.IDTRANSFORMADOR_TIPO_POSTO, lido.IDPROPRIETARIO, lido.IDSITUACAO, lido.IDALIMENTADOR, lido.IDUSUARIOS });
            Assert.Equal("G2 TR 75KVA", lido.DESCRICAO);
            Assert.Equal(2, repositorio.Select(new entidadeTransformador { IDALIMENTADOR = 92011 }).Count);
        }

        [Fact]
        public void Condutor_lists_id_and_description()
        {
            // With an ID the list holds just that conductor; with an empty filter the seeded row
            // is among all the rows.
            Sql("DELETE FROM CONDUTOR WHERE ID = 92001; INSERT INTO CONDUTOR (ID, DESCRICAO) VALUES (92001, 'G2 CABO 10MM')");

            Assert.Equal("G2 CABO 10MM", new repositorioCondutor().SelectOthersTables(new entidadeCondutor { ID = 92001 }).Single().DESCRICAO);
            Assert.Contains(new repositorioCondutor().SelectOthersTables(new entidadeCondutor()), c => c.ID == 92001);
        }

        [Fact]
        public void Corrente_lists_id_and_description()
        {
            // Same ID lookup for the current table; the parentheses in the description are stored
            // and read back unchanged.
            Sql("DELETE FROM CORRENTE WHERE ID = 92001; INSERT INTO CORRENTE (ID, DESCRICAO) VALUES (92001, 'G2 15(100)A')");

            Assert.Equal("G2 15(100)A", new repositorioCorrente().SelectOthersTables(new entidadeCorrente { ID = 92001 }).Single().DESCRICAO);
        }

        [Fact]
        public void Conjunto_lists_id_and_name()
        {
            // Here the key is ID_CONJUNTO and the text column is NOME, not ID and DESCRICAO.
            Sql("DELETE FROM CONJUNTO WHERE ID_CONJUNTO = 92001; INSERT INTO CONJUNTO (ID_CONJUNTO, NOME) VALUES (92001, 'G2 CONJUNTO SUL')");

            Assert.Equal("G2 CONJUNTO SUL", new repositorioConjunto().SelectOthersTables(new entidadeConjunto { ID_CONJUNTO = 92001 }).Single().NOME);
        }

        [Fact]
        public void CargaEquipamento_insert_find_by_name_update_and_delete()
        {
            // Cleared by name first because Select_1 below must find exactly one row with it.
            Sql("DELETE FROM CARGA_EQUIPAMENTO WHERE EQUIPAMENTO = 'G2 GELADEIRA'");
            var repositorio = new repositorioCargaEquipamento();
            // Insert is given no COD_EQUIPAMENTO; the code read back through Select_1 is what
            // Update, Select and Delete use afterwards.
            repositorio.Insert(new entidadeCargaEquipamento { EQUIPAMENTO = "G2 GELADEIRA", CARGA = 0.25 });

            var lido = repositorio.Select_1(new entidadeCargaEquipamento { EQUIPAMENTO = "G2 GELADEIRA" }).Single();
            Assert.Equal(0.25, lido.CARGA);
            repositorio.Update(new entidadeCargaEquipamento { COD_EQUIPAMENTO = lido.COD_EQUIPAMENTO, EQUIPAMENTO = "G2 GELADEIRA", CARGA = 0.3 });
            Assert.Equal(0.3, repositorio.Select(new entidadeCargaEquipamento { COD_EQUIPAMENTO = lido.COD_EQUIPAMENTO }).Single().CARGA);

            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeCargaEquipamento { COD_EQUIPAMENTO = lido.COD_EQUIPAMENTO }));
        }

        [Fact]
        public void CargaUnidade_deletes_one_equipment_or_the_whole_load_of_the_unit()
        {
            // The unit is cleared first so the Single and Empty checks see only this test's rows.
            Sql("DELETE FROM CARGA_UNIDADE WHERE UNID_ID = 92001");
            var repositorio = new repositorioCargaUnidade();
            repositorio.Insert(new entidadeCargaUnidade { UNID_ID = 92001, GRUPO = "B", COD_EQUIPAMENTO = 1, QTD = 2 });
            repositorio.Insert(new entidadeCargaUnidade { UNID_ID = 92001, GRUPO = "B", COD_EQUIPAMENTO = 2, QTD = 5 });

            var lido = repositorio.Select(new entidadeCargaUnidade { UNID_ID = 92001, COD_EQUIPAMENTO = 2 }).Single();
            Assert.Equal(new object[] { "B", 5 }, new object[] { lido.GRUPO, lido.QTD });

            // With COD_EQUIPAMENTO set, Delete removes only that equipment; the next Delete, given
            // only the unit, removes whatever is left.
            repositorio.Delete(new entidadeCargaUnidade { UNID_ID = 92001, COD_EQUIPAMENTO = 1 });
            Assert.Equal(2, repositorio.Select(new entidadeCargaUnidade { UNID_ID = 92001 }).Single().COD_EQUIPAMENTO);
            repositorio.Delete(new entidadeCargaUnidade { UNID_ID = 92001 });
            Assert.Empty(repositorio.Select(new entidadeCargaUnidade { UNID_ID = 92001 }));
        }

        [Fact]
        public void Medidores_register_and_select_with_the_descriptions_of_other_tables()
        {
            // Seeds a situation and inserts a manufacturer so SelectOthersTables has descriptions
            // to join.
            Sql("DELETE FROM SITUACAO WHERE ID = 92001; INSERT INTO SITUACAO (ID, DESCRICAO) VALUES (92001, 'G2 EM ESTOQUE')");
            var fabricantes = new repositorioFabricante();
            int idFabricante = fabricantes.SelectMax(new entidadeFabricante()).Single().ID;
            fabricantes.Insert(new entidadeFabricante { ID = idFabricante, DESCRICAO = "G2 LANDIS", SITUACAO = "V", IDUSUARIOS = 1 });

            var repositorio = new repositorioMedidores();
            int id = repositorio.SelectMax(new entidadeMedidores()).Single().ID;
            // Insert leaves CONST_KVARH_FP unset. Update changes model, phase, manufacturing date,
            // digit count and constants and adds that value, so the read-back proves Update writes
            // every column.
            repositorio.Insert(new entidadeMedidores { ID = id, NUMERO = "G2-0001", IDFABRICANTES = idFabricante, IDSITUACAO = 92001, MODELO = "E22", FASE_LIGACAO = "A", FABRICACAO = new DateTime(2020, 5, 1), NUMERO_DIGITOS = 5, CONST_KWH = 1.25m, SITUACAO = "V", IDUSUARIOS = 1 });
            repositorio.Update(new entidadeMedidores { ID = id, NUMERO = "G2-0001", IDFABRICANTES = idFabricante, IDSITUACAO = 92001, MODELO = "E34", FASE_LIGACAO = "AB", FABRICACAO = new DateTime(2021, 6, 2), NUMERO_DIGITOS = 6, CONST_KWH = 2.5m, CONST_KVARH_FP = 0.75m, SITUACAO = "V", IDUSUARIOS = 1 });

            var lido = repositorio.Select(new entidadeMedidores { NUMERO = "G2-0001", SITUACAO = "V" }).Single();
            Assert.Equal(new object[] { id, "E34", "AB", new DateTime(2021, 6, 2), 6, 2.5m, 0.75m }, new object[] { lido.ID, lido.MODELO, lido.FASE_LIGACAO, lido.FABRICACAO, lido.NUMERO_DIGITOS, lido.CONST_KWH, lido.CONST_KVARH_FP });

            // Manufacturer and situation come back with their descriptions; no meter type was set,
            // so that entity exists but its description is null.
            var completo = repositorio.SelectOthersTables(new entidadeMedidores { ID = id }).Single();
            Assert.Equal("G2 LANDIS", completo.entidadeFABRICANTE.DESCRICAO);
            Assert.Equal("G2 EM ESTOQUE", completo.entidadeSITUACAO.DESCRICAO);
            Assert.Null(completo.entidadeTIPOMEDIDOR.DESCRICAO);

            // After cancelling, the meter no longer matches the vigent filter. The meter is then
            // deleted before the manufacturer its IDFABRICANTES points to.
            repositorio.Update_1(new entidadeMedidores { ID = id, SITUACAO = "C", IDUSUARIOS = 2 });
            Assert.Empty(repositorio.Select(new entidadeMedidores { ID = id, SITUACAO = "V" }));
            repositorio.Delete(lido);
            fabricantes.Delete(new entidadeFabricante { ID = idFabricante });
            Assert.Empty(repositorio.Select(new entidadeMedidores { ID = id }));
        }

        [Fact]
        public void MedidoresUnidadeConsumidora_grid_history_and_unit_of_a_meter()
        {
            // Seeds one unit with two meters: the first with the earlier LANCAMENTO and a known
            // situation, the second later with a null situation.
            Sql("DELETE FROM SITUACAO WHERE ID = 92001; INSERT INTO SITUACAO (ID, DESCRICAO) VALUES (92001, 'G2 INSTALADO'); " +
                "DELETE FROM UNIDADE_CONSUMIDORA WHERE ID = 92001; " +
                "INSERT INTO UNIDADE_CONSUMIDORA (ID, GRUPO, CONS_ID, UNID_ID, ZONA, LIVRO, CONTA, NOME, SITUACAO) VALUES (92001, 'B', 92101, 92201, '01', '002', '0003', 'G2 CONSUMIDOR', 'LIGADA'); " +
                "DELETE FROM MEDIDORES WHERE ID IN (92001, 92002); " +
                "INSERT INTO MEDIDORES (ID, NUMERO, MODELO) VALUES (92001, 'G2-M1', 'E22'), (92002, 'G2-M2', 'E34'); " +
                "DELETE FROM MEDIDORES_UNIDADE_CONSUMIDORA WHERE ID IN (92001, 92002); " +
                "INSERT INTO MEDIDORES_UNIDADE_CONSUMIDORA (ID, IDUNIDADE_CONSUMIDORA, IDMEDIDOR, LANCAMENTO, IDSITUACAO, OS_PROTOCOLO) " +
                "VALUES (92001, 92001, 92001, '2020-01-01', 92001, 'OS-1'), (92002, 92001, 92002, '2021-01-01', NULL, 'OS-2')");

            var repositorio = new repositorioMedidoresUnidadeConsumidora();
            DataTable grid = repositorio.SelectOthersTables(new entidadeMedidoresUnidadeConsumidora { IDUNIDADE_CONSUMIDORA = 92001 });
            // Rows come newest first: M2, with the later LANCAMENTO, comes before M1. The
            // situation text sits in the DESCRICAO_SITUACAO column of M1's row.
            Assert.Equal(new[] { "G2-M2", "G2-M1" }, grid.Rows.Cast<DataRow>().Select(r => r["NUMERO"].ToString()));
            Assert.Equal("G2 INSTALADO", grid.Rows[1]["DESCRICAO_SITUACAO"]);

            // SelectOthersTables_1 fills the nested unit and situation; the unit's IDMEDIDOR comes
            // back as the meter searched for.
            var lido = repositorio.SelectOthersTables_1(new entidadeMedidoresUnidadeConsumidora { IDMEDIDOR = 92001 }).Single();
            Assert.Equal(new object[] { 92001, 92001, new DateTime(2020, 1, 1), "G2 INSTALADO" }, new object[] { lido.ID, lido.IDUNIDADE_CONSUMIDORA, lido.LANCAMENTO, lido.entidadeSITUACAO.DESCRICAO });
            var uc = lido.entidadeUNIDADECONSUMIDORA;
            Assert.Equal(new object[] { "B", 92101, 92201, "01", "002", "0003", "G2 CONSUMIDOR", "LIGADA", 92001 }, new object[] { uc.GRUPO, uc.CONS_ID, uc.UNID_ID, uc.ZONA, uc.LIVRO, uc.CONTA, uc.NOME, uc.SITUACAO, uc.IDMEDIDOR });
            // By unit both links return. M2 is still found by meter despite its null situation, so
            // a missing situation does not drop the row.
            Assert.Equal(2, repositorio.SelectOthersTables_1(new entidadeMedidoresUnidadeConsumidora { IDUNIDADE_CONSUMIDORA = 92001 }).Count);
            Assert.Equal(92001, repositorio.SelectOthersTables_1(new entidadeMedidoresUnidadeConsumidora { IDMEDIDOR = 92002 }).Single().entidadeUNIDADECONSUMIDORA.ID);
        }

        [Fact]
        public void Tensao_insert_select_by_sigla_and_by_value_update_and_delete()
        {
            // Only the G2MT sigla is cleared; description, sigla and value are all unique to this
            // test, so each lookup below finds one row.
            Sql("DELETE FROM TENSAO WHERE SIGLA = 'G2MT'");
            var repositorio = new repositorioTensao();
            // Insert takes no ID; the one read back by description is reused for every later call.
            repositorio.Insert(new entidadeTensao { DESCRICAO = "G2 MEDIA TENSAO", SIGLA = "G2MT", VALOR = 92800, KEI = 27, KEI1 = 17, KEI2 = 15 });

            var lido = repositorio.Select(new entidadeTensao { DESCRICAO = "G2 MEDIA TENSAO" }).Single();
            Assert.Equal(92800, lido.VALOR);
            var porSigla = repositorio.Select_1(new entidadeTensao { SIGLA = "G2MT" }).Single();
            // Select_1 looks up by SIGLA and must return the same row with the same three factors.
            Assert.Equal(new[] { lido.ID, 27, 17, 15 }, new[] { porSigla.ID, porSigla.KEI, porSigla.KEI1, porSigla.KEI2 });

            repositorio.Update(new entidadeTensao { ID = lido.ID, DESCRICAO = "G2 MEDIA TENSAO", SIGLA = "G2MT", VALOR = 92801, KEI = 28, KEI1 = 17, KEI2 = 15 });
            // Select_2 searches by VALOR: once Update moves 92800 to 92801, the old value finds
            // nothing and the new one shows the changed KEI.
            Assert.Empty(repositorio.Select_2(new entidadeTensao { VALOR = 92800 }));
            Assert.Equal(28, repositorio.Select_2(new entidadeTensao { VALOR = 92801 }).Single().KEI);

            repositorio.Delete(lido);
            Assert.Empty(repositorio.Select(new entidadeTensao { ID = lido.ID }));
        }

        [Fact]
        public void Reativo_insert_and_select_for_the_report_of_one_machine()
        {
            // Both machines' rows are cleared first, so each Single below sees only this run's
            // insert.
            Sql("DELETE FROM REATIVO WHERE NOMEMAQUINA IN ('G2-PC1', 'G2-PC2')");
            var repositorio = new repositorioReativo();
            // The first row sets every value field; the second sets only the key fields, which
            // checks that the per-machine select returns just the first.
            repositorio.Insert(new entidadeReativo { NOMEMAQUINA = "G2-PC1", CDCLAS = "1", DSCLAS = "RESIDENCIAL", VLR_CONSUMO_REATIVO_PONTA = 10.5, VLR_CONSUMO_REATIVO_FPONTA = 20.5, VLR_DEMANDA_REATIVO_PONTA = 1.5, VLR_DEMANDA_REATIVO_FPONTA = 2.5, QTD_DEMANDA_ULTRAP_PONTA = 3, QTD_DEMANDA_ULTRAP_FPONTA = 4, VLR_DEMANDA_ULTRAP_PONTA = 30.25, VLR_DEMANDA_ULTRAP_FPONTA = 40.25, IDUSUARIO = 7, DATAINCLUSAO = new DateTime(2024, 3, 1) });
            repositorio.Insert(new entidadeReativo { NOMEMAQUINA = "G2-PC2", CDCLAS = "2", DSCLAS = "COMERCIAL", IDUSUARIO = 7, DATAINCLUSAO = new DateTime(2024, 3, 1) });

            var lido = repositorio.Select(new entidadeReativo { NOMEMAQUINA = "G2-PC1" }).Single();
            Assert.Equal(new object[] { "1", "RESIDENCIAL", 7 }, new object[] { lido.CDCLAS, lido.DSCLAS, lido.IDUSUARIO });
            Assert.Equal(new[] { 10.5, 20.5, 1.5, 2.5, 3, 4, 30.25, 40.25 }, new[] { lido.VLR_CONSUMO_REATIVO_PONTA, lido.VLR_CONSUMO_REATIVO_FPONTA, lido.VLR_DEMANDA_REATIVO_PONTA, lido.VLR_DEMANDA_REATIVO_FPONTA, lido.QTD_DEMANDA_ULTRAP_PONTA, lido.QTD_DEMANDA_ULTRAP_FPONTA, lido.VLR_DEMANDA_ULTRAP_PONTA, lido.VLR_DEMANDA_ULTRAP_FPONTA });
            // Selecting by user returns the rows of every machine of that user; the G2- prefix
            // keeps only this test's two.
            Assert.Equal(2, repositorio.Select(new entidadeReativo { IDUSUARIO = 7 }).Count(r => r.NOMEMAQUINA.StartsWith("G2-")));
        }

        [Fact]
        public void Composicao_selects_by_month_and_tariff_or_by_reference()
        {
            // Two tariffs share the first reference, and one of them appears again under the next
            // reference.
            Sql("DELETE FROM COMPOSICAO WHERE TA IN ('G2B1', 'G2B3'); " +
                "INSERT INTO COMPOSICAO (MESANO, TA, CODIGO, DESCR, ENERGIA, TRANSMISSAO, DISTRIBUICAO, ENC_SETORIAIS, PERDAS, REFERENCIA) VALUES " +
                "('01/2024', 'G2B1', '01', 'RESIDENCIAL', 40.5, 10.25, 30, 12, 7.25, 202401), " +
                "('01/2024', 'G2B3', '01', 'COMERCIAL', 41, 11, 31, 13, 4, 202401), " +
                "('02/2024', 'G2B1', '01', 'RESIDENCIAL', 42, 12, 32, 14, 0, 202402)");

            var repositorio = new repositorioComposicao();
            // MESANO and TA together select exactly one row.
            var lido = repositorio.Select(new entidadeComposicao { MESANO = "01/2024", TA = "G2B1" }).Single();
            Assert.Equal(new object[] { "01", "RESIDENCIAL", 202401 }, new object[] { lido.CODIGO, lido.DESCR, lido.REFERENCIA });
            // The integer literals are promoted, so the five components are compared as doubles.
            Assert.Equal(new[] { 40.5, 10.25, 30, 12, 7.25 }, new[] { lido.ENERGIA, lido.TRANSMISSAO, lido.DISTRIBUICAO, lido.ENC_SETORIAIS, lido.PERDAS });

            // Select_1 by REFERENCIA alone returns every tariff of that reference, here in TA
            // order; adding TA narrows it to one row, whose MESANO shows the later reference was
            // matched.
            Assert.Equal(new[] { "G2B1", "G2B3" }, repositorio.Select_1(new entidadeComposicao { REFERENCIA = 202401 }).Where(c => c.TA.StartsWith("G2")).Select(c => c.TA));
            Assert.Equal("02/2024", repositorio.Select_1(new entidadeComposicao { REFERENCIA = 202402, TA = "G2B1" }).Single().MESANO);
        }
    }
}
