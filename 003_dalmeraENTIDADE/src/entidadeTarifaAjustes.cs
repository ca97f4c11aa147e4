/*
 * Holds a current and a previous pair of DateTime bounds, an int CLASSE range and a double value,
 * with no rule keeping each start at or before its end.
 */
using System;
namespace dalmera.ENTIDADE
{
    public class entidadeTarifaAjustes
    {

        public int ID { get; set; }
        public DateTime REFERENCIA_INI { get; set; }
        public DateTime REFERENCIA_FIM { get; set; }
        public DateTime REFERENCIA_INI_OLD { get; set; }
        public DateTime REFERENCIA_FIM_OLD { get; set; }
        public string GRUPO { get; set; }
        public int CLASSE_INI { get; set; }
        public int CLASSE_FIM { get; set; }
        /// <summary>
        /// Stored as a double, so C# requires an explicit cast to combine it with a decimal.
        /// </summary>
        public double VALOR { get; set; }
    }
}
