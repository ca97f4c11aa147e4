/*
 * Detail row tied to a group through IDATEND_COM_CLA_GRU, carrying four deadline figures in hours,
 * a day-count setting, a severity level and several rule settings.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAtendComClaDet
    {
        public int ID { get; set; }
        public int IDATEND_COM_CLA_GRU { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// These are doubles, so fractional hours are allowed, and nothing here enforces that the
        /// urgent deadlines are shorter.
        /// </summary>
        public double PRAZO_HORAS_URBANO { get; set; }
        public double PRAZO_HORAS_NAO_URBANO { get; set; }
        public double PRAZO_HORAS_URGENTE_URBANO { get; set; }
        public double PRAZO_HORAS_URGENTE_NAO_URBANO { get; set; }
        public int DIAS_HORAS_UTEIS { get; set; }
        public int NIVEL_GRAVIDADE { get; set; }
        public string REGRA_SITUACAO { get; set; }
        public string REGRA_PROCESSO { get; set; }
        /// <summary>
        /// The REGRA_ integer settings are ints, not bools, so any integer is accepted and each
        /// defaults to 0.
        /// </summary>
        public int REGRA_CROQUI { get; set; }
        public int REGRA_MEDIDOR { get; set; }
        public int REGRA_RAMAL { get; set; }
        public int REGRA_VERIFICAMEDIDOR { get; set; }
        public int REGRA_ATENDIMENTO { get; set; }
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
    }
}
