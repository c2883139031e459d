using System;
using System.IO;
using System.Linq;

namespace Funcoes
{
    public static class FunGenericas
    {
        /// <summary>
        /// Lê em NumeroNotaPrefeitura.txt, na pasta do programa, a linha "CNPJ=true|false" do
        /// prestador. Um CNPJ sem linha lê false.
        /// </summary>
        public static bool CarregaParamNumeroNotaPrefeitura(string cnpj)
        {
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NumeroNotaPrefeitura.txt");
            if (!File.Exists(arquivo))
                return false;

            string linha = File.ReadAllLines(arquivo).Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(cnpj + "="));
            return linha != null && linha.Substring(cnpj.Length + 1).Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
