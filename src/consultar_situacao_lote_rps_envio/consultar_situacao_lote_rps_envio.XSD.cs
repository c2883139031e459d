/*
 * XmlSerializer classes for a request whose XML root, ConsultarSituacaoLoteRpsEnvio, carries a
 * provider identification and a protocol string. The file also holds this namespace's own copies
 * of the tipos_complexos types reachable from tcCompNfse, which is a second root named CompNfse.
 * The request root is mapped to its own request namespace, and every other class maps to the
 * tipos_complexos namespace. These classes are separate CLR types from the same-named ones under
 * consultar_nfse_rps_resposta, so an object of one cannot be assigned to a field typed with the
 * other, even where their fields match.
 */
#pragma warning disable 1591

namespace consultar_situacao_lote_rps_envio {
    using System.Xml.Serialization;
    

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/servico_consultar_situacao_lote_rps_envio.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_situacao_lote_rps_envio.xsd", IsNullable=false)]
    public class ConsultarSituacaoLoteRpsEnvio {
        
        /// <summary>
        /// Prestador and Protocolo are written in the request namespace of their declaring class.
        /// Cnpj and InscricaoMunicipal inside Prestador take the tipos_complexos namespace of
        /// tcIdentificacaoPrestador.
        /// </summary>
        public tcIdentificacaoPrestador Prestador;
        
        /// <summary>
        /// Protocolo is a plain string with no format check here; a null value omits the element.
        /// </summary>
        public string Protocolo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
    
    /// <summary>
    /// Because of XmlRoot, an XmlSerializer built for tcCompNfse can read or write a whole document
    /// whose root element is CompNfse. Each of its three reference children is left out when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CompNfse", Namespace="http://tempuri.org/tipos_complexos.xsd", IsNullable=false)]
    public class tcCompNfse {
        
        public tcNfse Nfse;
        
        public tcCancelamentoNfse NfseCancelamento;
        
        public tcSubstituicaoNfse NfseSubstituicao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfNfse {
        
        /// <summary>
        /// Numero is carried as xs:nonNegativeInteger text in a string, not parsed into a .NET
        /// numeric type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        /// <summary>
        /// DataEmissao has no DataType, so it is written as a full xs:dateTime including the time
        /// of day, unlike DataEmissaoRps below.
        /// </summary>
        public System.DateTime DataEmissao;
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        /// <summary>
        /// DataType date writes only the calendar date: a value at 15:30 on some day is written as
        /// that day alone and is read back at midnight. It is written only when
        /// DataEmissaoRpsSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissaoRps;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEmissaoRpsSpecified;
        
        /// <summary>
        /// NaturezaOperacao, OptanteSimplesNacional and IncentivadorCultural have no Specified flag
        /// and are always written, as 0 when unset. Among these sbyte codes, only
        /// RegimeEspecialTributacao can be left out, through its flag.
        /// </summary>
        public sbyte NaturezaOperacao;
        
        public sbyte RegimeEspecialTributacao;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivadorCultural;
        
        /// <summary>
        /// Competencia has no Specified flag, so an unset value is written as DateTime.MinValue.
        /// </summary>
        public System.DateTime Competencia;
        
        /// <summary>
        /// NfseSubstituida is a string, so unlike the value-type fields, a null leaves the element
        /// out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituida;
        
        public string OutrasInformacoes;
        
        public tcDadosServico Servico;
        
        /// <summary>
        /// ValorCredito is written only when ValorCreditoSpecified is true, and a read sets the
        /// flag only if the element was present.
        /// </summary>
        public decimal ValorCredito;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified;
        
        public tcDadosPrestador PrestadorServico;
        
        public tcDadosTomador TomadorServico;
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico;
        
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        /// <summary>
        /// The field name is used as the element name, so renaming ContrucaoCivil changes the XML
        /// it reads and writes unless an XmlElement attribute keeps the current name.
        /// </summary>
        public tcDadosConstrucaoCivil ContrucaoCivil;
        
        /// <summary>
        /// id is serialized as an attribute of the element holding this object and is omitted when
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoRps {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Serie;
        
        /// <summary>
        /// Tipo is an sbyte with no Specified flag, so it is always written, as 0 when unset, and
        /// text outside -128 to 127 fails on read.
        /// </summary>
        public sbyte Tipo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosServico {
        
        public tcValores Valores;
        
        public string ItemListaServico;
        
        public int CodigoCnae;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        public int CodigoMunicipio;
    }
    
    /// <summary>
    /// Fields, Specified flags and XML type match tcValores under consultar_nfse_rps_resposta; the
    /// two must be changed together for both to keep the same XML shape.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores {
        
        /// <summary>
        /// Only ValorServicos and IssRetido are written unconditionally; each other amount needs
        /// its Specified flag set to true to appear.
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
        
        public int CodigoMunicipio;
        
        /// <summary>
        /// CodigoMunicipioSpecified must be true for CodigoMunicipio to be written, which keeps an
        /// absent code distinct from a stored 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        /// <summary>
        /// Cep is an int, so leading zeros are lost on a round trip: 01001000 comes back as
        /// 1001000.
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
        /// ItemElementName selects whether Item is written as Cnpj or Cpf, and the serializer sets
        /// it on read from the element it found; Item and ItemElementName must be set together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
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
        /// Unlike CodigoMunicipio in tcEndereco, this one has no Specified flag and is always
        /// written.
        /// </summary>
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosConstrucaoCivil {
        
        public string CodigoObra;
        
        public string Art;
    }
}

#pragma warning restore 1591
