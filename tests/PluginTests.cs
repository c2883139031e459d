/*
 * Exercises plugin_salvador through its IPluginSolucao contract and through its static and
 * instance converters. The tests feed it canned city XML and typed response objects, then check
 * the XML or objects that come back. Two helpers, Xml and Texto, parse each returned string and
 * read element text by local name, so assertions ignore namespaces. RespostaCidade is shared by
 * the tests that convert raw XML, and the two CNPJ constants decide whether the note number is
 * shortened. MontaCompNfse also writes the static gsNumeroNota, so a read of it reflects the last
 * call made.
 */
using System.Linq;
using System.Xml;
using nfsecomum;
using plugins;
using Xunit;

namespace tests
{
    public class PluginTests
    {
        // CNPJ com "=true" no NumeroNotaPrefeitura.txt que acompanha o plug-in.
        public const string CnpjComParametro = "11222333000181";
        /// <summary>
        /// Not marked in that file, so MontaCompNfse keeps the note number exactly as the city sent
        /// it.
        /// </summary>
        public const string CnpjSemParametro = "99888777000166";

        /// <summary>
        /// Shared sample holding one NFS-e whose RPS block also has a Numero element, so Texto
        /// index 0 is the note number and index 1 is the RPS number.
        /// </summary>
        private const string RespostaCidade =
            "<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><CompNfse><Nfse><InfNfse>" +
            "<Numero>202100000123</Numero><CodigoVerificacao>AB12</CodigoVerificacao>" +
            "<DataEmissao>2021-03-25T14:05:09</DataEmissao>" +
            "<IdentificacaoRps><Numero>7</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps>" +
            "<OptanteSimplesNacional>2</OptanteSimplesNacional>" +
            "</InfNfse></Nfse></CompNfse></ConsultarNfseRpsResposta>";

        /// <summary>
        /// LoadXml throws XmlException on text that is not well-formed, so every parse through this
        /// helper also asserts that the converter produced valid XML.
        /// </summary>
        internal static XmlDocument Xml(string texto)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(texto);
            return doc;
        }

        /// <summary>
        /// Matches elements by local name in any namespace ("*") and returns the text of the i-th
        /// match in document order. An index past the last match makes the indexer return null and
        /// the read fail. A node that is neither a document nor an element fails the cast.
        /// </summary>
        internal static string Texto(XmlNode no, string tag, int i = 0)
        {
            XmlNodeList lista = no is XmlDocument ? ((XmlDocument)no).GetElementsByTagName(tag, "*") : ((XmlElement)no).GetElementsByTagName(tag, "*");
            return lista[i].InnerText;
        }

        [Fact]
        public void VersaoERetornaURLsPeloContrato()
        {
            IPluginSolucao plugin = new plugin_salvador();
            // Version and URLs come back only through ref parameters, so these locals start as
            // null and the calls must fill them.
            string versao = null, producao = null, homologacao = null;
            plugin.Versao(ref versao);
            plugin.RetornaURLs(ref producao, ref homologacao);
            Assert.Equal("8", versao);
            Assert.Equal("https://nfse.salvador.ba.gov.br/rps/", producao);
            Assert.Equal("https://notahml.salvador.ba.gov.br/rps/", homologacao);
        }

        [Fact]
        public void CancelarNfseRespondeNaoImplementada()
        {
            IPluginSolucao plugin = new plugin_salvador();
            string resposta = null;
            // The URL points at loopback port 1, where a connection would normally be refused, so
            // the asserted reply has to be built locally rather than fetched.
            plugin.BeltaroCancelarNfse(new BeltaroCancelarNfseEnvio(), "http://127.0.0.1:1/", null, ref resposta);
            XmlDocument doc = Xml(resposta);
            Assert.Equal("CancelarNfseResposta", doc.DocumentElement.LocalName);
            Assert.Equal("http://www.abrasf.org.br/nfse.xsd", doc.DocumentElement.NamespaceURI);
            // Exactly one MensagemRetorno must be present, and its Mensagem text must name the
            // operation.
            Assert.Single(doc.GetElementsByTagName("MensagemRetorno", "*").Cast<XmlNode>());
            Assert.Contains("CancelarNfse", Texto(doc, "Mensagem"));
        }

        [Fact]
        public void MontaCompNfseEncurtaONumeroSoParaOCnpjComParametro()
        {
            XmlDocument com = Xml(plugin_salvador.MontaCompNfse(RespostaCidade, CnpjComParametro));
            XmlDocument sem = Xml(plugin_salvador.MontaCompNfse(RespostaCidade, CnpjSemParametro));

            // Same input, two CNPJs: with the parameter, the 12-digit 202100000123 becomes
            // 00000123, the number without its first four digits; without it, the number passes
            // through unchanged.
            Assert.Equal("00000123", Texto(com, "Numero", 0));
            Assert.Equal("202100000123", Texto(sem, "Numero", 0));
            // gsNumeroNota is static and holds the full number, so it does not follow the
            // shortening applied to the output.
            Assert.Equal("202100000123", plugin_salvador.gsNumeroNota);

            // A RPS vem depois da NFS-e, com a série e o tipo da resposta da prefeitura.
            Assert.Equal("7", Texto(sem, "Numero", 1));
            Assert.Equal("A", Texto(sem, "Serie"));
            Assert.Equal("1", Texto(sem, "Tipo"));
            // Verification code and the Simples Nacional flag are copied unchanged from the city
            // reply.
            Assert.Equal("AB12", Texto(sem, "CodigoVerificacao"));
            Assert.Equal("2", Texto(sem, "OptanteSimplesNacional"));
        }

        [Fact]
        public void ConverteConsultaCompNfseMensagensEErro()
        {
            plugin_salvador plugin = new plugin_salvador();

            // The second argument names the response to build. The root takes that name, and a Rps
            // response holds CompNfse directly, while a Faixa response wraps it in ListaNfse.
            XmlDocument rps = Xml(plugin.ConverteConsulta(RespostaCidade, "ConsultarNfseRpsResposta", CnpjSemParametro));
            Assert.Equal("ConsultarNfseRpsResposta", rps.DocumentElement.LocalName);
            Assert.Equal("CompNfse", rps.DocumentElement.FirstChild.LocalName);

            XmlDocument faixa = Xml(plugin.ConverteConsulta(RespostaCidade, "ConsultarNfseFaixaResposta", CnpjSemParametro));
            Assert.Equal("ListaNfse", faixa.DocumentElement.FirstChild.LocalName);

            // A reply whose root is unrelated but holds ListaMensagemRetorno is mapped field by
            // field into Codigo, Mensagem and Correcao.
            string mensagens = "<R><ListaMensagemRetorno><MensagemRetorno><Codigo>E10</Codigo><Mensagem>RPS inexistente</Mensagem><Correcao>Verificar</Correcao></MensagemRetorno></ListaMensagemRetorno></R>";
            XmlDocument erro = Xml(plugin.ConverteConsulta(mensagens, "ConsultarNfseRpsResposta", CnpjSemParametro));
            Assert.Equal("E10", Texto(erro, "Codigo"));
            Assert.Equal("RPS inexistente", Texto(erro, "Mensagem"));
            Assert.Equal("Verificar", Texto(erro, "Correcao"));

            // Text that is not XML does not throw; the converter still returns the requested root,
            // carrying error code E99.
            XmlDocument ilegivel = Xml(plugin.ConverteConsulta("não é xml", "ConsultarNfseRpsResposta", CnpjSemParametro));
            Assert.Equal("ConsultarNfseRpsResposta", ilegivel.DocumentElement.LocalName);
            Assert.Equal("E99", Texto(ilegivel, "Codigo"));
        }

        [Fact]
        public void ConversoresTipadosDescontamAsRetencoesDoValorLiquido()
        {
            plugin_salvador plugin = new plugin_salvador();

            consultar_lote_rps_resposta.tcInfNfse lote = new consultar_lote_rps_resposta.tcInfNfse();
            lote.Servico = new consultar_lote_rps_resposta.tcDadosServico();
            // The liquid value is ValorServicos minus each specified retention: 1000 - 6.5 - 30 -
            // 11 - 15 - 10 = 927.5.
            lote.Servico.Valores = new consultar_lote_rps_resposta.tcValores
            {
                ValorServicos = 1000M, ValorPis = 6.5M, ValorPisSpecified = true, ValorCofins = 30M, ValorCofinsSpecified = true,
                ValorInss = 11M, ValorInssSpecified = true, ValorIr = 15M, ValorIrSpecified = true, ValorCsll = 10M, ValorCsllSpecified = true
            };
            // The lote input nests a response inside the Item of another response, with the
            // tcInfNfse at the inner Item; the result is read from the first CompNfse of
            // ListaNfse.
            nfsetipos.ConsultarLoteRpsResposta rLote = plugin.ConverteConsultarLoteRpsResposta(
                new consultar_lote_rps_resposta.ConsultarLoteRpsResposta { Item = new consultar_lote_rps_resposta.ConsultarLoteRpsResposta { Item = lote } }, "");
            Assert.Equal(927.5M, ((nfsetipos.ConsultarLoteRpsRespostaListaNfse)rLote.Item).CompNfse[0].Nfse.InfNfse.ValoresNfse.ValorLiquidoNfse);

            consultar_nfse_rps_resposta.tcInfNfse rps = new consultar_nfse_rps_resposta.tcInfNfse { Competencia = "202103" };
            rps.Servico = new consultar_nfse_rps_resposta.tcDadosServico();
            // Only PIS and IR are set here, so 1000 - 6.5 - 15 = 978.5.
            rps.Servico.Valores = new consultar_nfse_rps_resposta.tcValores { ValorServicos = 1000M, ValorPis = 6.5M, ValorPisSpecified = true, ValorIr = 15M, ValorIrSpecified = true };
            nfsetipos.ConsultarNfseRpsResposta rRps = plugin.ConverteConsultarNfseRpsResposta(new consultar_nfse_rps_resposta.ConsultarNfseRpsResposta
            {
                Item = new consultar_nfse_rps_resposta.tcCompNfse { Nfse = new consultar_nfse_rps_resposta.tcNfse { InfNfse = rps } }
            });
            Assert.Equal(978.5M, ((nfsetipos.tcCompNfse)rRps.Item).Nfse.InfNfse.ValoresNfse.ValorLiquidoNfse);

            consultar_nfse_resposta.tcInfNfse faixa = new consultar_nfse_resposta.tcInfNfse { Competencia = "202103" };
            faixa.Servico = new consultar_nfse_resposta.tcDadosServico();
            // ValorCofins is set without ValorCofinsSpecified, and the expected 990 = 1000 - 10
            // shows that an unspecified value is not deducted even when it is non-zero.
            faixa.Servico.Valores = new consultar_nfse_resposta.tcValores { ValorServicos = 1000M, ValorCsll = 10M, ValorCsllSpecified = true, ValorCofins = 30M };
            nfsetipos.ConsultarNfseFaixaResposta rFaixa = plugin.ConverteConsultarNfseResposta(
                new consultar_nfse_resposta.ConsultarNfseResposta { Item = new consultar_nfse_resposta.ConsultarNfseResposta { Item = faixa } });
            Assert.Equal(990M, ((nfsetipos.ConsultarNfseFaixaRespostaListaNfse)rFaixa.Item).CompNfse[0].Nfse.InfNfse.ValoresNfse.ValorLiquidoNfse);
        }

        [Fact]
        public void ConverteConsultarLoteRpsRespostaOrigSituacoes()
        {
            plugin_salvador plugin = new plugin_salvador();
            BeltaroConsultarLoteRpsEnvio envio = new BeltaroConsultarLoteRpsEnvio();
            envio.ConsultarLoteRpsEnvio = new nfsetipos.ConsultarLoteRpsEnvio();
            envio.ConsultarLoteRpsEnvio.Prestador = new nfsetipos.tcIdentificacaoPrestador();
            envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
            // The converter reads the CNPJ from the envio's Prestador; CnpjSemParametro keeps the
            // note number at full length in the result.
            envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item = CnpjSemParametro;

            // A reply carrying an NFS-e gives Situacao 4, a message list gives 3 with the messages
            // copied, and unparsable input gives 1 with code E99.
            XmlDocument processado = Xml(plugin.ConverteConsultarLoteRpsRespostaOrig(RespostaCidade, envio));
            Assert.Equal("4", Texto(processado, "Situacao"));
            Assert.Equal("202100000123", Texto(processado, "Numero"));

            string mensagens = "<R><ListaMensagemRetorno><MensagemRetorno><Codigo>E4</Codigo><Mensagem>Lote inexistente</Mensagem><Correcao>-</Correcao></MensagemRetorno></ListaMensagemRetorno></R>";
            XmlDocument erro = Xml(plugin.ConverteConsultarLoteRpsRespostaOrig(mensagens, envio));
            Assert.Equal("3", Texto(erro, "Situacao"));
            Assert.Equal("E4", Texto(erro, "Codigo"));

            XmlDocument ilegivel = Xml(plugin.ConverteConsultarLoteRpsRespostaOrig("<quebrado>", envio));
            Assert.Equal("1", Texto(ilegivel, "Situacao"));
            Assert.Equal("E99", Texto(ilegivel, "Codigo"));
        }
    }
}
