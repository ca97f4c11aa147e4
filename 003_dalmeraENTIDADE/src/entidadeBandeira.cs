using System;

namespace dalmera.ENTIDADE
{
    public class entidadeBandeira
    {
        public int ID { get; set; }
        public int IDTIPO_BANDEIRA { get; set; }
        public DateTime VIGENCIA { get; set; }
        public double VALOR { get; set; }
        //'V' = vigente, 'C' = cancelado
        public string SITUACAO { get; set; }
        public int IDUSUARIOS { get; set; }
        //Receita = 1 - Convencional
        //Valor obtido de Classe = CLASSE na tabela CLASSEB da ANEEL
        //por isso inteiro, para fazer a correlação dos dados
        public int CLASSE { get; set; }
        /// <summary>
        /// The _BX pair is nullable while IDTIPO_BANDEIRA and VALOR are not. Null here means no
        /// value was given.
        /// </summary>
        public int? IDTIPO_BANDEIRA_BX { get; set; }

        public double? VALOR_BX { get; set; }

        /// <summary>
        /// APROVACAO defaults to false until it is set.
        /// </summary>
        public bool APROVACAO { get; set; }
    }
}
