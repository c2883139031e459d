/*
 * Posts one lot XML string to the EnviarLoteRPS operation and returns the reply string. Url must
 * be set on the instance beforehand, as this class never assigns it.
 */
namespace nfse_envio {
    /// <summary>
    /// Proxy do web service EnvioLoteRPS da prefeitura (SOAP 1.1, document/literal).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IEnvioLoteRPS", Namespace="http://tempuri.org/")]
    public class EnvioLoteRPS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IEnvioLoteRPS/EnviarLoteRPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnviarLoteRPS(string loteXML) {
            object[] results = this.Invoke("EnviarLoteRPS", new object[] {
                        loteXML});
            // The cast reads the single return value; a null reply passes through as null.
            return ((string)(results[0]));
        }
    }
}
