/*
 * Holds one record pairing IDRAMAL with IDUNIDADE_CONSUMIDORA, plus LANCAMENTO, situation fields
 * and OS_ fields, as plain get/set properties, alongside three child object references. The
 * children and the ids are stored separately: entidadeUNIDADECONSUMIDORA is not filled from
 * IDUNIDADE_CONSUMIDORA, and IDRAMAL has no matching child property at all, so only the number
 * carries that link.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeRamalUnidadeConsumidora
    {
        #region FILHO

        //UC
        private entidadeUnidadeConsumidora entidadeunidadeconsumidora;
        public entidadeUnidadeConsumidora entidadeUNIDADECONSUMIDORA
        {
            get { return entidadeunidadeconsumidora; }
            set { entidadeunidadeconsumidora = value; }
        }

        //situacao
        private entidadeSituacao entidadesituacao;
        public entidadeSituacao entidadeSITUACAO
        {
            get { return entidadesituacao; }
            set { entidadesituacao = value; }
        }

        //padrao-medicao
        private entidadeTipoPadraoMedicao entidadetipopadraomedicao;
        public entidadeTipoPadraoMedicao entidadeTIPOPADRAOMEDICAO
        {
            get { return entidadetipopadraomedicao; }
            set { entidadetipopadraomedicao = value; }
        }

        #endregion

        #region RAMAL - UNIDADE CONSUMIDORA

        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private int idunidadeconsumidora;
        public int IDUNIDADE_CONSUMIDORA
        {
            get { return idunidadeconsumidora; }
            set { idunidadeconsumidora = value; }
        }

        private int idramal;
        public int IDRAMAL
        {
            get { return idramal; }
            set { idramal = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue; nothing sets it to the current time when the object is
        /// created.
        /// </summary>
        private DateTime lancamento;
        public DateTime LANCAMENTO
        {
            get { return lancamento; }
            set { lancamento = value; }
        }

        private int idtipopadraomedicao;
        public int IDTIPO_PADRAO_MEDICAO
        {
            get { return idtipopadraomedicao; }
            set { idtipopadraomedicao = value; }
        }

        /// <summary>
        /// IDSITUACAO, the SITUACAO string and entidadeSITUACAO are independent, as in
        /// entidadeRamal.
        /// </summary>
        private int idsituacao;
        public int IDSITUACAO
        {
            get { return idsituacao; }
            set { idsituacao = value; }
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

        /// <summary>
        /// OS_ID is an int and OS_PROTOCOLO is a string, and neither is derived from the other. No
        /// entidadeOs reference is held.
        /// </summary>
        private int os_id;
        public int OS_ID
        {
            get { return os_id; }
            set { os_id = value; }
        }

        private string os_protocolo;
        public string OS_PROTOCOLO
        {
            get { return os_protocolo; }
            set { os_protocolo = value; }
        }

        /// <summary>
        /// Free text with no length limit in the class; null until set.
        /// </summary>
        private string observacao;
        public string OBSERVACAO
        {
            get { return observacao; }
            set { observacao = value; }
        }

        #endregion

    }
}
