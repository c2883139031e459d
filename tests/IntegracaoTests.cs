/*
 * Runs plugin_salvador end to end against the Prefeitura from stubs/prefeitura. A class fixture
 * starts the stub once on a free loopback port and shares it with every test in IntegracaoTests.
 * Each test builds a request from enviar.xml and the nfsetipos types, calls a plugin operation
 * with fixture.Url and the test certificate, and parses the ref string it gets back with the Xml
 * and Texto helpers of PluginTests. The shared stub keeps every accepted lote, and its protocol
 * and NFS-e counters keep growing across tests. For that reason the asserts read numbers from each
 * test's own replies instead of expecting fixed ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using nfsecomum;
using plugins;
using Xunit;
using static tests.PluginTests;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// A prefeitura de stubs/ numa porta livre do loopback e o certificado de teste.
    /// </summary>
    public class PrefeituraFixture : IDisposable
    {
        public readonly prefeitura.Prefeitura Prefeitura;
        public readonly string Url;
        /// <summary>
        /// Read once per fixture from empresa.pfx beside the test binaries. Tests pass it to sign
        /// the lote, and pass null instead to send one unsigned.
        /// </summary>
        public readonly X509Certificate2 Certificado = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "empresa.pfx"), "1234");

        public PrefeituraFixture()
        {
            TcpListener porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/rps/";
            porta.Stop();
            Prefeitura = new prefeitura.Prefeitura(Url);
            Prefeitura.Start();
        }

        public void Dispose()
        {
            Prefeitura.Stop();
        }
    }

    public class IntegracaoTests : IClassFixture<PrefeituraFixture>
    {
        /// <summary>
        /// This CNPJ is sent as the prestador of every query and also names the XmlPrefeitura
        /// folder. The stub matches queries to notes by the Cnpj found in the lote, so this value
        /// must equal the CNPJ inside enviar.xml for any query to find a note.
        /// </summary>
        private const string Cnpj = "11222333000181";
        private readonly PrefeituraFixture fixture;
        /// <summary>
        /// xUnit builds a new IntegracaoTests for every test, so each test gets its own plugin
        /// while the fixture's stub stays shared.
        /// </summary>
        private readonly IPluginSolucao plugin = new plugin_salvador();

        public IntegracaoTests(PrefeituraFixture fixture)
        {
            this.fixture = fixture;
        }

        // O lote de exemplo: dois RPS de Salvador, em homologação, o segundo com ISS retido.
        private static BeltaroEnviarLoteRpsEnvio Lote()
        {
            // The lote is deserialized afresh on every call, so a test can change the returned
            // object without affecting the next send.
            using (FileStream arquivo = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "enviar.xml")))
                return (BeltaroEnviarLoteRpsEnvio)new XmlSerializer(typeof(BeltaroEnviarLoteRpsEnvio)).Deserialize(arquivo);
        }

        private string Enviar(BeltaroEnviarLoteRpsEnvio envio, X509Certificate2 certificado)
        {
            string resposta = null;
            // The plugin's reply comes back through the ref argument, not as a return value.
            plugin.BeltaroEnviarLoteRps(envio, fixture.Url, certificado, ref resposta);
            return resposta;
        }

        private XmlDocument ConsultarLote(string protocolo)
        {
            BeltaroConsultarLoteRpsEnvio envio = new BeltaroConsultarLoteRpsEnvio();
            envio.ConsultarLoteRpsEnvio = new nfsetipos.ConsultarLoteRpsEnvio();
            envio.ConsultarLoteRpsEnvio.Prestador = Prestador();
            envio.ConsultarLoteRpsEnvio.Protocolo = protocolo;
            string resposta = null;
            plugin.BeltaroConsultarLoteRps(envio, fixture.Url, fixture.Certificado, ref resposta);
            return Xml(resposta);
        }

        private static nfsetipos.tcIdentificacaoPrestador Prestador()
        {
            nfsetipos.tcIdentificacaoPrestador prestador = new nfsetipos.tcIdentificacaoPrestador();
            prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
            prestador.CpfCnpj.Item = Cnpj;
            prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
            prestador.InscricaoMunicipal = "1234567";
            return prestador;
        }

        // O que a prefeitura recebeu no último lote aceito, no RPS de índice rps.
        private string Recebido(int rps, string tag)
        {
            // The stub stores a lote only after it passes the signature and QuantidadeRps checks.
            // After a refused send, this therefore still returns the previous accepted lote.
            XmlDocument lote = fixture.Prefeitura.Lotes.Last();
            return Texto(lote.GetElementsByTagName("InfRps", "*")[rps], tag);
        }

        [Fact]
        public void EnviarLoteRpsDevolveProtocoloOuAsMensagensDaPrefeitura()
        {
            XmlDocument aceito = Xml(Enviar(Lote(), fixture.Certificado));
            // The stub echoes the NumeroLote from enviar.xml. The protocol depends on how far its
            // counter has reached, so only its presence is checked.
            Assert.Equal("1", Texto(aceito, "NumeroLote"));
            Assert.NotEmpty(Texto(aceito, "Protocolo"));

            // With a null certificate nothing is signed, so the stub refuses both InfRps and the
            // LoteRps. That gives 2 + 1 = 3 E01 messages and no Protocolo.
            XmlDocument semAssinatura = Xml(Enviar(Lote(), null));
            Assert.Equal("EnviarLoteRpsResposta", semAssinatura.DocumentElement.LocalName);
            Assert.Empty(semAssinatura.GetElementsByTagName("Protocolo", "*").Cast<XmlNode>());
            Assert.Equal(3, semAssinatura.GetElementsByTagName("MensagemRetorno", "*").Count);
            Assert.Equal("E01", Texto(semAssinatura, "Codigo"));
            // The first message refers to the first InfRps and is built from its local name and id
            // attribute.
            Assert.Contains("Rps1", Texto(semAssinatura, "Mensagem"));
        }

        [Fact]
        public void ConsultarLoteRpsDevolveANfseDoRpsOuSituacao3()
        {
            string protocolo = Texto(Xml(Enviar(Lote(), fixture.Certificado)), "Protocolo");

            XmlDocument processado = ConsultarLote(protocolo);
            // The stub's ConsultarLoteRps reply has no Situacao element, only ListaNfse or
            // ListaMensagemRetorno. The 4 checked here and the 3 checked below therefore come from
            // the plugin's own handling of the reply.
            Assert.Equal("4", Texto(processado, "Situacao"));
            XmlNode rps = processado.GetElementsByTagName("IdentificacaoRps", "*")[0];
            Assert.Equal("1", Texto(rps, "Numero"));
            Assert.Equal("A", Texto(rps, "Serie"));
            Assert.NotEmpty(Texto(processado, "CodigoVerificacao"));

            // The stub hands out protocols counting up from 1 within this process, so 999999
            // matches no lote and the stub answers E03.
            XmlDocument desconhecido = ConsultarLote("999999");
            Assert.Equal("3", Texto(desconhecido, "Situacao"));
            Assert.Equal("E03", Texto(desconhecido, "Codigo"));
        }

        [Fact]
        public void ConsultarNfseRpsDevolveACompNfseEGuardaOXmlDaPrefeitura()
        {
            string protocolo = Texto(Xml(Enviar(Lote(), fixture.Certificado)), "Protocolo");
            // The first Numero in the reply is the NFS-e number of RPS 1, because the stub writes
            // InfNfse/Numero before IdentificacaoRps/Numero.
            string numeroDoPrimeiro = Texto(ConsultarLote(protocolo), "Numero");

            BeltaroConsultarNfseRpsEnvio envio = new BeltaroConsultarNfseRpsEnvio();
            envio.ConsultarNfseRpsEnvio = new nfsetipos.ConsultarNfseRpsEnvio();
            envio.ConsultarNfseRpsEnvio.Prestador = Prestador();
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = "2";
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie = "A";
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo = 1;
            string resposta = null;
            plugin.BeltaroConsultarNfseRps(envio, fixture.Url, fixture.Certificado, ref resposta);

            XmlDocument rps = Xml(resposta);
            Assert.Equal("CompNfse", rps.DocumentElement.FirstChild.LocalName);
            // Following the stub's element order, occurrence 0 is the NFS-e number and occurrence
            // 1 is the RPS number.
            string numero = Texto(rps, "Numero", 0);
            Assert.Equal("2", Texto(rps, "Numero", 1));
            // The stub numbers notes one at a time in the order of InfRps in the lote, so RPS 2
            // gets the next number: if RPS 1 got NFS-e 7, RPS 2 got 8. The stub answers an RPS
            // query with its latest note, so lotes sent earlier by other tests do not interfere.
            Assert.Equal((int.Parse(numeroDoPrimeiro) + 1).ToString(), numero);

            // The file saved under XmlPrefeitura/<Cnpj>/<numero>.xml must contain the stub's
            // namespace rather than the nfsetipos one. This shows it holds the city's XML as
            // received, not a re-serialized copy.
            string salvo = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlPrefeitura", Cnpj, numero + ".xml"));
            Assert.Contains("http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", salvo);
            Assert.Contains("<Numero>" + numero + "</Numero>", salvo);

            // Uma consulta sem NFS-e não grava a resposta sobre o XML da nota anterior.
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = "999";
            // RPS 999 matches no note for this CNPJ, so the stub answers E04 with no CompNfse. The
            // saved file must then keep exactly the same text as before.
            plugin.BeltaroConsultarNfseRps(envio, fixture.Url, fixture.Certificado, ref resposta);
            Assert.NotEmpty(Xml(resposta).GetElementsByTagName("MensagemRetorno", "*"));
            Assert.Equal(salvo, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlPrefeitura", Cnpj, numero + ".xml")));
        }

        [Fact]
        public void ConsultarNfseDevolveListaNfseComONumero()
        {
            string protocolo = Texto(Xml(Enviar(Lote(), fixture.Certificado)), "Protocolo");
            string numero = Texto(ConsultarLote(protocolo), "Numero");

            BeltaroConsultarNfseEnvio envio = new BeltaroConsultarNfseEnvio();
            envio.ConsultarNfseFaixaEnvio = new nfsetipos.ConsultarNfseFaixaEnvio();
            envio.ConsultarNfseFaixaEnvio.Prestador = Prestador();
            envio.ConsultarNfseFaixaEnvio.Faixa = new nfsetipos.ConsultarNfseFaixaEnvioFaixa();
            // The stub looks up a NumeroNfse element, so the plugin must carry this
            // NumeroNfseInicial across into that element. The stub's ConsultarNfseResposta root
            // then comes back renamed as ConsultarNfseFaixaResposta.
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = numero;
            string resposta = null;
            plugin.BeltaroConsultarNfse(envio, fixture.Url, fixture.Certificado, ref resposta);

            XmlDocument nfse = Xml(resposta);
            Assert.Equal("ConsultarNfseFaixaResposta", nfse.DocumentElement.LocalName);
            Assert.Equal("ListaNfse", nfse.DocumentElement.FirstChild.LocalName);
            Assert.Equal(numero, Texto(nfse, "Numero"));
            Assert.Equal("1", Texto(nfse.GetElementsByTagName("IdentificacaoRps", "*")[0], "Numero"));
        }

        [Fact]
        public void EnviarLoteRpsSincronoConsultaOLoteEnviado()
        {
            string resposta = null;
            // A single call sends the lote and then queries it, so what comes back is a
            // ConsultarLoteRpsResposta rather than the sending reply.
            plugin.BeltaroEnviarLoteRpsSincrono(Lote(), fixture.Url, fixture.Certificado, 3, 1, ref resposta);
            XmlDocument processado = Xml(resposta);
            Assert.Equal("ConsultarLoteRpsResposta", processado.DocumentElement.LocalName);
            Assert.Equal("4", Texto(processado, "Situacao"));
            Assert.Equal("1", Texto(processado.GetElementsByTagName("IdentificacaoRps", "*")[0], "Numero"));

            // Without a certificate the lote is refused at sending. The E01 messages still come
            // back under the ConsultarLoteRpsResposta root, not EnviarLoteRpsResposta.
            plugin.BeltaroEnviarLoteRpsSincrono(Lote(), fixture.Url, null, 3, 1, ref resposta);
            XmlDocument recusado = Xml(resposta);
            Assert.Equal("ConsultarLoteRpsResposta", recusado.DocumentElement.LocalName);
            Assert.Equal("E01", Texto(recusado, "Codigo"));
        }

        [Fact]
        public void EnvioConverteValoresParaOFormatoDaPrefeitura()
        {
            Enviar(Lote(), fixture.Certificado);

            // Base = 1000 - 100 deduções - 50 desconto; alíquota 5% vai como fração.
            Assert.Equal("850.00", Recebido(0, "BaseCalculo"));
            Assert.Equal("0.05", Recebido(0, "Aliquota"));
            // The ISS is the base times the fraction: 850.00 × 0.05 = 42.50. ValorIssRetido is
            // 0.00 because the first RPS has no ISS retained.
            Assert.Equal("42.50", Recebido(0, "ValorIss"));
            Assert.Equal("0.00", Recebido(0, "ValorIssRetido"));
            // Líquido = 1000 - 6,50 PIS - 30 COFINS - 50 desconto.
            Assert.Equal("913.50", Recebido(0, "ValorLiquidoNfse"));

            // ISS retido: o valor passa para ValorIssRetido e sai do líquido.
            Assert.Equal("0.00", Recebido(1, "ValorIss"));
            Assert.Equal("25.00", Recebido(1, "ValorIssRetido"));
            Assert.Equal("475.00", Recebido(1, "ValorLiquidoNfse"));

            // Homologação manda o município 999.
            Assert.Equal("999", Recebido(0, "CodigoMunicipio"));
        }

        [Fact]
        public void NaturezaOperacaoPeloMunicipioDoEmissorEDoServico()
        {
            BeltaroEnviarLoteRpsEnvio envio = Lote();
            // Setting Ambiente to "p" turns off the 999 substitution seen in the previous test,
            // which is why 2910800 arrives unchanged below.
            envio.Ambiente = "p";
            nfsetipos.tcInfDeclaracaoPrestacaoServico primeiro = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;
            nfsetipos.tcInfDeclaracaoPrestacaoServico segundo = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico;
            primeiro.Servico.CodigoMunicipio = 2910800;
            segundo.Servico.ExigibilidadeISS = 3;
            Enviar(envio, fixture.Certificado);

            // With the service in municipality 2910800, RPS 1 gets NaturezaOperacao 2. RPS 2, with
            // ExigibilidadeISS 3, gets 3.
            Assert.Equal("2", Recebido(0, "NaturezaOperacao"));
            Assert.Equal("2910800", Recebido(0, "CodigoMunicipio"));
            Assert.Equal("3", Recebido(1, "NaturezaOperacao"));

            // No Simples Nacional só o município decide, mesmo com exigibilidade 3.
            segundo.OptanteSimplesNacional = 1;
            primeiro.OptanteSimplesNacional = 1;
            // The same envio object is sent again with these changes, so Recebido now reads this
            // second accepted lote.
            Enviar(envio, fixture.Certificado);

            Assert.Equal("2", Recebido(0, "NaturezaOperacao"));
            // Once both are Simples optantes, RPS 2 drops from 3 to 1 while RPS 1 keeps the 2 that
            // comes from its municipality.
            Assert.Equal("1", Recebido(1, "NaturezaOperacao"));
        }
    }
}
