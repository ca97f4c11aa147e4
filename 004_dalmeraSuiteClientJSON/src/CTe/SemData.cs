/*
 * Holds only tpPer, unlike ComData, which adds dProg.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class SemData
    {
        public String tpPer { get; set; }
    }
}
