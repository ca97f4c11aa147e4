/*
 * Holds one record of numeric balances for a unit identified by ZONA/LIVRO/CONTA and the
 * CONS_ID/UNID_ID pair, stored as independent doubles with no computation. Most quantities come in
 * groups of four: a total plus _PONTA, _INTERMEDIARIO and a fora-ponta part. The last is spelled
 * FORA_PONTA in some groups and FORAPONTA in others, so code that builds property names must match
 * each spelling. Nothing keeps the three parts summing to the total.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeGDCompensacao
    {
        public string ZONA { get; set; }
        public string LIVRO { get; set; }
        public string CONTA { get; set; }
        public int CONS_ID { get; set; }
        public int UNID_ID { get; set; }
        /// <summary>
        /// Each double defaults to 0, so a group that was never filled reads as zeros and cannot be
        /// told apart from real zero amounts.
        /// </summary>
        public double SALDO_ANTERIOR { get; set; }
        public double SALDO_ANTERIOR_PONTA { get; set; }
        public double SALDO_ANTERIOR_INTERMEDIARIO { get; set; }
        public double SALDO_ANTERIOR_FORA_PONTA { get; set; }
        public double CONSUMO { get; set; }
        public double CONSUMO_PONTA { get; set; }
        public double CONSUMO_INTERMEDIARIO { get; set; }
        public double CONSUMO_FORAPONTA { get; set; }
        public double INJETADO { get; set; }
        public double INJETADO_PONTA { get; set; }
        public double INJETADO_INTERMEDIARIO { get; set; }
        public double INJETADO_FORAPONTA { get; set; }
        public double TRANSFERENCIA_OUTRO { get; set; }
        public double TRANSFERENCIA_OUTRO_PONTA { get; set; }
        public double TRANSFERENCIA_OUTRO_INTERMEDIARIO { get; set; }
        public double TRANSFERENCIA_OUTRO_FORA_PONTA { get; set; }
        public double TRANSFERENCIA_SUPRIDORA { get; set; }
        public double TRANSFERENCIA_SUPRIDORA_PONTA { get; set; }
        public double TRANSFERENCIA_SUPRIDORA_INTERMEDIARIO { get; set; }
        public double TRANSFERENCIA_SUPRIDORA_FORA_PONTA { get; set; }
        public double RECEBIDO_TRANSFERENCIA { get; set; }
        public double RECEBIDO_TRANSFERENCIA_PONTA { get; set; }
        public double RECEBIDO_TRANSFERENCIA_INTERMEDIARIO { get; set; }
        public double RECEBIDO_TRANSFERENCIA_FORA_PONTA { get; set; }
        public double COMPENSACAO_MES { get; set; }
        public double COMPENSACAO_MES_PONTA { get; set; }
        public double COMPENSACAO_MES_INTERMEDIARIO { get; set; }
        public double COMPENSACAO_MES_FORAPONTA { get; set; }
        public double SALDO_ATUAL { get; set; }
        public double SALDO_ATUAL_PONTA { get; set; }
        public double SALDO_ATUAL_INTERMEDIARIO { get; set; }
        public double SALDO_ATUAL_FORA_PONTA { get; set; }
        /// <summary>
        /// Both dates are non-nullable and read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime DATA_LEITURA { get; set; }
        public DateTime DATA_FATURAMENTO { get; set; }
        /// <summary>
        /// ANOMES_FAT is an int here but a string in entidadeConvenios, so moving values between
        /// the two needs a conversion.
        /// </summary>
        public int ANOMES_FAT { get; set; }
        /// <summary>
        /// CONSUMO_MES_POSTERIOR stands alone, with no per-period parts.
        /// </summary>
        public double CONSUMO_MES_POSTERIOR { get; set; }


    }
}
