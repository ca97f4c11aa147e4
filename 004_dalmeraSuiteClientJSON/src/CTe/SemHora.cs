/*
 * Holds only tpHor, unlike ComHora, which adds hProg.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class SemHora
    {

        public String tpHor { get; set; }
    }
}
