/*
 * Tests for the foundation pieces: the database check in repositorioGlobal, the
 * DataTable-to-entity conversion of the two TempFaturaAPI repositories, the Base64 helpers and the
 * API base response. Only the two connection tests touch the database.
 */
using System;
using System.Data;
using System.Linq;
using dalmera.BLL.Repositorio;
using dalmera.BLL.RegraNegocio;
using dalmera.ENTIDADE;
using dalmera.ENTIDADE.API.FaturaInstantanea.Response;
using dalmera.ENTIDADE.API.FaturaInstantanea.Util;
using dalmera.ENTIDADE.Global;
using Xunit;

namespace dalmera.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void ConnectionGlobal_answers_true_against_the_configured_MariaDB()
        {
            Assert.True(new repositorioGlobal().ConnectionGlobal());
        }

        [Fact]
        public void ConnectionGlobal_throws_when_the_database_does_not_answer()
        {
            // Overrides the fat_BD setting in memory with a server on port 1 and a 2-second
            // timeout, so the connection fails quickly. Clear runs in finally, so the override is
            // removed even when the assert fails.
            AppSettingsMemory.Set("fat_BD", "Server=127.0.0.1;Port=1;Database=dalmera;Uid=dalmera;Pwd=dalmera;SslMode=None;Connection Timeout=2");
            try
            {
                Assert.ThrowsAny<Exception>(() => new repositorioGlobal().ConnectionGlobal());
            }
            finally
            {
                AppSettingsMemory.Clear();
            }
        }

        [Fact]
        public void TempFaturaAPI_converts_rows_to_entities_by_column_name()
        {
            // Every column is a string, and the conversion is expected to parse each value by
            // column name into the entity's type: "123" to double, "45.60" to decimal and the ISO
            // date to DateTime.
            DataTable dt = new DataTable();
            dt.Columns.Add("NUMNF", typeof(string));
            dt.Columns.Add("VALORTOT", typeof(string));
            dt.Columns.Add("DATAVENC", typeof(string));
            dt.Columns.Add("NOMECONS", typeof(string));
            dt.Rows.Add("123", "45.60", "2026-01-10", "MARIA");

            var a = new repositorioTempFaturaAPIA().ConvertDataTableToEntity(dt).Single();
            var b = new repositorioTempFaturaAPIB().ConvertDataTableToEntity(dt).Single();

            Assert.Equal(123d, a.NUMNF);
            Assert.Equal(45.60m, a.VALORTOT);
            Assert.Equal(new DateTime(2026, 1, 10), a.DATAVENC);
            Assert.Equal("MARIA", b.NOMECONS);
            Assert.Equal(123d, b.NUMNF);
        }

        [Fact]
        public void Base64_encodes_and_decodes_back()
        {
            // Round trips of plain and accented text; the byte extensions must return the same
            // array, including a byte above 127.
            string codificado = regraNegocioBase64.EncodeToBase64("fatura 123");
            Assert.Equal("ZmF0dXJhIDEyMw==", codificado);
            Assert.Equal("fatura 123", regraNegocioBase64.DecodeFrom64(codificado));
            Assert.Equal("medição", regraNegocioBase64.DecodeFrom64(regraNegocioBase64.EncodeToBase64("medição")));
            byte[] bytes = { 1, 2, 250 };
            Assert.Equal(bytes, bytes.Base64EncodeBytes().Base64DecodeString());
        }

        [Fact]
        public void BaseResponse_takes_the_description_of_the_message_enum()
        {
            // MensagemErro takes the description of the enum value and sets Sucesso to false;
            // MensagemSucesso sets it back to true with the given text.
            var resposta = new entidadeAPIFaturaInstantaneaBaseResponse();
            resposta.MensagemErro(entidadeAPIFaturaInstantaneaMensagemAPIUtil.FaturaNaoEncontrada);
            Assert.False(resposta.Sucesso);
            Assert.Equal("Fatura não encontrada.", resposta.Mensagem);

            resposta.MensagemSucesso("ok");
            Assert.True(resposta.Sucesso);
            Assert.Equal("ok", resposta.Mensagem);
        }
    }
}
