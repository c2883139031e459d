/*
 * Maps the ConsultarLoteRpsResposta root, in its own schema namespace, to XML through
 * XmlSerializer. The root carries either a list of tcCompNfse entries or a list of
 * tcMensagemRetorno entries in one field. tcCompNfse groups the record with its cancellation and
 * substitution blocks, and tcInfNfse holds the record's fields. tcMensagemRetorno and
 * tcInfSubstituicaoNfse share names and shapes with classes in consultar_lote_rps_envio but are
 * distinct types, so instances of one cannot be used as the other.
 */
namespace consultar_lote_rps_resposta {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/servico_consultar_lote_rps_resposta.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_lote_rps_resposta.xsd", IsNullable=false)]
    public class ConsultarLoteRpsResposta {
        
        /// <summary>
        /// The runtime type of Item picks the element: a tcCompNfse array is written as ListaNfse,
        /// and a tcMensagemRetorno array from this namespace as ListaMensagemRetorno in the
        /// tipos_complexos namespace. On read, a caller must test Item's type to learn which
        /// arrived. A value of any other type makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaNfse", typeof(tcCompNfse[]))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(tcMensagemRetorno[]), Namespace="http://tempuri.org/tipos_complexos.xsd")]
        public object Item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CompNfse", Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class tcCompNfse {
        
        public tcNfse Nfse;
        
        public tcCancelamentoNfse NfseCancelamento;
        
        public tcSubstituicaoNfse NfseSubstituicao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        public System.DateTime DataEmissao;
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        /// <summary>
        /// DataType date writes only the calendar day, so any time part is lost. The element
        /// appears only when DataEmissaoRpsSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissaoRps;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEmissaoRpsSpecified;
        
        public sbyte NaturezaOperacao;
        
        public sbyte RegimeEspecialTributacao;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivadorCultural;
        
        /// <summary>
        /// Unlike DataEmissaoRps, this value is written as a full date-time and is always present.
        /// </summary>
        public System.DateTime Competencia;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituida;
        
        public string OutrasInformacoes;
        
        public tcDadosServico Servico;
        
        /// <summary>
        /// Written only when ValorCreditoSpecified is true. On read, that flag shows whether a
        /// credit value was sent.
        /// </summary>
        public decimal ValorCredito;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified;

        public tcDadosPrestador PrestadorServico;
        
        public tcDadosTomador TomadorServico;
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico;
        
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        /// <summary>
        /// The element name comes from the field name exactly as spelled, so renaming this field
        /// changes the XML it reads and writes.
        /// </summary>
        public tcDadosConstrucaoCivil ContrucaoCivil;
        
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
        
        public string Correcao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfSubstituicaoNfse {
        
        /// <summary>
        /// The number is kept as text; a null value omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituidora;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
}
