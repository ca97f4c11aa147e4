/*
 * Holds one string, toma, with no range check on its value.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class Toma3
    {
        public String toma { get; set; }

    }
}
