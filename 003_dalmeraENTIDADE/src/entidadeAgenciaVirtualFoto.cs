/*
 * Carries one photo record whose Base64 property is a byte array, not text, alongside RotaItemId
 * and the zona, livro and conta keys.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeAgenciaVirtualFoto
    {
        public long Id { get; set; }

        public long RotaItemId { get; set; }

        public byte[] Base64 { get; set; }

        public long unid_id { get; set; }
        public string zona { get; set; }
        public string livro { get; set; }
        public string conta { get; set; }
        public long Ocorrenc { get; set; }
    }
}
