/*
 * Groups several flat row holders for temporary item, occurrence and receipt tables, all
 * auto-properties with no logic. The item classes use double for VALOR_ITEM, while the receipt
 * classes use Decimal for amounts. Several classes carry a TABLE string beside their data that
 * nothing in them reads.
 */
using System;

namespace dalmera.ENTIDADE
{
    /// <summary>
    /// VALOR_ITEM is a double, and MESANO, REF and ANOMES_FAT are strings, so any date math happens
    /// in callers.
    /// </summary>
    public class entidadeTempItemFaturaB
    {
        public int COD { get; set; }
        public int NUMNF { get; set; }
        public string DESCR { get; set; }
        public double VALOR_ITEM { get; set; }
        public string CODITEM { get; set; }
        public string TA { get; set; }
        public string REF { get; set; }
        public string MESANO { get; set; }
        public string CLASSE { get; set; }
        public string ANOMES_FAT { get; set; }
        public string UN { get; set; }
    }

    /// <summary>
    /// Same members as entidadeTempItemFaturaB, but a separate type with no shared base. A value of
    /// one cannot be assigned to the other, so copying means setting each property.
    /// </summary>
    public class entidadeTempItemFaturaB_NF3e
    {
        public int COD { get; set; }
        public int NUMNF { get; set; }
        public string DESCR { get; set; }
        public double VALOR_ITEM { get; set; }
        public string CODITEM { get; set; }
        public string TA { get; set; }
        public string REF { get; set; }
        public string MESANO { get; set; }
        public string CLASSE { get; set; }
        public string ANOMES_FAT { get; set; }
        public string UN { get; set; }
    }

    /// <summary>
    /// MESANO_REF is an int here, while entidadeTempItemFaturaB keeps MESANO as a string.
    /// </summary>
    public class entidadeTempOcorrencias
    {
        public string NM_USUARIO { get; set; }
        public int MESANO_REF { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string ROTA { get; set; }
        public string NOME { get; set; }
        public string CODOCOR { get; set; }
        public string DESOCOR { get; set; }
    }

    /// <summary>
    /// Every amount is Decimal, which adds exactly in base ten, unlike the double VALOR_ITEM fields
    /// above. BANCO is an Int32 and NMBANCO its text, and each is set separately.
    /// </summary>
    public class entidadeTempRecbtos
    {
        public Int32 TIPO { get; set; }
        public DateTime DATAPAG { get; set; }
        public string CLASSE { get; set; }
        public string TA { get; set; }
        public Int32 BANCO { get; set; }
        public string NMBANCO { get; set; }
        public Decimal KWH_FAT { get; set; }
        public Decimal CONSUMO { get; set; }
        public Decimal BANDEIRA { get; set; }
        public Decimal ICMS { get; set; }
        public Decimal REATIVO { get; set; }
        public Decimal TIP { get; set; }
        public Decimal DIF_ELTRBR { get; set; }
        public Decimal ECE { get; set; }
        public Decimal ICMS_ECE { get; set; }
        public Decimal MULTA_ECE { get; set; }
        public Decimal PIS { get; set; }
        public Decimal COFINS { get; set; }
        public Decimal ICMSPISCOF { get; set; }
        public Decimal TAXADOS { get; set; }
        public Decimal DIVERSOS { get; set; }
        public Decimal CONVENIOS { get; set; }
        public Decimal RETENCAO { get; set; }
        public Decimal VKWH_DEV_P { get; set; }
        public Decimal VKWH_DEV_FP { get; set; }
        public Decimal VKWH_UTR_P { get; set; }
        public Decimal VKWH_UTR_FP { get; set; }
        public Decimal ICMS_ST { get; set; }
        public Decimal PIS_ST { get; set; }
        public Decimal COFINS_ST { get; set; }
        public Decimal REVERSO { get; set; }
        public Decimal REVERSOIMPORTE { get; set; }
        /// <summary>
        /// TOTAL is stored, not computed: the class does not sum the other Decimal fields, so
        /// callers keep it consistent.
        /// </summary>
        public Decimal TOTAL { get; set; }
        public string TABLE { get; set; }


    }

    /// <summary>
    /// Smaller per-day, per-bank version of entidadeTempRecbtos with no TIPO, CLASSE or TA.
    /// ARREDON, SOBTAXA, ILUM and ENCARGOS replace most of that class's Decimal columns.
    /// </summary>
    public class entidadeTempRecbtosDiaBanco
    {
        public DateTime DATAPAG { get; set; }
        public Int32 BANCO { get; set; }
        public string NMBANCO { get; set; }
        public Decimal KWH_FAT { get; set; }
        public Decimal CONSUMO { get; set; }
        public Decimal ARREDON { get; set; }
        public Decimal SOBTAXA { get; set; }
        public Decimal ILUM { get; set; }
        public Decimal ENCARGOS { get; set; }
        public Decimal DIVERSOS { get; set; }
        public Decimal CONVENIOS { get; set; }
        public Decimal TAXADOS { get; set; }
        public Decimal TOTAL { get; set; }
        public string TABLE { get; set; }

    }

    /// <summary>
    /// Code and value pair with a TABLE tag; VALOR is Decimal, and nothing rejects a null CODIGO.
    /// </summary>
    public class entidadeTempRecbtosDiaBancoItens
    {
        public string CODIGO { get; set; }
        public Decimal VALOR { get; set; }
        public string TABLE { get; set; }
    }

    /// <summary>
    /// Same as entidadeTempRecbtosDiaBancoItens with TIPO and DATAPAG added.
    /// </summary>
    public class entidadeTempRecbtosItens
    {
        public Int32 TIPO { get; set; }
        public DateTime DATAPAG { get; set; }
        public string CODIGO { get; set; }
        public Decimal VALOR { get; set; }
        public string TABLE { get; set; }
        
    }

    /// <summary>
    /// Accounting line holding DEBITO and CREDITO Decimals plus the source VALOR. The class neither
    /// balances nor derives them, and ZONA, LIVRO and ZLCONTA are kept as separate strings.
    /// </summary>
    public class entidadeTempRecbtosItensContabilidade
    {
        public string CONTA { get; set; }
        public DateTime DATA { get; set; }
        public string LOTE { get; set; }
        public string CCUSTO { get; set; }
        public string HISTORICO { get; set; }
        public Decimal DEBITO { get; set; }
        public Decimal CREDITO { get; set; }
        public string REGSOC { get; set; }
        public string TIPO { get; set; }
        public DateTime DATAPAG { get; set; }
        public string CODIGO { get; set; }
        public Decimal VALOR { get; set; }
        public string GRUPO { get; set; }
        public string CLASSE { get; set; }
        public string TABLE { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string ZLCONTA { get; set; }

    }
}
