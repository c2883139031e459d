/*
 * Declares the contract through which a caller drives one plug-in. Versao and RetornaURLs report
 * version and endpoint addresses, while six operations each take a request envelope, a service URL
 * and a certificate, returning reply text through a ref string. The example driver calls Versao
 * and RetornaURLs first, then exactly one operation.
 */
using System.Security.Cryptography.X509Certificates;

namespace nfsecomum
{
    /// <summary>
    /// Contrato entre o integrador e o plug-in de cada prefeitura. As respostas voltam em XML
    /// ABRASF 2.0 (http://www.abrasf.org.br/nfse.xsd).
    /// </summary>
    public interface IPluginSolucao
    {
        /// <summary>
        /// Results come back through ref parameters, so callers assign the strings before the call,
        /// as C# requires.
        /// </summary>
        void Versao(ref string versao);

        void RetornaURLs(ref string producao, ref string homologacao);

        void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta);

        /// <summary>
        /// Takes tentativas and intervalo in addition to the common arguments; the example passes 5
        /// and 2.
        /// </summary>
        void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);

        void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta);

        void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta);

        void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta);

        void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta);
    }
}
