/*
 * Plain data holder with two doubles and two DateTimes; no ordering between VALORMAIOR and
 * VALORMENOR is enforced.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadePrecoMae
    {
        public double VALORMAIOR { get; set; }
        public double VALORMENOR { get; set; }
        public DateTime REFERENCIA { get; set; }
        public DateTime REFERENCIA_OLD { get; set; }
    }
}
