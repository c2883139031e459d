// Does the integrator's part, and no more: loads the plug-in as an IPluginSolucao, reads the request
// envelope from a file and prints the plug-in's reply.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using nfsecomum;

namespace exemplo
{
    public static class Exemplo
    {
        /// <summary>
        /// Printed to standard error whenever the argument count or the command is not accepted,
        /// after which Main returns 2.
        /// </summary>
        private const string Uso = "exemplo.exe enviar|enviar-sincrono|consultar-lote|consultar-rps|consultar-nfse|cancelar ENVELOPE.xml URL [PFX SENHA]";

        public static int Main(string[] args)
        {
            // Exactly three or five arguments are accepted: command, envelope file and URL,
            // optionally followed by PFX path and password. Four is refused, so a PFX path without
            // its password never reaches the certificate constructor.
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine(Uso);
                return 2;
            }

            IPluginSolucao plugin = new plugins.plugin_salvador();
            // All four start as empty strings because C# requires ref arguments to be definitely
            // assigned. If the plug-in leaves resposta untouched, an empty line is printed.
            string versao = "", producao = "", homologacao = "", resposta = "";
            plugin.Versao(ref versao);
            plugin.RetornaURLs(ref producao, ref homologacao);
            Console.WriteLine("Versao: " + versao);
            Console.WriteLine("URLs: produção " + producao + ", homologação " + homologacao);

            // The certificate is loaded before the command is checked, so a bad PFX path or
            // password throws here even for an unknown command, and nothing catches it.
            X509Certificate2 certificado = args.Length == 5 ? new X509Certificate2(args[3], args[4]) : null;
            string url = args[2];
            switch (args[0])
            {
                case "enviar": plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), url, certificado, ref resposta); break;
                // Passes 5 as tentativas and 2 as intervalo.
                case "enviar-sincrono": plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), url, certificado, 5, 2, ref resposta); break;
                case "consultar-lote": plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[1]), url, certificado, ref resposta); break;
                case "consultar-rps": plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[1]), url, certificado, ref resposta); break;
                case "consultar-nfse": plugin.BeltaroConsultarNfse(Le<BeltaroConsultarNfseEnvio>(args[1]), url, certificado, ref resposta); break;
                case "cancelar": plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[1]), url, certificado, ref resposta); break;
                default: Console.Error.WriteLine(Uso); return 2;
            }
            Console.WriteLine(resposta);
            return 0;
        }

        /// <summary>
        /// Deserializes the whole file as T. The root element's name and namespace must match T's
        /// mapping, or XmlSerializer throws InvalidOperationException. The using block closes the
        /// stream even when deserialization fails.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (FileStream leitor = File.OpenRead(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }
    }
}
