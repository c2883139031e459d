/*
 * Wraps the ConsultarNfseRPS operation, taking and returning plain strings. The target address
 * comes from Url, which the caller sets because nothing here assigns it.
 */
namespace nfse_consultanfserps {
    /// <summary>
    /// Proxy do web service ConsultaNfseRPS da prefeitura (SOAP 1.1, document/literal).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IConsultaNfseRPS", Namespace="http://tempuri.org/")]
    public class ConsultaNfseRPS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAPAction header carries the first argument, and the request body wraps consultaxml
        /// in a ConsultarNfseRPS element as escaped text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IConsultaNfseRPS/ConsultarNfseRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarNfseRPS(string consultaxml) {
            object[] results = this.Invoke("ConsultarNfseRPS", new object[] {
                        consultaxml});
            return ((string)(results[0]));
        }
    }
}
