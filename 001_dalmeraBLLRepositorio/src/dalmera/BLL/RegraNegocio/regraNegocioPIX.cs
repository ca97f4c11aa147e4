/*
 * Builds the PIX copy-and-paste payload text for a charge from the key, merchant name and city,
 * amount text and transaction id, using the pix_payload_generator library.
 */
using pix_payload_generator.net.Models.CobrancaModels;
using pix_payload_generator.net.Models.PayloadModels;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioPIX
    {
        public string GerarPix(string strChave_Pix, string strEmpresa_Nome, string strEmpresa_Cidade, string strValorTotal, string strTxtId)
        {
            string retorno = string.Empty;
            // The amount is passed through as given text, so its format is up to the caller; the
            // payer message is left empty.
            var cob = new Cobranca(strChave_Pix)
            {
                SolicitacaoPagador = "",
                Valor = new Valor()
                {
                    Original = strValorTotal
                }
            };

            var payload = cob.ToPayload(strTxtId, new Merchant(strEmpresa_Nome, strEmpresa_Cidade));

            var payloadQrCodePix = payload.GenerateStringToQrCode();
            retorno = payloadQrCodePix;

            return retorno;
        }
    }
}
