/*
 * Adapts generic NFS-e requests to the city webservice this plugin targets, and turns the replies
 * back into ABRASF-style XML strings. Each operation converts the request object into the
 * service's own generated types, serializes it with XmlSerializer, rewrites namespaces by plain
 * string replacement, signs the send lote when a certificate is given, and posts the string
 * through a generated proxy at the caller's base URL plus a fixed path. Replies are not
 * deserialized. Elements are looked up by tag name and the result XML is concatenated by hand,
 * then handed back through the ref resposta parameter. The synchronous send chains one send with
 * repeated lote queries. The query methods share gsNumeroNota and gsXmlPrefeitura to decide
 * whether the raw city reply is saved.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using nfsecomum;
using System.Security.Cryptography.X509Certificates;

using enviar_lote_rps_envio;
using enviar_lote_rps_resposta;
using consultar_lote_rps_envio;
using consultar_lote_rps_resposta;
using consultar_nfse_rps_envio;
using consultar_nfse_rps_resposta;
using consultar_nfse_envio;
using consultar_nfse_resposta;
using nfse_envio;
using nfse_consultaloterps;
using nfse_consultanfserps;
using System.Net;
using System.Net.Security;
using System.IO;
using nfse_consultanfse;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using nfsetipos;

namespace plugins
{
    /// <summary>
    /// Implements IPluginSolucao. Every public operation takes the converted request, a base URL
    /// and an optional X509Certificate2, and writes its result as an XML string into the ref
    /// resposta argument instead of returning it. Callers read that string and do not receive a
    /// typed object.
    /// </summary>
    public class plugin_salvador : IPluginSolucao
    {
        /// <summary>
        /// VERSAONOVA is the value Versao hands back to the host, while VERSAO is only written to
        /// the log at the start of each operation, so changing one does not change the other.
        /// </summary>
        private const string VERSAONOVA = "8";
        private const string VERSAO = "v8 08/02/2021";
        private const string NAMESPACE = "http://tempuri.org/";

        /// <summary>
        /// Holds the raw, unmodified reply of the most recent query made through this instance,
        /// captured before any namespace rewriting. It is passed to GravaXmlPrefeituraConsulta when
        /// a note number was found, so it must be assigned before the conversion that sets
        /// gsNumeroNota.
        /// </summary>
        public string gsXmlPrefeitura = "";

        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }

        /// <summary>
        /// Both base URLs end with a slash. The lote send and lote query append their service path
        /// without a leading slash, so any new base URL has to keep that trailing slash for those
        /// two endpoints to resolve.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            producao = "https://nfse.salvador.ba.gov.br/rps/";
            homologacao = "https://notahml.salvador.ba.gov.br/rps/";
        }

        /// <summary>
        /// Has the RemoteCertificateValidationCallback signature: it logs the server certificate
        /// name and accepts the connection only when SslPolicyErrors is None, so any chain or name
        /// mismatch rejects it.
        /// </summary>
        private static bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Sends one lote of RPS. The steps run in a fixed order: convert, serialize, rewrite
        /// namespaces, parse and sign, call the service, then rebuild a reply. Everything up to the
        /// service call runs outside the try block, so conversion, XML or signing errors propagate
        /// to the caller instead of becoming an E99 reply. resposta is left as passed in when the
        /// reply parses but holds neither a Protocolo nor any MensagemRetorno.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroEnviarLoteRps " + VERSAO);

            /* Converter envio para o formato do webservice */
            enviar_lote_rps_envio.EnviarLoteRpsEnvio enc = ConverteEnviarLoteRpsEnvio(envio.EnviarLoteRpsEnvio, envio);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;

            // The stream is written and then rewound so its bytes can be read back as a UTF-8
            // string. The 512000 figure is only the initial capacity, and MemoryStream grows past
            // it, so st.Length is the real serialized size.
            Stream st = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(enviar_lote_rps_envio.EnviarLoteRpsEnvio));
            serializador.Serialize(st, enc);

            st.Seek(0, SeekOrigin.Begin);
            Byte[] bt = new Byte[st.Length];
            st.Read(bt, 0, (int)st.Length);
            string xmls = System.Text.Encoding.UTF8.GetString(bt);

            // ATENÇÃO: ajuste exclusivo para Salvador:
            xmls = xmls.Replace("lote:", "").Replace("rps:", "");
            // Together with the prefix removal above, this puts the lote and RPS elements in the
            // ABRASF schema namespace instead of the generated service namespace. The order
            // matters: prefixes are dropped first, so the namespace declarations left behind no
            // longer carry prefixes that would dangle.
            xmls = xmls.Replace("http://tempuri.org/servico_enviar_lote_rps_envio.xsd", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
            // Deleting the default namespace declaration on nested elements makes them inherit the
            // root's default namespace under ordinary XML namespace rules, so the whole document
            // ends up in one namespace.
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");

            Log.WriteLine("ENVIO convertido\r\n" + xmls);

            XmlDocument docx = new XmlDocument();
            // The string is parsed into a DOM here because the signer works on an XmlDocument. A
            // malformed result of the replacements above throws at this point, before any network
            // call.
            docx.LoadXml(xmls);

            /* Assinar documento - Lote e RPS */
            if (certificado != null)
            {
                Log.WriteLine("certificado versao:" + certificado.Version);
                Log.WriteLine("certificado expira:" + certificado.GetExpirationDateString());
                
                // Each InfRps is signed before the enclosing LoteRps, and both lookups use the
                // lowercase "id" attribute that ConverteEnviarLoteRpsEnvio fills with "Rps" and
                // "Lote" prefixes. With a null certificate no signature is added and the unsigned
                // XML is sent.
                AssinadorXml.AssinaXML(certificado, "InfRps", "id", null, ref docx);
                AssinadorXml.AssinaXML(certificado, "LoteRps", "id", null, ref docx);
            }
            xmls = docx.OuterXml;
            Log.WriteLine("ENVIO assinado\r\n" + xmls);

            /* Invocar webservice e obter resposta */
            EnvioLoteRPS _enviosalvador = new EnvioLoteRPS();
            // The lote endpoint path is appended without a leading slash, relying on the trailing
            // slash of the base URL from RetornaURLs.
            _enviosalvador.Url = url + "ENVIOLOTERPS/EnvioLoteRPS.svc";

            Log.WriteLine("URL:" + _enviosalvador.Url);

            // Both settings are global to the process through ServicePointManager.
            // Expect100Continue false sends the POST body without first waiting for an HTTP 100
            // reply. TLS 1.2 is selected here, just before the proxy opens its connection.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;           

            /* Invocar webservice e obter resposta */
            if (url.StartsWith("https"))
            {
                // A client certificate is attached only for https URLs; for plain http the
                // certificate is used only for signing.
                _enviosalvador.ClientCertificates.Add(certificado);
            }

            // The service takes and returns XML as strings, so result is raw text that is parsed
            // only inside the try block below.
            String result = _enviosalvador.EnviarLoteRPS(xmls);
            Log.WriteLine("RESPOSTA\r\n" + result);

            XmlDocument resultDoc = new XmlDocument();
            XmlNodeList resultNumeroProtocolo = null;
            XmlNodeList resultNumeroLote = null;
            XmlNodeList resultDataRetorno = null;
            XmlNodeList resultMensagens = null;

            try
            {
                resultDoc.LoadXml(result);
                // GetElementsByTagName with "*" as the namespace matches the local name in any
                // namespace, so these lookups work whatever namespace or prefix the reply uses.
                // Only the first match of each list is read below.
                resultNumeroProtocolo = resultDoc.GetElementsByTagName("Protocolo", "*");
                resultNumeroLote = resultDoc.GetElementsByTagName("NumeroLote", "*");
                resultDataRetorno = resultDoc.GetElementsByTagName("DataRecebimento", "*");
                resultMensagens = resultDoc.GetElementsByTagName("MensagemRetorno", "*");

                // A protocol number means the lote was accepted. The rebuilt reply then carries
                // NumeroLote, DataRecebimento and Protocolo, and the synchronous send looks for
                // the Protocolo tag in this exact form. An absent NumeroLote or DataRecebimento
                // yields a null list entry, and the resulting exception lands in the outer catch.
                if (resultNumeroProtocolo != null && resultNumeroProtocolo.Count > 0)
                {
                    string sDtReceb = "";

                    try
                    {
                        // The first attempt parses the received timestamp with the current culture
                        // and rewrites it as yyyy-MM-ddTHH:mm:ss. The trailing Replace only
                        // matters if the format string ever produces a space.
                        sDtReceb = Convert.ToDateTime(resultDataRetorno[0].InnerText).ToString("yyyy-MM-ddTHH:mm:ss").Replace(" ", "T");
                    }
                    catch
                    {
                        sDtReceb = resultDataRetorno[0].InnerText;                      
                        // The fallback assumes the reply text is laid out as dd/MM/yyyy HH:mm:ss
                        // and reorders it by position. Day is at 0–1, month at 3–4, year at 6–9
                        // and time at 11–18, giving yyyy-MM-ddTHH:mm:ss. Text shorter than 19
                        // characters makes Substring throw, and that reaches the outer catch.
                        sDtReceb = sDtReceb.Substring(6, 4) + "-" + sDtReceb.Substring(3, 2) + "-" + sDtReceb.Substring(0, 2) + "T" + sDtReceb.Substring(11, 8);
                    }

                    Log.WriteLine("DataRecebimento: " + sDtReceb);

                    // The reply is built by concatenation with the ABRASF namespace, not by
                    // serializing a type. Values from the city are inserted as InnerText without
                    // re-escaping, so characters such as & or < in them would produce malformed
                    // XML for the caller.
                    resposta = ""
                    + "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">"
                    + "<NumeroLote>" + resultNumeroLote[0].InnerText
                    + "</NumeroLote>"
                    + "<DataRecebimento>" + sDtReceb
                    + "</DataRecebimento>"
                    + "<Protocolo>" + resultNumeroProtocolo[0].InnerText
                    + "</Protocolo>"
                    + "</EnviarLoteRpsResposta>";
                }
                else if (resultMensagens != null && resultMensagens.Count > 0)
                {
                    // result is reused here to accumulate the rebuilt messages. The raw reply has
                    // already been logged and is not needed after this point.
                    result = "";
                    foreach (XmlNode resultMensagem in resultMensagens)
                    {
                        // Message children are read by position: 0 is the code, 1 is the message,
                        // 2 is the correction. A MensagemRetorno with fewer than three children
                        // makes Item return null, and the resulting exception is turned into the
                        // E99 reply below.
                        result = result + "<MensagemRetorno>" + "<Codigo>" + resultMensagem.ChildNodes.Item(0).InnerText + "</Codigo>" + "<Mensagem>" + resultMensagem.ChildNodes.Item(1).InnerText + "</Mensagem>";
                        result = result + "<Correcao>" + resultMensagem.ChildNodes.Item(2).InnerText + "</Correcao>" + "</MensagemRetorno>";
                    }
                    resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + "<ListaMensagemRetorno>" + result + "</ListaMensagemRetorno>" + "</EnviarLoteRpsResposta>";
                }
            }
            catch(Exception ex)
            {
                Log.WriteLine("Nota com erro 2: catch: " + ex.Message);
                // Any failure while reading the reply becomes a single E99 message. The exception
                // text goes into Correcao, so the caller still receives a well-formed
                // EnviarLoteRpsResposta.
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Verficiar Log do integrador para identificar erro</Mensagem><Correcao>" + ex.Message + "</Correcao></MensagemRetorno></ListaMensagemRetorno></EnviarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Sends the lote and then polls the lote query up to tentativas times, waiting intervalo
        /// seconds between polls that return a pending Situacao. The final resposta is the last
        /// query reply, the send reply renamed when no protocol came back, or the LoteNaoProcessado
        /// result when polling ended while the lote was still pending.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroEnviarLoteRpsSincrono " + VERSAO);
            // The send writes straight into resposta, so the protocol is parsed from the same
            // string that may later be returned to the caller.
            BeltaroEnviarLoteRps(envio, url, certificado, ref resposta);

            if (!resposta.Contains("<Protocolo>"))
            {
                //Se não setou protocolo, ID incorreto que faz com que cancele o Loterps, sai começa a consultar.
                resposta = resposta.Replace("EnviarLoteRpsResposta", "ConsultarLoteRpsResposta");
            }
            else
            {
                // The start offset adds 11, the length of "<Protocolo>", so the substring begins
                // right after the opening tag. For "<Protocolo>123</Protocolo>" the start is 11,
                // the end is 14, and the protocol is "123".
                int iposini = resposta.IndexOf("<Protocolo>") + 11;
                int iposfim = resposta.IndexOf("</Protocolo>");
                string protocolo_consulta = resposta.Substring(iposini, iposfim - iposini);

                // Monta envio de consulta
                BeltaroConsultarLoteRpsEnvio envios = new BeltaroConsultarLoteRpsEnvio();
                envios.ConsultarLoteRpsEnvio = new nfsetipos.ConsultarLoteRpsEnvio();
                envios.ConsultarLoteRpsEnvio.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                envios.ConsultarLoteRpsEnvio.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                // The query identifies the provider by copying the CPF/CNPJ and municipal
                // registration from the lote that was just sent, since the query needs the same
                // provider as the send.
                envios.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
                envios.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.ItemElementName;                
                envios.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal = envio.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;

                envios.ConsultarLoteRpsEnvio.Protocolo = protocolo_consulta;

                // Iniciando consulta até que tenha resultado
                string situacao = "1";
                // Records whether any query reply carried a Situacao. Without one the pending
                // check below leaves resposta untouched, so the caller sees the last raw query
                // reply instead of the not-processed message.
                bool oLoteFoiProcessado = false;
                // Each pass overwrites resposta. A reply without Situacao is retried at once with
                // no sleep, so in that case all tentativas passes can run back to back.
                for (int i = 0; i < tentativas; i++)
                {
                    BeltaroConsultarLoteRps(envios, url, certificado, ref resposta);
                    if (resposta.Contains("<Situacao>"))
                    {
                        oLoteFoiProcessado = true;

                        // The offset adds 10, the length of "<Situacao>". The replies built by
                        // ConverteConsultarLoteRpsRespostaOrig carry 4 on success, 3 for a message
                        // list, and 1 when conversion threw.
                        iposini = resposta.IndexOf("<Situacao>") + 10;
                        iposfim = resposta.IndexOf("</Situacao>");
                        situacao = resposta.Substring(iposini, iposfim - iposini);

                        Log.WriteLine("Situacao: " + situacao);

                        // 3 and 4 end the polling. Any other value, including the 1 produced by a
                        // conversion exception, sleeps and queries again.
                        if (situacao.Equals("3") || situacao.Equals("4"))
                            break;

                        // intervalo is in seconds and blocks the calling thread; zero polls
                        // without waiting.
                        System.Threading.Thread.Sleep(intervalo * 1000);
                    }
                }

                // Verifica se consulta terminou
                if (situacao.Equals("1") || situacao.Equals("2"))
                {
                    // situacao keeps its initial "1" when no reply carried one, which is why the
                    // flag is also required before resposta is replaced. With tentativas of zero
                    // no query runs and the send reply is returned as is.
                    if (oLoteFoiProcessado)
                        resposta = Rotinas.LoteNaoProcessado();
                }
            }
        }


        /// <summary>
        /// Queries a lote by protocol and rebuilds its reply through
        /// ConverteConsultarLoteRpsRespostaOrig. The raw reply and the note number that
        /// MontaCompNfse stores decide whether the city XML is saved for the provider's CPF/CNPJ.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroConsultarLoteRps " + VERSAO);

            /* Converter envio para o formato do webservice */
            consultar_lote_rps_envio.ConsultarLoteRpsEnvio enc = ConverteConsultarLoteRpsEnvio(envio.ConsultarLoteRpsEnvio);

            Stream st = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(consultar_lote_rps_envio.ConsultarLoteRpsEnvio));
            serializador.Serialize(st, enc);
            st.Seek(0, SeekOrigin.Begin);
            Byte[] bt = new Byte[st.Length];
            st.Read(bt, 0, (int)st.Length);
            string xmls = System.Text.Encoding.UTF8.GetString(bt);

            // ATENÇÃO: ajuste exclusivo para Salvador:
            xmls = xmls.Replace("http://tempuri.org/servico_consultar_lote_rps_envio.xsd", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
            // This removes the nested default namespace declarations so the provider and protocol
            // elements inherit the root namespace set on the line above.
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");

            Log.WriteLine("ENVIO convertido\r\n" + xmls);

            XmlDocument docx = new XmlDocument();
            // The document is only parsed here, and the string xmls is what gets sent, so this
            // load works as a well-formedness check that throws before the request.
            docx.LoadXml(xmls);

            /* Invocar webservice e obter resposta */
            ConsultaLoteRPS _consultaloteWsr = new ConsultaLoteRPS();
            // The lote query path is appended without a leading slash and relies on the trailing
            // slash of the base URL.
            _consultaloteWsr.Url = url + "consultaloterps/ConsultaLoteRPS.svc";

            Log.WriteLine("URL:" + _consultaloteWsr.Url);

            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;           

            /* Invocar webservice e obter resposta */
            if (url.StartsWith("https"))
            {
                _consultaloteWsr.ClientCertificates.Add(certificado);
            }

            String result = _consultaloteWsr.ConsultarLoteRPS(xmls);
            // The raw reply is kept before any rewriting, and gsNumeroNota is cleared before
            // conversion. A number left over from an earlier call therefore cannot trigger saving
            // this reply.
            gsXmlPrefeitura = result;
            gsNumeroNota = "";
            // The reply's schema namespace is mapped to the ABRASF nfse namespace before
            // conversion, so the XML handed back to the caller uses the same namespace as the
            // replies this plugin builds.
            result = result.Replace("xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "xmlns=\"http://www.abrasf.org.br/nfse.xsd\"");
            Log.WriteLine("RESPOSTA\r\n" + result);

            // Any exception inside the conversion is turned into a Situacao 1 reply, which the
            // synchronous send treats as still pending.
            resposta = ConverteConsultarLoteRpsRespostaOrig(result, envio);

            //GRAVAR XML PREFEITURA DN XML CONSULTA
            if (gsNumeroNota != "")
                GravaXmlPrefeitura.GravaXmlPrefeituraConsulta(envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, gsNumeroNota, gsXmlPrefeitura);
        }


        /// <summary>
        /// Queries the NFS-e issued for one RPS. The flow matches the lote query, except that the
        /// reply goes through ConverteConsulta, which also unescapes embedded XML, before the city
        /// XML is optionally saved.
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroConsultarNfseRps " + VERSAO);

            /* Converter envio para o formato do webservice */
            consultar_nfse_rps_envio.ConsultarNfseRpsEnvio enc = ConverteConsultarNfseRpsEnvio(envio.ConsultarNfseRpsEnvio);

            Stream st = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(consultar_nfse_rps_envio.ConsultarNfseRpsEnvio));
            serializador.Serialize(st, enc);

            st.Seek(0, SeekOrigin.Begin);
            Byte[] bt = new Byte[st.Length];
            st.Read(bt, 0, (int)st.Length);
            string xmls = System.Text.Encoding.UTF8.GetString(bt);

            // ATENÇÃO: ajuste exclusivo para Salvador:
            xmls = xmls.Replace("http://tempuri.org/servico_consultar_nfse_rps_envio.xsd", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");

            Log.WriteLine("ENVIO convertido\r\n" + xmls);

            XmlDocument docx = new XmlDocument();
            docx.LoadXml(xmls);

            /* Invocar webservice e obter resposta */
            ConsultaNfseRPS _consultanfserpsWsr = new ConsultaNfseRPS();
            // This path starts with a slash and is appended straight to the caller's base URL.
            _consultanfserpsWsr.Url = url + "/consultanfserps/ConsultaNfseRPS.svc";

            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;     

            /* Invocar webservice e obter resposta */
            if (url.StartsWith("https"))
            {
                _consultanfserpsWsr.ClientCertificates.Add(certificado);
            }

            String result = _consultanfserpsWsr.ConsultarNfseRPS(xmls);

            Log.WriteLine("RESPOSTA\r\n" + result);

            //GRAVAR XML PREFEITURA
            gsXmlPrefeitura = result;
            // Cleared after the raw reply is stored and before ConverteConsulta, which sets it
            // through MontaCompNfse when a CompNfse is found.
            gsNumeroNota = "";

            result = result.Replace("xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "xmlns=\"http://www.abrasf.org.br/nfse.xsd\"");

            // The operation name is used as the root element of the rebuilt reply.
            // "ConsultarNfseRpsResposta" also makes ConverteConsulta return the CompNfse without a
            // ListaNfse wrapper.
            resposta = ConverteConsulta(result, "ConsultarNfseRpsResposta", envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item);


            //GRAVAR XML PREFEITURA DN XML CONSULTA
            if (gsNumeroNota != "")
                GravaXmlPrefeitura.GravaXmlPrefeituraConsulta(envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item, gsNumeroNota, gsXmlPrefeitura);
        }

        /// <summary>
        /// Queries an NFS-e by number using the range request. Only the initial number of the range
        /// is sent, and the reply goes through ConverteConsulta with the range reply root name.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroConsultarNfse " + VERSAO);

            /* Converter envio para o formato do webservice */
            consultar_nfse_envio.ConsultarNfseEnvio enc = ConverteConsultarNfseEnvio(envio.ConsultarNfseFaixaEnvio);

            // Same serialize-and-read-back sequence as the other operations; the stream capacity
            // only presizes the buffer.
            Stream st = new MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(consultar_nfse_envio.ConsultarNfseEnvio));
            serializador.Serialize(st, enc);

            st.Seek(0, SeekOrigin.Begin);
            Byte[] bt = new Byte[st.Length];
            st.Read(bt, 0, (int)st.Length);
            string xmls = System.Text.Encoding.UTF8.GetString(bt);

            // ATENÇÃO: ajuste exclusivo para Salvador:
            xmls = xmls.Replace("http://tempuri.org/servico_consultar_nfse_envio.xsd", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
            xmls = xmls.Replace(" xmlns=\"http://tempuri.org/tipos_complexos.xsd\"", "");

            Log.WriteLine("ENVIO convertido\r\n" + xmls);

            XmlDocument docx = new XmlDocument();
            docx.LoadXml(xmls);

            /* Invocar webservice e obter resposta */
            ConsultaNfse _consultanfseWsr = new ConsultaNfse();
            _consultanfseWsr.Url = url + "/consultanfse/ConsultaNfse.svc";

            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;           

            /* Invocar webservice e obter resposta */
            if (url.StartsWith("https"))
            {
                _consultanfseWsr.ClientCertificates.Add(certificado);
            }

            String result = _consultanfseWsr.ConsultarNfse(xmls);
            

            Log.WriteLine("RESPOSTA\r\n" + result);

            //GRAVAR XML PREFEITURA
            gsXmlPrefeitura = result;
            gsNumeroNota = "";

            result = result.Replace("xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "xmlns=\"http://www.abrasf.org.br/nfse.xsd\"");

            // Any operation name other than the RPS one makes ConverteConsulta wrap the CompNfse
            // in a ListaNfse element.
            resposta = ConverteConsulta(result, "ConsultarNfseFaixaResposta", envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item);


            //GRAVAR XML PREFEITURA DN XML CONSULTA
            if (gsNumeroNota != "")
                GravaXmlPrefeitura.GravaXmlPrefeituraConsulta(envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item, gsNumeroNota, gsXmlPrefeitura);
        }

        /// <summary>
        /// This static field is shared by every instance and call. Each consulta clears it, it is
        /// set by ConverteConsulta and MontaCompNfse, and it is tested before the city XML is saved.
        /// </summary>
        public static string gsNumeroNota = "";

        /// <summary>
        /// Numbers longer than nine characters lose their first four characters, and shorter ones
        /// are returned unchanged. For example "123456789012" (12 characters) becomes "56789012",
        /// while "123456789" stays as it is. A null argument throws on Length.
        /// </summary>
        private static string FormataNumero(string psnumero)
        {
            if (psnumero.Length > 9)
            {
                return psnumero.Substring(4);
            }
            else return psnumero;
        }
        /// <summary>
        /// No request is made to the city. The caller receives the standard not-implemented reply
        /// produced by Rotinas for CancelarNfse.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_salvador BeltaroCancelarNfse " + VERSAO);
            resposta = Rotinas.OperacaoNaoImplementada("CancelarNfse");
        }

        /* Conversão do web service */
        private enviar_lote_rps_envio.EnviarLoteRpsEnvio ConverteEnviarLoteRpsEnvio(nfsetipos.EnviarLoteRpsEnvio orig, BeltaroEnviarLoteRpsEnvio envio)
        {
            // Builds the service's lote request from the generic one. Each RPS is copied field by
            // field, then NaturezaOperacao is derived, and the monetary values are rounded and
            // recalculated. The envio argument is needed for the provider's municipality and the
            // environment flag, which are not part of orig.
            enviar_lote_rps_envio.EnviarLoteRpsEnvio dest = new enviar_lote_rps_envio.EnviarLoteRpsEnvio();
            dest.LoteRps = new enviar_lote_rps_envio.tcLoteRps();
            // The "Lote" and "Rps" prefixes on the ids match the "id" attribute that the signer
            // looks up, so the ids must stay unique within the document.
            dest.LoteRps.id = "Lote" + orig.LoteRps.Id;
            dest.LoteRps.NumeroLote = orig.LoteRps.NumeroLote;
            dest.LoteRps.Cnpj = orig.LoteRps.CpfCnpj.Item;
            dest.LoteRps.InscricaoMunicipal = orig.LoteRps.InscricaoMunicipal;
            dest.LoteRps.QuantidadeRps = orig.LoteRps.QuantidadeRps;
            // The list is sized from QuantidadeRps rather than from the source list. A count
            // larger than orig.LoteRps.ListaRps makes the loop index past the end and throw; a
            // smaller count silently drops the extra RPS.
            dest.LoteRps.ListaRps = new enviar_lote_rps_envio.tcRps[dest.LoteRps.QuantidadeRps];

            for (int i = 0; i < dest.LoteRps.QuantidadeRps; i++)
            {
                dest.LoteRps.ListaRps[i] = new enviar_lote_rps_envio.tcRps();
                dest.LoteRps.ListaRps[i].InfRps = new enviar_lote_rps_envio.tcInfRps();

                enviar_lote_rps_envio.tcInfRps InfRps = dest.LoteRps.ListaRps[i].InfRps;

                nfsetipos.tcInfRps orInfRps = orig.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Rps;
                nfsetipos.tcInfDeclaracaoPrestacaoServico orInfServ = orig.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico;


                InfRps.Servico = new enviar_lote_rps_envio.tcDadosServico();
                enviar_lote_rps_envio.tcDadosServico serv = InfRps.Servico;
                nfsetipos.tcDadosServico orServ = orInfServ.Servico;

                InfRps.id = "Rps" + orInfRps.Id;

                InfRps.IdentificacaoRps = new enviar_lote_rps_envio.tcIdentificacaoRps();
                InfRps.IdentificacaoRps.Numero = orInfRps.IdentificacaoRps.Numero;
                InfRps.IdentificacaoRps.Serie = orInfRps.IdentificacaoRps.Serie;
                InfRps.IdentificacaoRps.Tipo = orInfRps.IdentificacaoRps.Tipo;

                InfRps.DataEmissao = orInfRps.DataEmissao;

                //Natureza operacao obrigatorio mesmo o quando estiver faltando no xml
                switch (orServ.ExigibilidadeISS)
                {
                    // ExigibilidadeISS is mapped to NaturezaOperacao as 1 and 4 to 1, 2 to 2, 3 to
                    // 3, 5 to 4, 6 to 5, and 7 to 6. Other values leave the field at its default.
                    // The block after this switch overrides most of these results.
                    case 1:
                        InfRps.NaturezaOperacao = 1;
                        break;
                    case 4:
                        InfRps.NaturezaOperacao = 1;
                        break;
                    case 2:
                        InfRps.NaturezaOperacao = 2;
                        break;
                    case 3:
                        InfRps.NaturezaOperacao = 3;
                        break;
                    case 5:
                        InfRps.NaturezaOperacao = 4;
                        break;
                    case 6:
                        InfRps.NaturezaOperacao = 5;
                        break;
                    case 7:
                        InfRps.NaturezaOperacao = 6;
                        break;
                }

                // The specified flag is copied together with the value, so XmlSerializer emits
                // RegimeEspecialTributacao only when the source marked it as present.
                InfRps.RegimeEspecialTributacaoSpecified = orInfServ.RegimeEspecialTributacaoSpecified;
                InfRps.RegimeEspecialTributacao = orInfServ.RegimeEspecialTributacao;
                InfRps.OptanteSimplesNacional = orInfServ.OptanteSimplesNacional;

                // For Simples Nacional optants the mapped value is discarded: 1 when the
                // provider's municipality equals the service municipality, otherwise 2. For
                // example ExigibilidadeISS 5 first maps to 4, then becomes 1 for a same-city
                // service.
                if (InfRps.OptanteSimplesNacional == 1)
                {
                    if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == orInfServ.Servico.CodigoMunicipio)
                        InfRps.NaturezaOperacao = 1; //Tributação no município
                    else
                        InfRps.NaturezaOperacao = 2; //Tributação fora do município
                }
                else
                {
                    // For non-optants only a mapped value of 3 survives. Every other value,
                    // including the default left by an unmapped ExigibilidadeISS, becomes 1 or 2
                    // through the same municipality comparison.
                    if (InfRps.NaturezaOperacao != 3)
                    {
                        if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == orInfServ.Servico.CodigoMunicipio)
                            InfRps.NaturezaOperacao = 1; //Tributação no município
                        else
                            InfRps.NaturezaOperacao = 2; //Tributação fora do município
                    }
                }



                // IncentivoFiscal from the generic type feeds IncentivadorCultural here, and the
                // response converters copy it back the other way.
                InfRps.IncentivadorCultural = orInfServ.IncentivoFiscal;
                InfRps.Status = orInfRps.Status;

                // Preenche campos não obrigatorios.
                if (orInfRps.RpsSubstituido != null)
                {
                    // The substituted RPS is copied only when present, so its element is omitted
                    // from the XML when the source has none.
                    InfRps.RpsSubstituido = new enviar_lote_rps_envio.tcIdentificacaoRps();
                    InfRps.RpsSubstituido.Numero = orInfRps.RpsSubstituido.Numero;
                    InfRps.RpsSubstituido.Serie = orInfRps.RpsSubstituido.Serie;
                    InfRps.RpsSubstituido.Tipo = orInfRps.RpsSubstituido.Tipo;
                }

                // Each value is rounded to two decimals by formatting with "n2" and parsing it
                // back. Both steps use the current culture, so group and decimal separators match.
                // For example 1234.567 becomes 1234.57. The specified flags are forced to true, so
                // zero values are still emitted.
                serv.Valores = new enviar_lote_rps_envio.tcValores();
                enviar_lote_rps_envio.tcValores vals = serv.Valores;
                nfsetipos.tcValoresDeclaracaoServico orvals = orServ.Valores;

                /* Valores - Usar a vírgula como separador decimal (Vírgula: separador de milhar) - 0000000000000,00 */
                vals.ValorServicos = Convert.ToDecimal(orvals.ValorServicos.ToString("n2"));
                // Campo: ValorDeducoes: Xml: 0 Correto: 0,00
                vals.ValorDeducoes = Convert.ToDecimal(orvals.ValorDeducoes.ToString("n2"));
                vals.ValorDeducoesSpecified = true;
                vals.ValorPis = Convert.ToDecimal(orvals.ValorPis.ToString("n2"));
                vals.ValorPisSpecified = true;
                vals.ValorCofins = Convert.ToDecimal(orvals.ValorCofins.ToString("n2"));
                vals.ValorCofinsSpecified = true;
                vals.ValorInss = Convert.ToDecimal(orvals.ValorInss.ToString("n2"));
                vals.ValorInssSpecified = true;
                vals.ValorIr = Convert.ToDecimal(orvals.ValorIr.ToString("n2"));
                vals.ValorIrSpecified = true;
                vals.ValorCsll = Convert.ToDecimal(orvals.ValorCsll.ToString("n2"));
                vals.ValorCsllSpecified = true;

                InfRps.Servico.Valores.IssRetido = orServ.IssRetido;

                // When all three conditions hold (optant, provider in municipality 5103403, zero
                // ISS), the ISS is computed from the services value minus deductions and both
                // discounts, times the rate as a percentage. For example (1000 − 0 − 50 − 0) × 2 /
                // 100 gives 19.00. Otherwise the informed ISS is kept.
                if (InfRps.OptanteSimplesNacional == 1 &&
                    envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == 5103403 &&
                    orInfServ.Servico.Valores.ValorIss == 0)
                {
                    vals.ValorIss = Convert.ToDecimal((((orvals.ValorServicos - orvals.ValorDeducoes - orvals.DescontoIncondicionado - orvals.DescontoCondicionado) * orvals.Aliquota) / 100).ToString("n2"));
                    vals.ValorIssSpecified = true;
                }
                else
                {
                    // In this branch the source's specified flag is kept, so a missing ISS value
                    // stays absent from the XML.
                    vals.ValorIss = Convert.ToDecimal(orvals.ValorIss.ToString("n2"));
                    vals.ValorIssSpecified = orvals.ValorIssSpecified;
                }

                // Other withholdings are emitted even when the source did not specify them, after
                // the same two-decimal rounding as the other values.
                vals.OutrasRetencoes = Convert.ToDecimal(orvals.OutrasRetencoes.ToString("n2"));

                vals.OutrasRetencoesSpecified = true;
                vals.BaseCalculoSpecified = true;
                // The base starts from the unrounded services value and subtracts only the
                // deductions and unconditional discount that the source marked as specified. For
                // example 1000 − 100 − 50 gives 850, and the conditional discount is never
                // subtracted.
                vals.BaseCalculo = orvals.ValorServicos;

                if (orvals.ValorDeducoesSpecified)
                {
                    vals.BaseCalculo -= orvals.ValorDeducoes;
                }

                if (orvals.DescontoIncondicionadoSpecified)
                {
                    vals.BaseCalculo -= orvals.DescontoIncondicionado;
                }

                vals.BaseCalculo = Convert.ToDecimal(vals.BaseCalculo.ToString("n2"));
                // The rate arrives as a percentage and is stored as a fraction: 5 becomes 0.05.
                // Because of the two-decimal rounding, a fraction smaller than 0.005 becomes 0.
                vals.Aliquota = Convert.ToDecimal((orvals.Aliquota / 100).ToString("n2"));
                vals.AliquotaSpecified = orvals.AliquotaSpecified;

                // A withheld ISS moves the computed ISS into ValorIssRetido and sets ValorIss to
                // zero. Otherwise the withheld amount is emitted as 0.00. Both branches mark
                // ValorIssRetido as specified.
                if (orServ.IssRetido == 1)
                {
                    vals.ValorIssRetidoSpecified = true;
                    vals.ValorIssRetido = Convert.ToDecimal(vals.ValorIss.ToString("n2"));
                    vals.ValorIss = 0.00M;
                    vals.ValorIssSpecified = true;

                }
                else
                {
                    vals.ValorIssRetidoSpecified = true;
                    vals.ValorIssRetido = 0.00M;
                }

                //ValorLiquidoNota =  Valor Dos Serviços - Descontos Incondicionados - Retenções + ISSRetido (Crédito)               

                vals.ValorLiquidoNfseSpecified = true;
                // The net value subtracts the withheld ISS and then each specified retention and
                // discount from the unrounded services value. For example 1000 − 20 withheld ISS −
                // 6.50 PIS − 50 unconditional discount gives 923.50. Unspecified items are not
                // subtracted even when they are non-zero.
                vals.ValorLiquidoNfse = orvals.ValorServicos - vals.ValorIssRetido;
                if (orvals.ValorPisSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.ValorPis;
                }

                if (orvals.ValorCofinsSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.ValorCofins;
                }

                if (orvals.ValorInssSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.ValorInss;
                }

                if (orvals.ValorIrSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.ValorIr;
                }

                if (orvals.ValorCsllSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.ValorCsll;
                }

                if (orvals.OutrasRetencoesSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.OutrasRetencoes;
                }

                if (orvals.DescontoIncondicionadoSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.DescontoIncondicionado;
                }

                if (orvals.DescontoCondicionadoSpecified)
                {
                    vals.ValorLiquidoNfse -= orvals.DescontoCondicionado;
                }

                // The net value is rounded only after all subtractions, so the intermediate sum
                // keeps the full precision of the source values.
                vals.ValorLiquidoNfse = Convert.ToDecimal(vals.ValorLiquidoNfse.ToString("n2"));

                // Both discounts are emitted even when zero, because they are marked specified
                // after being rounded. The net value above, however, subtracted them only when the
                // source had specified them.
                vals.DescontoCondicionado = Convert.ToDecimal(orvals.DescontoCondicionado.ToString("n2"));
                vals.DescontoCondicionadoSpecified = true;
                vals.DescontoIncondicionado = Convert.ToDecimal(orvals.DescontoIncondicionado.ToString("n2"));
                vals.DescontoIncondicionadoSpecified = true;

                InfRps.Servico.ItemListaServico = orServ.ItemListaServico;
                InfRps.Servico.CodigoCnaeSpecified = orServ.CodigoCnaeSpecified;
                InfRps.Servico.CodigoCnae = orServ.CodigoCnae;
                InfRps.Servico.CodigoTributacaoMunicipio = orServ.CodigoTributacaoMunicipio;
                InfRps.Servico.Discriminacao = orServ.Discriminacao;
                // When Ambiente equals "h" the service municipality is replaced by the fixed code
                // 999. Any other value, including a differently cased "H", sends the real code.
                if (envio.Ambiente.Equals("h"))
                    InfRps.Servico.CodigoMunicipio = 999;
                else
                    InfRps.Servico.CodigoMunicipio = orServ.CodigoMunicipio;

                InfRps.Prestador = new enviar_lote_rps_envio.tcIdentificacaoPrestador();
                // The provider document is copied from Item without checking whether it holds a
                // CPF or a CNPJ, because the target field is a single Cnpj string.
                InfRps.Prestador.Cnpj = orInfServ.Prestador.CpfCnpj.Item;
                InfRps.Prestador.InscricaoMunicipal = orInfServ.Prestador.InscricaoMunicipal;

                InfRps.Tomador = new enviar_lote_rps_envio.tcDadosTomador();
                enviar_lote_rps_envio.tcDadosTomador Tomador = InfRps.Tomador;

        
                // Without a source tomador the RPS still carries an empty tcDadosTomador, so a
                // tomador element is serialized with no identification inside it.
                if (orInfServ.Tomador != null)
                {
                    nfsetipos.tcDadosTomador orTomador = orInfServ.Tomador;
                    Tomador.IdentificacaoTomador = new enviar_lote_rps_envio.tcIdentificacaoTomador();
                    if (orTomador.IdentificacaoTomador.CpfCnpj != null)
                    {
                        Tomador.IdentificacaoTomador.CpfCnpj = new enviar_lote_rps_envio.tcCpfCnpj();
                        // The target enum value is chosen by position: 1 when the source is Cnpj,
                        // otherwise 0. This depends on the member order of
                        // enviar_lote_rps_envio.ItemChoiceType, and reordering that enum would
                        // swap CPF and CNPJ.
                        Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = (enviar_lote_rps_envio.ItemChoiceType)(orTomador.IdentificacaoTomador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? 1 : 0);
                        Tomador.IdentificacaoTomador.CpfCnpj.Item = orTomador.IdentificacaoTomador.CpfCnpj.Item;
                    }
                    
                    Tomador.IdentificacaoTomador.InscricaoMunicipal = orTomador.IdentificacaoTomador.InscricaoMunicipal;
                      
                    Tomador.RazaoSocial = orTomador.RazaoSocial;
                    if (orTomador.Endereco != null)
                    {
                        Tomador.Endereco = new enviar_lote_rps_envio.tcEndereco();
                        Tomador.Endereco.Endereco = orTomador.Endereco.Endereco;
                        Tomador.Endereco.Numero = orTomador.Endereco.Numero;
                        Tomador.Endereco.Complemento = orTomador.Endereco.Complemento;
                        Tomador.Endereco.Bairro = orTomador.Endereco.Bairro;
                        Tomador.Endereco.CodigoMunicipioSpecified = orTomador.Endereco.CodigoMunicipioSpecified;
                        Tomador.Endereco.CodigoMunicipio = orTomador.Endereco.CodigoMunicipio;
                        Tomador.Endereco.Uf = orTomador.Endereco.Uf;
                        // CepSpecified is set before the value is known. A null or empty Cep keeps
                        // the default value while still being emitted. A Cep with non-digit
                        // characters such as a hyphen makes Convert.ToInt32 throw, and that
                        // escapes the send before any request.
                        Tomador.Endereco.CepSpecified = true;
                        if (orTomador.Endereco.Cep != null && !orTomador.Endereco.Cep.Equals(""))
                            Tomador.Endereco.Cep = Convert.ToInt32(orTomador.Endereco.Cep);
                    }
                    if (orTomador.Contato != null)
                    {
                        Tomador.Contato = new enviar_lote_rps_envio.tcContato();
                        Tomador.Contato.Telefone = orTomador.Contato.Telefone;
                        Tomador.Contato.Email = orTomador.Contato.Email;
                    }
                }
                // No intermediary is ever sent, whatever the source contains.
                InfRps.IntermediarioServico = null;
            }

            return dest;
        }

        /// <summary>
        /// Returns a reply with a one-slot Items array whose slot stays null. The argument is not
        /// read.
        /// </summary>
        private nfsetipos.EnviarLoteRpsResposta ConverteEnviarLoteRpsResposta(enviar_lote_rps_resposta.EnviarLoteRpsResposta orig)
        {
            nfsetipos.EnviarLoteRpsResposta dest = new nfsetipos.EnviarLoteRpsResposta();
            dest.Items = new object[1];
            return dest;
        }

        /// <summary>
        /// Maps only the provider and protocol. The CPF/CNPJ Item goes into the Cnpj field whatever
        /// its element name says.
        /// </summary>
        public consultar_lote_rps_envio.ConsultarLoteRpsEnvio ConverteConsultarLoteRpsEnvio(nfsetipos.ConsultarLoteRpsEnvio orig)
        {
            consultar_lote_rps_envio.ConsultarLoteRpsEnvio dest = new consultar_lote_rps_envio.ConsultarLoteRpsEnvio();
            dest.Prestador = new consultar_lote_rps_envio.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;
            dest.Protocolo = orig.Protocolo;

            return dest;
        }

        /// <summary>
        /// Picks the branch by the runtime type of orig.Item. A message list takes its Situacao
        /// from ConverteListaMensagemRetornoClrr. A nested reply yields Situacao 4 with a single
        /// CompNfse. Any other type returns a reply with Item and Situacao unset.
        /// </summary>
        public nfsetipos.ConsultarLoteRpsResposta ConverteConsultarLoteRpsResposta(consultar_lote_rps_resposta.ConsultarLoteRpsResposta orig, string xmlResp)
        {
            nfsetipos.ConsultarLoteRpsResposta dest = new nfsetipos.ConsultarLoteRpsResposta();

            if (orig.Item.GetType() == typeof(consultar_lote_rps_resposta.ListaMensagemRetorno))
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                sbyte Situacao;
                ConverteListaMensagemRetornoClrr((consultar_lote_rps_resposta.ListaMensagemRetorno)orig.Item, (nfsetipos.ListaMensagemRetorno)dest.Item, xmlResp, out Situacao);
                dest.Situacao = Situacao;
            }

            if (orig.Item.GetType() == typeof(consultar_lote_rps_resposta.ConsultarLoteRpsResposta))
            {
                // Exactly one NFS-e is produced. The nested reply's Item is cast to tcInfNfse, so
                // a reply carrying something else throws InvalidCastException.
                dest.Situacao = 4;
                dest.Item = new nfsetipos.ConsultarLoteRpsRespostaListaNfse();

                nfsetipos.tcCompNfse[] vetor = new nfsetipos.tcCompNfse[1];
                vetor[0] = new nfsetipos.tcCompNfse();

                consultar_lote_rps_resposta.ConsultarLoteRpsResposta orResposta = (consultar_lote_rps_resposta.ConsultarLoteRpsResposta)orig.Item;

                vetor[0].Nfse = new nfsetipos.tcNfse();
                vetor[0].Nfse.versao = "2.00";
                vetor[0].Nfse.InfNfse = new nfsetipos.tcInfNfse();

                consultar_lote_rps_resposta.tcInfNfse orinfnfse = (consultar_lote_rps_resposta.tcInfNfse)orResposta.Item;
                nfsetipos.tcInfNfse infnfse = vetor[0].Nfse.InfNfse;

                ConverteNfse(orinfnfse, infnfse);

                ((nfsetipos.ConsultarLoteRpsRespostaListaNfse)dest.Item).CompNfse = vetor;
            }

            return dest;
        }

        /// <summary>
        /// Maps the provider and the RPS number, series and type one to one for the query by RPS.
        /// </summary>
        public consultar_nfse_rps_envio.ConsultarNfseRpsEnvio ConverteConsultarNfseRpsEnvio(nfsetipos.ConsultarNfseRpsEnvio orig)
        {
            consultar_nfse_rps_envio.ConsultarNfseRpsEnvio dest = new consultar_nfse_rps_envio.ConsultarNfseRpsEnvio();
            dest.Prestador = new consultar_nfse_rps_envio.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;

            dest.IdentificacaoRps = new consultar_nfse_rps_envio.tcIdentificacaoRps();
            dest.IdentificacaoRps.Numero = orig.IdentificacaoRps.Numero;
            dest.IdentificacaoRps.Serie = orig.IdentificacaoRps.Serie;
            dest.IdentificacaoRps.Tipo = orig.IdentificacaoRps.Tipo;

            return dest;
        }

        public nfsetipos.ConsultarNfseRpsResposta ConverteConsultarNfseRpsResposta(consultar_nfse_rps_resposta.ConsultarNfseRpsResposta orig)
        {
            nfsetipos.ConsultarNfseRpsResposta dest = new nfsetipos.ConsultarNfseRpsResposta();

            // A message list or a single CompNfse fills dest.Item. Since neither branch depends on
            // the other, an unexpected item type leaves dest.Item null.
            if (orig.Item.GetType() == typeof(consultar_nfse_rps_resposta.ListaMensagemRetorno))
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                ConverteListaMensagemRetornoCrpr((consultar_nfse_rps_resposta.ListaMensagemRetorno)orig.Item, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }

            if (orig.Item.GetType() == typeof(consultar_nfse_rps_resposta.tcCompNfse))
            {
                nfsetipos.tcCompNfse compNfse = new nfsetipos.tcCompNfse();
                compNfse.Nfse = new nfsetipos.tcNfse();
                compNfse.Nfse.InfNfse = new nfsetipos.tcInfNfse();

                consultar_nfse_rps_resposta.tcInfNfse orinfnfse = ((consultar_nfse_rps_resposta.tcCompNfse)orig.Item).Nfse.InfNfse;
                nfsetipos.tcInfNfse infnfse = compNfse.Nfse.InfNfse;

                ConverteNfseCrpr(orinfnfse, infnfse);

                dest.Item = compNfse;
            }

            return dest;
        }

        public consultar_nfse_envio.ConsultarNfseEnvio ConverteConsultarNfseEnvio(nfsetipos.ConsultarNfseFaixaEnvio orig)
        {
            consultar_nfse_envio.ConsultarNfseEnvio dest = new consultar_nfse_envio.ConsultarNfseEnvio();
            dest.Prestador = new consultar_nfse_envio.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;

            dest.PeriodoEmissao = new consultar_nfse_envio.ConsultarNfseEnvioPeriodoEmissao();
            // The query is sent with both period bounds set to the current moment, so the note is
            // identified by NumeroNfse rather than by date range.
            dest.PeriodoEmissao.DataInicial = System.DateTime.Now;
            dest.PeriodoEmissao.DataFinal = System.DateTime.Now;

            // When the per-CNPJ parameter returns false the initial number is shortened by
            // FormataNumero, and when it returns true it is sent as given. The final number of the
            // range is not used.
            if (!Funcoes.FunGenericas.CarregaParamNumeroNotaPrefeitura(orig.Prestador.CpfCnpj.Item))
            {
                dest.NumeroNfse =  FormataNumero(orig.Faixa.NumeroNfseInicial);
            }
            else
                dest.NumeroNfse = orig.Faixa.NumeroNfseInicial;

            return dest;
        }

        /// <summary>
        /// Same branching as the lote conversion. The message list goes through
        /// ConverteListaMensagemRetornoCnfr, and the nested reply becomes a single CompNfse
        /// converted by ConverteNfseCnfr.
        /// </summary>
        public nfsetipos.ConsultarNfseFaixaResposta ConverteConsultarNfseResposta(consultar_nfse_resposta.ConsultarNfseResposta orig)
        {
            nfsetipos.ConsultarNfseFaixaResposta dest = new nfsetipos.ConsultarNfseFaixaResposta();

            if (orig.Item.GetType() == typeof(consultar_nfse_resposta.ListaMensagemRetorno))
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                ConverteListaMensagemRetornoCnfr((consultar_nfse_resposta.ListaMensagemRetorno)orig.Item, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }

            if (orig.Item.GetType() == typeof(consultar_nfse_resposta.ConsultarNfseResposta))
            {
                dest.Item = new nfsetipos.ConsultarNfseFaixaRespostaListaNfse();

                nfsetipos.tcCompNfse[] vetor = new nfsetipos.tcCompNfse[1];
                vetor[0] = new nfsetipos.tcCompNfse();

                consultar_nfse_resposta.ConsultarNfseResposta orResposta = (consultar_nfse_resposta.ConsultarNfseResposta)orig.Item;

                vetor[0].Nfse = new nfsetipos.tcNfse();
                vetor[0].Nfse.versao = "2.00";
                vetor[0].Nfse.InfNfse = new nfsetipos.tcInfNfse();

                consultar_nfse_resposta.tcInfNfse orinfnfse = (consultar_nfse_resposta.tcInfNfse)orResposta.Item;
                nfsetipos.tcInfNfse infnfse = vetor[0].Nfse.InfNfse;

                ConverteNfseCnfr(orinfnfse, infnfse);

                ((nfsetipos.ConsultarNfseFaixaRespostaListaNfse)dest.Item).CompNfse = vetor;
            }

            return dest;
        }

        /// <summary>
        /// A null or empty source list returns early and leaves dest.MensagemRetorno as it was.
        /// Otherwise each code, message and correction is copied into a new array of the same
        /// length.
        /// </summary>
        private void ConverteListaMensagemRetornoEnvio(enviar_lote_rps_resposta.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;

            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];

            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig.MensagemRetorno[i].Correcao;
            }
        }

        /// <summary>
        /// Situacao defaults to 3 and also stays 3 when there are no messages. The raw XML is
        /// parsed only to fill codes that the deserialized object lost. When that happens and the
        /// first raw Codigo reads "99999", Situacao becomes 2.
        /// </summary>
        private void ConverteListaMensagemRetornoClrr(consultar_lote_rps_resposta.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest, string xmlResp, out sbyte Situacao)
        {
            Situacao = 3;

            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlResp);
            XmlNodeList resultMensagensCodigo = null;
            XmlNodeList resultMensagensMensagem = null;
            resultMensagensCodigo = doc.GetElementsByTagName("Codigo", "*");
            resultMensagensMensagem = doc.GetElementsByTagName("Mensagem", "*");

            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];

            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;

                // The raw lists hold every Codigo and Mensagem element in document order, so the
                // filled values come from those positions, not from the message being converted.
                if (dest.MensagemRetorno[i].Codigo == null)
                {
                    if (resultMensagensCodigo[0].InnerText == "99999")
                    {
                        Situacao = 2;
                        dest.MensagemRetorno[i].Codigo = resultMensagensCodigo[i].InnerText;
                        dest.MensagemRetorno[i].Mensagem = resultMensagensMensagem[0].InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Copies code and message and sets Correcao to an empty string, since this reply type has
        /// no correction to copy. A null or empty list returns early.
        /// </summary>
        private void ConverteListaMensagemRetornoCrpr(consultar_nfse_rps_resposta.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;

            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];

            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = "";
            }
        }

        /// <summary>
        /// Same copying as the RPS-query variant, applied to the faixa reply's message type, with
        /// Correcao set to an empty string.
        /// </summary>
        private void ConverteListaMensagemRetornoCnfr(consultar_nfse_resposta.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.MensagemRetorno == null || orig.MensagemRetorno.Length == 0)
                return;

            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];

            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = "";
            }
        }

        /// <summary>
        /// A string shorter than ten characters is read as yyyyMM: characters 4–5 are the month and
        /// 0–3 the year, parsed as day 01 with the invariant culture. Longer strings go through
        /// Convert.ToDateTime with the current culture. A short string with fewer than six
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        private DateTime ConverteCompetencia(string psCompetencia)
        {
            if (psCompetencia.Length < 10)
            {
                System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
                return DateTime.ParseExact("01/" + psCompetencia.Substring(4, 2) + "/" + psCompetencia.Substring(0, 4), "dd/MM/yyyy", provider);
            }
            else
            {
                return Convert.ToDateTime(psCompetencia);
            }
        }

        /// <summary>
        /// Converts one NFS-e from the lote query reply into the generic type. Only the services
        /// value is carried into the declaration values, and every other amount is marked
        /// unspecified. Several fields are fixed: RPS status 1, country code "1058", and the
        /// provider tagged as CNPJ.
        /// </summary>
        private void ConverteNfse(consultar_lote_rps_resposta.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {

            nfseDest.Id = nfseOrig.id;
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;

            nfseDest.OutrasInformacoes = null;


            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                // The net value is rebuilt from the services value minus the specified federal
                // retentions. For example 1000 − 6.50 PIS − 30 INSS gives 963.50. Discounts and
                // ISS are not subtracted here, unlike the net value computed when sending.
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos
                    - (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0)
                    - (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0)
                    - (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0)
                    - (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0)
                    - (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }

            nfseDest.ValorCreditoSpecified = false;

            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                // The CEP is turned into text with ToString, so a numeric CEP loses any leading
                // zeros it had as a formatted string.
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }

            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }

            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();

            nfsetipos.tcInfDeclaracaoPrestacaoServico infdecserv = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            infdecserv.Rps = new nfsetipos.tcInfRps();

            if (nfseOrig.IdentificacaoRps != null)
            {
                infdecserv.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                infdecserv.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                infdecserv.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                infdecserv.Rps.IdentificacaoRps.Tipo = nfseOrig.IdentificacaoRps.Tipo;
            }

            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
            // Formatting with "dd/MM/yyyy" and parsing the result back keeps only the date, so the
            // time of day of the RPS issue date is dropped.
            infdecserv.Rps.DataEmissao = DateTime.ParseExact(nfseOrig.DataEmissaoRps.ToString("dd/MM/yyyy"), "dd/MM/yyyy", culture);

            // The status is fixed at 1 and no substituted RPS is carried, whatever the city
            // reported.
            infdecserv.Rps.Status = 1;
            infdecserv.Rps.RpsSubstituido = null;

            infdecserv.Competencia = nfseOrig.Competencia;

            infdecserv.Servico = new nfsetipos.tcDadosServico();
            consultar_lote_rps_resposta.tcDadosServico orservi = nfseOrig.Servico;
            nfsetipos.tcDadosServico servi = infdecserv.Servico;
            // Orservi is dereferenced here without a null check, so a reply without Servico throws
            // before the values are read.
            if (orservi.Valores != null)
            {
                infdecserv.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                consultar_lote_rps_resposta.tcValores orvals = orservi.Valores;
                nfsetipos.tcValoresDeclaracaoServico vals = servi.Valores;

                vals.ValorServicos = orvals.ValorServicos;
                vals.ValorDeducoesSpecified = false;
                vals.ValorPisSpecified = false;
                vals.ValorCofinsSpecified = false;
                vals.ValorInssSpecified = false;
                vals.ValorIrSpecified = false;
                vals.ValorCsllSpecified = false;
                vals.OutrasRetencoesSpecified = false;
                vals.ValorIssSpecified = false;
                vals.AliquotaSpecified = false;
                vals.DescontoIncondicionadoSpecified = false;
                vals.DescontoCondicionadoSpecified = false;

                servi.IssRetido = orservi.Valores.IssRetido;
            }

            servi.ResponsavelRetencaoSpecified = false;
            servi.ItemListaServico = orservi.ItemListaServico;
            servi.CodigoCnaeSpecified = orservi.CodigoCnaeSpecified;
            servi.CodigoCnae = orservi.CodigoCnae;
            servi.CodigoTributacaoMunicipio = orservi.CodigoTributacaoMunicipio;
            servi.Discriminacao = orservi.Discriminacao;
            servi.CodigoMunicipio = orservi.CodigoMunicipio;
            servi.CodigoPais = "1058";

            // NaturezaOperacao is mapped back to ExigibilidadeISS as 1 and 2 to 1, 3 to 3, 4 to 5,
            // 5 to 6, and 6 to 7. Other values leave the field at its default. A lote sent with
            // ExigibilidadeISS 4 therefore comes back as 1.
            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 2:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 3:
                    servi.ExigibilidadeISS = 3;
                    break;
                case 4:
                    servi.ExigibilidadeISS = 5;
                    break;
                case 5:
                    servi.ExigibilidadeISS = 6;
                    break;
                case 6:
                    servi.ExigibilidadeISS = 7;
                    break;
            }

            servi.MunicipioIncidenciaSpecified = false;
            servi.NumeroProcesso = null;

            if (nfseOrig.PrestadorServico != null)
            {
                infdecserv.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                infdecserv.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                // The provider is tagged as CNPJ unconditionally, because the source reply exposes
                // only a Cnpj field.
                infdecserv.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                infdecserv.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                infdecserv.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }

            if (nfseOrig.TomadorServico != null)
            {
                infdecserv.Tomador = new nfsetipos.tcDadosTomador();
                infdecserv.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                // Tomador and intermediary keep their document kind: Cnpj maps to Cnpj and
                // anything else to Cpf. IdentificacaoTomador.CpfCnpj is read without a null check.
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.ItemElementName == consultar_lote_rps_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Item;

                infdecserv.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                infdecserv.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    infdecserv.Tomador.Endereco = new nfsetipos.tcEndereco();
                    infdecserv.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    infdecserv.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    infdecserv.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    infdecserv.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    infdecserv.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    infdecserv.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    infdecserv.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    infdecserv.Tomador.Endereco.CodigoPaisSpecified = false;
                    infdecserv.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    infdecserv.Tomador.Contato = new nfsetipos.tcContato();
                    infdecserv.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    infdecserv.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }

            if (nfseOrig.IntermediarioServico != null)
            {
                infdecserv.Intermediario = new nfsetipos.tcDadosIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName = nfseOrig.IntermediarioServico.CpfCnpj.ItemElementName == consultar_lote_rps_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Item;
                infdecserv.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                infdecserv.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }

            infdecserv.ConstrucaoCivil = null;

            infdecserv.RegimeEspecialTributacaoSpecified = false;
            infdecserv.OptanteSimplesNacional = nfseOrig.OptanteSimplesNacional;
            // IncentivadorCultural from the reply feeds IncentivoFiscal, the reverse of the
            // mapping used when sending.
            infdecserv.IncentivoFiscal = nfseOrig.IncentivadorCultural;
        }


        /// <summary>
        /// Same conversion as ConverteNfse for the faixa reply types. It differs in two places: the
        /// RPS issue date is copied with its time, and Competencia is parsed from text through
        /// ConverteCompetencia.
        /// </summary>
        private void ConverteNfseCnfr(consultar_nfse_resposta.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {

            nfseDest.Id = nfseOrig.id;
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;

            nfseDest.OutrasInformacoes = null;

            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos
                    - (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0)
                    - (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0)
                    - (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0)
                    - (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0)
                    - (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }

            nfseDest.ValorCreditoSpecified = false;

            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }

            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }

            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();

            nfsetipos.tcInfDeclaracaoPrestacaoServico infdecserv = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            infdecserv.Rps = new nfsetipos.tcInfRps();

            if (nfseOrig.IdentificacaoRps != null)
            {
                infdecserv.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                infdecserv.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                infdecserv.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                infdecserv.Rps.IdentificacaoRps.Tipo = nfseOrig.IdentificacaoRps.Tipo;
            }

            infdecserv.Rps.DataEmissao = nfseOrig.DataEmissaoRps;
            infdecserv.Rps.Status = 1;
            infdecserv.Rps.RpsSubstituido = null;

            // Competencia is turned into text, trimmed and parsed. A six-character value takes the
            // yyyyMM path and becomes the first day of that month.
            infdecserv.Competencia = ConverteCompetencia(nfseOrig.Competencia.ToString().Trim());

            infdecserv.Servico = new nfsetipos.tcDadosServico();
            consultar_nfse_resposta.tcDadosServico orservi = nfseOrig.Servico;
            nfsetipos.tcDadosServico servi = infdecserv.Servico;
            if (orservi.Valores != null)
            {
                infdecserv.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                consultar_nfse_resposta.tcValores orvals = orservi.Valores;
                nfsetipos.tcValoresDeclaracaoServico vals = servi.Valores;

                vals.ValorServicos = orvals.ValorServicos;
                vals.ValorDeducoesSpecified = false;
                vals.ValorPisSpecified = false;
                vals.ValorCofinsSpecified = false;
                vals.ValorInssSpecified = false;
                vals.ValorIrSpecified = false;
                vals.ValorCsllSpecified = false;
                vals.OutrasRetencoesSpecified = false;
                vals.ValorIssSpecified = false;
                vals.AliquotaSpecified = false;
                vals.DescontoIncondicionadoSpecified = false;
                vals.DescontoCondicionadoSpecified = false;

                servi.IssRetido = orservi.Valores.IssRetido;
            }

            servi.ResponsavelRetencaoSpecified = false;
            servi.ItemListaServico = orservi.ItemListaServico;
            servi.CodigoCnaeSpecified = orservi.CodigoCnaeSpecified;
            servi.CodigoCnae = orservi.CodigoCnae;
            servi.CodigoTributacaoMunicipio = orservi.CodigoTributacaoMunicipio;
            servi.Discriminacao = orservi.Discriminacao;
            servi.CodigoMunicipio = orservi.CodigoMunicipio;
            servi.CodigoPais = "1058";

            // The reverse mapping of NaturezaOperacao is identical to ConverteNfse, so a change to
            // the send-side mapping has to be mirrored in all three response converters.
            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 2:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 3:
                    servi.ExigibilidadeISS = 3;
                    break;
                case 4:
                    servi.ExigibilidadeISS = 5;
                    break;
                case 5:
                    servi.ExigibilidadeISS = 6;
                    break;
                case 6:
                    servi.ExigibilidadeISS = 7;
                    break;
            }

            servi.MunicipioIncidenciaSpecified = false;
            servi.NumeroProcesso = null;

            if (nfseOrig.PrestadorServico != null)
            {
                infdecserv.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                infdecserv.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                infdecserv.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                infdecserv.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }

            if (nfseOrig.TomadorServico != null)
            {
                infdecserv.Tomador = new nfsetipos.tcDadosTomador();
                infdecserv.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.ItemElementName == consultar_nfse_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Item;
                infdecserv.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                infdecserv.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    infdecserv.Tomador.Endereco = new nfsetipos.tcEndereco();
                    infdecserv.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    infdecserv.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    infdecserv.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    infdecserv.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    infdecserv.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    infdecserv.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    infdecserv.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    infdecserv.Tomador.Endereco.CodigoPaisSpecified = false;
                    infdecserv.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    infdecserv.Tomador.Contato = new nfsetipos.tcContato();
                    infdecserv.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    infdecserv.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }

            if (nfseOrig.IntermediarioServico != null)
            {
                infdecserv.Intermediario = new nfsetipos.tcDadosIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName = nfseOrig.IntermediarioServico.CpfCnpj.ItemElementName == consultar_nfse_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Item;
                infdecserv.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                infdecserv.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }

            infdecserv.ConstrucaoCivil = null;

            infdecserv.RegimeEspecialTributacaoSpecified = false;
            infdecserv.OptanteSimplesNacional = nfseOrig.OptanteSimplesNacional;
            infdecserv.IncentivoFiscal = nfseOrig.IncentivadorCultural;
        }

        /// <summary>
        /// The same conversion again for the RPS-query reply types, matching ConverteNfseCnfr in
        /// how the RPS date and Competencia are handled.
        /// </summary>
        private void ConverteNfseCrpr(consultar_nfse_rps_resposta.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {

            nfseDest.Id = nfseOrig.id;
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;

            nfseDest.OutrasInformacoes = null;

            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos
                    - (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0)
                    - (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0)
                    - (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0)
                    - (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0)
                    - (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }

            nfseDest.ValorCreditoSpecified = false;

            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }

            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }

            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();

            nfsetipos.tcInfDeclaracaoPrestacaoServico infdecserv = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            infdecserv.Rps = new nfsetipos.tcInfRps();

            if (nfseOrig.IdentificacaoRps != null)
            {
                infdecserv.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                infdecserv.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                infdecserv.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                infdecserv.Rps.IdentificacaoRps.Tipo = nfseOrig.IdentificacaoRps.Tipo;
            }

            infdecserv.Rps.DataEmissao = nfseOrig.DataEmissaoRps;
            infdecserv.Rps.Status = 1;
            infdecserv.Rps.RpsSubstituido = null;

            // Parsed through the same yyyyMM-or-full-date rule as the faixa reply.
            infdecserv.Competencia = ConverteCompetencia(nfseOrig.Competencia.ToString().Trim());

            infdecserv.Servico = new nfsetipos.tcDadosServico();
            consultar_nfse_rps_resposta.tcDadosServico orservi = nfseOrig.Servico;
            nfsetipos.tcDadosServico servi = infdecserv.Servico;
            if (orservi.Valores != null)
            {
                infdecserv.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                consultar_nfse_rps_resposta.tcValores orvals = orservi.Valores;
                nfsetipos.tcValoresDeclaracaoServico vals = servi.Valores;

                vals.ValorServicos = orvals.ValorServicos;
                vals.ValorDeducoesSpecified = false;
                vals.ValorPisSpecified = false;
                vals.ValorCofinsSpecified = false;
                vals.ValorInssSpecified = false;
                vals.ValorIrSpecified = false;
                vals.ValorCsllSpecified = false;
                vals.OutrasRetencoesSpecified = false;
                vals.ValorIssSpecified = false;
                vals.AliquotaSpecified = false;
                vals.DescontoIncondicionadoSpecified = false;
                vals.DescontoCondicionadoSpecified = false;

                servi.IssRetido = orservi.Valores.IssRetido;
            }

            servi.ResponsavelRetencaoSpecified = false;
            servi.ItemListaServico = orservi.ItemListaServico;
            servi.CodigoCnaeSpecified = orservi.CodigoCnaeSpecified;
            servi.CodigoCnae = orservi.CodigoCnae;
            servi.CodigoTributacaoMunicipio = orservi.CodigoTributacaoMunicipio;
            servi.Discriminacao = orservi.Discriminacao;
            servi.CodigoMunicipio = orservi.CodigoMunicipio;
            servi.CodigoPais = "1058";

            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 2:
                    servi.ExigibilidadeISS = 1;
                    break;
                case 3:
                    servi.ExigibilidadeISS = 3;
                    break;
                case 4:
                    servi.ExigibilidadeISS = 5;
                    break;
                case 5:
                    servi.ExigibilidadeISS = 6;
                    break;
                case 6:
                    servi.ExigibilidadeISS = 7;
                    break;
            }

            servi.MunicipioIncidenciaSpecified = false;
            servi.NumeroProcesso = null;

            if (nfseOrig.PrestadorServico != null)
            {
                infdecserv.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                infdecserv.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                infdecserv.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                infdecserv.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }

            if (nfseOrig.TomadorServico != null)
            {
                infdecserv.Tomador = new nfsetipos.tcDadosTomador();
                infdecserv.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.ItemElementName == consultar_nfse_rps_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Item;
                infdecserv.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                infdecserv.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    infdecserv.Tomador.Endereco = new nfsetipos.tcEndereco();
                    infdecserv.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    infdecserv.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    infdecserv.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    infdecserv.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    infdecserv.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    infdecserv.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    infdecserv.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    infdecserv.Tomador.Endereco.CodigoPaisSpecified = false;
                    infdecserv.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    infdecserv.Tomador.Contato = new nfsetipos.tcContato();
                    infdecserv.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    infdecserv.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }

            if (nfseOrig.IntermediarioServico != null)
            {
                infdecserv.Intermediario = new nfsetipos.tcDadosIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName = nfseOrig.IntermediarioServico.CpfCnpj.ItemElementName == consultar_nfse_rps_resposta.ItemChoiceType.Cnpj ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                infdecserv.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Item;
                infdecserv.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                infdecserv.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }

            infdecserv.ConstrucaoCivil = null;

            infdecserv.RegimeEspecialTributacaoSpecified = false;
            infdecserv.OptanteSimplesNacional = nfseOrig.OptanteSimplesNacional;
            infdecserv.IncentivoFiscal = nfseOrig.IncentivadorCultural;
        }

        /// <summary>
        /// Rebuilds an NFS-e query reply as ABRASF-style XML whose root is named by operacao. It
        /// finds a CompNfse, a message list, or neither. A found note is rebuilt through
        /// MontaCompNfse, and any exception becomes a single E99 message.
        /// </summary>
        public string ConverteConsulta(string resp, string operacao, string cnpjPrestador)
        {
            // The city returns the inner XML entity-escaped, and it is unescaped before parsing.
            // An escaped "&amp;" is left as it is.
            resp = resp.Replace("&lt;", "<").Replace("&gt;", ">");

            // After unescaping, the inner document's own XML declaration would sit in the middle
            // of the text. XML allows a declaration only at the very start, so it is removed
            // before parsing. Only this exact lowercase utf-8 form is matched.
            resp = resp.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            string respostaConvertida;
            XmlDocument resultDoc = new XmlDocument();
            XmlNodeList resultCompNfse = null, resultMensagens = null;
            XmlNodeList resultNumeroNota = null;
            try
            {
                resultDoc.LoadXml(resp);
                // Both lookups ignore namespaces, so a CompNfse nested anywhere in the unescaped
                // reply is found.
                resultCompNfse = resultDoc.GetElementsByTagName("CompNfse", "*");
                resultMensagens = resultDoc.GetElementsByTagName("MensagemRetorno", "*");

                if (resultCompNfse != null && resultCompNfse.Count > 0)
                {
                    // The first Numero in document order is stored, but MontaCompNfse overwrites
                    // gsNumeroNota right after with its possibly formatted number.
                    resultNumeroNota = resultDoc.GetElementsByTagName("Numero", "*");
                    if (resultNumeroNota != null && resultNumeroNota.Count > 0)
                        gsNumeroNota = resultNumeroNota[0].InnerText;

                    //O plugin remonta o xml da NFSe colocando o mesmo número de RPS do exemplo abrasf
                    //o sistema faz a amarração da rps-nfse
                    respostaConvertida = "";
                    // The RPS query returns the CompNfse directly under the root, while the other
                    // operations wrap it in ListaNfse.
                    if (operacao.Equals("ConsultarNfseRpsResposta"))
                    {
                        respostaConvertida = MontaCompNfse(resp, cnpjPrestador);
                    }
                    else
                    {
                        respostaConvertida = "<ListaNfse>" + MontaCompNfse(resp, cnpjPrestador) + "</ListaNfse>";
                    }
                    // Only this success path prefixes an XML declaration; the message and
                    // exception replies are returned without one.
                    return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<" + operacao + " xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + respostaConvertida + "</" + operacao + ">";

                }
                else
                {
                    // With no CompNfse and no messages, the loop does nothing and the caller gets
                    // an empty ListaMensagemRetorno.
                    resp = "";

                    foreach (System.Xml.XmlNode resultMensagem in resultMensagens)
                    {
                        resp = resp + "<MensagemRetorno>" + "<Codigo>" + resultMensagem.ChildNodes.Item(0).InnerText + "</Codigo>" + "<Mensagem>" + resultMensagem.ChildNodes.Item(1).InnerText + "</Mensagem>";
                        resp = resp + "<Correcao>" + resultMensagem.ChildNodes.Item(2).InnerText + "</Correcao>" + "</MensagemRetorno>";
                    }
                    return "<" +
                        operacao +
                        " xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                        "<ListaMensagemRetorno>" +
                        resp +
                        "</ListaMensagemRetorno>" +
                        "</" +
                        operacao +
                        ">";
                }
            }
            catch(Exception ex)
            {
                // The exception text is logged but not placed in the reply, which carries fixed
                // E99 code, message and correction texts.
                Log.WriteLine("Nota com erro 2: catch: " + ex.Message);
                resp = "<" +
                        operacao +
                        " xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                        "<ListaMensagemRetorno>" +
                        "<MensagemRetorno>" + "<Codigo>E99</Codigo>" + "<Mensagem>Erro de exceção no plugin_salvador</Mensagem>" +
                        "<Correcao>Verficiar Log do integrador para identificar erro.</Correcao>" +
                        "</MensagemRetorno>" +
                        "</ListaMensagemRetorno>" +
                        "</" +
                        operacao +
                        ">";
                return resp;                
            }
        }

        /// <summary>
        /// Turns the lote query reply into an ABRASF ConsultarLoteRpsResposta with an explicit
        /// Situacao, which the synchronous send parses: 4 when any Numero element exists, 3 with
        /// the message list otherwise, and 1 when anything throws, including inside MontaCompNfse.
        /// </summary>
        public string ConverteConsultarLoteRpsRespostaOrig(string respostaagili_ariquemes, BeltaroConsultarLoteRpsEnvio envio)
        {
            string respostaConvertida;

            try
            {
                System.Xml.XmlDocument resultDoc = new System.Xml.XmlDocument();
                System.Xml.XmlNodeList resultListaNfse = null;
                resultDoc.LoadXml(respostaagili_ariquemes);
                // Any element named Numero counts as success, including the one inside an RPS
                // identification, so a reply carrying only RPS data would still take this branch.
                resultListaNfse = resultDoc.GetElementsByTagName("Numero", "*");
                if (resultListaNfse != null && resultListaNfse.Count > 0)
                {
                    //A Prefeitura não retorna o CPF e CNPJ da NFSe
                    //Apenas CPF e CNPJ do Rps. Utilizando a função abaixo pegamos o CPF e CNPJ das NFSe de acordo com o valor do 
                    //CPF e CNPJ do Rps
                    string lsCompNfse = MontaCompNfse(respostaagili_ariquemes, envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item);

                    // Situacao 4 is written as literal text because the synchronous send extracts
                    // it with string searches, not by parsing.
                    respostaConvertida =    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                                            "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                                            "<Situacao>4</Situacao>" +
                                            "<ListaNfse>" + lsCompNfse + "</ListaNfse>" +
                                            "</ConsultarLoteRpsResposta>";
                }
                else
                {
                    // Messages are rebuilt positionally, as code, message and correction, in the
                    // same way as in the send reply.
                    System.Xml.XmlNodeList resultMensagens = resultDoc.GetElementsByTagName("MensagemRetorno", "*");
                    string result = "";

                    foreach (System.Xml.XmlNode resultMensagem in resultMensagens)
                    {
                        result = result + "<MensagemRetorno>" + "<Codigo>" + resultMensagem.ChildNodes.Item(0).InnerText + "</Codigo>" + "<Mensagem>" + resultMensagem.ChildNodes.Item(1).InnerText + "</Mensagem>";
                        result = result + "<Correcao>" + resultMensagem.ChildNodes.Item(2).InnerText + "</Correcao>" + "</MensagemRetorno>";
                    }
                    respostaConvertida =    "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                                            "<Situacao>3</Situacao>" +
                                            "<ListaMensagemRetorno>" + result + "</ListaMensagemRetorno>" +
                                            "</ConsultarLoteRpsResposta>";
                }
            }
            catch
            {
                Log.WriteLine("Nota com erro 2: catch");
                // Situacao 1 here is what makes the synchronous send sleep and query again instead
                // of stopping.
                respostaConvertida = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                       "<Situacao>1</Situacao>" +
                       "<ListaMensagemRetorno><MensagemRetorno>" +
                        "<Codigo>E99</Codigo>" + 
                        "<Mensagem>Erro de exceção no plugin_salvador</Mensagem>" +
                        "<Correcao>Verficiar Log do integrador para identificar erro.</Correcao>" +
                       "</MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
            }

            return respostaConvertida;
        }

        //Função que retorna a CompNfse através da resposta de consulta NFSe por RPS
        //A função retorna o RPS (Recebido) e NFSe (Gerada)com o mesmo número de RPS -> para garantir a amarração da NFS-e com seu RPS no sistema
        //Pois o número de RPS e NFS-e podem divergir no momento da geração pelo sistema da prefeitura apenas por problema de caracteres (ex: retorna letras)
        public static string MontaCompNfse(string respPrefeitura, string cnpj)
        {
            // Parses the city reply again, independently of the caller's DOM. This method has no
            // try block, so a missing element throws into the caller's catch.
            System.Xml.XmlDocument resultCompNfse = new System.Xml.XmlDocument();            
            resultCompNfse.LoadXml(respPrefeitura);

            // The first Numero in document order is taken as the note number, so the reply must
            // list the NFS-e number before any RPS number.
            System.Xml.XmlNodeList resultNumeroNota = resultCompNfse.GetElementsByTagName("Numero", "*");            
            System.Xml.XmlNodeList resultCodigoVer = resultCompNfse.GetElementsByTagName("CodigoVerificacao", "*");
            // These two lookups use the qualified name without a namespace wildcard, so they match
            // only unprefixed IdentificacaoRps and DataEmissao elements.
            System.Xml.XmlNodeList resultIdentRPS = resultCompNfse.GetElementsByTagName("IdentificacaoRps");
            System.Xml.XmlNodeList resultDataEmissao = resultCompNfse.GetElementsByTagName("DataEmissao");       
            System.Xml.XmlNodeList resultOptanteSimplesNacional = resultCompNfse.GetElementsByTagName("OptanteSimplesNacional", "*");
            

            // The RPS identification children are read by position: 0 is the number, 1 the series
            // and 2 the type.
            string lsNumRPS = resultIdentRPS[0].ChildNodes[0].InnerText;
            string lsSerieRPS = resultIdentRPS[0].ChildNodes[1].InnerText;
            string lsTipoRPS = resultIdentRPS[0].ChildNodes[2].InnerText;            
            string lsDataEmissao = resultDataEmissao[0].InnerText;
            // The incentive flag is fixed at "2" and is not read from the reply.
            string lsIncentivoFiscal = "2";

            string lsNumeroNota = "";

            // A per-CNPJ parameter decides whether the number from the city goes through
            // FormataNumero before it is used. This is the same switch the faixa query applies
            // in ConverteConsultarNfseEnvio.
            if (Funcoes.FunGenericas.CarregaParamNumeroNotaPrefeitura(cnpj))
            {
                lsNumeroNota = FormataNumero(resultNumeroNota[0].InnerText);
            }
            else
                lsNumeroNota = resultNumeroNota[0].InnerText;

            // This is the static field shared by all instances and calls. The consulta methods
            // clear it before converting and check it afterwards to decide whether to save the
            // city XML.
            gsNumeroNota = lsNumeroNota;
            //Correção do padrão de retorno da data de emissão da NFS-e - Data Emissao da NFS-e timestamp
            if (lsDataEmissao.Length < 12) lsDataEmissao = lsDataEmissao + "T00:00:00";

            // By this point a date-only DataEmissao of the form yyyy-MM-dd (10 characters) has
            // been padded with T00:00:00. That single value is reused for the NFS-e issue date,
            // the RPS issue date and the Competencia.
            string xmlCompNfse = "<CompNfse><Nfse><InfNfse><Numero>" +
                        lsNumeroNota +
                        "</Numero><CodigoVerificacao>" +
                        resultCodigoVer[0].InnerText +
                        "</CodigoVerificacao>" +
                        "<DataEmissao>" + lsDataEmissao +
                        "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps>" +
                        "<Numero>" + lsNumRPS + "</Numero>" +
                        "<Serie>" + lsSerieRPS + "</Serie>" +
                        "<Tipo>" + lsTipoRPS + "</Tipo></IdentificacaoRps>" +
                        "<DataEmissao>" + lsDataEmissao + "</DataEmissao>" + " <Status>1</Status></Rps>" +
                        "<Competencia>" + lsDataEmissao + "</Competencia>";

            // OptanteSimplesNacional is added only when the reply has one. Because it follows
            // Competencia, the element order in the rebuilt declaration is fixed by this
            // concatenation.
            if (resultOptanteSimplesNacional != null && resultOptanteSimplesNacional.Count > 0)
                xmlCompNfse += "<OptanteSimplesNacional>" + resultOptanteSimplesNacional[0].InnerText + "</OptanteSimplesNacional>";

            xmlCompNfse += "<IncentivoFiscal>" + lsIncentivoFiscal + "</IncentivoFiscal>";

            xmlCompNfse += "</InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse>";

            // Returns a CompNfse fragment with no namespace declaration, so it takes the namespace
            // of whatever root the caller wraps it in.
            return xmlCompNfse;
        }
    }
}
