/*
 * Plain data pair: a double NUMNF value and a DATAPAG date.
 */
using System;

namespace dalmera.ENTIDADE.DTO
{
    public class dtoEnviarFaturasPagas 
    {
        public double NUMNF { get; set; }
        public DateTime DATAPAG { get; set; }
    }
}
