/*
 * Holds one record of text keys (NOMEMAQUINA, CDCLAS, DSCLAS), ten double values arranged in
 * _PONTA and _FPONTA pairs, and IDUSUARIO with DATAINCLUSAO, all as plain get/set properties. No
 * value is computed from another, so each pair is filled and read separately.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// CDCLAS and DSCLAS are stored independently; changing one does not update the other.
    /// </summary>
    public class entidadeReativo
    {
        private string _nomemaquina;
        public string NOMEMAQUINA
        {
            get { return _nomemaquina; }
            set { _nomemaquina = value; }
        }

        private string _cdclas;
        public string CDCLAS
        {
            get { return _cdclas; }
            set { _cdclas = value; }
        }

        private string _dsclas;
        public string DSCLAS
        {
            get { return _dsclas; }
            set { _dsclas = value; }
        }

        private double _vlr_consumo_reativo_ponta;
        public double VLR_CONSUMO_REATIVO_PONTA
        {
            get { return _vlr_consumo_reativo_ponta; }
            set { _vlr_consumo_reativo_ponta = value; }
        }

        private double _vlr_consumo_reativo_fponta;
        public double VLR_CONSUMO_REATIVO_FPONTA
        {
            get { return _vlr_consumo_reativo_fponta; }
            set { _vlr_consumo_reativo_fponta = value; }
        }

        private double _vlr_demanda_reativo_ponta;
        public double VLR_DEMANDA_REATIVO_PONTA
        {
            get { return _vlr_demanda_reativo_ponta; }
            set { _vlr_demanda_reativo_ponta = value; }
        }

        private double _vlr_demanda_reativo_fponta;
        public double VLR_DEMANDA_REATIVO_FPONTA
        {
            get { return _vlr_demanda_reativo_fponta; }
            set { _vlr_demanda_reativo_fponta = value; }
        }

        /// <summary>
        /// The QTD_ and VLR_ pairs are separate. Setting QTD_DEMANDA_ULTRAP_PONTA to 10 leaves
        /// VLR_DEMANDA_ULTRAP_PONTA at 0 until it is assigned, since no rate is applied here.
        /// </summary>
        private double _qtd_demanda_ultrap_ponta;
        public double QTD_DEMANDA_ULTRAP_PONTA
        {
            get { return _qtd_demanda_ultrap_ponta; }
            set { _qtd_demanda_ultrap_ponta = value; }
        }

        private double _qtd_demanda_ultrap_fponta;
        public double QTD_DEMANDA_ULTRAP_FPONTA
        {
            get { return _qtd_demanda_ultrap_fponta; }
            set { _qtd_demanda_ultrap_fponta = value; }
        }

        private double _vlr_demanda_ultrap_ponta;
        public double VLR_DEMANDA_ULTRAP_PONTA
        {
            get { return _vlr_demanda_ultrap_ponta; }
            set { _vlr_demanda_ultrap_ponta = value; }
        }

        private double _vlr_demanda_ultrap_fponta;
        public double VLR_DEMANDA_ULTRAP_FPONTA
        {
            get { return _vlr_demanda_ultrap_fponta; }
            set { _vlr_demanda_ultrap_fponta = value; }
        }

        private int _idusuario;
        public int IDUSUARIO
        {
            get { return _idusuario; }
            set { _idusuario = value; }
        }

        /// <summary>
        /// Not stamped automatically; it reads DateTime.MinValue until a caller assigns it.
        /// </summary>
        private DateTime _datainclusao;
        public DateTime DATAINCLUSAO
        {
            get { return _datainclusao; }
            set { _datainclusao = value; }
        }
    }
}
