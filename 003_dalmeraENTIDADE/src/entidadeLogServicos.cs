/*
 * Log entry with row and service ids, a name, a timestamp, error text and a task string.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeLogServicos
    {
        public int ID { get; set; }
        public int IDSERVICO { get; set; }
        public string NOME { get; set; }
        public DateTime DATA { get; set; }
        public string ERRO { get; set; }
        public string TAREFA { get; set; }
    }
}
