// Replaces the classes Cobranca and Valor of the NuGet package pix-payload-generator.net (not served here):
// only the members regraNegocioPIX calls.
namespace pix_payload_generator.net.Models.CobrancaModels
{
    using pix_payload_generator.net.Models.PayloadModels;

    public class Valor
    {
        // Amount as the payer sees it, with a dot before the cents (e.g. "123.45").
        public string Original { get; set; }
    }

    public class Cobranca
    {
        public Cobranca(string chave)
        {
            Chave = chave;
        }

        public string Chave { get; }

        public string SolicitacaoPagador { get; set; }

        public Valor Valor { get; set; }

        public Payload ToPayload(string txid, Merchant merchant)
        {
            return new Payload(this, txid, merchant);
        }
    }
}
