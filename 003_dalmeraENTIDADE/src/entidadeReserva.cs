/*
 * Holds NUMNF, MESANO, ZONA, LIVRO, CONTA, VALORTOT and VALORLIQ with the same names and types as
 * in entidadeNssFaturasNet, plus FLGST, BANARREC and DATARES, as plain get/set properties. There
 * is no shared base type or conversion method, so filling one class from the other is a
 * member-by-member copy.
 */
using System;

namespace dalmera.ENTIDADE
{
    public class entidadeReserva
    {
        private double _numnf;
        public double NUMNF
        {
            get { return _numnf; }
            set { _numnf = value; }
        }

        private string _mesano;
        public string MESANO
        {
            get { return _mesano; }
            set { _mesano = value; }
        }

        private string _zona;
        public string ZONA
        {
            get { return _zona; }
            set { _zona = value; }
        }

        private string _livro;
        public string LIVRO
        {
            get { return _livro; }
            set { _livro = value; }
        }

        private string _conta;
        public string CONTA
        {
            get { return _conta; }
            set { _conta = value; }
        }

        private string _flgst;
        public string FLGST
        {
            get { return _flgst; }
            set { _flgst = value; }
        }

        private int _banarrec;
        public int BANARREC
        {
            get { return _banarrec; }
            set { _banarrec = value; }
        }

        private DateTime _datares;
        public DateTime DATARES
        {
            get { return _datares; }
            set { _datares = value; }
        }

        /// <summary>
        /// decimal like its namesake in entidadeNssFaturasNet, so a copy between them is exact and
        /// needs no cast. VALORLIQ is not derived from it.
        /// </summary>
        private decimal _valortot;
        public decimal VALORTOT
        {
            get { return _valortot; }
            set { _valortot = value; }
        }

        private decimal _valorliq;
        public decimal VALORLIQ
        {
            get { return _valorliq; }
            set { _valorliq = value; }
        }
    }
}
