/*
 * Log row for a bill action holding the screen, account keys, user, note number and value, AnoMes,
 * group, observation, type and DataHora.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeLog_NF
    {
        public int IdLog { get; set; }
        public string Tela { get; set; }
        public string Zona { get; set; }
        public string Livro { get; set; }
        public string Conta { get; set; }
        public string Usuario { get; set; }
        /// <summary>
        /// NumeroNota is a double while ValorNota is a decimal, so the amount keeps exact cents.
        /// </summary>
        public double NumeroNota { get; set; }
        public decimal ValorNota { get; set; }
        public int AnoMes { get; set; }
        public string Grupo { get; set; }
        public string Observacao { get; set; }
        public string Tipo { get; set; }
        public System.DateTime DataHora { get; set; }
    }
}
