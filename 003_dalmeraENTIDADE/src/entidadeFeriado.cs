/*
 * Holiday record; DATA is a non-nullable DateTime, and MUNICIPIO is an Int32 that reads 0 when
 * unset.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeFeriado
    {
        public int COD { get; set; }
        public DateTime DATA { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
        public Int32 MUNICIPIO { get; set; }
    }
}
