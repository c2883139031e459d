/*
 * Holds the XmlSerializer types for the NFS-e query reply. The root ConsultarNfseResposta keeps
 * its content in Item, while tcInfNfse with its RPS, message and enum types describes note data in
 * the shared complex-types namespace.
 */
namespace consultar_nfse_resposta {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/servico_consultar_nfse_resposta.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_nfse_resposta.xsd", IsNullable=false)]
    public class ConsultarNfseResposta {
        
        /// <summary>
        /// Only ListaMensagemRetorno is mapped, so after reading, Item is either null or a
        /// ListaMensagemRetorno. Callers test its type before casting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno), Namespace="http://tempuri.org/tipos_complexos.xsd")]
        public object Item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        /// <summary>
        /// A plain DateTime maps to xs:dateTime and keeps the time of day, unlike DataEmissaoRps,
        /// which is date-only.
        /// </summary>
        public System.DateTime DataEmissao;
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissaoRps;
        
        /// <summary>
        /// These flags are sbyte and always written; text outside -128 to 127 makes deserialization
        /// throw.
        /// </summary>
        public sbyte NaturezaOperacao;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivadorCultural;
        
        /// <summary>
        /// Competencia is kept as text: the plug-in reads "yyyyMM" from it.
        /// </summary>
        public string Competencia;
        
        public tcDadosServico Servico;
        
        public tcDadosPrestador PrestadorServico;
        
        public tcDadosTomador TomadorServico;
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico;
        
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        /// <summary>
        /// Read from and written to an id attribute on this type's element rather than a child
        /// element; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoRps {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Serie;
        
        public sbyte Tipo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcMensagemRetorno {
        
        public string Codigo;
        
        public string Mensagem;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcPedidoCancelamento {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <summary>
        /// Cnpj is 0 and Cpf is 1 here, and the names must match the element names they select.
        /// </summary>
        Cnpj,
        
        Cpf,
    }
}
