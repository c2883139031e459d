/*
 * Maps response XML onto plain field-only classes for System.Xml.Serialization.XmlSerializer,
 * which walks the object graph from a root type down through nested fields: service data leads
 * into values, and provider or taker data lead into address and contact. Elements are read and
 * written in field declaration order. Reference fields left null are omitted. Value-type fields
 * are always written unless a companion bool flag marked XmlIgnore gates them. DSAKeyValueType and
 * ListaMensagemRetorno carry root attributes, so either can be the top element of a document.
 */
using System.Xml.Serialization;
namespace consultar_nfse_resposta {
    [System.Xml.Serialization.XmlRootAttribute("DSAKeyValue", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public partial class DSAKeyValueType {
        
        /// <summary>
        /// Each of these byte arrays is written as base64 text inside its own element and decoded
        /// back to raw bytes on read; a null array writes no element.
        /// </summary>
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
        
        /// <summary>
        /// Seed and PgenCounter follow the same base64 rule, so callers assign raw bytes rather
        /// than already-encoded strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Seed;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PgenCounter;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcInfConfirmacaoCancelamento {
        
        /// <summary>
        /// Sucesso and DataHora are value types with no Specified flag, so they are always written;
        /// an untouched instance emits false and DateTime.MinValue.
        /// </summary>
        public bool Sucesso;
        
        /// <summary>
        /// Has no DataType, so it is written as a full xs:dateTime that keeps the time of day.
        /// </summary>
        public System.DateTime DataHora;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoNfse {
        
        /// <summary>
        /// Kept as a string under the nonNegativeInteger schema type, so this class never parses
        /// the number into a .NET integer and its length is not bounded by int or long.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
        
        /// <summary>
        /// An int with no Specified flag: always written, as 0 when never set.
        /// </summary>
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcInfPedidoCancelamento {
        
        public tcIdentificacaoNfse IdentificacaoNfse;
        
        public string CodigoCancelamento;
        
        /// <summary>
        /// Written as an id attribute on the element itself rather than as a child element; null
        /// omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcConfirmacaoCancelamento {
        
        public tcPedidoCancelamento Pedido;
        
        public tcInfConfirmacaoCancelamento InfConfirmacaoCancelamento;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcDadosConstrucaoCivil {
        
        public string CodigoObra;
        
        public string Art;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoOrgaoGerador {
        
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoIntermediarioServico {
        
        public string RazaoSocial;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcCpfCnpj {
        
        /// <summary>
        /// The two XmlElement attributes let this one string be written under either a Cnpj or a
        /// Cpf element; XmlChoiceIdentifier makes the element name come from ItemElementName, not
        /// from the string's content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// Set this together with Item before serializing, since it alone picks the element name;
        /// on read the serializer fills it from whichever of the two elements it found. XmlIgnore
        /// keeps the selector itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Complemento;
        
        public string Bairro;
        
        public int CodigoMunicipio;
        
        /// <summary>
        /// XmlSerializer writes CodigoMunicipio only while this flag is true and sets the flag when
        /// the element is present on read, so a real 0 can be told apart from a missing element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        public int Cep;
        
        /// <summary>
        /// Same pairing for Cep: assigning Cep alone emits nothing until CepSpecified is also true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CepSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcValores {
        
        /// <summary>
        /// ValorServicos has no Specified flag and is always written, as 0 if unset; IssRetido
        /// below behaves the same way.
        /// </summary>
        public decimal ValorServicos;
        
        public decimal ValorDeducoes;
        
        /// <summary>
        /// Each Specified flag in this class gates the decimal just above it: ValorDeducoes =
        /// 150.00m with the flag still false sends no ValorDeducoes element, and reading a document
        /// that has the element sets both the value and the flag.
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
        /// A signed byte with no Specified flag, so it is always present in the output.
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
    public partial class tcDadosServico {
        
        public tcValores Valores;
        
        public string ItemListaServico;
        
        /// <summary>
        /// CodigoCnae is written only when CodigoCnaeSpecified is true.
        /// </summary>
        public int CodigoCnae;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        /// <summary>
        /// Unlike CodigoCnae, this int has no flag and is always emitted.
        /// </summary>
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public partial class ListaMensagemRetorno {
        
        /// <summary>
        /// Each array entry becomes its own MensagemRetorno element placed directly under the root
        /// with no wrapper element; a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
}
