/*
 * Models a Pix charge listing. The root holds the query CPPDSParametros, with its CPPDSPaginacao,
 * and a list of CPPDSCob. Each CPPDSCob carries a CPPDSCalendario, a CPPDSDevedor, a CPPDSValor
 * and a list of CPPDSPix, each with its own CPPDSPagador. Lists and nested objects start as null.
 */
using System;
using System.Collections.Generic;

namespace dalmera.ENTIDADE
{
    public class entidadeConsultarPixPorDataSicoob
    {
        public CPPDSParametros parametros { get; set; }
        public List<CPPDSCob> cobs { get; set; }
    }

    public class CPPDSCalendario
    {
        public DateTime criacao { get; set; }
        /// <summary>
        /// expiracao is a bare int, and this class does not fix its unit.
        /// </summary>
        public int expiracao { get; set; }
    }

    public class CPPDSParametros
    {
        public DateTime inicio { get; set; }
        public DateTime fim { get; set; }
        public string status { get; set; }
        public CPPDSPaginacao paginacao { get; set; }
    }

    public class CPPDSCob
    {
        public string brcode { get; set; }
        public string txid { get; set; }
        public CPPDSCalendario calendario { get; set; }
        public string status { get; set; }
        public CPPDSDevedor devedor { get; set; }
        public string chave { get; set; }
        public CPPDSValor valor { get; set; }
        public bool permiteAlteracao { get; set; }
        /// <summary>
        /// infoAdicionais and devolucoes are List&lt;Object&gt;, so their items have no fixed shape
        /// and must be cast or inspected by whoever reads them.
        /// </summary>
        public List<Object> infoAdicionais { get; set; }
        public string payloadURL { get; set; }
        public List<CPPDSPix> pix { get; set; }
    }

    public class CPPDSDevedor
    {
        public string cpf { get; set; }
        public string nome { get; set; }
    }

    
    public class CPPDSPagador
    {
        public string nome { get; set; }
        public string cnpj { get; set; }
    }

    public class CPPDSPix
    {
        public string endToEndId { get; set; }
        public string txid { get; set; }
        /// <summary>
        /// valor here and CPPDSValor.original are strings, so they must be parsed before any
        /// arithmetic.
        /// </summary>
        public string valor { get; set; }
        public DateTime horario { get; set; }
        public string nomePagador { get; set; }
        public CPPDSPagador pagador { get; set; }
        public List<Object> devolucoes { get; set; }
    }

    public class CPPDSValor
    {
        public string original { get; set; }
        public int modalidadeAlteracao { get; set; }
    }

    public class CPPDSPaginacao
    {
        /// <summary>
        /// Paging counts are plain ints, and nothing checks that paginaAtual stays within
        /// quantidadeDePaginas.
        /// </summary>
        public int paginaAtual { get; set; }
        public int itensPorPagina { get; set; }
        public int quantidadeDePaginas { get; set; }
        public int quantidadeTotalDeItens { get; set; }
    }
}
