/*
 * Seven string properties naming a column, its comment, key, length, schema, table and query.
 * CHARACTER_MAXIMUM_LENGTH is text, so callers parse it.
 */
namespace dalmera.ENTIDADE
{
    public class entidadeLocalizadorGeral
    {
        public string COLUMN_NAME { get; set; }
        public string COLUMN_COMMENT { get; set; }
        public string COLUMN_KEY { get; set; }
        public string CHARACTER_MAXIMUM_LENGTH { get; set; }
        public string TABLE_SCHEMA { get; set; }
        public string TABLE_NAME { get; set; }
        public string QUERY_NAME { get; set; }
    }
}
