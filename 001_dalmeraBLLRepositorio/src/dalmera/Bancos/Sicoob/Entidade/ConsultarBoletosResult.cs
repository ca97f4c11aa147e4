namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta da consulta de um boleto no Sicoob
    /// </summary>
    public class ConsultarBoletosResult
    {
        public Resultado resultado { get; set; }

        public class Resultado
        {
            public string situacaoBoleto { get; set; }
        }
    }
}
