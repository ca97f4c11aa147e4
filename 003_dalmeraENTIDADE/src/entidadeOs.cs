/*
 * Holds one record as a mutable object: three nested child objects, a set of integer ids, many
 * dates, descriptive strings, MEDIDOR_ details and image byte arrays, each behind a plain get/set
 * property with no validation. The child references and the matching integer ids are stored
 * separately, so assigning entidadeUC does not set ID_UC and the reverse is also true. A new
 * instance has all three children null, so reading through them without a null check throws
 * NullReferenceException.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// Several properties are backed by fields with other names: TI by tinome, MEDIDOR_TENSAO by
    /// tensao, MEDIDOR_CORRENTE by corrente, MEDIDOR_CONSTANTE by constante, MEDIDOR_LEITURA_KWH by
    /// medidor_leitura, MEDIDOR_LACRE by lacre and MEDIDOR_LACRE_CAIXA by lacre_caixa. Searching
    /// for a property name therefore does not find its storage.
    /// </summary>
    public class entidadeOs
    {
        #region FILHO

        /// <summary>
        /// Holds a reference to the assigned entidadeRessarcimentoNivelTensao, not a copy, so later
        /// changes to that object's properties are visible here. It is null until assigned.
        /// </summary>
        private entidadeRessarcimentoNivelTensao entidaderessarcimentoniveltensao;
        public entidadeRessarcimentoNivelTensao entidadeRESSARCIMENTONIVELTENSAO
        {
            get { return entidaderessarcimentoniveltensao; }
            set { entidaderessarcimentoniveltensao = value; }
        }

        private entidadeLaudoTensao entidadelaudotensao;
        public entidadeLaudoTensao entidadeLAUDOTENSAO
        {
            get { return entidadelaudotensao; }
            set { entidadelaudotensao = value; }
        }

        /// <summary>
        /// The property has the same name as its type, which C# allows. Inside this class,
        /// entidadeUC resolves to the type where a type is expected and to the property otherwise.
        /// </summary>
        private entidadeUC entidadeuc;
        public entidadeUC entidadeUC
        {
            get { return entidadeuc; }
            set { entidadeuc = value; }
        }

        #endregion

        #region OS

        /// <summary>
        /// SEQUENCIA_OS, ID, ID_SUB and ID_SUB_PARENT are four independent ints. ID_SUB_PARENT is
        /// not linked to any object's ID, so any parent relation is only the number assigned.
        /// </summary>
        private int sequencia_os;
        public int SEQUENCIA_OS
        {
            get { return sequencia_os; }
            set { sequencia_os = value; }
        }

        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private int id_sub;
        public int ID_SUB
        {
            get { return id_sub; }
            set { id_sub = value; }
        }

        private int id_sub_parent;
        public int ID_SUB_PARENT
        {
            get { return id_sub_parent; }
            set { id_sub_parent = value; }
        }

        /// <summary>
        /// Every date in this region defaults to DateTime.MinValue. DATA_CONCLUSAO, DATA_REPROVACAO
        /// and DATA_CANCELAMENTO can all be set at once, because no rule here makes them exclusive.
        /// </summary>
        private DateTime data;
        public DateTime DATA
        {
            get { return data; }
            set { data = value; }
        }

        private DateTime data_agendamento;
        public DateTime DATA_AGENDAMENTO
        {
            get { return data_agendamento; }
            set { data_agendamento = value; }
        }

        private DateTime data_projeto;
        public DateTime DATA_PROJETO
        {
            get { return data_projeto; }
            set { data_projeto = value; }
        }

        private DateTime data_conclusao;
        public DateTime DATA_CONCLUSAO
        {
            get { return data_conclusao; }
            set { data_conclusao = value; }
        }

        private DateTime data_reprovacao;
        public DateTime DATA_REPROVACAO
        {
            get { return data_reprovacao; }
            set { data_reprovacao = value; }
        }

        private DateTime data_cancelamento;
        public DateTime DATA_CANCELAMENTO
        {
            get { return data_cancelamento; }
            set { data_cancelamento = value; }
        }

        private DateTime data_ocorrencia;
        public DateTime DATA_OCORRENCIA
        {
            get { return data_ocorrencia; }
            set { data_ocorrencia = value; }
        }

        private DateTime data_encaminhamento;
        public DateTime DATA_ENCAMINHAMENTO
        {
            get { return data_encaminhamento; }
            set { data_encaminhamento = value; }
        }

        /// <summary>
        /// The DATA_ATEND_ dates, including DATA_ATEND_FIM_PREVISTO against DATA_ATEND_FIM, are not
        /// checked for order; for example, DATA_ATEND_CHEGADA may be earlier than
        /// DATA_ATEND_ALOCACAO. Durations must be computed by callers, and subtracting an unset
        /// DateTime.MinValue gives a very large TimeSpan.
        /// </summary>
        private DateTime data_atend_liberado_inicio;
        public DateTime DATA_ATEND_LIBERADO_INICIO
        {
            get { return data_atend_liberado_inicio; }
            set { data_atend_liberado_inicio = value; }
        }

        private DateTime data_atend_alocacao;
        public DateTime DATA_ATEND_ALOCACAO
        {
            get { return data_atend_alocacao; }
            set { data_atend_alocacao = value; }
        }

        private DateTime data_atend_chegada;
        public DateTime DATA_ATEND_CHEGADA
        {
            get { return data_atend_chegada; }
            set { data_atend_chegada = value; }
        }

        private DateTime data_atend_localizacao;
        public DateTime DATA_ATEND_LOCALIZACAO
        {
            get { return data_atend_localizacao; }
            set { data_atend_localizacao = value; }
        }

        private DateTime data_atend_desalocacao;
        public DateTime DATA_ATEND_DESALOCACAO
        {
            get { return data_atend_desalocacao; }
            set { data_atend_desalocacao = value; }
        }

        private DateTime data_atend_fim_previsto;
        public DateTime DATA_ATEND_FIM_PREVISTO
        {
            get { return data_atend_fim_previsto; }
            set { data_atend_fim_previsto = value; }
        }

        private DateTime data_atend_fim;
        public DateTime DATA_ATEND_FIM
        {
            get { return data_atend_fim; }
            set { data_atend_fim = value; }
        }

        /// <summary>
        /// An int rather than a bool, so any value is accepted; the default is 0.
        /// </summary>
        private int uc_nova_ligacao;
        public int UC_NOVA_LIGACAO
        {
            get { return uc_nova_ligacao; }
            set { uc_nova_ligacao = value; }
        }

        /// <summary>
        /// ID_CONSUMIDOR, ID_UC and ID_RECLAMANTE are separate ints. ID_UC is not read from the
        /// entidadeUC child.
        /// </summary>
        private int id_consumidor;
        public int ID_CONSUMIDOR
        {
            get { return id_consumidor; }
            set { id_consumidor = value; }
        }

        private int id_uc;
        public int ID_UC
        {
            get { return id_uc; }
            set { id_uc = value; }
        }

        private int id_reclamante;
        public int ID_RECLAMANTE
        {
            get { return id_reclamante; }
            set { id_reclamante = value; }
        }

        private string nome;
        public string NOME
        {
            get { return nome; }
            set { nome = value; }
        }

        /// <summary>
        /// The id and its description are stored side by side with no lookup, so changing the id
        /// does not refresh the description. The same holds for ID_MOTIVO with DESCRICAO_MOTIVO and
        /// for ID_TIPO_CONCLUSAO_OS with DS_TIPO_CONCLUSAO_OS.
        /// </summary>
        private int id_classcomercial;
        public int ID_CLASS_COMERCIAL
        {
            get { return id_classcomercial; }
            set { id_classcomercial = value; }
        }

        private string descr_classcomercial;
        public string DESCR_CLASS_COMERCIAL
        {
            get { return descr_classcomercial; }
            set { descr_classcomercial = value; }
        }

        private string tinome;
        public string TI
        {
            get { return tinome; }
            set { tinome = value; }
        }

        private string solicitante;
        public string SOLICITANTE
        {
            get { return solicitante; }
            set { solicitante = value; }
        }

        private int id_motivo;
        public int ID_MOTIVO
        {
            get { return id_motivo; }
            set { id_motivo = value; }
        }

        private string descricao_motivo;
        public string DESCRICAO_MOTIVO
        {
            get { return descricao_motivo; }
            set { descricao_motivo = value; }
        }

        /// <summary>
        /// A double with no unit fixed here. It is not added to any of the dates in this class.
        /// </summary>
        private double prazo;
        public double PRAZO
        {
            get { return prazo; }
            set { prazo = value; }
        }

        private string unidade;
        public string UNIDADE
        {
            get { return unidade; }
            set { unidade = value; }
        }

        private string historico;
        public string HISTORICO
        {
            get { return historico; }
            set { historico = value; }
        }

        private double kw;
        public double KW
        {
            get { return kw; }
            set { kw = value; }
        }

        private string tipo_fase;
        public string TIPO_FASE
        {
            get { return tipo_fase; }
            set { tipo_fase = value; }
        }

        private int id_usuario;
        public int ID_USUARIO
        {
            get { return id_usuario; }
            set { id_usuario = value; }
        }

        private DateTime data_hora_usuario;
        public DateTime DATA_HORA_USUARIO
        {
            get { return data_hora_usuario; }
            set { data_hora_usuario = value; }
        }

        /// <summary>
        /// Byte arrays are held by reference: the getter returns the same array that was set, so
        /// writing into it through any holder changes this object's data. Each image property is
        /// null until assigned.
        /// </summary>
        private byte[] img_prazo;
        public byte[] IMG_PRAZO
        {
            get { return img_prazo; }
            set { img_prazo = value; }
        }

        private byte[] img_agendamento;
        public byte[] IMG_AGENDAMENTO
        {
            get { return img_agendamento; }
            set { img_agendamento = value; }
        }

        private byte[] img_reprovacao;
        public byte[] IMG_REPROVACAO
        {
            get { return img_reprovacao; }
            set { img_reprovacao = value; }
        }

        private byte[] img_atend_liberado;
        public byte[] IMG_ATEND_LIBERADO
        {
            get { return img_atend_liberado; }
            set { img_atend_liberado = value; }
        }

        /// <summary>
        /// STATUS and STATUS_SUB are free strings. No allowed set of values or order of changes is
        /// enforced, so any status change is just an assignment.
        /// </summary>
        private string status;
        public string STATUS
        {
            get { return status; }
            set { status = value; }
        }

        private string status_sub;
        public string STATUS_SUB
        {
            get { return status_sub; }
            set { status_sub = value; }
        }

        private string mediacao;
        public string MEDIACAO
        {
            get { return mediacao; }
            set { mediacao = value; }
        }

        private string acao;
        public string ACAO
        {
            get { return acao; }
            set { acao = value; }
        }

        private string forma_contato;
        public string FORMA_CONTATO
        {
            get { return forma_contato; }
            set { forma_contato = value; }
        }

        private string forma_abertura;
        public string FORMA_ABERTURA
        {
            get { return forma_abertura; }
            set { forma_abertura = value; }
        }

        /// <summary>
        /// The MEDIDOR_ properties are not linked to ID_MEDIDOR. Changing the id leaves the other
        /// MEDIDOR_ values as they were.
        /// </summary>
        private int id_medidor;
        public int ID_MEDIDOR
        {
            get { return id_medidor; }
            set { id_medidor = value; }
        }

        private string medidor_marca;
        public string MEDIDOR_MARCA
        {
            get { return medidor_marca; }
            set { medidor_marca = value; }
        }

        private string medidor_modelo;
        public string MEDIDOR_MODELO
        {
            get { return medidor_modelo; }
            set { medidor_modelo = value; }
        }

        private string medidor_numero;
        public string MEDIDOR_NUMERO
        {
            get { return medidor_numero; }
            set { medidor_numero = value; }
        }

        /// <summary>
        /// No check relates this int to MEDIDOR_LEITURA_KWH, so whatever reading is set is kept.
        /// </summary>
        private int medidor_num_digitos;
        public int MEDIDOR_NUM_DIGITOS
        {
            get { return medidor_num_digitos; }
            set { medidor_num_digitos = value; }
        }

        private string tensao;
        public string MEDIDOR_TENSAO
        {
            get { return tensao; }
            set { tensao = value; }
        }

        private string corrente;
        public string MEDIDOR_CORRENTE
        {
            get { return corrente; }
            set { corrente = value; }
        }

        /// <summary>
        /// Not combined with MEDIDOR_LEITURA_KWH anywhere in this class.
        /// </summary>
        private double constante;
        public double MEDIDOR_CONSTANTE
        {
            get { return constante; }
            set { constante = value; }
        }

        private double medidor_leitura;
        public double MEDIDOR_LEITURA_KWH
        {
            get { return medidor_leitura; }
            set { medidor_leitura = value; }
        }

        private string lacre;
        public string MEDIDOR_LACRE
        {
            get { return lacre; }
            set { lacre = value; }
        }

        private string lacre_caixa;
        public string MEDIDOR_LACRE_CAIXA
        {
            get { return lacre_caixa; }
            set { lacre_caixa = value; }
        }

        private string medidor_outros_lacres;
        public string MEDIDOR_OUTROS_LACRES
        {
            get { return medidor_outros_lacres; }
            set { medidor_outros_lacres = value; }
        }

        private byte[] img_projeto;
        public byte[] IMG_PROJETO
        {
            get { return img_projeto; }
            set { img_projeto = value; }
        }

        private byte[] img_veiculo;
        public byte[] IMG_VEICULO
        {
            get { return img_veiculo; }
            set { img_veiculo = value; }
        }

        /// <summary>
        /// DATA_PREVISTA_RELIGAMENTO is not checked to be later than DATA_DESLIGAMENTO.
        /// </summary>
        private DateTime data_desligamento;
        public DateTime DATA_DESLIGAMENTO
        {
            get { return data_desligamento; }
            set { data_desligamento = value; }
        }

        private DateTime data_prevista_religamento;
        public DateTime DATA_PREVISTA_RELIGAMENTO
        {
            get { return data_prevista_religamento; }
            set { data_prevista_religamento = value; }
        }

        /// <summary>
        /// A double, unlike the decimal amounts in entidadeNssFaturasNet and entidadeReserva.
        /// Moving a value between them needs an explicit cast and can change the trailing digits.
        /// </summary>
        private double valor;
        public double VALOR
        {
            get { return valor; }
            set { valor = value; }
        }

        /// <summary>
        /// An int with no restricted range; 0 until set.
        /// </summary>
        private int consumidor_novo_socio;
        public int CONSUMIDOR_NOVO_SOCIO
        {
            get { return consumidor_novo_socio; }
            set { consumidor_novo_socio = value; }
        }

        private int id_tipoconclusaoos;
        public int ID_TIPO_CONCLUSAO_OS
        {
            get { return id_tipoconclusaoos; }
            set { id_tipoconclusaoos = value; }
        }

        private string ds_tipoconclusaoos;
        public string DS_TIPO_CONCLUSAO_OS
        {
            get { return ds_tipoconclusaoos; }
            set { ds_tipoconclusaoos = value; }
        }

        #endregion
    }
}
