/*
 * Carries six values with no behaviour: an int ID and five strings, which stay null until
 * assigned.
 */
namespace dalmera.ENTIDADE
{
   public  class entidadeConv115
    {

       public  int ID { set; get; }
       public  string SEQUENCIA { set; get; }
       public  string CODIGOVLR { set; get; }
       public  string CODIGOQTDE { set; get; }
       public  string DESCRI { set; get; }
       public  string BXRENDA { set; get; }

    }
}
