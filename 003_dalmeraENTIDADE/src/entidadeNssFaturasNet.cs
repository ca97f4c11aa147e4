/*
 * Carries one record as a flat, mutable set of values: identifiers such as NUMNF and MESANO, two
 * address blocks, amounts, dates, readings, tax bases and rates, _META/_REA indicator pairs,
 * retentions, a COMP_ breakdown and twelve numbered HIST_ slots. Each property is a plain get/set
 * over its own private field, with no constructor, checks or computed members, so totals, tax
 * values, averages and consumption figures are only what callers assign. VALORTOT, VALORLIQ and
 * VLRCONSUTRIB are decimal, while the other numeric values are double or int, so moving values
 * between the two groups needs explicit conversion.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// A fresh instance holds null for every string, 0 for every number and DateTime.MinValue for
    /// every date. No property depends on another, so the properties can be filled in any order.
    /// </summary>
    public class entidadeNssFaturasNet
    {
        /// <summary>
        /// Stored as a double, so whole numbers are exact only up to 2^53 (9,007,199,254,740,992).
        /// Equality tests between two NUMNF values are floating-point comparisons.
        /// </summary>
        private double _numnf;
        public double NUMNF
        {
            get { return _numnf; }
            set { _numnf = value; }
        }

        /// <summary>
        /// Kept as text, and nothing here checks or parses its layout. Sorting MESANO values
        /// therefore sorts them as strings, which follows time order only if every value is written
        /// so that character order matches date order.
        /// </summary>
        private string _mesano;
        public string MESANO
        {
            get { return _mesano; }
            set { _mesano = value; }
        }

        /// <summary>
        /// A double like NUMNF, so any code value assigned arrives as a floating-point number.
        /// Formatting it back to text with ToString() cannot restore leading zeros that the source
        /// text had.
        /// </summary>
        private double _cfop;
        public double CFOP
        {
            get { return _cfop; }
            set { _cfop = value; }
        }

        private string _codclas;
        public string CODCLAS
        {
            get { return _codclas; }
            set { _codclas = value; }
        }

        private string _ta;
        public string TA
        {
            get { return _ta; }
            set { _ta = value; }
        }

        /// <summary>
        /// ZONA, LIVRO, CONTA and ROTA are separate strings with no combined key property, so code
        /// that identifies a record by them must compare each of them itself.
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

        private string _rota;
        public string ROTA
        {
            get { return _rota; }
            set { _rota = value; }
        }

        /// <summary>
        /// BANCO_FATUR, BANIDENT, AGENC and CC are independent strings. The class does not check
        /// that they are filled together or consistently.
        /// </summary>
        private string _bancoFatur;
        public string BANCO_FATUR
        {
            get { return _bancoFatur; }
            set { _bancoFatur = value; }
        }

        private string _banident;
        public string BANIDENT
        {
            get { return _banident; }
            set { _banident = value; }
        }

        private string _agenc;
        public string AGENC
        {
            get { return _agenc; }
            set { _agenc = value; }
        }

        private string _cc;
        public string CC
        {
            get { return _cc; }
            set { _cc = value; }
        }

        /// <summary>
        /// A string rather than a bool, so any text is accepted. Code that reads it as a yes/no
        /// value must decide for itself how to treat null and empty.
        /// </summary>
        private string _pagtoGoverno;
        public string PAGTO_GOVERNO
        {
            get { return _pagtoGoverno; }
            set { _pagtoGoverno = value; }
        }

        /// <summary>
        /// One unchecked string. Punctuation or spaces, if assigned, are kept as given, so a
        /// comparison with an unformatted value of the same number fails.
        /// </summary>
        private string _cpfCnpj;
        public string CPF_CNPJ
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        private string _insc;
        public string INSC
        {
            get { return _insc; }
            set { _insc = value; }
        }

        private string _rg;
        public string RG
        {
            get { return _rg; }
            set { _rg = value; }
        }

        private string _nomecons;
        public string NOMECONS
        {
            get { return _nomecons; }
            set { _nomecons = value; }
        }

        private string _refcons;
        public string REFCONS
        {
            get { return _refcons; }
            set { _refcons = value; }
        }

        /// <summary>
        /// UF through CEP form the first address block, and UF_ENTREGA through CEP_ENTREGA form a
        /// second block with the same shape. The two blocks are never synchronised, so copying one
        /// into the other is a field-by-field job for the caller.
        /// </summary>
        private string _uf;
        public string UF
        {
            get { return _uf; }
            set { _uf = value; }
        }

        private string _cidade;
        public string CIDADE
        {
            get { return _cidade; }
            set { _cidade = value; }
        }

        private string _distrito;
        public string DISTRITO
        {
            get { return _distrito; }
            set { _distrito = value; }
        }

        private string _bairro;
        public string BAIRRO
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        private string _logradouro;
        public string LOGRADOURO
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }

        private string _complemento;
        public string COMPLEMENTO
        {
            get { return _complemento; }
            set { _complemento = value; }
        }

        private string _cep;
        public string CEP
        {
            get { return _cep; }
            set { _cep = value; }
        }

        /// <summary>
        /// An int stored beside the second address block. Its value is not tied to whether the
        /// _ENTREGA strings are filled, so callers may set them independently.
        /// </summary>
        private int _entrega;
        public int ENTREGA
        {
            get { return _entrega; }
            set { _entrega = value; }
        }

        private string _ufEntrega;
        public string UF_ENTREGA
        {
            get { return _ufEntrega; }
            set { _ufEntrega = value; }
        }

        private string _cidEntrega;
        public string CID_ENTREGA
        {
            get { return _cidEntrega; }
            set { _cidEntrega = value; }
        }

        private string _disEntrega;
        public string DIS_ENTREGA
        {
            get { return _disEntrega; }
            set { _disEntrega = value; }
        }

        private string _baiEntrega;
        public string BAI_ENTREGA
        {
            get { return _baiEntrega; }
            set { _baiEntrega = value; }
        }

        private string _logEntrega;
        public string LOG_ENTREGA
        {
            get { return _logEntrega; }
            set { _logEntrega = value; }
        }

        private string _comEntrega;
        public string COM_ENTREGA
        {
            get { return _comEntrega; }
            set { _comEntrega = value; }
        }

        private string _cepEntrega;
        public string CEP_ENTREGA
        {
            get { return _cepEntrega; }
            set { _cepEntrega = value; }
        }

        /// <summary>
        /// decimal, so base-ten amounts are exact: 0.1m + 0.2m equals 0.3m, whereas the double
        /// properties give 0.1 + 0.2 = 0.30000000000000004. Combining VALORTOT with any double
        /// property in arithmetic needs an explicit cast.
        /// </summary>
        private decimal _valortot;
        public decimal VALORTOT
        {
            get { return _valortot; }
            set { _valortot = value; }
        }

        /// <summary>
        /// Not derived from VALORTOT or from the tax or retention properties. It holds only what is
        /// assigned, so the two can disagree if a caller sets one without the other.
        /// </summary>
        private decimal _valorliq;
        public decimal VALORLIQ
        {
            get { return _valorliq; }
            set { _valorliq = value; }
        }

        /// <summary>
        /// This is the third decimal amount. VALORCONSUMO is a separate double and is not kept in
        /// step with it.
        /// </summary>
        private decimal _vlrconsutrib;
        public decimal VLRCONSUTRIB
        {
            get { return _vlrconsutrib; }
            set { _vlrconsutrib = value; }
        }

        /// <summary>
        /// The dates from DATAVENC to DATAPAG all default to DateTime.MinValue. Printing an unset
        /// one gives that minimum value rather than empty text, so display code must compare with
        /// DateTime.MinValue or default(DateTime) first.
        /// </summary>
        private DateTime _datavenc;
        public DateTime DATAVENC
        {
            get { return _datavenc; }
            set { _datavenc = value; }
        }

        private DateTime _dataapr;
        public DateTime DATAAPR
        {
            get { return _dataapr; }
            set { _dataapr = value; }
        }

        private DateTime _dataemissao;
        public DateTime DATAEMISSAO
        {
            get { return _dataemissao; }
            set { _dataemissao = value; }
        }

        private DateTime _dataproxleit;
        public DateTime DATAPROXLEIT
        {
            get { return _dataproxleit; }
            set { _dataproxleit = value; }
        }

        /// <summary>
        /// DATALEIT and DATALEITANT are not compared with each other, and nothing stops DATALEITANT
        /// from being the later date. DIASCONSUMO is not computed from them either.
        /// </summary>
        private DateTime _dataleit;
        public DateTime DATALEIT
        {
            get { return _dataleit; }
            set { _dataleit = value; }
        }

        private DateTime _dataleitant;
        public DateTime DATALEITANT
        {
            get { return _dataleitant; }
            set { _dataleitant = value; }
        }

        private DateTime _datapag;
        public DateTime DATAPAG
        {
            get { return _datapag; }
            set { _datapag = value; }
        }

        /// <summary>
        /// NUM_MED is a string and CONST_MED is a double. The class only keeps them side by side
        /// and applies CONST_MED to nothing.
        /// </summary>
        private string _numMed;
        public string NUM_MED
        {
            get { return _numMed; }
            set { _numMed = value; }
        }

        private double _constMed;
        public double CONST_MED
        {
            get { return _constMed; }
            set { _constMed = value; }
        }

        private string _fase;
        public string FASE
        {
            get { return _fase; }
            set { _fase = value; }
        }

        private string _tensao;
        public string TENSAO
        {
            get { return _tensao; }
            set { _tensao = value; }
        }

        private string _codhash;
        public string CODHASH
        {
            get { return _codhash; }
            set { _codhash = value; }
        }

        private string _codbarra;
        public string CODBARRA
        {
            get { return _codbarra; }
            set { _codbarra = value; }
        }

        private string _dvcodbarra;
        public string DVCODBARRA
        {
            get { return _dvcodbarra; }
            set { _dvcodbarra = value; }
        }

        /// <summary>
        /// LEIT is a double but LEITURAANT is a string. A difference between the two needs
        /// LEITURAANT parsed first, and both the parse result and any exception depend on the text
        /// and the parse culture.
        /// </summary>
        private double _leit;
        public double LEIT
        {
            get { return _leit; }
            set { _leit = value; }
        }

        private string _leituraAnt;
        public string LEITURAANT
        {
            get { return _leituraAnt; }
            set { _leituraAnt = value; }
        }

        /// <summary>
        /// CONSFATURADO and CONSLIDO are kept apart, with no rule between them. VALORCONSUMO is not
        /// recomputed when either of them changes.
        /// </summary>
        private double _consfaturado;
        public double CONSFATURADO
        {
            get { return _consfaturado; }
            set { _consfaturado = value; }
        }

        private double _conslido;
        public double CONSLIDO
        {
            get { return _conslido; }
            set { _conslido = value; }
        }

        private double _valorconsumo;
        public double VALORCONSUMO
        {
            get { return _valorconsumo; }
            set { _valorconsumo = value; }
        }

        /// <summary>
        /// CONSUMO_KVARH is not computed as LEITURA_KVARH_ATUAL minus LEITURA_KVARH_ANTERIOR. For
        /// example, setting 1500 and 1200 leaves CONSUMO_KVARH at 0 until a caller assigns 300.
        /// </summary>
        private double _leituraKvarhAtual;
        public double LEITURA_KVARH_ATUAL
        {
            get { return _leituraKvarhAtual; }
            set { _leituraKvarhAtual = value; }
        }

        private double _leituraKvarhAnterior;
        public double LEITURA_KVARH_ANTERIOR
        {
            get { return _leituraKvarhAnterior; }
            set { _leituraKvarhAnterior = value; }
        }

        private double _consumoKvarh;
        public double CONSUMO_KVARH
        {
            get { return _consumoKvarh; }
            set { _consumoKvarh = value; }
        }

        /// <summary>
        /// The LEITRESERVADO pair, CONSUMORESERVADO and VLRCONSUMORESERVADO follow the same
        /// pattern: four stored values, none derived from the others. Their backing fields are
        /// spelled without the "e" (for example _leitrservadoatu), so searching for the property
        /// name does not find the storage.
        /// </summary>
        private double _leitrservadoatu;
        public double LEITRESERVADOATU
        {
            get { return _leitrservadoatu; }
            set { _leitrservadoatu = value; }
        }

        private double _leitrservadoant;
        public double LEITRESERVADOANT
        {
            get { return _leitrservadoant; }
            set { _leitrservadoant = value; }
        }

        private double _consumorservado;
        public double CONSUMORESERVADO
        {
            get { return _consumorservado; }
            set { _consumorservado = value; }
        }

        private double _vlrconsumorservado;
        public double VLRCONSUMORESERVADO
        {
            get { return _vlrconsumorservado; }
            set { _vlrconsumorservado = value; }
        }

        /// <summary>
        /// A plain double with no rounding applied here. Adding it to VALORTOT requires converting
        /// it to decimal first.
        /// </summary>
        private double _saldoArred;
        public double SALDO_ARRED
        {
            get { return _saldoArred; }
            set { _saldoArred = value; }
        }

        /// <summary>
        /// A string, whereas each HIST_DIASCON slot is an int. Moving a value between them needs
        /// int.Parse or ToString, and int.Parse throws on null, empty or non-digit text.
        /// </summary>
        private string _diasconsumo;
        public string DIASCONSUMO
        {
            get { return _diasconsumo; }
            set { _diasconsumo = value; }
        }

        private double _vlrdiario;
        public double VLRDIARIO
        {
            get { return _vlrdiario; }
            set { _vlrdiario = value; }
        }

        /// <summary>
        /// Not computed from CONSLIDO and DIASCONSUMO. For example, 300 over 30 days would be 10,
        /// but the property stays 0 until a caller assigns it.
        /// </summary>
        private double _mediaconsumodiario;
        public double MEDIACONSUMODIARIO
        {
            get { return _mediaconsumodiario; }
            set { _mediaconsumodiario = value; }
        }

        /// <summary>
        /// MESMAIORCONSUMO with MAIORCONSUMO, and MESMENORCONSUMO with MENORCONSUMO, are
        /// text/number pairs filled separately. None of them is derived from the twelve history
        /// slots.
        /// </summary>
        private string _mesMaiorConsumo;
        public string MESMAIORCONSUMO
        {
            get { return _mesMaiorConsumo; }
            set { _mesMaiorConsumo = value; }
        }

        private string _mesMenorConsumo;
        public string MESMENORCONSUMO
        {
            get { return _mesMenorConsumo; }
            set { _mesMenorConsumo = value; }
        }

        private double _maiorConsumo;
        public double MAIORCONSUMO
        {
            get { return _maiorConsumo; }
            set { _maiorConsumo = value; }
        }

        private double _menorConsumo;
        public double MENORCONSUMO
        {
            get { return _menorConsumo; }
            set { _menorConsumo = value; }
        }

        /// <summary>
        /// Not averaged from any of the HIST_CONSUMO slots. Which values it reflects is decided
        /// entirely by the code that assigns it.
        /// </summary>
        private double _mediaConsumo3Meses;
        public double MEDIACONSUMO3MESES
        {
            get { return _mediaConsumo3Meses; }
            set { _mediaConsumo3Meses = value; }
        }

        /// <summary>
        /// OCORRENCIA is a string while the HIST_OCORREN slots are ints, and DESCOCORRENCIA is
        /// separate text. No lookup links OCORRENCIA to DESCOCORRENCIA.
        /// </summary>
        private string _ocorrencia;
        public string OCORRENCIA
        {
            get { return _ocorrencia; }
            set { _ocorrencia = value; }
        }

        private string _descOcorrencia;
        public string DESCOCORRENCIA
        {
            get { return _descOcorrencia; }
            set { _descOcorrencia = value; }
        }

        /// <summary>
        /// VALORPEND (double) and TOTALPEND (int) are set independently, so a zero in one does not
        /// force a zero in the other.
        /// </summary>
        private double _valorPend;
        public double VALORPEND
        {
            get { return _valorPend; }
            set { _valorPend = value; }
        }

        private int _totalPend;
        public int TOTALPEND
        {
            get { return _totalPend; }
            set { _totalPend = value; }
        }

        private string _descClasse;
        public string DESCCLASSE
        {
            get { return _descClasse; }
            set { _descClasse = value; }
        }

        private double _fp;
        public double FP
        {
            get { return _fp; }
            set { _fp = value; }
        }

        // ICMS fields
        private double _baseicms;
        /// <summary>
        /// BASEICMS, ALIQICMS and VLRICMS are stored, not derived: setting a base of 100 and a rate
        /// of 18 leaves VLRICMS at 0 until it is assigned. The class also does not fix whether a
        /// rate is a fraction or a percentage.
        /// </summary>
        public double BASEICMS
        {
            get { return _baseicms; }
            set { _baseicms = value; }
        }

        private double _aliqicms;
        public double ALIQICMS
        {
            get { return _aliqicms; }
            set { _aliqicms = value; }
        }

        private double _vlricms;
        public double VLRICMS
        {
            get { return _vlricms; }
            set { _vlricms = value; }
        }

        /// <summary>
        /// A second base/rate/value triple of the same shape. BASEICMSTOTAL and VLRICMSTOTAL are
        /// not sums of the two triples, so after setting BASEICMS to 100 and BASEICMS1 to 50,
        /// BASEICMSTOTAL still reads 0.
        /// </summary>
        private double _baseicms1;
        public double BASEICMS1
        {
            get { return _baseicms1; }
            set { _baseicms1 = value; }
        }

        private double _aliqicms1;
        public double ALIQICMS1
        {
            get { return _aliqicms1; }
            set { _aliqicms1 = value; }
        }

        private double _vlricms1;
        public double VLRICMS1
        {
            get { return _vlricms1; }
            set { _vlricms1 = value; }
        }

        private double _baseicmstotal;
        public double BASEICMSTOTAL
        {
            get { return _baseicmstotal; }
            set { _baseicmstotal = value; }
        }

        private double _vlricmstotal;
        public double VLRICMSTOTAL
        {
            get { return _vlricmstotal; }
            set { _vlricmstotal = value; }
        }

        // PIS fields
        private double _basepis;
        /// <summary>
        /// Same stored base/rate/value pattern as ICMS, but with a single triple and no total.
        /// </summary>
        public double BASEPIS
        {
            get { return _basepis; }
            set { _basepis = value; }
        }

        private double _aliqpis;
        public double ALIQPIS
        {
            get { return _aliqpis; }
            set { _aliqpis = value; }
        }

        private double _vlrpis;
        public double VLRPIS
        {
            get { return _vlrpis; }
            set { _vlrpis = value; }
        }

        // COFINS fields
        private double _basecofins;
        /// <summary>
        /// Same pattern as PIS. Nothing checks VLRPIS or VLRCOFINS against the RET_PIS and
        /// RET_COFINS values further down.
        /// </summary>
        public double BASECOFINS
        {
            get { return _basecofins; }
            set { _basecofins = value; }
        }

        private double _aliqcofins;
        public double ALIQCOFINS
        {
            get { return _aliqcofins; }
            set { _aliqcofins = value; }
        }

        private double _vlrcofins;
        public double VLRCOFINS
        {
            get { return _vlrcofins; }
            set { _vlrcofins = value; }
        }

        /// <summary>
        /// Free text with no length limit in this class; null until set.
        /// </summary>
        private string _mensagem;
        public string MENSAGEM
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }

        /// <summary>
        /// DEC, FEC, DIC and FIC each come as a _META and _REA double pair. No comparison between
        /// the two members of a pair is made here, so any check of one against the other must be
        /// written by the caller.
        /// </summary>
        private double _decMeta;
        public double DEC_META
        {
            get { return _decMeta; }
            set { _decMeta = value; }
        }

        private double _decRea;
        public double DEC_REA
        {
            get { return _decRea; }
            set { _decRea = value; }
        }

        private double _fecMeta;
        public double FEC_META
        {
            get { return _fecMeta; }
            set { _fecMeta = value; }
        }

        private double _fecRea;
        public double FEC_REA
        {
            get { return _fecRea; }
            set { _fecRea = value; }
        }

        private double _dicMeta;
        public double DIC_META
        {
            get { return _dicMeta; }
            set { _dicMeta = value; }
        }

        private double _dicRea;
        public double DIC_REA
        {
            get { return _dicRea; }
            set { _dicRea = value; }
        }

        private double _ficMeta;
        public double FIC_META
        {
            get { return _ficMeta; }
            set { _ficMeta = value; }
        }

        private double _ficRea;
        public double FIC_REA
        {
            get { return _ficRea; }
            set { _ficRea = value; }
        }

        /// <summary>
        /// DMIC and DMICM stand alone beside the pairs. REFINDICADOR and CONJUNTO are the only text
        /// in this group.
        /// </summary>
        private double _dmic;
        public double DMIC
        {
            get { return _dmic; }
            set { _dmic = value; }
        }

        private double _dmicm;
        public double DMICM
        {
            get { return _dmicm; }
            set { _dmicm = value; }
        }

        private string _refindicador;
        public string REFINDICADOR
        {
            get { return _refindicador; }
            set { _refindicador = value; }
        }

        private string _conjunto;
        public string CONJUNTO
        {
            get { return _conjunto; }
            set { _conjunto = value; }
        }

        // Retenções
        private double _retIrpj;
        /// <summary>
        /// The four RET_ values are doubles and are not subtracted from VALORTOT or VALORLIQ by
        /// this class.
        /// </summary>
        public double RET_IRPJ
        {
            get { return _retIrpj; }
            set { _retIrpj = value; }
        }

        private double _retPis;
        public double RET_PIS
        {
            get { return _retPis; }
            set { _retPis = value; }
        }

        private double _retCsll;
        public double RET_CSLL
        {
            get { return _retCsll; }
            set { _retCsll = value; }
        }

        private double _retCofins;
        public double RET_COFINS
        {
            get { return _retCofins; }
            set { _retCofins = value; }
        }

        // Composição de consumo
        private double _compEnergia;
        /// <summary>
        /// The five COMP_ values are not summed or checked against VALORTOT. For example, parts of
        /// 40, 20, 25, 10 and 5 add up to 100, but nothing here verifies that.
        /// </summary>
        public double COMP_ENERGIA
        {
            get { return _compEnergia; }
            set { _compEnergia = value; }
        }

        private double _compTransmissao;
        public double COMP_TRANSMISSAO
        {
            get { return _compTransmissao; }
            set { _compTransmissao = value; }
        }

        private double _compDistribuicao;
        public double COMP_DISTRIBUICAO
        {
            get { return _compDistribuicao; }
            set { _compDistribuicao = value; }
        }

        private double _compEncargosSetoriais;
        public double COMP_ENCARGOS_SETORIAIS
        {
            get { return _compEncargosSetoriais; }
            set { _compEncargosSetoriais = value; }
        }

        private double _compOutros;
        public double COMP_OUTROS
        {
            get { return _compOutros; }
            set { _compOutros = value; }
        }

        // Detalhamento itensFatura
        private string _itensFatura;
        /// <summary>
        /// One string holds the whole item detail. Any structure inside it is neither parsed nor
        /// validated here, so reading individual items is left to whoever consumes the text.
        /// </summary>
        public string ITENS_FATURA
        {
            get { return _itensFatura; }
            set { _itensFatura = value; }
        }

        // Detalhamento historico - 12 meses
        private string _histMesAno01;
        /// <summary>
        /// Slots 01 to 12 each repeat HIST_MES_ANO, HIST_DIASCON, HIST_DATPGTO, HIST_CONSUMO,
        /// HIST_LEITURA, HIST_VLRFATU and HIST_OCORREN, giving 84 properties instead of a
        /// collection. Looping over them means naming each property or using reflection, and the
        /// class does not say which slot is the most recent.
        /// </summary>
        public string HIST_MES_ANO01 { get { return _histMesAno01; } set { _histMesAno01 = value; } }
        private int _histDiasCon01;
        public int HIST_DIASCON01 { get { return _histDiasCon01; } set { _histDiasCon01 = value; } }
        private DateTime _histDatPgto01;
        /// <summary>
        /// An unfilled slot reads null for HIST_MES_ANO, DateTime.MinValue here and 0 for its
        /// numbers. A consumption of 0 alone therefore cannot tell an unfilled slot from a real
        /// zero.
        /// </summary>
        public DateTime HIST_DATPGTO01 { get { return _histDatPgto01; } set { _histDatPgto01 = value; } }
        private double _histConsumo01;
        public double HIST_CONSUMO01 { get { return _histConsumo01; } set { _histConsumo01 = value; } }
        private double _histLeitura01;
        public double HIST_LEITURA01 { get { return _histLeitura01; } set { _histLeitura01 = value; } }
        private double _histVlrFatu01;
        public double HIST_VLRFATU01 { get { return _histVlrFatu01; } set { _histVlrFatu01 = value; } }
        private int _histOcorren01;
        public int HIST_OCORREN01 { get { return _histOcorren01; } set { _histOcorren01 = value; } }

        /// <summary>
        /// Slot 02 mirrors slot 01 field for field. Adding a field to the history means adding it
        /// to all twelve slots to keep them parallel.
        /// </summary>
        private string _histMesAno02;
        public string HIST_MES_ANO02 { get { return _histMesAno02; } set { _histMesAno02 = value; } }
        private int _histDiasCon02;
        public int HIST_DIASCON02 { get { return _histDiasCon02; } set { _histDiasCon02 = value; } }
        private DateTime _histDatPgto02;
        public DateTime HIST_DATPGTO02 { get { return _histDatPgto02; } set { _histDatPgto02 = value; } }
        private double _histConsumo02;
        public double HIST_CONSUMO02 { get { return _histConsumo02; } set { _histConsumo02 = value; } }
        private double _histLeitura02;
        public double HIST_LEITURA02 { get { return _histLeitura02; } set { _histLeitura02 = value; } }
        private double _histVlrFatu02;
        public double HIST_VLRFATU02 { get { return _histVlrFatu02; } set { _histVlrFatu02 = value; } }
        private int _histOcorren02;
        public int HIST_OCORREN02 { get { return _histOcorren02; } set { _histOcorren02 = value; } }

        /// <summary>
        /// As in every slot, HIST_MES_ANO is text, HIST_DIASCON and HIST_OCORREN are ints, and the
        /// other three numbers are doubles. Summing HIST_VLRFATU across slots therefore gives a
        /// double, not the decimal type used by VALORTOT.
        /// </summary>
        private string _histMesAno03;
        public string HIST_MES_ANO03 { get { return _histMesAno03; } set { _histMesAno03 = value; } }
        private int _histDiasCon03;
        public int HIST_DIASCON03 { get { return _histDiasCon03; } set { _histDiasCon03 = value; } }
        private DateTime _histDatPgto03;
        public DateTime HIST_DATPGTO03 { get { return _histDatPgto03; } set { _histDatPgto03 = value; } }
        private double _histConsumo03;
        public double HIST_CONSUMO03 { get { return _histConsumo03; } set { _histConsumo03 = value; } }
        private double _histLeitura03;
        public double HIST_LEITURA03 { get { return _histLeitura03; } set { _histLeitura03 = value; } }
        private double _histVlrFatu03;
        public double HIST_VLRFATU03 { get { return _histVlrFatu03; } set { _histVlrFatu03 = value; } }
        private int _histOcorren03;
        public int HIST_OCORREN03 { get { return _histOcorren03; } set { _histOcorren03 = value; } }

        private string _histMesAno04;
        public string HIST_MES_ANO04 { get { return _histMesAno04; } set { _histMesAno04 = value; } }
        private int _histDiasCon04;
        public int HIST_DIASCON04 { get { return _histDiasCon04; } set { _histDiasCon04 = value; } }
        private DateTime _histDatPgto04;
        public DateTime HIST_DATPGTO04 { get { return _histDatPgto04; } set { _histDatPgto04 = value; } }
        private double _histConsumo04;
        public double HIST_CONSUMO04 { get { return _histConsumo04; } set { _histConsumo04 = value; } }
        private double _histLeitura04;
        public double HIST_LEITURA04 { get { return _histLeitura04; } set { _histLeitura04 = value; } }
        private double _histVlrFatu04;
        public double HIST_VLRFATU04 { get { return _histVlrFatu04; } set { _histVlrFatu04 = value; } }
        private int _histOcorren04;
        public int HIST_OCORREN04 { get { return _histOcorren04; } set { _histOcorren04 = value; } }

        private string _histMesAno05;
        public string HIST_MES_ANO05 { get { return _histMesAno05; } set { _histMesAno05 = value; } }
        private int _histDiasCon05;
        public int HIST_DIASCON05 { get { return _histDiasCon05; } set { _histDiasCon05 = value; } }
        private DateTime _histDatPgto05;
        public DateTime HIST_DATPGTO05 { get { return _histDatPgto05; } set { _histDatPgto05 = value; } }
        private double _histConsumo05;
        public double HIST_CONSUMO05 { get { return _histConsumo05; } set { _histConsumo05 = value; } }
        private double _histLeitura05;
        public double HIST_LEITURA05 { get { return _histLeitura05; } set { _histLeitura05 = value; } }
        private double _histVlrFatu05;
        public double HIST_VLRFATU05 { get { return _histVlrFatu05; } set { _histVlrFatu05 = value; } }
        private int _histOcorren05;
        public int HIST_OCORREN05 { get { return _histOcorren05; } set { _histOcorren05 = value; } }

        private string _histMesAno06;
        public string HIST_MES_ANO06 { get { return _histMesAno06; } set { _histMesAno06 = value; } }
        private int _histDiasCon06;
        public int HIST_DIASCON06 { get { return _histDiasCon06; } set { _histDiasCon06 = value; } }
        private DateTime _histDatPgto06;
        public DateTime HIST_DATPGTO06 { get { return _histDatPgto06; } set { _histDatPgto06 = value; } }
        private double _histConsumo06;
        public double HIST_CONSUMO06 { get { return _histConsumo06; } set { _histConsumo06 = value; } }
        private double _histLeitura06;
        public double HIST_LEITURA06 { get { return _histLeitura06; } set { _histLeitura06 = value; } }
        private double _histVlrFatu06;
        public double HIST_VLRFATU06 { get { return _histVlrFatu06; } set { _histVlrFatu06 = value; } }
        private int _histOcorren06;
        public int HIST_OCORREN06 { get { return _histOcorren06; } set { _histOcorren06 = value; } }

        private string _histMesAno07;
        public string HIST_MES_ANO07 { get { return _histMesAno07; } set { _histMesAno07 = value; } }
        private int _histDiasCon07;
        public int HIST_DIASCON07 { get { return _histDiasCon07; } set { _histDiasCon07 = value; } }
        private DateTime _histDatPgto07;
        public DateTime HIST_DATPGTO07 { get { return _histDatPgto07; } set { _histDatPgto07 = value; } }
        private double _histConsumo07;
        public double HIST_CONSUMO07 { get { return _histConsumo07; } set { _histConsumo07 = value; } }
        private double _histLeitura07;
        public double HIST_LEITURA07 { get { return _histLeitura07; } set { _histLeitura07 = value; } }
        private double _histVlrFatu07;
        public double HIST_VLRFATU07 { get { return _histVlrFatu07; } set { _histVlrFatu07 = value; } }
        private int _histOcorren07;
        public int HIST_OCORREN07 { get { return _histOcorren07; } set { _histOcorren07 = value; } }

        private string _histMesAno08;
        public string HIST_MES_ANO08 { get { return _histMesAno08; } set { _histMesAno08 = value; } }
        private int _histDiasCon08;
        public int HIST_DIASCON08 { get { return _histDiasCon08; } set { _histDiasCon08 = value; } }
        private DateTime _histDatPgto08;
        public DateTime HIST_DATPGTO08 { get { return _histDatPgto08; } set { _histDatPgto08 = value; } }
        private double _histConsumo08;
        public double HIST_CONSUMO08 { get { return _histConsumo08; } set { _histConsumo08 = value; } }
        private double _histLeitura08;
        public double HIST_LEITURA08 { get { return _histLeitura08; } set { _histLeitura08 = value; } }
        private double _histVlrFatu08;
        public double HIST_VLRFATU08 { get { return _histVlrFatu08; } set { _histVlrFatu08 = value; } }
        private int _histOcorren08;
        public int HIST_OCORREN08 { get { return _histOcorren08; } set { _histOcorren08 = value; } }

        private string _histMesAno09;
        public string HIST_MES_ANO09 { get { return _histMesAno09; } set { _histMesAno09 = value; } }
        private int _histDiasCon09;
        public int HIST_DIASCON09 { get { return _histDiasCon09; } set { _histDiasCon09 = value; } }
        private DateTime _histDatPgto09;
        public DateTime HIST_DATPGTO09 { get { return _histDatPgto09; } set { _histDatPgto09 = value; } }
        private double _histConsumo09;
        public double HIST_CONSUMO09 { get { return _histConsumo09; } set { _histConsumo09 = value; } }
        private double _histLeitura09;
        public double HIST_LEITURA09 { get { return _histLeitura09; } set { _histLeitura09 = value; } }
        private double _histVlrFatu09;
        public double HIST_VLRFATU09 { get { return _histVlrFatu09; } set { _histVlrFatu09 = value; } }
        private int _histOcorren09;
        public int HIST_OCORREN09 { get { return _histOcorren09; } set { _histOcorren09 = value; } }

        private string _histMesAno10;
        public string HIST_MES_ANO10 { get { return _histMesAno10; } set { _histMesAno10 = value; } }
        private int _histDiasCon10;
        public int HIST_DIASCON10 { get { return _histDiasCon10; } set { _histDiasCon10 = value; } }
        private DateTime _histDatPgto10;
        public DateTime HIST_DATPGTO10 { get { return _histDatPgto10; } set { _histDatPgto10 = value; } }
        private double _histConsumo10;
        public double HIST_CONSUMO10 { get { return _histConsumo10; } set { _histConsumo10 = value; } }
        private double _histLeitura10;
        public double HIST_LEITURA10 { get { return _histLeitura10; } set { _histLeitura10 = value; } }
        private double _histVlrFatu10;
        public double HIST_VLRFATU10 { get { return _histVlrFatu10; } set { _histVlrFatu10 = value; } }
        private int _histOcorren10;
        public int HIST_OCORREN10 { get { return _histOcorren10; } set { _histOcorren10 = value; } }

        private string _histMesAno11;
        public string HIST_MES_ANO11 { get { return _histMesAno11; } set { _histMesAno11 = value; } }
        private int _histDiasCon11;
        public int HIST_DIASCON11 { get { return _histDiasCon11; } set { _histDiasCon11 = value; } }
        private DateTime _histDatPgto11;
        public DateTime HIST_DATPGTO11 { get { return _histDatPgto11; } set { _histDatPgto11 = value; } }
        private double _histConsumo11;
        public double HIST_CONSUMO11 { get { return _histConsumo11; } set { _histConsumo11 = value; } }
        private double _histLeitura11;
        public double HIST_LEITURA11 { get { return _histLeitura11; } set { _histLeitura11 = value; } }
        private double _histVlrFatu11;
        public double HIST_VLRFATU11 { get { return _histVlrFatu11; } set { _histVlrFatu11 = value; } }
        private int _histOcorren11;
        public int HIST_OCORREN11 { get { return _histOcorren11; } set { _histOcorren11 = value; } }

        /// <summary>
        /// Slot 12 is the last and there is no thirteenth. Any move of values between slots is a
        /// property-by-property copy done by the caller.
        /// </summary>
        private string _histMesAno12;
        public string HIST_MES_ANO12 { get { return _histMesAno12; } set { _histMesAno12 = value; } }
        private int _histDiasCon12;
        public int HIST_DIASCON12 { get { return _histDiasCon12; } set { _histDiasCon12 = value; } }
        private DateTime _histDatPgto12;
        public DateTime HIST_DATPGTO12 { get { return _histDatPgto12; } set { _histDatPgto12 = value; } }
        private double _histConsumo12;
        public double HIST_CONSUMO12 { get { return _histConsumo12; } set { _histConsumo12 = value; } }
        private double _histLeitura12;
        public double HIST_LEITURA12 { get { return _histLeitura12; } set { _histLeitura12 = value; } }
        private double _histVlrFatu12;
        public double HIST_VLRFATU12 { get { return _histVlrFatu12; } set { _histVlrFatu12 = value; } }
        private int _histOcorren12;
        public int HIST_OCORREN12 { get { return _histOcorren12; } set { _histOcorren12 = value; } }
    }
}
