/*
 * Plain data holder with no behaviour: every member is a get/set property, and the three object
 * properties only read and write private fields that start null.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeBairro
    {

        public string COD { get; set; }
        public string NOME { get; set; }

        public int CODNUM { get; set; }

        public int CODDIST { get; set; }

        public string LIVRO { get; set; }

        /// <summary>
        /// These references are stored as given and are not kept in step with CODDIST or any other
        /// code.
        /// </summary>
        entidadeUf entidadeuf;
        public entidadeUf entidadeUF { get => entidadeuf; set => entidadeuf = value; }

        entidadeMunic entidademunic;
        public entidadeMunic entidadeMUNIC { get => entidademunic; set => entidademunic = value; }

        entidadeDistrito entidadedistrito;
        public entidadeDistrito entidadeDISTRITO { get => entidadedistrito; set => entidadedistrito = value; }


    }
}
