namespace dalmera.Bancos.Bradesco.Security
{
    /// <summary>
    /// JWT assinado (RS256) que o Bradesco troca por um token, com os valores que vão também nos cabeçalhos X-Brad-* do registro
    /// </summary>
    public class SignedAssertion
    {
        public string Assertion { get; set; }
        public string Timestamp { get; set; }
        public long Iat { get; set; }
        public long Jti { get; set; }
        public long Exp { get; set; }
    }
}
