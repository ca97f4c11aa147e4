using System.Data;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Imagens do código de barras e do PIX das faturas do grupo B (TEMP_FATURA_B_IMAGEPIXBARRAS):
    /// as mesmas operações de dalTempFaturaAImagePixBarras, na tabela do grupo B
    /// </summary>
    public class dalTempFaturaBImagePixBarras
    {
        /* Váriaveis*/
        private readonly dalTempFaturaAImagePixBarras objImagens = new dalTempFaturaAImagePixBarras("TEMP_FATURA_B_IMAGEPIXBARRAS");

        /* Métodos */
        /// <summary>
        /// Inclui as imagens da fatura
        /// </summary>
        public void Insert(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras)
        {
            objImagens.Insert(objTempFaturaBImagePixBarras);
        }

        /// <summary>
        /// Altera as imagens da fatura (NUMNF e NOMEMAQUINA)
        /// </summary>
        public void Update(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras)
        {
            objImagens.Update(objTempFaturaBImagePixBarras);
        }

        /// <summary>
        /// Exclui as imagens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras)
        {
            objImagens.Delete(objTempFaturaBImagePixBarras);
        }

        /// <summary>
        /// Imagens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempFaturaBImagePixBarras objTempFaturaBImagePixBarras)
        {
            return objImagens.Select(objTempFaturaBImagePixBarras);
        }
    }
}
