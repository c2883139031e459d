using System;
using System.IO;

namespace nfsecomum
{
    /// <summary>
    /// Log do integrador: cada linha com data e hora, no arquivo integrador.log da pasta do programa.
    /// </summary>
    public static class Log
    {
        private static readonly string Arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integrador.log");

        private static readonly object trava = new object();

        public static void WriteLine(string linha)
        {
            lock (trava)
            {
                File.AppendAllText(Arquivo, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + linha + Environment.NewLine);
            }
        }
    }
}
