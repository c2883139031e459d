/*
 * Plain public-field classes that XmlSerializer maps to and from the complex types of the
 * tipos_complexos schema namespace. ListaMensagemRetorno is the only class in this namespace block
 * marked as an XML root. The other classes appear as child elements, nested by field:
 * tcDadosServico holds tcValores, and tcDadosTomador holds tcIdentificacaoTomador, tcEndereco and
 * tcContato. Optional value-type elements are paired with ignored bool fields ending in Specified.
 * The serializer reads these flags to decide whether to write the element, and sets them when it
 * reads one. Warning 1591 is suppressed so the public members need no XML doc comments.
 */
#pragma warning disable 1591

namespace consultar_nfse_rps_resposta {
    using System.Xml.Serialization;
    

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfConfirmacaoCancelamento {
        
        /// <summary>
        /// Sucesso and DataHora have no Specified companions, so the serializer always writes both,
        /// even at their defaults of false and DateTime.MinValue.
        /// </summary>
        public bool Sucesso;
        
        public System.DateTime DataHora;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoNfse {
        
        /// <summary>
        /// Numero is held as a string mapped to xs:nonNegativeInteger rather than a .NET numeric
        /// type, so its digits are carried as text in both directions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
        
        /// <summary>
        /// CodigoMunicipio is an int with no Specified flag, so an unset value is still written, as
        /// 0.
        /// </summary>
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfPedidoCancelamento {
        
        public tcIdentificacaoNfse IdentificacaoNfse;
        
        public string CodigoCancelamento;
        
        /// <summary>
        /// id is written as an XML attribute on this element instead of a child element; a null id
        /// leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcConfirmacaoCancelamento {
        
        /// <summary>
        /// Both children are reference fields, so a null value omits that child element on write,
        /// and the field stays null when the element is absent on read.
        /// </summary>
        public tcPedidoCancelamento Pedido;
        
        public tcInfConfirmacaoCancelamento InfConfirmacaoCancelamento;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosConstrucaoCivil {
        
        public string CodigoObra;
        
        public string Art;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoOrgaoGerador {
        
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoIntermediarioServico {
        
        public string RazaoSocial;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcCpfCnpj {
        
        /// <summary>
        /// The two XmlElement attributes plus XmlChoiceIdentifier make Item a choice. The value of
        /// ItemElementName decides whether the string is written as a Cnpj or a Cpf element, and on
        /// read the serializer sets ItemElementName to match the element it found. Setting Item
        /// alone writes it under whichever element ItemElementName currently names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// ItemElementName never appears in the XML itself; it only tags which element name Item is
        /// written and read under.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Complemento;
        
        public string Bairro;
        
        public int CodigoMunicipio;
        
        /// <summary>
        /// CodigoMunicipioSpecified must be set true for CodigoMunicipio to be written. After a
        /// read it is true only if the element was present, which is how an absent code is told
        /// apart from a real 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        /// <summary>
        /// Cep is an int, so leading zeros in the text are not kept: an element read as 01001000
        /// holds 1001000 and is written back as 1001000.
        /// </summary>
        public int Cep;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CepSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores {
        
        /// <summary>
        /// ValorServicos and IssRetido have no Specified flag and are always written. Every other
        /// amount in this class is written only when its paired Specified flag is true, so setting
        /// the decimal alone is not enough.
        /// </summary>
        public decimal ValorServicos;
        
        public decimal ValorDeducoes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorDeducoesSpecified;
        
        public decimal ValorPis;
        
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
        /// IssRetido is a signed byte holding -128 to 127; element text outside that range makes
        /// deserialization fail.
        /// </summary>
        public sbyte IssRetido;
        
        public decimal ValorIss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified;
        
        public decimal ValorIssRetido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssRetidoSpecified;
        
        public decimal OutrasRetencoes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutrasRetencoesSpecified;
        
        public decimal BaseCalculo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCalculoSpecified;
        
        public decimal Aliquota;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliquotaSpecified;
        
        public decimal ValorLiquidoNfse;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorLiquidoNfseSpecified;
        
        public decimal DescontoIncondicionado;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoIncondicionadoSpecified;
        
        public decimal DescontoCondicionado;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoCondicionadoSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosServico {
        
        public tcValores Valores;
        
        public string ItemListaServico;
        
        /// <summary>
        /// CodigoCnae is written only when CodigoCnaeSpecified is true, while CodigoMunicipio at
        /// the end of this class has no flag and is always written.
        /// </summary>
        public int CodigoCnae;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        /// <summary>
        /// A named XmlElement on an array flattens it, so each entry becomes a sibling
        /// MensagemRetorno element directly under ListaMensagemRetorno, with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
}

#pragma warning restore 1591
