/*
 * Holds only RNTRC, a string property whose content is never checked.
 */
using System;

namespace dalmera.SuiteClient.JSON.MDFe
{
    public class InfANTT
    {
        public String RNTRC { get; set; }
    }
}
