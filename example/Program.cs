using System;
using dalmera.BLL.Repositorio;
using dalmera.ENTIDADE;

namespace dalmera.Example
{
    // Calls the back end against the MariaDB configured in App.config and prints what comes back.
    public static class Program
    {
        public static int Main()
        {
            try
            {
                bool conectado = new repositorioGlobal().ConnectionGlobal();
                Console.WriteLine("ConnectionGlobal: " + conectado);
                if (!conectado) return 1;

                // insere um banco e lista os bancos cadastrados
                repositorioBanco bancos = new repositorioBanco();
                bancos.Insert(new entidadeBanco { NRBCO = "001", NRAG = "0001", NMBCO = "BANCO DO BRASIL", CIDADE = "BRASILIA", UF = "DF", TIPO = "A", ATIVO = "S" });
                foreach (entidadeBanco banco in bancos.Select(new entidadeBanco()))
                    Console.WriteLine("Banco " + banco.BAN_ID + ": " + banco.NRBCO + " " + banco.NRAG + " " + banco.NMBCO);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Example failed: " + ex.Message);
                return 1;
            }
        }
    }
}
