namespace dalmera.Bancos.BancoDoBrasil.Entidade
{
    /// <summary>
    /// Resposta da consulta de um boleto do Banco do Brasil pelo número do título de cobrança
    /// </summary>
    public class ListarBoletoPorTituloDeCobrancaResult
    {
        public string dataRecebimentoTitulo { get; set; }
    }
}
