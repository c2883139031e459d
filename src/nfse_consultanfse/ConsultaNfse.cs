/*
 * Sends one XML string to the ConsultarNfse operation and returns its string reply. The caller
 * sets Url first, since this class assigns none.
 */
namespace nfse_consultanfse {
    /// <summary>
    /// Proxy do web service ConsultaNfse da prefeitura (SOAP 1.1, document/literal).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IConsultaNfse", Namespace="http://tempuri.org/")]
    public class ConsultaNfse : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IConsultaNfse/ConsultarNfse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarNfse(string consultaxml) {
            object[] results = this.Invoke("ConsultarNfse", new object[] {
                        consultaxml});
            // results[0] holds the operation's return value, and SOAP faults surface as exceptions
            // from Invoke before this line.
            return ((string)(results[0]));
        }
    }
}
