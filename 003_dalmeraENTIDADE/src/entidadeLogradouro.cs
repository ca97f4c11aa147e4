/*
 * Record holding its own codes plus entidadeUF, entidadeMUNIC, entidadeDISTRITO and entidadeBAIRRO
 * references, each kept in a private field with no logic.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeLogradouro
    {
       
        public string COD { get; set; }
        public string NOME { get; set; }
        public string CEP { get; set; }

        public int CODNUM { get; set; }
        
        public int CODCID { get; set; }

        public int CODBAI { get; set; }

        public string TIPOLOGRA { get; set; }
        
        public string TITULOLOGRA { get; set; }

        /// <summary>
        /// Each reference starts null and is stored as given. CODCID and CODBAI are never checked
        /// against entidadeMUNIC or entidadeBAIRRO, and readers must null-check before reaching
        /// nested values.
        /// </summary>
        entidadeUf entidadeuf;
        public entidadeUf entidadeUF { get => entidadeuf; set => entidadeuf = value; }

        entidadeMunic entidademunic;
        public entidadeMunic entidadeMUNIC { get => entidademunic; set => entidademunic = value; }

        entidadeDistrito entidadedistrito;
        public entidadeDistrito entidadeDISTRITO { get => entidadedistrito; set => entidadedistrito = value; }

        entidadeBairro entidadebairro;
        public entidadeBairro entidadeBAIRRO { get => entidadebairro; set => entidadebairro = value; }

    }
}
