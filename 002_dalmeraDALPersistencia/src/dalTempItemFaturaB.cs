using System.Data;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo B (TEMP_ITEM_FATURA_B): as mesmas operações de dalTempItemFatura, nesta tabela
    /// </summary>
    public class dalTempItemFaturaB
    {
        /* Váriaveis*/
        private readonly dalTempItemFatura objItens = new dalTempItemFatura("TEMP_ITEM_FATURA_B");

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            return objItens.SelectCount(Item(objTempItemFaturaB));
        }

        /// <summary>
        /// Grava o item da fatura
        /// </summary>
        public void Execute(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            objItens.Execute(Item(objTempItemFaturaB));
        }

        /// <summary>
        /// Itens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            return objItens.Select(Item(objTempItemFaturaB));
        }

        /// <summary>
        /// Total por item (CODITEM) pelos campos preenchidos
        /// </summary>
        public DataTable Select_1(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            return objItens.Select_1(Item(objTempItemFaturaB));
        }

        /// <summary>
        /// Exclui os itens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            objItens.Delete(Item(objTempItemFaturaB));
        }

        /// <summary>
        /// O item com os mesmos campos, na entidade de dalTempItemFatura
        /// </summary>
        private static entidadeTempItemFatura Item(entidadeTempItemFaturaB objTempItemFaturaB)
        {
            return new entidadeTempItemFatura
            {
                COD = objTempItemFaturaB.COD,
                NUMNF = objTempItemFaturaB.NUMNF,
                DESCR = objTempItemFaturaB.DESCR,
                VALOR_ITEM = objTempItemFaturaB.VALOR_ITEM,
                CODITEM = objTempItemFaturaB.CODITEM,
                TA = objTempItemFaturaB.TA,
                REF = objTempItemFaturaB.REF,
                MESANO = objTempItemFaturaB.MESANO,
                CLASSE = objTempItemFaturaB.CLASSE,
                ANOMES_FAT = objTempItemFaturaB.ANOMES_FAT,
                UN = objTempItemFaturaB.UN
            };
        }
    }
}
