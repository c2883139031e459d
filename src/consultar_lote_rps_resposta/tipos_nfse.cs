/*
 * Holds the XmlSerializer types for the reply to a lot query, all in the shared complex-types
 * namespace. ListaMensagemRetorno is the only root; the other classes describe the service,
 * provider, taker, address and contact sections, nested through plain fields. Value-typed fields
 * without a paired Specified flag are always written and read as 0 when absent, while Specified
 * flags record which optional numbers were present.
 */
namespace consultar_lote_rps_resposta {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        /// <summary>
        /// Each MensagemRetorno element directly under the list becomes one array entry, with no
        /// extra wrapper element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosServico {
        
        public tcValores Valores;
        
        public string ItemListaServico;
        
        public int CodigoCnae;
        
        /// <summary>
        /// XmlSerializer sets this to true when it reads CodigoCnae. When it is false on write, the
        /// element is left out even if CodigoCnae holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores {
        
        public decimal ValorServicos;
        
        public decimal ValorPis;
        
        /// <summary>
        /// Example: ValorPis 12.50 with ValorPisSpecified false writes no ValorPis element, while
        /// reading &lt;ValorPis&gt;12.50&lt;/ValorPis&gt; sets both fields.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorPisSpecified;
        
        public decimal ValorCofins;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCofinsSpecified;
        
        public decimal ValorInss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorInssSpecified;
        
        public decimal ValorIr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIrSpecified;
        
        public decimal ValorCsll;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCsllSpecified;
        
        /// <summary>
        /// IssRetido is an sbyte, so its element text must parse within -128 to 127 or
        /// deserialization throws.
        /// </summary>
        public sbyte IssRetido;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public tcEndereco Endereco;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Complemento;
        
        public string Bairro;
        
        public int CodigoMunicipio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        /// <summary>
        /// Cep has no Specified flag here, so it is always written, as 0 when unset.
        /// </summary>
        public int Cep;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcCpfCnpj {
        
        /// <summary>
        /// XmlChoiceIdentifier ties this single string to either a Cnpj or a Cpf element. On write,
        /// ItemElementName picks the element name; on read, the serializer sets ItemElementName
        /// from the element it found.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// Defaults to Cnpj, the enum's 0, so an unset selector writes Item as Cnpj.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoIntermediarioServico {
        
        public string RazaoSocial;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoOrgaoGerador {
        
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosConstrucaoCivil {
    }
    
    /// <summary>
    /// Has no members, so XmlSerializer reads it as an empty object and skips any child elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcNfse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcCancelamentoNfse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcSubstituicaoNfse {
    }
    
    /// <summary>
    /// Member names must equal the element names Cnpj and Cpf, and renaming one breaks the choice
    /// mapping. Cnpj is 0 and Cpf is 1, the reverse of enviar_lote_rps_envio's ItemChoiceType, so
    /// numeric casts do not carry across the two.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Cnpj,
        
        Cpf,
    }
}
