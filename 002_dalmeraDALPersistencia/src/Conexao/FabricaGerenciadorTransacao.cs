/*
 * Builds the transaction manager for a database kind, handing it the connection string the current
 * thread stored in ConexaoBD; only MySql is handled and any other value throws.
 */
using System;

namespace dalmera.DAL.Conexao
{
    public static class FabricaGerenciadorTransacao
    {
        public static IGerenciadorTransacao GetGerenciador(TipoBDGerenciador tipoBDGerenciador)
        {
            switch (tipoBDGerenciador)
            {
                case TipoBDGerenciador.MySql:
                    return new GerenciadorTransacaoMySql(ConexaoBD.StringConexao);
                default:
                    throw new NotSupportedException("Gerenciador não suportado: " + tipoBDGerenciador);
            }
        }
    }
}
