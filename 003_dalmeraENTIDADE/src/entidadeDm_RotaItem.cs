/*
 * Holds one row linked to RotaId, with TipoOcorrenciaId, StatusRotaItemId and Sincronizado as ints
 * and an Atualizacao timestamp.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDm_RotaItem
    {
        public  Int64 Id { get; set; }
        public  Int64 RotaId { get; set; }
        public  int TipoOcorrenciaId { get; set; }
        public  int StatusRotaItemId { get; set; }
        public  int Sincronizado { get; set; }
        public  DateTime Atualizacao { get; set; }
    }
}
