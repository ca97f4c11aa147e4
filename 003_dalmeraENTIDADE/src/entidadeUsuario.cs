/*
 * Data-only user record with NOME, LOGIN, SENHA and integer ADMINISTRADOR and PERFIL_MENU values;
 * ULTIMO_ACESSO is nullable.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeUsuario
    {
        public int ID { get; set; }
        public string NOME { get; set; }
        public string LOGIN { get; set; }
        public string SENHA { get; set; }
        public int ADMINISTRADOR { get; set; }
        public DateTime? ULTIMO_ACESSO { get; set; }
        public int PERFIL_MENU { get; set; }
    }
}
