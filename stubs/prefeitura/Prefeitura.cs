// Stand-in for the city's NFS-e web services (EnvioLoteRPS, ConsultaLoteRPS, ConsultaNfseRPS,
// ConsultaNfse), which cannot be reached from here. It is not the city's system: a small
// replacement, on loopback only, that answers the four SOAP 1.1 operations the plug-in calls,
// keeping the lotes it accepts in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;

namespace prefeitura
{
    public class Prefeitura
    {
        private const string NS = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";

        private class Nfse
        {
            public string Cnpj, Protocolo, Numero, CodigoVerificacao, DataEmissao, RpsNumero, RpsSerie, RpsTipo, OptanteSimplesNacional;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly object trava = new object();
        private readonly List<Nfse> notas = new List<Nfse>();
        /// <summary>
        /// Lotes, notes and both counters live only in memory in this stub, so protocols and NFS-e
        /// numbers start again from 1 whenever the process restarts, unlike the city's service,
        /// which does not hand out an NFS-e number twice.
        /// </summary>
        private int ultimoProtocolo, ultimaNfse;

        /// <summary>
        /// Os lotes aceitos, como chegaram.
        /// </summary>
        public readonly List<XmlDocument> Lotes = new List<XmlDocument>();

        public static void Main(string[] args)
        {
            Prefeitura prefeitura = new Prefeitura(args.Length > 0 ? args[0] : "http://localhost:8080/rps/");
            prefeitura.Start();
            Console.WriteLine("Prefeitura (stand-in) em " + string.Join(" ", prefeitura.listener.Prefixes));
            Thread.Sleep(Timeout.Infinite);
        }

        public Prefeitura(string prefixo)
        {
            string host = new Uri(prefixo).Host;
            IPAddress ip;
            if (host != "localhost" && !(IPAddress.TryParse(host.Trim('[', ']'), out ip) && IPAddress.IsLoopback(ip)))
                throw new ArgumentException("Only a loopback prefix is served: " + prefixo);
            listener.Prefixes.Add(prefixo);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Responde(contexto));
            }
        }

        private void Responde(HttpListenerContext contexto)
        {
            HttpListenerResponse resposta = contexto.Response;
            try
            {
                string servico = contexto.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Last().ToLowerInvariant();
                XmlDocument soap = new XmlDocument();
                soap.Load(contexto.Request.InputStream);
                string xml = soap.SelectSingleNode("/*/*[local-name()='Body']/*/*").InnerText;

                string operacao, resultado;
                switch (servico)
                {
                    case "envioloterps.svc": operacao = "EnviarLoteRPS"; resultado = EnviarLoteRps(xml); break;
                    case "consultaloterps.svc": operacao = "ConsultarLoteRPS"; resultado = ConsultarLoteRps(xml); break;
                    case "consultanfserps.svc": operacao = "ConsultarNfseRPS"; resultado = ConsultarNfseRps(xml); break;
                    case "consultanfse.svc": operacao = "ConsultarNfse"; resultado = ConsultarNfse(xml); break;
                    default: resposta.StatusCode = 404; resposta.Close(); return;
                }

                string envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                    "<" + operacao + "Response xmlns=\"http://tempuri.org/\"><" + operacao + "Result>" + SecurityElement.Escape(resultado) +
                    "</" + operacao + "Result></" + operacao + "Response></s:Body></s:Envelope>";
                byte[] corpo = Encoding.UTF8.GetBytes(envelope);
                resposta.ContentType = "text/xml; charset=utf-8";
                resposta.ContentLength64 = corpo.Length;
                resposta.OutputStream.Write(corpo, 0, corpo.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                resposta.StatusCode = 500;
            }
            resposta.Close();
        }

        private string EnviarLoteRps(string xml)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            XmlElement lote = Elementos(doc, "LoteRps").Single();
            List<XmlElement> infs = Elementos(doc, "InfRps").ToList();

            List<string[]> erros = new List<string[]>();
            foreach (XmlElement elemento in infs.Concat(new[] { lote }))
            {
                if (!Assinado(doc, elemento))
                    erros.Add(new[] { "E01", elemento.LocalName + " " + elemento.GetAttribute("id") + " sem assinatura válida.", "Assinar InfRps e LoteRps com o certificado do prestador." });
            }
            if (Valor(lote, "QuantidadeRps") != Elementos(doc, "Rps").Count().ToString())
                erros.Add(new[] { "E02", "QuantidadeRps difere do número de RPS do lote.", "Informar em QuantidadeRps o número de RPS enviados." });
            if (erros.Count > 0)
                return Mensagens("EnviarLoteRpsResposta", erros);

            string protocolo, agora = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            lock (trava)
            {
                protocolo = (++ultimoProtocolo).ToString();
                Lotes.Add(doc);
                foreach (XmlElement inf in infs)
                {
                    notas.Add(new Nfse
                    {
                        Cnpj = Valor(lote, "Cnpj"),
                        Protocolo = protocolo,
                        Numero = (++ultimaNfse).ToString(),
                        CodigoVerificacao = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant(),
                        DataEmissao = agora,
                        RpsNumero = Valor(inf, "IdentificacaoRps/Numero"),
                        RpsSerie = Valor(inf, "IdentificacaoRps/Serie"),
                        RpsTipo = Valor(inf, "IdentificacaoRps/Tipo"),
                        OptanteSimplesNacional = Valor(inf, "OptanteSimplesNacional"),
                    });
                }
            }
            return "<EnviarLoteRpsResposta xmlns=\"" + NS + "\"><NumeroLote>" + Valor(lote, "NumeroLote") + "</NumeroLote>" +
                   "<DataRecebimento>" + agora + "</DataRecebimento><Protocolo>" + protocolo + "</Protocolo></EnviarLoteRpsResposta>";
        }

        private string ConsultarLoteRps(string xml)
        {
            XmlElement pedido = Carrega(xml);
            string protocolo = Valor(pedido, "Protocolo");
            List<Nfse> achadas = Busca(n => n.Cnpj == Valor(pedido, "Prestador/Cnpj") && n.Protocolo == protocolo);
            if (achadas.Count == 0)
                return Mensagens("ConsultarLoteRpsResposta", new[] { new[] { "E03", "Lote de protocolo " + protocolo + " não encontrado para o prestador.", "Conferir o protocolo e o CNPJ." } });
            return "<ConsultarLoteRpsResposta xmlns=\"" + NS + "\"><ListaNfse>" + string.Concat(achadas.Select(CompNfse)) + "</ListaNfse></ConsultarLoteRpsResposta>";
        }

        private string ConsultarNfseRps(string xml)
        {
            XmlElement pedido = Carrega(xml);
            List<Nfse> achadas = Busca(n => n.Cnpj == Valor(pedido, "Prestador/Cnpj") && n.RpsNumero == Valor(pedido, "IdentificacaoRps/Numero")
                                            && n.RpsSerie == Valor(pedido, "IdentificacaoRps/Serie") && n.RpsTipo == Valor(pedido, "IdentificacaoRps/Tipo"));
            if (achadas.Count == 0)
                return Mensagens("ConsultarNfseRpsResposta", new[] { new[] { "E04", "RPS " + Valor(pedido, "IdentificacaoRps/Numero") + " não encontrado para o prestador.", "Conferir número, série e tipo do RPS." } });
            // An RPS sent again answers with its latest NFS-e.
            return "<ConsultarNfseRpsResposta xmlns=\"" + NS + "\">" + CompNfse(achadas.Last()) + "</ConsultarNfseRpsResposta>";
        }

        private string ConsultarNfse(string xml)
        {
            XmlElement pedido = Carrega(xml);
            List<Nfse> achadas = Busca(n => n.Cnpj == Valor(pedido, "Prestador/Cnpj") && n.Numero == Valor(pedido, "NumeroNfse"));
            if (achadas.Count == 0)
                return Mensagens("ConsultarNfseResposta", new[] { new[] { "E05", "NFS-e " + Valor(pedido, "NumeroNfse") + " não encontrada para o prestador.", "Conferir o número da NFS-e." } });
            return "<ConsultarNfseResposta xmlns=\"" + NS + "\"><ListaNfse>" + CompNfse(achadas[0]) + "</ListaNfse></ConsultarNfseResposta>";
        }

        private List<Nfse> Busca(Func<Nfse, bool> filtro)
        {
            lock (trava)
                return notas.Where(filtro).ToList();
        }

        private static string CompNfse(Nfse n)
        {
            return "<CompNfse><Nfse><InfNfse><Numero>" + n.Numero + "</Numero><CodigoVerificacao>" + n.CodigoVerificacao + "</CodigoVerificacao>" +
                   "<DataEmissao>" + n.DataEmissao + "</DataEmissao><IdentificacaoRps><Numero>" + Texto(n.RpsNumero) + "</Numero>" +
                   "<Serie>" + Texto(n.RpsSerie) + "</Serie><Tipo>" + Texto(n.RpsTipo) + "</Tipo></IdentificacaoRps>" +
                   "<OptanteSimplesNacional>" + Texto(n.OptanteSimplesNacional) + "</OptanteSimplesNacional></InfNfse></Nfse></CompNfse>";
        }

        private static string Mensagens(string raiz, IEnumerable<string[]> mensagens)
        {
            return "<" + raiz + " xmlns=\"" + NS + "\"><ListaMensagemRetorno>" +
                   string.Concat(mensagens.Select(m => "<MensagemRetorno><Codigo>" + m[0] + "</Codigo><Mensagem>" + Texto(m[1]) + "</Mensagem><Correcao>" + Texto(m[2]) + "</Correcao></MensagemRetorno>")) +
                   "</ListaMensagemRetorno></" + raiz + ">";
        }

        /// <summary>
        /// A assinatura do elemento é a Signature logo depois dele, que referencia o seu id e confere.
        /// </summary>
        private static bool Assinado(XmlDocument doc, XmlElement elemento)
        {
            XmlElement assinatura = elemento.NextSibling as XmlElement;
            if (assinatura == null || assinatura.LocalName != "Signature" || assinatura.NamespaceURI != SignedXml.XmlDsigNamespaceUrl)
                return false;
            SignedXml signedXml = new SignedXml(doc);
            signedXml.LoadXml(assinatura);
            return signedXml.SignedInfo.References.Count == 1
                && ((Reference)signedXml.SignedInfo.References[0]).Uri == "#" + elemento.GetAttribute("id")
                && signedXml.CheckSignature();
        }

        private static XmlElement Carrega(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        private static IEnumerable<XmlElement> Elementos(XmlDocument doc, string nome)
        {
            return doc.GetElementsByTagName(nome, "*").Cast<XmlElement>();
        }

        /// <summary>
        /// O texto do caminho "A/B" abaixo do elemento, em qualquer namespace; null se faltar.
        /// </summary>
        private static string Valor(XmlElement elemento, string caminho)
        {
            XmlNode no = elemento.SelectSingleNode(string.Join("/", caminho.Split('/').Select(p => "*[local-name()='" + p + "']")));
            return no == null ? null : no.InnerText;
        }

        private static string Texto(string valor)
        {
            return SecurityElement.Escape(valor ?? "");
        }
    }
}
