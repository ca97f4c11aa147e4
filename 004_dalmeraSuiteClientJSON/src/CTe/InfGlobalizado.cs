/*
 * Holds one free-text string, xObs.
 */
using System;

namespace dalmera.SuiteClient.JSON.CTe
{
    public class InfGlobalizado
    {
        public String xObs { get; set; }

    }
}
