/*
 * Holds one record of personal and account values as a plain mutable object. Each value sits in a
 * private field behind a public get/set property, with no constructor, no validation and no
 * computed member, so whatever a caller assigns is returned unchanged. A new instance starts with
 * null strings, zero numbers and DateTime.MinValue dates, so an unset date cannot be told apart
 * from one explicitly set to that minimum.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// CPF and CPF_NIS are separate strings, and ID and UNID_ID are separate ints. Assigning one
    /// never updates the other, so code that fills or compares them must set each one explicitly.
    /// </summary>
    public class entidadeNis
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _cpf;
        public string CPF
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        private string _nis;
        public string NIS
        {
            get { return _nis; }
            set { _nis = value; }
        }

        private DateTime _data_cadastro;
        public DateTime DATA_CADASTRO
        {
            get { return _data_cadastro; }
            set { _data_cadastro = value; }
        }

        /// <summary>
        /// Nothing here stamps this value when another property changes. It moves only when a
        /// caller assigns it, so it can even read earlier than DATA_CADASTRO if it is set that way.
        /// </summary>
        private DateTime _data_alteracao;
        public DateTime DATA_ALTERACAO
        {
            get { return _data_alteracao; }
            set { _data_alteracao = value; }
        }

        private DateTime _data_nascimento;
        public DateTime DATA_NASCIMENTO
        {
            get { return _data_nascimento; }
            set { _data_nascimento = value; }
        }

        private string _uf_nascimento;
        public string UF_NASCIMENTO
        {
            get { return _uf_nascimento; }
            set { _uf_nascimento = value; }
        }

        private string _evento;
        public string EVENTO
        {
            get { return _evento; }
            set { _evento = value; }
        }

        /// <summary>
        /// ZONA, LIVRO and CONTA are strings rather than numbers, so text is kept exactly as
        /// assigned, including leading zeros or spaces. Matching them against the same-named
        /// properties of other classes is an ordinary string comparison, in which "01" and "1"
        /// differ.
        /// </summary>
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

        private string _bxrenda;
        public string BXRENDA
        {
            get { return _bxrenda; }
            set { _bxrenda = value; }
        }

        private string _fase;
        public string FASE
        {
            get { return _fase; }
            set { _fase = value; }
        }

        private int _unidid;
        public int UNID_ID
        {
            get { return _unidid; }
            set { _unidid = value; }
        }

        private string _flgst;
        public string FLGST
        {
            get { return _flgst; }
            set { _flgst = value; }
        }

        private DateTime _dtcadbf;
        public DateTime DTCADBF
        {
            get { return _dtcadbf; }
            set { _dtcadbf = value; }
        }

        private string _codmunic;
        public string CODMUNIC
        {
            get { return _codmunic; }
            set { _codmunic = value; }
        }

        private string _nomeNis;
        public string NOME_NIS
        {
            get { return _nomeNis; }
            set { _nomeNis = value; }
        }

        private string _cpfNis;
        public string CPF_NIS
        {
            get { return _cpfNis; }
            set { _cpfNis = value; }
        }

        private string _rgNis;
        public string RG_NIS
        {
            get { return _rgNis; }
            set { _rgNis = value; }
        }

        /// <summary>
        /// Nothing compares this value with the current date or with DATA_CADASTRO. An unassigned
        /// value reads as DateTime.MinValue, which is earlier than every real date, so a plain
        /// "VALIDADE &lt; now" test treats it as already past.
        /// </summary>
        private DateTime _validade;
        public DateTime VALIDADE
        {
            get { return _validade; }
            set { _validade = value; }
        }

        private string _apSaude;
        public string AP_SAUDE
        {
            get { return _apSaude; }
            set { _apSaude = value; }
        }

        /// <summary>
        /// BPC through RANI are strings, not bool, so any text is accepted, including null and
        /// empty; the class does not limit them to a fixed set of values.
        /// </summary>
        private string _bpc;
        public string BPC
        {
            get { return _bpc; }
            set { _bpc = value; }
        }

        private string _indigena;
        public string INDIGENA
        {
            get { return _indigena; }
            set { _indigena = value; }
        }

        private string _quilombola;
        public string QUILOMBOLA
        {
            get { return _quilombola; }
            set { _quilombola = value; }
        }

        private string _multifamiliar;
        public string MULTIFAMILIAR
        {
            get { return _multifamiliar; }
            set { _multifamiliar = value; }
        }

        private string _rani;
        public string RANI
        {
            get { return _rani; }
            set { _rani = value; }
        }

        /// <summary>
        /// This is the only long in the class, so it holds values up to 9,223,372,036,854,775,807,
        /// while the int keys stop at 2,147,483,647; copying it into an int needs an explicit cast
        /// that can truncate.
        /// </summary>
        private long _codFamiliar;
        public long COD_FAMILIAR_FAM
        {
            get { return _codFamiliar; }
            set { _codFamiliar = value; }
        }
    }
}
