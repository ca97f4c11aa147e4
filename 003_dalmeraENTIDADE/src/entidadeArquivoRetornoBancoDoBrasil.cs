using System.Collections.Generic;

namespace dalmera.ENTIDADE
{
    public class entidadeArquivoRetornoBancoDoBrasil
    {

        public string indicadorContinuidade { get; set; }
        public List<ARBBResultBoleto> boletos { get; set; }
        public int quantidadeRegistros { get; set; }
        public int proximoIndice { get; set; }
    }
}
