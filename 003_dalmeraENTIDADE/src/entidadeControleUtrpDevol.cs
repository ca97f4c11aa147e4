/*
 * Same members as entidadeContrato, minus DESCRI and plus an entidadeCODIGO reference. Each key
 * has an _OLD twin that callers set themselves.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeControleUtrpDevol
    {
        public string CODIGO { get; set; }
        /// <summary>
        /// Reads and writes the entidadecodigo field declared further down; it starts null and is
        /// not synced with CODIGO.
        /// </summary>
        public entidadeCodigo entidadeCODIGO { get => entidadecodigo; set => entidadecodigo = value; }

        public string CODIGO_OLD { get; set; }
        public double VALOR { get; set; }
        public DateTime REFERENCIA { get; set; }
        public DateTime REFERENCIA_OLD { get; set; }
        public string TA { get; set; }
        public Int32 CONS_ID { get; set; }
        public Int32 CONS_ID_OLD { get; set; }
        public Int32 UNID_ID { get; set; }
        public Int32 UNID_ID_OLD { get; set; }

        entidadeCodigo entidadecodigo;
    }
}
