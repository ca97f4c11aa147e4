/*
 * Holds one flat record grouped into the regions CONSUMIDOR, UC_ID_ANTERIOR, NIVEL_TENSAO, LAUDO,
 * CRITERIO, NF_ANTERIOR, CALCULO and INTERNO. Each property is a plain get/set with no
 * computation, so the CALCULO values such as RE_CREDITO are only what the caller assigns.
 * entidadeOs can hold one instance as a child. New instances have false bools, zero numbers, null
 * strings and DateTime.MinValue dates.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// NF_DIAS, RE_DIAS, RE_HORAS, RE_K1 and RE_K2 are ints, NF_NUMNF is a double, and the other
    /// NF_ quantities and RE_ values are decimal. Arithmetic that mixes an int with one of the
    /// decimals yields a decimal without a cast.
    /// </summary>
    public class entidadeRessarcimentoNivelTensao
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        #region CONSUMIDOR

        /// <summary>
        /// The only member of the CONSUMIDOR region; an int with no object reference.
        /// </summary>
        private int _cons_id;
        public int CONS_ID
        {
            get { return _cons_id; }
            set { _cons_id = value; }
        }

        #endregion

        #region UC_ID_ANTERIOR

        /// <summary>
        /// The UC_ID_ANTERIOR values are held on this record itself rather than through a reference
        /// to another object. Once assigned, nothing outside this instance changes them.
        /// </summary>
        private int _unid_id;
        public int UNID_ID
        {
            get { return _unid_id; }
            set { _unid_id = value; }
        }

        private string _zona;
        public string ZONA
        {
            get { return _zona; }
            set { _zona = value; }
        }

        private string _livro;
        public string LIVRO
        {
            get { return _livro; }
            set { _livro = value; }
        }

        private string _conta;
        public string CONTA
        {
            get { return _conta; }
            set { _conta = value; }
        }

        private string _grupo;
        public string GRUPO
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        private string _grupotarifa;
        public string GRUPO_TARIFA
        {
            get { return _grupotarifa; }
            set { _grupotarifa = value; }
        }

        private string _situacao;
        public string SITUACAO
        {
            get { return _situacao; }
            set { _situacao = value; }
        }

        private string _regiao;
        public string REGIAO
        {
            get { return _regiao; }
            set { _regiao = value; }
        }

        private string _fase;
        public string FASE
        {
            get { return _fase; }
            set { _fase = value; }
        }

        /// <summary>
        /// An int here, while entidadeNssFaturasNet.TENSAO is a string, so moving a value between
        /// them needs int.Parse or ToString. KEI is another plain int beside it.
        /// </summary>
        private int _tensao;
        public int TENSAO
        {
            get { return _tensao; }
            set { _tensao = value; }
        }

        private int _kei;
        public int KEI
        {
            get { return _kei; }
            set { _kei = value; }
        }

        /// <summary>
        /// Text beside the TENSAO number; no rule ties the two together.
        /// </summary>
        private string _tipotensao;
        public string TIPO_TENSAO
        {
            get { return _tipotensao; }
            set { _tipotensao = value; }
        }

        private string _nome;
        public string NOME
        {
            get { return _nome; }
            set { _nome = value; }
        }

        #endregion

        #region NIVEL_TENSAO

        private int _nv_sequenciaos;
        public int NV_SEQUENCIA_OS
        {
            get { return _nv_sequenciaos; }
            set { _nv_sequenciaos = value; }
        }

        /// <summary>
        /// NV_PROTOCOLO and NV_PROTOCOLO_SUB are ints, unlike
        /// entidadeRamalUnidadeConsumidora.OS_PROTOCOLO, which is a string. NV_SEQUENCIA_OS is a
        /// further independent int.
        /// </summary>
        private int _nv_protocolo;
        public int NV_PROTOCOLO
        {
            get { return _nv_protocolo; }
            set { _nv_protocolo = value; }
        }

        private int _nv_protocolosub;
        public int NV_PROTOCOLO_SUB
        {
            get { return _nv_protocolosub; }
            set { _nv_protocolosub = value; }
        }

        //data do chamado
        private DateTime _nv_solicitacao;
        public DateTime NV_SOLICITACAO
        {
            get { return _nv_solicitacao; }
            set { _nv_solicitacao = value; }
        }

        //data de movimentação no sistema (encaminhamento, aprovação e/ou cancelamento)
        private DateTime _nv_movimento;
        public DateTime NV_MOVIMENTO
        {
            get { return _nv_movimento; }
            set { _nv_movimento = value; }
        }

        //data de conclusão da OS
        private DateTime _nv_ocorrencia;
        public DateTime NV_OCORRENCIA
        {
            get { return _nv_ocorrencia; }
            set { _nv_ocorrencia = value; }
        }

        /// <summary>
        /// NV_STATUS and NV_STATUS_SUB take any text and are not compared with CR_STATUS.
        /// </summary>
        private string _nv_status;
        public string NV_STATUS
        {
            get { return _nv_status; }
            set { _nv_status = value; }
        }

        private string _nv_statussub;
        public string NV_STATUS_SUB
        {
            get { return _nv_statussub; }
            set { _nv_statussub = value; }
        }

        #endregion

        #region LAUDO

        /// <summary>
        /// LA_INICIAL and LA_FINAL are not ordered or validated. A period length such as LA_FINAL
        /// minus LA_INICIAL is left to callers, and it becomes very large if either date is still
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _la_inicial;
        public DateTime LA_INICIAL
        {
            get { return _la_inicial; }
            set { _la_inicial = value; }
        }

        private DateTime _la_final;
        public DateTime LA_FINAL
        {
            get { return _la_final; }
            set { _la_final = value; }
        }

        /// <summary>
        /// A fresh instance reads false, so an unassigned value and an explicit false look the
        /// same.
        /// </summary>
        private bool _la_procedente;
        public bool LA_PROCEDENTE
        {
            get { return _la_procedente; }
            set { _la_procedente = value; }
        }

        #endregion

        #region CRITERIO

        //data de abertura do criterio
        private DateTime _cr_solicitacao;
        /// <summary>
        /// None of the CRITERIO dates is checked against the others, so CR_CONCLUSAO, CR_REPROVACAO
        /// and CR_CANCELAMENTO can all be set on one record.
        /// </summary>
        public DateTime CR_SOLICITACAO
        {
            get { return _cr_solicitacao; }
            set { _cr_solicitacao = value; }
        }

        //data da avaliação do projeto
        private DateTime _cr_projeto;
        public DateTime CR_PROJETO
        {
            get { return _cr_projeto; }
            set { _cr_projeto = value; }
        }

        //data da aprovação do projeto
        private DateTime _cr_conclusao;
        public DateTime CR_CONCLUSAO
        {
            get { return _cr_conclusao; }
            set { _cr_conclusao = value; }
        }

        //data da reprovação do criterio
        private DateTime _cr_reprovacao;
        public DateTime CR_REPROVACAO
        {
            get { return _cr_reprovacao; }
            set { _cr_reprovacao = value; }
        }

        //data do cancelamento do criterio
        private DateTime _cr_cancelamento;
        public DateTime CR_CANCELAMENTO
        {
            get { return _cr_cancelamento; }
            set { _cr_cancelamento = value; }
        }

        //status do criterio
        private string _cr_status;
        public string CR_STATUS
        {
            get { return _cr_status; }
            set { _cr_status = value; }
        }

        /// <summary>
        /// Free text next to CR_STATUS; nothing enforces a relation between the two.
        /// </summary>
        private string _cr_statussub;
        public string CR_STATUS_SUB
        {
            get { return _cr_statussub; }
            set { _cr_statussub = value; }
        }

        #endregion

        #region NF_ANTERIOR

        /// <summary>
        /// A double like NUMNF in entidadeNssFaturasNet, so values copy across without conversion.
        /// Whole numbers beyond 2^53 lose precision.
        /// </summary>
        private double _nf_numnf;
        public double NF_NUMNF
        {
            get { return _nf_numnf; }
            set { _nf_numnf = value; }
        }

        private string _nf_mesano;
        public string NF_MESANO
        {
            get { return _nf_mesano; }
            set { _nf_mesano = value; }
        }

        /// <summary>
        /// An int beside the NF_MESANO string. Neither is parsed into the other, so the two can
        /// disagree.
        /// </summary>
        private int _nf_mesanoref;
        public int NF_MESANO_REF
        {
            get { return _nf_mesanoref; }
            set { _nf_mesanoref = value; }
        }

        private decimal _nf_qtdkwhp;
        public decimal NF_QTD_KWH_P
        {
            get { return _nf_qtdkwhp; }
            set { _nf_qtdkwhp = value; }
        }

        private decimal _nf_qtdkwhfp;
        public decimal NF_QTD_KWH_FP
        {
            get { return _nf_qtdkwhfp; }
            set { _nf_qtdkwhfp = value; }
        }

        private DateTime _nf_leitatual;
        public DateTime NF_LEIT_ATUAL
        {
            get { return _nf_leitatual; }
            set { _nf_leitatual = value; }
        }

        private DateTime _nf_leitanterior;
        public DateTime NF_LEIT_ANTERIOR
        {
            get { return _nf_leitanterior; }
            set { _nf_leitanterior = value; }
        }

        /// <summary>
        /// Not computed from NF_LEIT_ATUAL minus NF_LEIT_ANTERIOR; two dates 30 days apart leave
        /// NF_DIAS at 0 until it is assigned. A decimal division by a zero NF_DIAS throws
        /// DivideByZeroException.
        /// </summary>
        private int _nf_dias;
        public int NF_DIAS
        {
            get { return _nf_dias; }
            set { _nf_dias = value; }
        }

        /// <summary>
        /// Stored, not derived. With NF_QTD_KWH_P at 300 and NF_DIAS at 30 the daily figure would
        /// be 300 / 30 = 10, but this property stays 0 until a caller assigns it.
        /// </summary>
        private decimal _nf_kwhdiariop;
        public decimal NF_KWH_DIARIO_P
        {
            get { return _nf_kwhdiariop; }
            set { _nf_kwhdiariop = value; }
        }

        private decimal _nf_kwhdiariofp;
        public decimal NF_KWH_DIARIO_FP
        {
            get { return _nf_kwhdiariofp; }
            set { _nf_kwhdiariofp = value; }
        }

        #endregion

        #region CALCULO

        /// <summary>
        /// RE_MEDIDO_P and RE_MEDIDO_FP are decimal like the NF_ quantities, so comparing them
        /// needs no cast.
        /// </summary>
        private decimal _re_medidop;
        public decimal RE_MEDIDO_P
        {
            get { return _re_medidop; }
            set { _re_medidop = value; }
        }

        private decimal _re_medidofp;
        public decimal RE_MEDIDO_FP
        {
            get { return _re_medidofp; }
            set { _re_medidofp = value; }
        }

        private int _re_dias;
        public int RE_DIAS
        {
            get { return _re_dias; }
            set { _re_dias = value; }
        }

        private decimal _re_vlrbase;
        public decimal RE_VALOR_BASE
        {
            get { return _re_vlrbase; }
            set { _re_vlrbase = value; }
        }

        /// <summary>
        /// RE_DIAS and RE_HORAS are separate ints; neither is converted into the other.
        /// </summary>
        private int _re_horas;
        public int RE_HORAS
        {
            get { return _re_horas; }
            set { _re_horas = value; }
        }

        private decimal _re_eusd;
        public decimal RE_EUSD
        {
            get { return _re_eusd; }
            set { _re_eusd = value; }
        }

        private decimal _re_drp;
        public decimal RE_DRP
        {
            get { return _re_drp; }
            set { _re_drp = value; }
        }

        private decimal _re_drpm;
        public decimal RE_DRPM
        {
            get { return _re_drpm; }
            set { _re_drpm = value; }
        }

        /// <summary>
        /// RE_K1 and RE_K2 are ints stored beside decimal values. Multiplying one into a decimal
        /// promotes it to decimal; for example, 3 * 1.5m gives 4.5m.
        /// </summary>
        private int _re_k1;
        public int RE_K1
        {
            get { return _re_k1; }
            set { _re_k1 = value; }
        }

        private decimal _re_drc;
        public decimal RE_DRC
        {
            get { return _re_drc; }
            set { _re_drc = value; }
        }

        private decimal _re_drcm;
        public decimal RE_DRCM
        {
            get { return _re_drcm; }
            set { _re_drcm = value; }
        }

        private int _re_k2;
        public int RE_K2
        {
            get { return _re_k2; }
            set { _re_k2 = value; }
        }

        /// <summary>
        /// RE_PARCIAL and RE_CREDITO hold whatever is assigned. The class does not build them from
        /// RE_VALOR_BASE, RE_EUSD or the RE_DR values.
        /// </summary>
        private decimal _re_parcial;
        public decimal RE_PARCIAL
        {
            get { return _re_parcial; }
            set { _re_parcial = value; }
        }

        private decimal _re_credito;
        public decimal RE_CREDITO
        {
            get { return _re_credito; }
            set { _re_credito = value; }
        }

        #endregion

        #region INTERNO

        /// <summary>
        /// Defaults to false and is not set by anything in this class.
        /// </summary>
        private bool _gerado;
        public bool GERADO
        {
            get { return _gerado; }
            set { _gerado = value; }
        }

        /// <summary>
        /// A date rather than a bool. An unassigned value reads DateTime.MinValue, which callers
        /// can test to tell whether it was ever set.
        /// </summary>
        private DateTime _processado;
        public DateTime PROCESSADO
        {
            get { return _processado; }
            set { _processado = value; }
        }
        #endregion
    }
}
