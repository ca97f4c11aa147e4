/*
 * Holds one Medidor row tied to a RotaItemId, with Numero and the descriptive fields as strings
 * and an Atualizacao timestamp. Keeping Numero as text preserves any leading zeros.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDm_Medidor
    {
        public  Int64 Id { get; set; }
        public  Int64 RotaItemId { get; set; }
        public  string Numero { get; set; }
        public  string Modelo { get; set; }
        public  string Tipo { get; set; }
        public  string Transformador { get; set; }
        public  string TipoPadraoMedicao { get; set; }
        public  string Fabricante { get; set; }
        public  DateTime Atualizacao { get; set; }
    }
}
