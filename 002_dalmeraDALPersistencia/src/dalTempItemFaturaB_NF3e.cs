using System.Data;
using dalmera.ENTIDADE;

namespace dalmera.DAL.Persistencia
{
    /// <summary>
    /// Itens das faturas do grupo B no layout NF3e (TEMP_ITEM_FATURA_B_NF3E): as mesmas operações de dalTempItemFatura, nesta tabela
    /// </summary>
    public class dalTempItemFaturaB_NF3e
    {
        /* Váriaveis*/
        private readonly dalTempItemFatura objItens = new dalTempItemFatura("TEMP_ITEM_FATURA_B_NF3E");

        /* Métodos */
        /// <summary>
        /// Quantidade de itens pelos campos preenchidos
        /// </summary>
        public DataTable SelectCount(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            return objItens.SelectCount(Item(objTempItemFaturaB_NF3e));
        }

        /// <summary>
        /// Grava o item da fatura
        /// </summary>
        public void Execute(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            objItens.Execute(Item(objTempItemFaturaB_NF3e));
        }

        /// <summary>
        /// Itens pelos campos preenchidos
        /// </summary>
        public DataTable Select(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            return objItens.Select(Item(objTempItemFaturaB_NF3e));
        }

        /// <summary>
        /// Total por item (CODITEM) pelos campos preenchidos
        /// </summary>
        public DataTable Select_1(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            return objItens.Select_1(Item(objTempItemFaturaB_NF3e));
        }

        /// <summary>
        /// Exclui os itens pelos campos preenchidos
        /// </summary>
        public void Delete(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            objItens.Delete(Item(objTempItemFaturaB_NF3e));
        }

        /// <summary>
        /// O item com os mesmos campos, na entidade de dalTempItemFatura
        /// </summary>
        private static entidadeTempItemFatura Item(entidadeTempItemFaturaB_NF3e objTempItemFaturaB_NF3e)
        {
            return new entidadeTempItemFatura
            {
                COD = objTempItemFaturaB_NF3e.COD,
                NUMNF = objTempItemFaturaB_NF3e.NUMNF,
                DESCR = objTempItemFaturaB_NF3e.DESCR,
                VALOR_ITEM = objTempItemFaturaB_NF3e.VALOR_ITEM,
                CODITEM = objTempItemFaturaB_NF3e.CODITEM,
                TA = objTempItemFaturaB_NF3e.TA,
                REF = objTempItemFaturaB_NF3e.REF,
                MESANO = objTempItemFaturaB_NF3e.MESANO,
                CLASSE = objTempItemFaturaB_NF3e.CLASSE,
                ANOMES_FAT = objTempItemFaturaB_NF3e.ANOMES_FAT,
                UN = objTempItemFaturaB_NF3e.UN
            };
        }
    }
}
