/*
 * Supplies this namespace's serializer mappings with three member-less classes in the shared
 * complex-types namespace and a Cnpj/Cpf choice enum, ordered Cnpj 0 and Cpf 1.
 */
namespace consultar_situacao_lote_rps_envio {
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
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Cnpj,
        
        Cpf,
    }
}
