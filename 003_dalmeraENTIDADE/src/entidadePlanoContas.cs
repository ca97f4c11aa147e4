/*
 * Chart-of-accounts row holding id and old id, the account in stored and print forms, description,
 * GRAU level, type, integer flags, group strings, two revenue account strings, activity flag,
 * user, timestamp and company.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadePlanoContas
    {
        public int ID { get; set; }
        public int ID_PC_ANTIGO { get; set; }
        public string CONTA { get; set; }
        public string CONTA_IMPRESSAO { get; set; }
        public string DESCRICAO { get; set; }
        public int GRAU { get; set; }
        public string TIPO { get; set; }
        /// <summary>
        /// REGULATORIA through CONTA_EMPRESA, and ATIVO, are ints rather than bools, so any integer
        /// is accepted and each defaults to 0.
        /// </summary>
        public int REGULATORIA { get; set; }
        public int SOCIETARIA { get; set; }
        public int RETIFICADORA { get; set; }
        public int FISCAL { get; set; }
        public int FISCAL2 { get; set; }
        public int BMP { get; set; }
        public int BMP_FIXO { get; set; }
        public int CONTA_EMPRESA { get; set; }
        /// <summary>
        /// One group string per suffix (BP, DRE, DVA, DMPL, DFC); each is independent of the
        /// others.
        /// </summary>
        public string GRUPO_BP { get; set; }
        public string GRUPO_DRE { get; set; }
        public string GRUPO_DVA { get; set; }
        public string GRUPO_DMPL { get; set; }
        public string GRUPO_DFC { get; set; }
        public string CONTA_RECEITA_ECD { get; set; }
        public string CONTA_RECEITA_FCONT { get; set; }
        public int ATIVO { get; set; }
        public int ID_USUARIO { get; set; }
        public DateTime DATA_HORA_USUARIO { get; set; }
        public int ID_EMPRESA { get; set; }
    }
}
