/*
 * Keeps, separately for each thread, the connection string chosen by SetarConexaoBanco, looked up
 * in settings under the enum value's name; a missing or empty value throws
 * ConfigurationErrorsException. FabricaGerenciadorTransacao reads the string through
 * StringConexao, so the setter must run first on the same thread.
 */
using System;
using System.Configuration;
using dalmera.ENTIDADE.Global;

namespace dalmera.DAL.Conexao
{
    /// <summary>
    /// Aponta para o banco de dados a ser utilizado pela thread atual
    /// </summary>
    public class ConexaoBD
    {
        [ThreadStatic]
        private static string stringConexao;

        public static string StringConexao
        {
            get { return stringConexao; }
        }

        public void SetarConexaoBanco(TipoBDConexao tipoBDConexao)
        {
            string valor = AppSettingsWrapper.GetValue(tipoBDConexao.ToString());

            if (string.IsNullOrEmpty(valor))
                throw new ConfigurationErrorsException("String de conexão '" + tipoBDConexao + "' não configurada.");

            stringConexao = valor;
        }
    }
}
