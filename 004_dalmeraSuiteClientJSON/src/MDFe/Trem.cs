/*
 * Holds five string properties, xPref to qVag; dhTrem and qVag are never parsed as a date or a
 * number here.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class Trem
    {
        public String xPref { get; set; }

        public String dhTrem { get; set; }

        public String xOri { get; set; }

        public String xDest { get; set; }

        public String qVag { get; set; }
    }
}
