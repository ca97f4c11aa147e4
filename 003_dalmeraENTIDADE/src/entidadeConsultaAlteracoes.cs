/*
 * Describes one column (name, length, precision, scale, comment) together with its schema, table,
 * table comment and query name.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeConsultaAlteracoes
    {
        public string COLUMN_NAME { get; set; }
        /// <summary>
        /// Length, precision and scale are strings, so any numeric use needs parsing and must allow
        /// for null.
        /// </summary>
        public string CHARACTER_MAXIMUM_LENGTH { get; set; }
        public string NUMERIC_PRECISION { get; set; }
        public string NUMERIC_SCALE { get; set; }
        public string COLUMN_COMMENT { get; set; }
        public string TABLE_SCHEMA { get; set; }
        public string TABLE_NAME { get; set; }
        public string TABLE_COMMENT { get; set; }
        public string QUERY_NAME { get; set; }
    }
}
