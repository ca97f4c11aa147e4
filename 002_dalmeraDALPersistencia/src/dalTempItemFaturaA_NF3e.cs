using System.Data;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo A no layout NF3e (TEMP_ITEM_FATURA_A_NF3E): as mesmas operações de dalTempItemFatura, nesta tabela
    /// </summary>
    public class dalTempItemFaturaA_NF3e
    {
        /* Váriaveis*/
        private readonly dalTempItemFatura objItens = new dalTempItemFatura("TEMP_ITEM_FATURA_A_NF3E");

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            return objItens.SelectCount(Item(objTempItemFaturaA_NF3e));
        }

        /// <summary>
        /// Grava o item da fatura
        /// </summary>
        public void Execute(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            objItens.Execute(Item(objTempItemFaturaA_NF3e));
        }

        /// <summary>
        /// Itens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            return objItens.Select(Item(objTempItemFaturaA_NF3e));
        }

        /// <summary>
        /// Total por item (CODITEM) pelos campos preenchidos
        /// </summary>
        public DataTable Select_1(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            return objItens.Select_1(Item(objTempItemFaturaA_NF3e));
        }

        /// <summary>
        /// Exclui os itens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            objItens.Delete(Item(objTempItemFaturaA_NF3e));
        }

        /// <summary>
        /// O item com os mesmos campos, na entidade de dalTempItemFatura
        /// </summary>
        private static entidadeTempItemFatura Item(entidadeTempItemFaturaA_NF3e objTempItemFaturaA_NF3e)
        {
            return new entidadeTempItemFatura
            {
                COD = objTempItemFaturaA_NF3e.COD,
                NUMNF = objTempItemFaturaA_NF3e.NUMNF,
                DESCR = objTempItemFaturaA_NF3e.DESCR,
                VALOR_ITEM = objTempItemFaturaA_NF3e.VALOR_ITEM,
                CODITEM = objTempItemFaturaA_NF3e.CODITEM,
                TA = objTempItemFaturaA_NF3e.TA,
                REF = objTempItemFaturaA_NF3e.REF,
                MESANO = objTempItemFaturaA_NF3e.MESANO,
                CLASSE = objTempItemFaturaA_NF3e.CLASSE,
                ANOMES_FAT = objTempItemFaturaA_NF3e.ANOMES_FAT,
                UN = objTempItemFaturaA_NF3e.UN
            };
        }
    }
}
