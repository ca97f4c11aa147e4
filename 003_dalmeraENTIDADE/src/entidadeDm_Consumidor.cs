/*
 * Data-only record with no logic: long identifiers, the text codes Zona, Livro, Conta and Grupo,
 * integer class and photo values, address parts, consumption averages and an Atualizacao
 * timestamp, each a public get/set property.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeDm_Consumidor
    {
        public long ID { get; set; }
        public long RotaItemId { get; set; }
        public long Consumidor { get; set; }
        public long UC { get; set; }
        public string Nome { get; set; }
        public long Sequencia { get; set; }
        public string Zona { get; set; }
        public string Livro { get; set; }
        public string Conta { get; set; }
        public string Grupo { get; set; }
        public string Situacao { get; set; }
        public int Classe { get; set; }
        /// <summary>
        /// FotoObrigatoria is an int, not a bool, and this class puts no range on it.
        /// </summary>
        public int FotoObrigatoria { get; set; }
        public int SubClasse { get; set; }
        public string EnderecoRua { get; set; }
        public string EnderecoNumero { get; set; }
        public string EnderecoComplemento { get; set; }
        /// <summary>
        /// EnderecoCEP is a long, so leading zeros are not kept and must be restored when the value
        /// is formatted.
        /// </summary>
        public long EnderecoCEP { get; set; }
        public string EnderecoBairro { get; set; }
        public string EnderecoCidade { get; set; }
        public string EnderecoUF { get; set; }
        public int MediaConsumoPercentual { get; set; }
        public long MediaConsumoMensal { get; set; }
        public long MediaConsumoMenor { get; set; }
        public long MediaConsumoMaior { get; set; }
        public string Numero_Caixa { get; set; }
        /// <summary>
        /// Atualizacao is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Atualizacao { get; set; }
    }
}
