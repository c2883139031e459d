/*
 * Calls the ConsultarLoteRPS operation with one XML string and returns the string reply. No Url is
 * assigned in this class, so the caller sets Url before calling.
 */
namespace nfse_consultaloterps {
    /// <summary>
    /// Proxy do web service ConsultaLoteRPS da prefeitura (SOAP 1.1, document/literal).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IConsultaLoteRPS", Namespace="http://tempuri.org/")]
    public class ConsultaLoteRPS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first argument is the SOAPAction header value. In wrapped literal style, the body is
        /// a ConsultarLoteRPS element holding loteXML, whose XML text travels escaped as character
        /// data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IConsultaLoteRPS/ConsultarLoteRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarLoteRPS(string loteXML) {
            object[] results = this.Invoke("ConsultarLoteRPS", new object[] {
                        loteXML});
            return ((string)(results[0]));
        }
    }
}
