/*
 * Channel row under a meter: ids, channel name, active flag, multiplication factor, group, three
 * int flags, previous and current readings, and update time.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Has no access modifier, so the class is internal and visible only inside this assembly.
    /// </summary>
    class entidadeMd_Medidocanal
    {
        public long Id { get; set; }
        public long MedidorId { get; set; }
        public string Canal { get; set; }
        public int CanalAtivo { get; set; }
        public int CanalFatorMultiplicacao { get; set; }
        public string Grupo { get; set; }
        public int tarifa_branca { get; set; }
        public int micro_geracao { get; set; }
        public int irrigacao_aquicultura { get; set; }
        public double CanalLeituraAnterior { get; set; }
        public double CanalLeituraAtual { get; set; }
        public DateTime Atualizacao { get; set; }
    }
}
