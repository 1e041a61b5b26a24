// Starts the stand-in INCM announcement service at the address in App.config, until stopped.
using System;
using System.Configuration;
using System.Threading;

namespace INCMService
{
    public static class Program
    {
        public static void Main()
        {
            Uri address = new Uri(ConfigurationManager.AppSettings["AnuncioServiceAddress"]);
            using (AnuncioService.Open(address))
            {
                Console.WriteLine("INCM announcement service stand-in listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
