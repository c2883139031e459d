/*
 * Holds the XmlSerializer mapping for the lot-query request, with ConsultarLoteRpsEnvio as the
 * root element. Prestador and Protocolo sit in the request namespace, while Prestador's children
 * take the complex-types namespace from tcIdentificacaoPrestador's XmlType.
 */
namespace consultar_lote_rps_envio {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/servico_consultar_lote_rps_envio.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_lote_rps_envio.xsd", IsNullable=false)]
    public class ConsultarLoteRpsEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        public string Protocolo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcPedidoCancelamento {
    }
    
    /// <summary>
    /// Ordinals follow declaration order, so Cnpj is 0 and Cpf is 1. Member names must match the
    /// element names they select.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Cnpj,
        
        Cpf,
    }
}
