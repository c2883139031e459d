/*
 * Maps request-side XML for cancellation records and return-message lists onto field-only classes
 * that System.Xml.Serialization.XmlSerializer reads and writes directly, with no logic of their
 * own. All types share the tipos_complexos namespace, and ListaMensagemRetorno is the only one
 * here that can be a document root.
 */
namespace enviar_lote_rps_envio
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcConfirmacaoCancelamento
    {
        
        /// <summary>
        /// XmlSerializer writes elements in the order the fields are declared, so Pedido comes
        /// before InfConfirmacaoCancelamento, and reordering these fields changes the XML sequence.
        /// </summary>
        public tcPedidoCancelamento Pedido;
        public tcInfConfirmacaoCancelamento InfConfirmacaoCancelamento;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfPedidoCancelamento
    {
        
        public tcIdentificacaoNfse IdentificacaoNfse;
        public string CodigoCancelamento;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoNfse
    {
        
        /// <summary>
        /// Numero is kept as text under the nonNegativeInteger type, so a number wider than any
        /// .NET integer still round-trips unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        public string Cnpj;
        public string InscricaoMunicipal;
        /// <summary>
        /// As a plain int with no Specified flag, CodigoMunicipio is always written, as 0 when
        /// never set.
        /// </summary>
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfConfirmacaoCancelamento
    {
        
        public bool Sucesso;
        public System.DateTime DataHora;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfSubstituicaoNfse
    {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituidora;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("ListaMensagemRetorno", Namespace = "http://tempuri.org/tipos_complexos.xsd", IsNullable = false)]
    public class ListaMensagemRetorno
    {

        /// <summary>
        /// With no wrapping array element, each entry becomes its own MensagemRetorno child
        /// directly under ListaMensagemRetorno, and a null array writes no children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcMensagemRetorno
    {

        public string Codigo;

        public string Mensagem;

        public string Correcao;
    }

}
