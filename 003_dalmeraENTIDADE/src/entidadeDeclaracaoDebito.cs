/*
 * Collects one record's header data: ANO, the CONS_ID and ZONA/LIVRO/CONTA keys, a name, two
 * parallel address blocks, documents and a due-date range. entidadeDeclaracaoDebitoFaturas repeats
 * CONS_ID, ZONA, LIVRO, CONTA and ANO with the same types, so those are the fields the two types
 * share.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDeclaracaoDebito
    {
        public int ANO { get; set; }
        public int CONS_ID { get; set; }
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public string ROTA { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// Each of the ten fields from UF through LOTE has a counterpart in the _ENTREGA block
        /// below, for example CIDADE with CID_ENTREGA and QUADRA with QUA_ENTREGA. The two blocks
        /// are not linked, so copying one into the other must be done field by field.
        /// </summary>
        public string UF { get; set; }
        public string CEP { get; set; }
        public string CIDADE { get; set; }
        public string DISTRITO { get; set; }
        public string BAIRRO { get; set; }
        public string END { get; set; }
        public string NUMERO { get; set; }
        public string COMPLE { get; set; }
        public string QUADRA { get; set; }
        public string LOTE { get; set; }
        public string UF_ENTREGA { get; set; }
        public string CEP_ENTREGA { get; set; }
        public string CID_ENTREGA { get; set; }
        public string DIS_ENTREGA { get; set; }
        public string BAI_ENTREGA { get; set; }
        public string END_ENTREGA { get; set; }
        public string NUM_ENTREGA { get; set; }
        public string COMPL_ENTREGA { get; set; }
        public string QUA_ENTREGA { get; set; }
        public string LOT_ENTREGA { get; set; }
        /// <summary>
        /// CPF, RG and INSC are strings, so leading zeros and any formatting are kept exactly as
        /// assigned.
        /// </summary>
        public string CPF { get; set; }
        public string RG { get; set; }
        public string INSC { get; set; }
        public string FASE { get; set; }
        public string TENSAO { get; set; }
        public string MEDIDOR { get; set; }
        public string AGRUPA { get; set; }
        /// <summary>
        /// Both bounds are non-nullable DateTime, and nothing enforces that DATAVENC_MENOR is not
        /// later than DATAVENC_MAIOR.
        /// </summary>
        public DateTime DATAVENC_MENOR { get; set; }
        public DateTime DATAVENC_MAIOR { get; set; }
    }
}
