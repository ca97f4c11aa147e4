/*
 * Records machine name, description, user code and login, with a DATA_HORA timestamp that stays
 * DateTime.MinValue until set.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeAuditor
    {
        public string NOMEMAQUINA { get; set; }
        public string DESCRICAO { get; set; }
        public int COD_USUARIO { get; set; }
        public string LOGIN_USUARIO { get; set; }
        public DateTime DATA_HORA { get; set; }
    }
}
