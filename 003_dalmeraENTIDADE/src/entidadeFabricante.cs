using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Four-property lookup record with no logic; SITUACAO is a plain string, so the class accepts
    /// any code.
    /// </summary>
    public class entidadeFabricante
    {
        public Int32 ID { get; set; }
        public string DESCRICAO { get; set; }
        //'V' = vigente, 'C' = cancelado
        public string SITUACAO { get; set; }
        public Int32 IDUSUARIOS { get; set; }
    }
}
