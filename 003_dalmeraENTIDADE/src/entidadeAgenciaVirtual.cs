/*
 * Holds one reading record as plain auto-properties with no logic, so each value is whatever a
 * caller last assigned. Numbers start at 0, strings and ROTAS at null, Atualizacao at
 * DateTime.MinValue and Atualiza_Data at false.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeAgenciaVirtual
    {
        public long RotaItemId { get; set; }
        public long RotaId { get; set; }
        public long MedidorId { get; set; }
        public string Zona { get; set; }
        public string Livro { get; set; }
        public string Conta { get; set; }
        public long Consumidor { get; set; }
        public long UC { get; set; }
        /// <summary>
        /// CanalLeituraAtual sits beside nine per-channel readings, and nothing here links them, so
        /// callers must set each one they use.
        /// </summary>
        public int CanalLeituraAtual { get; set; }
        public int canal_003_comum_leitura_atual { get; set; }
        public int canal_103_reverso_leitura_atual { get; set; }
        public int canal_003_irrigante_leitura_atual { get; set; }
        public int canal_004_ponta_leitura_atual { get; set; }
        public int canal_006_irrigante_leitura_atual { get; set; }
        public int canal_006_intermediario_leitura_atual { get; set; }
        public int canal_008_irrigante_leitura_atual { get; set; }
        public int canal_008_foraponta_leitura_atual { get; set; }
        public int canal_055_reverso_leitura_atual { get; set; }
        public String ROTAS { get; set; }
        public long TipoOcorrenciaId { get; set; }
        public long Media { get; set; }
        public DateTime Atualizacao { get; set; }
        public bool Atualiza_Data { get; set; }
    }
}
