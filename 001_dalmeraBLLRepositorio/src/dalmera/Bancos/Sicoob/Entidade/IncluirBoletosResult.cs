using System.Collections.Generic;

namespace dalmera.Bancos.Sicoob.Entidade
{
    /// <summary>
    /// Resposta do registro de um boleto no Sicoob: o resultado, ou as mensagens de erro
    /// </summary>
    public class IncluirBoletosResult
    {
        public List<MensagemSicoob> mensagens { get; set; }
        public Resultado resultado { get; set; }

        public class Resultado
        {
            public long nossoNumero { get; set; }
            public string codigoBarras { get; set; }
            public string linhaDigitavel { get; set; }
            public string qrCode { get; set; }
        }
    }
}
