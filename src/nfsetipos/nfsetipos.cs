namespace nfsetipos {
    using System.Xml.Serialization;

    /// <summary>
    /// Classes do padrão ABRASF 2.0 (nfse.xsd) que o integrador entrega ao plug-in e recebe dele.
    /// Só os membros que o plug-in lê ou escreve.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class EnviarLoteRpsEnvio {
        
        /// <summary>
        /// This is the only child of the request; if it is left null, the serializer writes an
        /// empty EnviarLoteRpsEnvio element.
        /// </summary>
        public tcLoteRps LoteRps;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcLoteRps {
        
        /// <summary>
        /// The schema types this as an integer, but it is kept as a string, so the text is written
        /// as given and can hold numbers beyond the range of int.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumeroLote;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
        
        /// <summary>
        /// This has no Specified partner, so it is always written and an unset count goes out as 0
        /// instead of being left out.
        /// </summary>
        public int QuantidadeRps;
        
        /// <summary>
        /// Serialized as a ListaRps wrapper holding one Rps element per entry. With IsNullable
        /// false, null entries are skipped instead of being written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Rps", IsNullable=false)]
        public tcDeclaracaoPrestacaoServico[] ListaRps;
        
        /// <summary>
        /// Written as an Id attribute on the LoteRps element, not as a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcCpfCnpj {
        
        /// <summary>
        /// Written as either a Cnpj or a Cpf element holding the digits. Both choices are strings,
        /// so the type cannot pick the name and the serializer takes it from ItemElementName.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <summary>
        /// This field is not written itself; it only names the element used for Item. Its default
        /// is Cnpj, the first enum value, so a CPF goes out as a Cnpj element unless this is set to
        /// Cpf. On reading, the serializer sets it to the element actually found.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    /// <summary>
    /// The member names must equal the element names in the XmlElement attributes on
    /// tcCpfCnpj.Item, because the serializer matches them by name. IncludeInSchema false keeps the
    /// enum out of any exported schema.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Cnpj,
        
        Cpf,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDeclaracaoPrestacaoServico {
        
        public tcInfDeclaracaoPrestacaoServico InfDeclaracaoPrestacaoServico;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfDeclaracaoPrestacaoServico {
        
        public tcInfRps Rps;
        
        /// <summary>
        /// DateTime has no Specified partner here, so an unset Competencia is written as
        /// DateTime.MinValue rather than being left out.
        /// </summary>
        public System.DateTime Competencia;
        
        public tcDadosServico Servico;
        
        public tcIdentificacaoPrestador Prestador;
        
        public tcDadosTomador Tomador;
        
        public tcDadosIntermediario Intermediario;
        
        public tcDadosConstrucaoCivil ConstrucaoCivil;
        
        /// <summary>
        /// Written only when RegimeEspecialTributacaoSpecified is true; leaving the flag false
        /// leaves the element out, whatever the value.
        /// </summary>
        public sbyte RegimeEspecialTributacao;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;
        
        /// <summary>
        /// This value and IncentivoFiscal are always written, and go out as 0 if they are never
        /// set.
        /// </summary>
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivoFiscal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfRps {
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        public System.DateTime DataEmissao;
        
        public sbyte Status;
        
        /// <summary>
        /// RpsSubstituido has the same shape as IdentificacaoRps; when it is null, the element is
        /// left out.
        /// </summary>
        public tcIdentificacaoRps RpsSubstituido;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoRps {
        
        /// <summary>
        /// Held as text, like NumeroLote, so the number goes out exactly as the string holds it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Serie;
        
        /// <summary>
        /// Tipo is always written and goes out as 0 if it is never set.
        /// </summary>
        public sbyte Tipo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosServico {
        
        /// <summary>
        /// When Valores is null, the whole Valores element is left out, along with every amount
        /// inside it.
        /// </summary>
        public tcValoresDeclaracaoServico Valores;
        
        public sbyte IssRetido;
        
        /// <summary>
        /// Written only when ResponsavelRetencaoSpecified is true.
        /// </summary>
        public sbyte ResponsavelRetencao;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponsavelRetencaoSpecified;
        
        public string ItemListaServico;
        
        /// <summary>
        /// CodigoCnae, MunicipioIncidencia and the optional amounts further down follow one rule:
        /// the int or decimal is written only while its Specified flag is true. Setting the value
        /// alone is therefore not enough to send it.
        /// </summary>
        public int CodigoCnae;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        /// <summary>
        /// Unlike MunicipioIncidencia, this has no flag, so it is always written and goes out as 0
        /// when unset.
        /// </summary>
        public int CodigoMunicipio;
        
        /// <summary>
        /// CodigoPais is a string here and is written whenever it is not null, while tcEndereco
        /// holds CodigoPais as an int with a Specified flag.
        /// </summary>
        public string CodigoPais;
        
        /// <summary>
        /// ExigibilidadeISS is always written and goes out as 0 if it is never set.
        /// </summary>
        public sbyte ExigibilidadeISS;
        
        public int MunicipioIncidencia;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MunicipioIncidenciaSpecified;
        
        public string NumeroProcesso;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcValoresDeclaracaoServico {
        
        /// <summary>
        /// ValorServicos is the only amount in this class without a Specified flag, so it is always
        /// written. For example, setting ValorDeducoes to 100 while ValorDeducoesSpecified is false
        /// sends no ValorDeducoes element at all.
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
        
        public decimal OutrasRetencoes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutrasRetencoesSpecified;
        
        public decimal ValorIss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified;
        
        /// <summary>
        /// The decimal is written as it stands; this class applies no rounding or scaling to it.
        /// </summary>
        public decimal Aliquota;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliquotaSpecified;
        
        public decimal DescontoIncondicionado;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoIncondicionadoSpecified;
        
        public decimal DescontoCondicionado;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescontoCondicionadoSpecified;
    }
    
    /// <summary>
    /// Shared by the lote and by the three query requests; CpfCnpj carries the Cnpj or Cpf choice
    /// described on tcCpfCnpj.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoPrestador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosPrestador {
        
        public tcEndereco Endereco;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosTomador {
        
        /// <summary>
        /// Any part of the tomador left null, whether identification, address or contact, produces
        /// no element.
        /// </summary>
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Complemento;
        
        public string Bairro;
        
        /// <summary>
        /// CodigoMunicipio and CodigoPais of an address are written only when their Specified flags
        /// are set. The string fields are written whenever they are not null.
        /// </summary>
        public int CodigoMunicipio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        
        public string Uf;
        
        public int CodigoPais;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoPaisSpecified;
        
        public string Cep;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosIntermediario {
        
        public tcIdentificacaoIntermediario IdentificacaoIntermediario;
        
        public string RazaoSocial;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoIntermediario {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    /// <summary>
    /// This class has no members, so a non-null instance writes an empty ConstrucaoCivil element;
    /// leaving the field null writes nothing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosConstrucaoCivil {
    }
    
    /// <summary>
    /// XmlRoot names the document element CompNfse, so one note can be read or written on its own.
    /// When it appears inside a reply, the containing field's XmlElement attribute gives it the
    /// same name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CompNfse", Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class tcCompNfse {
        
        public tcNfse Nfse;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcNfse {
        
        public tcInfNfse InfNfse;
        
        /// <summary>
        /// Written as a lower-case versao attribute on the Nfse element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        public System.DateTime DataEmissao;
        
        /// <summary>
        /// Written only when it is not null, so a note that replaces no earlier NFS-e simply leaves
        /// this field null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NfseSubstituida;
        
        public string OutrasInformacoes;
        
        public tcValoresNfse ValoresNfse;
        
        /// <summary>
        /// Written only when ValorCreditoSpecified is true.
        /// </summary>
        public decimal ValorCredito;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified;
        
        public tcEndereco EnderecoPrestadorServico;
        
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        public tcDeclaracaoPrestacaoServico DeclaracaoPrestacaoServico;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcValoresNfse {
        
        public decimal BaseCalculo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseCalculoSpecified;
        
        public decimal Aliquota;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliquotaSpecified;
        
        public decimal ValorIss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified;
        
        /// <summary>
        /// Always written, unlike the three values above it, which depend on their Specified flags.
        /// </summary>
        public decimal ValorLiquidoNfse;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoOrgaoGerador {
        
        public int CodigoMunicipio;
        
        public string Uf;
    }
    
    /// <summary>
    /// This type serves both as a root of its own and as a choice inside the replies. The array has
    /// no wrapper, so each entry becomes a MensagemRetorno element directly under
    /// ListaMensagemRetorno. That is the same shape Rotinas builds by hand.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcMensagemRetorno {
        
        public string Codigo;
        
        public string Mensagem;
        
        public string Correcao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class EnviarLoteRpsResposta {
        
        /// <summary>
        /// Items holds the reply's elements in document order, and each Items[i] is written under
        /// the name in ItemsElementName[i]. This pairing is needed because NumeroLote and Protocolo
        /// are both strings. For example, Items { "1", a DateTime, "42" } with names { NumeroLote,
        /// DataRecebimento, Protocolo } writes those three elements in that order. The two arrays
        /// must have the same length.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataRecebimento", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("NumeroLote", typeof(string), DataType="nonNegativeInteger")]
        [System.Xml.Serialization.XmlElementAttribute("Protocolo", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items;
        
        /// <summary>
        /// This array runs parallel to Items and is never written itself. On reading, the
        /// serializer fills it with one entry per element it finds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName;
    }
    
    /// <summary>
    /// The member names must match the element names listed on EnviarLoteRpsResposta.Items.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        DataRecebimento,
        
        ListaMensagemRetorno,
        
        NumeroLote,
        
        Protocolo,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarLoteRpsEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        public string Protocolo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarLoteRpsResposta {
        
        /// <summary>
        /// Situacao is always written and goes out as 0 if it is never set.
        /// </summary>
        public sbyte Situacao;
        
        /// <summary>
        /// Item is either a ListaMensagemRetorno or a ConsultarLoteRpsRespostaListaNfse. The two
        /// types differ, so the serializer picks the element name from the runtime type and no
        /// choice enum is needed. When Item is null, neither element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("ListaNfse", typeof(ConsultarLoteRpsRespostaListaNfse))]
        public object Item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarLoteRpsRespostaListaNfse {
        
        /// <summary>
        /// There is no wrapper: each note is written as a CompNfse element directly inside
        /// ListaNfse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CompNfse")]
        public tcCompNfse[] CompNfse;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseRpsEnvio {
        
        /// <summary>
        /// The RPS is identified by its Numero, Serie and Tipo taken together.
        /// </summary>
        public tcIdentificacaoRps IdentificacaoRps;
        
        public tcIdentificacaoPrestador Prestador;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseRpsResposta {
        
        /// <summary>
        /// Holds either one CompNfse or a ListaMensagemRetorno, and the element name is chosen by
        /// the runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CompNfse", typeof(tcCompNfse))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        public object Item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseFaixaEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        public ConsultarNfseFaixaEnvioFaixa Faixa;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarNfseFaixaEnvioFaixa {
        
        /// <summary>
        /// Only the initial number of the range is carried, held as text like the other
        /// nonNegativeInteger fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumeroNfseInicial;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseFaixaResposta {
        
        /// <summary>
        /// This is the same choice as in ConsultarLoteRpsResposta, but with this reply's own
        /// ListaNfse type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("ListaNfse", typeof(ConsultarNfseFaixaRespostaListaNfse))]
        public object Item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarNfseFaixaRespostaListaNfse {
        
        [System.Xml.Serialization.XmlElementAttribute("CompNfse")]
        public tcCompNfse[] CompNfse;
    }
}
