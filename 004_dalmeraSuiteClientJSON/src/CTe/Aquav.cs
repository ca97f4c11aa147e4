/*
 * Reached through InfModal.aquav; holds IList collections of Balsa and DetCont.
 */
using System.Collections.Generic;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Aquav
    {
        public IList<Balsa> balsa { get; set; }

        public IList<DetCont> detCont { get; set; }
    }
}
