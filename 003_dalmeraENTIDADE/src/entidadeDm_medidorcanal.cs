/*
 * Holds one Canal row of a Medidor through MedidorId, with int flags, readings, a factor and
 * Consumo.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDm_medidorcanal
    {
        public  Int64 Id { get; set; }
        public  Int64 MedidorId { get; set; }
        public  string Canal { get; set; }
        public  int CanalAtivo { get; set; }
        public  int CanalFatorMultiplicacao { get; set; }
        public  string grupo { get; set; }
        public  int tarifa_branca { get; set; }
        public  int micro_geracao { get; set; }
        public  int irrigacao_agricultura { get; set; }
        public  int CanalLeituraAnterior { get; set; }
        public  int CanalLeituraAtual { get; set; }
        /// <summary>
        /// Consumo is stored, not derived: this class never computes it from CanalLeituraAnterior,
        /// CanalLeituraAtual or CanalFatorMultiplicacao.
        /// </summary>
        public  int Consumo { get; set; }
        public  DateTime Atualizacao { get; set; }
    }
}
