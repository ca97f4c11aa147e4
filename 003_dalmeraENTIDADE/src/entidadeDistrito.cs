/*
 * Record with string and int codes, plus entidadeUF and entidadeMUNIC references held in private
 * fields. These start null and are not synced with CODCID.
 */
using dalmera.ENTIDADE;

namespace dalmera.ENTIDADE
{
    public class entidadeDistrito
    {
        public string COD { get; set; }
        public string NOME { get; set; }

        public int CODNUM { get; set; }

        public int CODCID { get; set; }

        entidadeUf entidadeuf;
        public entidadeUf entidadeUF { get => entidadeuf; set => entidadeuf = value; }

        entidadeMunic entidademunic;
        public entidadeMunic entidadeMUNIC { get => entidademunic; set => entidademunic = value; }
    }
}
