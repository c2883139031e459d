using System;
using System.IO;

namespace nfsecomum
{
    public static class GravaXmlPrefeitura
    {
        /// <summary>
        /// Guarda o XML da prefeitura em XmlPrefeitura/CNPJ/NUMERO.xml, na pasta do programa.
        /// </summary>
        public static void GravaXmlPrefeituraConsulta(string cnpj, string numero, string xml)
        {
            string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlPrefeitura", cnpj);
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, numero + ".xml"), xml);
        }
    }
}
