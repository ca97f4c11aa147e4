using System;
using dalmera.BLL.Repositorio;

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
                return conectado ? 0 : 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ConnectionGlobal failed: " + ex.Message);
                return 1;
            }
        }
    }
}
