/*
 * Plain data holder with an int ID, a DATA timestamp and string properties such as LOGIN_USUARIO
 * and MAC_ADDRESS. Nothing checks their format, and DATA reads as DateTime.MinValue until
 * assigned.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeRastreamento
    {
        public int ID { get; set; }
        public DateTime DATA { get; set; }
        public string DESCRICAO { get; set; }
        public int COD_USUARIO { get; set; }
        public string LOGIN_USUARIO { get; set; }
        public string NOME_COMPUTADOR { get; set; }
        public string MAC_ADDRESS { get; set; }
        public string VERSAO { get; set; }
    }
}
