/*
 * Holds the serializer types for the lot submission reply: member-less classes, the message-list
 * root and two choice enums, one for Cnpj/Cpf and one naming the reply's possible child elements.
 */
namespace enviar_lote_rps_resposta {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcNfse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcCancelamentoNfse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcSubstituicaoNfse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcPedidoCancelamento {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        Cnpj,
        
        Cpf,
    }
    
    /// <summary>
    /// Holds the choice identifier values for reply elements. Names must match the element names
    /// exactly, and values without XmlEnum are matched in the reply namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/servico_enviar_lote_rps_resposta.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        DataRecebimento,
        
        /// <summary>
        /// XmlEnum gives the namespace, a colon, then the local name, so this value matches the
        /// ListaMensagemRetorno element from the complex-types namespace.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("http://tempuri.org/tipos_complexos.xsd:ListaMensagemRetorno")]
        ListaMensagemRetorno,
        
        NumeroLote,
        
        Protocolo,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
}
