/*
 * Describes one row: DESCRICAO, the ID_UF, SG_UF and DS_UF values, PADRAO and ATIVO flags, and the
 * ID_USUARIO, DS_USUARIO and DATA_HORA_USUARIO audit fields.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCidadeCepNSS
    {
        public int ID { get; set; }
        public string DESCRICAO { get; set; }
        public int ID_UF { get; set; }
        public string SG_UF { get; set; }
        public string DS_UF { get; set; }
        /// <summary>
        /// IBGE and CEP_UNICO are strings, so they keep leading zeros. ZONA and DDD are ints, so
        /// they do not.
        /// </summary>
        public string IBGE { get; set; }
        public int ZONA { get; set; }
        public string CEP_UNICO { get; set; }
        public int DDD { get; set; }
        public bool PADRAO { get; set; }
        public bool ATIVO { get; set; }
        public int ID_ANTIGO { get; set; }
        public int ID_USUARIO { get; set; }
        public string DS_USUARIO { get; set; }
        public DateTime DATA_HORA_USUARIO { get; set; }
    }
}
