/*
 * Run row with ids, name, date, EXECUTADO flag and total and executed counts; nothing keeps
 * QTDEXECUTADO at or below QTDTOTAL.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeServicos
    {
        public int ID { get; set; }
        public int IDSERVICO { get; set; }
        public string NOME { get; set; }
        public DateTime DATA { get; set; }
        public bool EXECUTADO { get; set; }
        public int QTDTOTAL { get; set; }
        public int QTDEXECUTADO { get; set; }
    }
}
