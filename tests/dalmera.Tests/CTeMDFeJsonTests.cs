/*
 * Round-trip tests for the CTe and MDFe JSON models. Each test builds an object graph, serializes
 * it with nulls dropped and compares the output structurally with a hand-written JSON of the
 * expected nesting. It then deserializes that output and checks that serializing again gives
 * identical text. IdaEVolta carries the whole check and returns the read-back object, on which the
 * test asserts a few deep fields. The using aliases are needed because the CTe and MDFe namespaces
 * both declare InfModal and Rodo, which would otherwise be ambiguous.
 */
using System.Collections.Generic;
using dalmera.SuiteClient.JSON.CTe;
using dalmera.SuiteClient.JSON.MDFe;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using CTeModal = dalmera.SuiteClient.JSON.CTe.InfModal;
using CTeRodo = dalmera.SuiteClient.JSON.CTe.Rodo;
using MDFeModal = dalmera.SuiteClient.JSON.MDFe.InfModal;
using MDFeRodo = dalmera.SuiteClient.JSON.MDFe.Rodo;

namespace dalmera.Tests
{
    public class CTeMDFeJsonTests
    {
        /// <summary>
        /// Unset properties stay null and are left out of the output, which lets the expected JSON
        /// list only the fields each test fills. Without this setting every null member would be
        /// written and the structural comparison would fail.
        /// </summary>
        private static readonly JsonSerializerSettings SemNulos = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        // Serializes the document, checks it against the layout's nesting, reads it back and serializes it again.
        private static T IdaEVolta<T>(T documento, string esperado)
        {
            // The same settings are used for both serializations, so the second text can be
            // compared with the first character for character.
            string json = JsonConvert.SerializeObject(documento, SemNulos);
            // The expected text uses single quotes and bare property names, which JToken.Parse
            // accepts, and comparing parsed tokens instead of strings ignores whitespace. The
            // actual JSON is passed as the failure message, so a mismatch shows what was produced.
            Assert.True(JToken.DeepEquals(JToken.Parse(esperado), JToken.Parse(json)), json);
            // Re-serializing the read-back object and requiring the exact same string catches any
            // property that serializes but does not deserialize, since it would vanish from the
            // second output.
            T lido = JsonConvert.DeserializeObject<T>(json);
            Assert.Equal(json, JsonConvert.SerializeObject(lido, SemNulos));
            return lido;
        }

        [Fact]
        public void CTeEMDFe_SerializamNoAninhamentoDoLeiauteELidosDeVoltaIguais()
        {
            var cte = new CTe
            {
                infCte = new InfCte
                {
                    ide = new Ide { toma3 = new Toma3 { toma = "0" } },
                    vPrest = new VPrest { vTPrest = "150.00", vRec = "150.00", Comp = new List<Comp> { new Comp { xNome = "FRETE", vComp = "150.00" } } },
                    imp = new Imp { ICMS = new ICMS { ICMS45 = new ICMS45 { CST = "40" } } },
                    infCTeNorm = new InfCTeNorm
                    {
                        infCarga = new InfCarga { vCarga = "1000.00", proPred = "ENERGIA", infQ = new List<InfQ> { new InfQ { cUnid = "01", tpMed = "PESO BRUTO", qCarga = "10.0000" } } },
                        infDoc = new InfDoc { infNFe = new List<InfNFe> { new InfNFe { chave = "35240100000000000191550010000000011000000010" } } },
                        docAnt = new DocAnt
                        {
                            emiDocAnt = new List<EmiDocAnt> { new EmiDocAnt { CNPJ = "00000000000191", IE = "ISENTO", UF = "SP", xNome = "EMISSOR", idDocAnt = new List<IdDocAnt> { new IdDocAnt { idDocAntPap = new List<IdDocAntPap> { new IdDocAntPap { tpDoc = "07", serie = "1", nDoc = "55", dEmi = "2024-01-10" } } } } } }
                        },
                        infModal = new CTeModal { rodo = new CTeRodo { RNTRC = "12345678", occ = new List<Occ> { new Occ { nOcc = "7", dEmi = "2024-01-10" } } } },
                        cobr = new Cobr { fat = new Fat { nFat = "F1", vOrig = "150.00", vLiq = "150.00" }, dup = new List<Dup> { new Dup { nDup = "001", dVenc = "2024-02-10", vDup = "150.00" } } }
                    }
                }
            };

            // Values such as '150.00' and '10.0000' are held as strings in the model, so their
            // decimal digits must come back exactly as written.
            CTe cteLido = IdaEVolta(cte, @"{infCte:{
                ide:{toma3:{toma:'0'}},
                vPrest:{vTPrest:'150.00',vRec:'150.00',Comp:[{xNome:'FRETE',vComp:'150.00'}]},
                imp:{ICMS:{ICMS45:{CST:'40'}}},
                infCTeNorm:{
                    infCarga:{vCarga:'1000.00',proPred:'ENERGIA',infQ:[{cUnid:'01',tpMed:'PESO BRUTO',qCarga:'10.0000'}]},
                    infDoc:{infNFe:[{chave:'35240100000000000191550010000000011000000010'}]},
                    docAnt:{emiDocAnt:[{CNPJ:'00000000000191',IE:'ISENTO',UF:'SP',xNome:'EMISSOR',idDocAnt:[{idDocAntPap:[{tpDoc:'07',serie:'1',nDoc:'55',dEmi:'2024-01-10'}]}]}]},
                    infModal:{rodo:{RNTRC:'12345678',occ:[{nOcc:'7',dEmi:'2024-01-10'}]}},
                    cobr:{fat:{nFat:'F1',vOrig:'150.00',vLiq:'150.00'},dup:[{nDup:'001',dVenc:'2024-02-10',vDup:'150.00'}]}}}}");
            // Asserting through the deserialized object proves the nested graph was rebuilt, not
            // only that the JSON text matched; occ[0] relies on the list keeping its single
            // element.
            Assert.Equal("150.00", cteLido.infCte.vPrest.vTPrest);
            Assert.Equal("7", cteLido.infCte.infCTeNorm.infModal.rodo.occ[0].nOcc);

            // The MDFe model has an extra root wrapper, so the expected JSON starts with an MDFe
            // property above infMDFe, and one infModal carries both rodo and ferrov.
            var mdfe = new MDFeJSON
            {
                MDFe = new MDFe
                {
                    infMDFe = new InfMDFe
                    {
                        infModal = new MDFeModal
                        {
                            rodo = new MDFeRodo
                            {
                                infANTT = new InfANTT { RNTRC = "12345678" },
                                veicTracao = new VeicTracao { placa = "ABC1D23", tara = "8000", tpRod = "02", tpCar = "02", UF = "SP" },
                                veicReboque = new List<VeicReboque> { new VeicReboque { placa = "XYZ9K87", tara = "5000", capKG = "25000", tpCar = "02" } },
                                lacRodo = new List<LacRodo> { new LacRodo { nLacre = "L1" } }
                            },
                            ferrov = new Ferrov
                            {
                                trem = new Trem { xPref = "P01", xOri = "SPO", xDest = "CPS", qVag = "1" },
                                vag = new List<Vag> { new Vag { pesoBC = "10.000", pesoR = "9.500", serie = "ABC", nVag = "1234", TU = "9.500" } }
                            }
                        }
                    }
                }
            };

            MDFeJSON mdfeLido = IdaEVolta(mdfe, @"{MDFe:{infMDFe:{infModal:{
                rodo:{infANTT:{RNTRC:'12345678'},
                    veicTracao:{placa:'ABC1D23',tara:'8000',tpRod:'02',tpCar:'02',UF:'SP'},
                    veicReboque:[{placa:'XYZ9K87',tara:'5000',capKG:'25000',tpCar:'02'}],
                    lacRodo:[{nLacre:'L1'}]},
                ferrov:{trem:{xPref:'P01',xOri:'SPO',xDest:'CPS',qVag:'1'},
                    vag:[{pesoBC:'10.000',pesoR:'9.500',serie:'ABC',nVag:'1234',TU:'9.500'}]}}}}}");
            Assert.Equal("ABC1D23", mdfeLido.MDFe.infMDFe.infModal.rodo.veicTracao.placa);
            Assert.Equal("1234", mdfeLido.MDFe.infMDFe.infModal.ferrov.vag[0].nVag);
        }
    }
}
