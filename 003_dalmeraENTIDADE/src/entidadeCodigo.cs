/*
 * Data holder made only of get/set properties. Flags, LIMITKWH and VALOR are strings, so callers
 * convert them. DATANOVA is the only nullable date and reads null when unset.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeCodigo
    {
        public string NUM { get; set; }
        public string DESCRI { get; set; }
        public string UN { get; set; }
        public string LIMITKWH { get; set; }        
        public string VALOR { get; set; }        
        public DateTime? DATANOVA { get; set; }        
        public string FLGCASC { get; set; }
        public string FLGPISCOF { get; set; }        
        public string FLGCONV115 { get; set; }        
        public string CLASCONV115 { get; set; }       
        public string SITUACAO { get; set; }        
        public string FLGSITUC { get; set; }        
        public string FLGPROC { get; set; }        
        public string FLGMEDIDOR { get; set; }        
        public string FLG_MEDIDORES { get; set; }        
        public string FLG_RAMAL { get; set; }        
        public string FLG_VERIFICAMEDIDOR { get; set; }        
        public string CTA_CRED_REC_ASS { get; set; }        
        public string CTA_CRED_REC_NASS { get; set; }        
        public string CTA_CRE_ARRE { get; set; }        
        public string CTA_DEB_ARRE { get; set; }        
        public string CTA_DEB_FAT { get; set; }        
        /// <summary>
        /// Each ID_* Int32 matches a CTA_* string with the same suffix. The class does not derive
        /// one from the other, and an unset ID reads 0.
        /// </summary>
        public Int32 ID_CTA_CRED_REC_ASS { get; set; }        
        public Int32 ID_CTA_CRED_REC_NASS { get; set; }        
        public Int32 ID_CTA_CRE_ARRE { get; set; }        
        public Int32 ID_CTA_DEB_ARRE { get; set; }        
        public Int32 ID_CTA_DEB_FAT { get; set; }

        /// <summary>
        /// CODCLASS and CODPROD are free strings and hold no reference to entidadeClasse or any
        /// other object.
        /// </summary>
        public string CODCLASS { get; set; }
        public string CODPROD { get; set; }
    }
}
