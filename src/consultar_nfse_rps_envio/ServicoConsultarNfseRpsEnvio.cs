/*
 * Maps two XML roots onto field-only classes for XmlSerializer: ConsultarNfseRpsEnvio, which holds
 * an RPS identification and a provider identification, and tcCompNfse, written as CompNfse.
 * Beneath tcCompNfse, tcInfNfse branches into service values, provider, taker, intermediary,
 * issuing body and construction data. Several classes share names with classes in
 * consultar_nfse_resposta but are separate CLR types, so an instance from one namespace cannot be
 * assigned to a field typed in the other without copying. Optional value-type fields are gated by
 * XmlIgnore'd Specified flags, while null reference fields simply drop their element.
 */
using System.Xml.Serialization;
namespace consultar_nfse_rps_envio {
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_nfse_rps_envio.xsd", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/servico_consultar_nfse_rps_envio.xsd")]
    public partial class ConsultarNfseRpsEnvio {
        
        /// <summary>
        /// These two elements take the request namespace of this class's XmlType, while the fields
        /// inside tcIdentificacaoRps and tcIdentificacaoPrestador take the complex-types namespace
        /// declared on those classes.
        /// </summary>
        public tcIdentificacaoRps IdentificacaoRps;
        
        public tcIdentificacaoPrestador Prestador;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoRps {
        
        /// <summary>
        /// A string under nonNegativeInteger, so the number is not converted to an integer type
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Serie;
        
        /// <summary>
        /// Tipo is an sbyte with no Specified flag, so it is always written and is 0 if never set.
        /// </summary>
        public sbyte Tipo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CompNfse", Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public partial class tcCompNfse {
        
        /// <summary>
        /// A null field writes no element, so a CompNfse may carry Nfse alone and leave the
        /// cancellation and substitution parts out.
        /// </summary>
        public tcNfse Nfse;
        
        public tcCancelamentoNfse NfseCancelamento;
        
        public tcSubstituicaoNfse NfseSubstituicao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcInfNfse {
        
        /// <summary>
        /// Like NfseSubstituida below, kept as a string under nonNegativeInteger rather than parsed
        /// into an integer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        /// <summary>
        /// DataEmissao and Competencia have no DataType, so both are full date-times with time of
        /// day, and as value types without flags they are always written.
        /// </summary>
        public System.DateTime DataEmissao;
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part, so a time set here is dropped on write
        /// and comes back as midnight on read; the element appears only while
        /// DataEmissaoRpsSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissaoRps;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEmissaoRpsSpecified;
        
        /// <summary>
        /// NaturezaOperacao, OptanteSimplesNacional and IncentivadorCultural have no flag and are
        /// always written; RegimeEspecialTributacao is gated by its flag below.
        /// </summary>
        public sbyte NaturezaOperacao;
        
        public sbyte RegimeEspecialTributacao;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivadorCultural;
        
        public System.DateTime Competencia;
        
        /// <summary>
        /// Being a string, null omits this element without any Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituida;
        
        public string OutrasInformacoes;
        
        public tcDadosServico Servico;
        
        public decimal ValorCredito;
        
        /// <summary>
        /// ValorCredito is emitted only while this is true; with the flag set, a value of 0 is
        /// still written as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified;
        
        public tcDadosPrestador PrestadorServico;
        
        public tcDadosTomador TomadorServico;
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico;
        
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        /// <summary>
        /// The field name is used verbatim as the element name, so renaming the field changes the
        /// XML it reads and writes.
        /// </summary>
        public tcDadosConstrucaoCivil ContrucaoCivil;
        
        /// <summary>
        /// Serialized as an id attribute on the element rather than a child; null leaves the
        /// attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcDadosServico {
        
        public tcValores Valores;
        
        public string ItemListaServico;
        
        public int CodigoCnae;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        public int CodigoMunicipio;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcValores {
        
        /// <summary>
        /// ValorServicos and IssRetido have no flag and are always written; every other decimal
        /// here has a Specified companion.
        /// </summary>
        public decimal ValorServicos;
        
        public decimal ValorDeducoes;
        
        /// <summary>
        /// Setting ValorDeducoes without this flag sends nothing; on read, the flag turns true
        /// whenever the element is present.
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
    public partial class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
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
        /// Gates CodigoMunicipio: a value of 0 is written only when this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        public int Cep;
        
        /// <summary>
        /// Cep likewise appears only while CepSpecified is true.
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
    public partial class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcCpfCnpj {
        
        /// <summary>
        /// One string serialized under either Cnpj or Cpf, with the element name taken from
        /// ItemElementName.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// Assign together with Item before writing; on read it records which of the two elements
        /// was found. XmlIgnore keeps it out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoIntermediarioServico {
        
        public string RazaoSocial;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcIdentificacaoOrgaoGerador {
        
        /// <summary>
        /// CodigoMunicipio has no flag and is always written; Uf is omitted when null.
        /// </summary>
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public partial class tcDadosConstrucaoCivil {
        
        /// <summary>
        /// Both are strings, so either can be left null to omit its element.
        /// </summary>
        public string CodigoObra;
        
        public string Art;
    }
}
