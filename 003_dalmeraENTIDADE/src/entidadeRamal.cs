/*
 * Holds one record as a mutable object with two parallel sets of members: six child object
 * references and six integer ids named after them. Nothing ties the two sets together, so setting
 * entidadeRAMALMATERIAL does not change IDRAMAL_MATERIAL. A freshly created object has null
 * children and zero ids.
 */
namespace dalmera.ENTIDADE
{
    /// <summary>
    /// The SITUACAO string, the IDSITUACAO int and the entidadeSITUACAO child are three independent
    /// members. Code that shows one of them must not assume the others were filled.
    /// </summary>
    public class entidadeRamal
    {
        #region FILHO

        //formacao
        private entidadeRamalFormacao entidaderamalformacao;
        /// <summary>
        /// Holds a reference to an entidadeRamalFormacao, so that object's ID and IDRAMAL_FORMACAO
        /// can disagree until a caller copies one into the other.
        /// </summary>
        public entidadeRamalFormacao entidadeRAMALFORMACAO
        {
            get { return entidaderamalformacao; }
            set { entidaderamalformacao = value; }
        }

        //isolacao
        private entidadeRamalIsolacao entidaderamalisolacao;
        public entidadeRamalIsolacao entidadeRAMALISOLACAO
        {
            get { return entidaderamalisolacao; }
            set { entidaderamalisolacao = value; }
        }

        //material
        private entidadeRamalMaterial entidaderamalmaterial;
        public entidadeRamalMaterial entidadeRAMALMATERIAL
        {
            get { return entidaderamalmaterial; }
            set { entidaderamalmaterial = value; }
        }

        //tensao-isolacao
        private entidadeRamalTensaoIsolacao entidaderamaltensaoisolacao;
        public entidadeRamalTensaoIsolacao entidadeRAMALTENSAOISOLACAO
        {
            get { return entidaderamaltensaoisolacao; }
            set { entidaderamaltensaoisolacao = value; }
        }

        //situacao
        private entidadeSituacao entidadesituacao;
        public entidadeSituacao entidadeSITUACAO
        {
            get { return entidadesituacao; }
            set { entidadesituacao = value; }
        }

        //proprietario
        private entidadeProprietario entidadeproprietario;
        /// <summary>
        /// The entidadeProprietario child has its own SITUACAO and IDUSUARIOS. These are not this
        /// record's SITUACAO and IDUSUARIOS, and neither pair is copied to the other.
        /// </summary>
        public entidadeProprietario entidadePROPRIETARIO
        {
            get { return entidadeproprietario; }
            set { entidadeproprietario = value; }
        }

        #endregion

        #region RAMAL

        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string descricao;
        public string DESCRICAO
        {
            get { return descricao; }
            set { descricao = value; }
        }

        private int idramalformacao;
        public int IDRAMAL_FORMACAO
        {
            get { return idramalformacao; }
            set { idramalformacao = value; }
        }

        private int idramalisolacao;
        public int IDRAMAL_ISOLACAO
        {
            get { return idramalisolacao; }
            set { idramalisolacao = value; }
        }

        private int idramalmaterial;
        public int IDRAMAL_MATERIAL
        {
            get { return idramalmaterial; }
            set { idramalmaterial = value; }
        }

        private int idramaltensaoisolacao;
        public int IDRAMAL_TENSAO_ISOLACAO
        {
            get { return idramaltensaoisolacao; }
            set { idramaltensaoisolacao = value; }
        }

        private int idsituacao;
        public int IDSITUACAO
        {
            get { return idsituacao; }
            set { idsituacao = value; }
        }

        private int idproprietario;
        public int IDPROPRIETARIO
        {
            get { return idproprietario; }
            set { idproprietario = value; }
        }

        /// <summary>
        /// FASE_LIGACAO and TIPO_LIGACAO take any text; no set of allowed values is defined in this
        /// class.
        /// </summary>
        private string fase_ligacao;
        public string FASE_LIGACAO
        {
            get { return fase_ligacao; }
            set { fase_ligacao = value; }
        }

        private string tipo_ligacao;
        public string TIPO_LIGACAO
        {
            get { return tipo_ligacao; }
            set { tipo_ligacao = value; }
        }

        /// <summary>
        /// BITOLA and COMPRIMENTO are strings, so numeric checks or sums need parsing. double.Parse
        /// throws on null or non-numeric text, and how it reads "2,5" depends on the current
        /// culture.
        /// </summary>
        private string bitola;
        public string BITOLA
        {
            get { return bitola; }
            set { bitola = value; }
        }

        private string comprimento;
        public string COMPRIMENTO
        {
            get { return comprimento; }
            set { comprimento = value; }
        }

        private string situacao;
        public string SITUACAO
        {
            get { return situacao; }
            set { situacao = value; }
        }

        private int idusuarios;
        public int IDUSUARIOS
        {
            get { return idusuarios; }
            set { idusuarios = value; }
        }

        #endregion
    }
}
