/*
 * Plain data classes that XmlSerializer maps to and from XML, mostly in the tipos_complexos schema
 * namespace, plus one XML Signature DSA key type. The classes have no logic: the serializer reads
 * their public fields, and nesting one class inside another builds the element tree, as
 * tcDadosTomador does with identification, address and contact blocks. An optional value-typed
 * element is paired with an XmlIgnore'd bool named with the suffix Specified. The serializer
 * checks that flag on write and sets it on read, so a caller must set both the value and its flag.
 * Attributes mark which fields are choice elements and which id fields are XML attributes.
 */
namespace consultar_lote_rps_envio {
    using System.Xml.Serialization;

    /// <summary>
    /// ValorServicos and IssRetido have no Specified flag, so they are always written, even as 0.
    /// Every other amount is written only when its flag is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores {
        public decimal ValorServicos;

        public decimal ValorDeducoes;
        
        /// <summary>
        /// Never written itself. When false, ValorDeducoes is left out on write. On read it becomes
        /// true only if the element was present, which tells a missing deduction apart from an
        /// explicit 0.
        /// </summary>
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
        /// Always written as a signed byte, from -128 to 127, including a default 0, because it has
        /// no Specified companion.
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
    
    /// <summary>
    /// Any reference-typed member left null is omitted on write, so each nested block may be
    /// absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Complemento;
        
        public string Bairro;
        
        /// <summary>
        /// Because it is an int, a code that is assigned is still dropped from output unless
        /// CodigoMunicipioSpecified is also set.
        /// </summary>
        public int CodigoMunicipio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        /// <summary>
        /// As an int it cannot keep leading zeros: the text 01310100 read in becomes 1310100 and is
        /// written back that way.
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
        /// Item holds the text of one of two alternative elements. The serializer takes the element
        /// name, Cnpj or Cpf, from ItemElementName, and on read it sets ItemElementName to the name
        /// it found. The two fields must therefore be set together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// Not written as an element of its own; it only tells the serializer which name Item goes
        /// under.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoIntermediarioServico {
        
        public string RazaoSocial;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoOrgaoGerador {
        
        /// <summary>
        /// There is no Specified flag, so an unset code is written as 0.
        /// </summary>
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosConstrucaoCivil {
        public string CodigoObra;
        
        public string Art;
    }

    /// <summary>
    /// DSA key parameters in the XML Signature namespace, usable as a top-level DSAKeyValue
    /// element. Each byte array is emitted as base64 text, and a null array leaves its element out.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [System.Xml.Serialization.XmlRootAttribute("DSAKeyValue", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class DSAKeyValueType {
    
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] P;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Q;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] G;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Y;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] J;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Seed;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PgenCounter;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcConfirmacaoCancelamento {
        
        public tcPedidoCancelamento Pedido;
        
        public tcInfConfirmacaoCancelamento InfConfirmacaoCancelamento;
        
        /// <summary>
        /// Serialized as an attribute of the element rather than as a child element. A null id
        /// leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfPedidoCancelamento {
        
        public tcIdentificacaoNfse IdentificacaoNfse;
        
        public string CodigoCancelamento;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoNfse {
        
        /// <summary>
        /// Kept as a string while typed nonNegativeInteger, so the digits travel as text and are
        /// not bound by the range of int.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
        
        /// <summary>
        /// Always written, as 0 when unset, since it has no Specified flag.
        /// </summary>
        public int CodigoMunicipio;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfConfirmacaoCancelamento {
        
        /// <summary>
        /// Always written as true or false. An unset instance reports false.
        /// </summary>
        public bool Sucesso;
        
        /// <summary>
        /// With no DataType it is written as a full date-time, time of day included.
        /// </summary>
        public System.DateTime DataHora;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfSubstituicaoNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituidora;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        /// <summary>
        /// Flattened array: each entry becomes a MensagemRetorno element directly under
        /// ListaMensagemRetorno, with no extra wrapper. A null or empty array writes no messages.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
    
    /// <summary>
    /// Each string left null is omitted, so a message may carry only some of its three parts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcMensagemRetorno {
        
        public string Codigo;
        
        public string Mensagem;
        
        public string Correcao;
    }
}
