/*
 * Maps the reply to a batch RPS submission, and the invoice data it can carry, onto field-only
 * classes for XmlSerializer. EnviarLoteRpsResposta is the reply root and holds one of four
 * alternative elements in a single object field, selected by a companion enum. tcCompNfse and the
 * xmldsig DSAKeyValueType can also be document roots. The tc types nest field by field, for
 * instance tcInfNfse holds tcDadosServico, which holds tcValores. Optional value-type elements are
 * guarded by paired bool Specified fields, which XmlSerializer checks on write and sets on read.
 */
namespace enviar_lote_rps_resposta
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcMensagemRetorno
    {

        public string Codigo;

        public string Mensagem;

        public string Correcao;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CompNfse", Namespace = "http://tempuri.org/tipos_complexos.xsd", IsNullable = false)]
    public class tcCompNfse
    {

        /// <summary>
        /// A null part is left out of the XML, and an absent element leaves its field null on read,
        /// so any of the three may be missing.
        /// </summary>
        public tcNfse Nfse;

        public tcCancelamentoNfse NfseCancelamento;

        public tcSubstituicaoNfse NfseSubstituicao;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfNfse
    {

        /// <summary>
        /// Numero and NfseSubstituida are text typed as nonNegativeInteger, so digits beyond the
        /// range of long round-trip without conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string Numero;

        public string CodigoVerificacao;

        /// <summary>
        /// With no DataType, DataEmissao is written as a full dateTime that includes the time of
        /// day, unlike DataEmissaoRps below.
        /// </summary>
        public System.DateTime DataEmissao;

        public tcIdentificacaoRps IdentificacaoRps;

        /// <summary>
        /// The date DataType writes only the calendar day, so a value read back has midnight as its
        /// time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DataEmissaoRps;

        /// <summary>
        /// XmlSerializer writes DataEmissaoRps only when this flag is true and sets it to true when
        /// the element is read, so a date assigned while the flag is false is silently dropped.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataEmissaoRpsSpecified;

        /// <summary>
        /// These sbyte codes have no Specified flag, so each is written even when unset, as 0.
        /// RegimeEspecialTributacao alone is optional.
        /// </summary>
        public sbyte NaturezaOperacao;

        public sbyte RegimeEspecialTributacao;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;

        public sbyte OptanteSimplesNacional;

        public sbyte IncentivadorCultural;

        public System.DateTime Competencia;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string NfseSubstituida;

        public string OutrasInformacoes;

        public tcDadosServico Servico;

        public decimal ValorCredito;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCreditoSpecified;

        public tcDadosPrestador PrestadorServico;

        public tcDadosTomador TomadorServico;

        public tcIdentificacaoIntermediarioServico IntermediarioServico;

        public tcIdentificacaoOrgaoGerador OrgaoGerador;

        /// <summary>
        /// The element name comes straight from the field name, so renaming the field changes the
        /// element name and stops it matching existing documents.
        /// </summary>
        public tcDadosConstrucaoCivil ContrucaoCivil;

        /// <summary>
        /// id is written as an attribute on the element that holds this object, not as a child
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoRps
    {

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string Numero;

        public string Serie;

        public sbyte Tipo;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosServico
    {

        public tcValores Valores;

        public string ItemListaServico;

        /// <summary>
        /// CodigoCnae is written only when CodigoCnaeSpecified is true, whereas CodigoMunicipio
        /// below has no flag and is always written.
        /// </summary>
        public int CodigoCnae;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;

        public string CodigoTributacaoMunicipio;

        public string Discriminacao;

        public int CodigoMunicipio;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores
    {

        /// <summary>
        /// ValorServicos is the only amount without a Specified flag, so it is always written. Each
        /// other amount appears only when its flag is true: setting ValorPis = 1.50m without
        /// ValorPisSpecified = true emits no ValorPis element.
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosPrestador
    {

        public tcIdentificacaoPrestador IdentificacaoPrestador;

        public string RazaoSocial;

        public string NomeFantasia;

        public tcEndereco Endereco;

        public tcContato Contato;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador
    {

        public string Cnpj;

        public string InscricaoMunicipal;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcEndereco
    {

        public string Endereco;

        public string Numero;

        public string Complemento;

        public string Bairro;

        /// <summary>
        /// CodigoMunicipio and Cep appear only when their flags are true. Because Cep is an int, it
        /// has no leading zeros: 01310100 is read as 1310100 and written back as 1310100.
        /// </summary>
        public int CodigoMunicipio;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;

        public string Uf;

        public int Cep;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CepSpecified;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcContato
    {

        public string Telefone;

        public string Email;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosTomador
    {

        public tcIdentificacaoTomador IdentificacaoTomador;

        public string RazaoSocial;

        public tcEndereco Endereco;

        public tcContato Contato;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoTomador
    {

        public tcCpfCnpj CpfCnpj;

        public string InscricaoMunicipal;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcCpfCnpj
    {

        /// <summary>
        /// Cnpj and Cpf both map to string, so the value's type cannot show which element it came
        /// from. XmlSerializer therefore uses ItemElementName to choose the element name on write
        /// and records the name it found on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        public string Item;

        /// <summary>
        /// Set this before serializing, since the string in Item alone cannot choose between Cnpj
        /// and Cpf.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoIntermediarioServico
    {

        public string RazaoSocial;

        public tcCpfCnpj CpfCnpj;

        public string InscricaoMunicipal;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoOrgaoGerador
    {

        public int CodigoMunicipio;

        public string Uf;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcDadosConstrucaoCivil
    {

        public string CodigoObra;

        public string Art;
    }

    /// <summary>
    /// Mirrors the DSAKeyValue element of the xmldsig namespace and can be serialized as a document
    /// root on its own.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    [System.Xml.Serialization.XmlRootAttribute("DSAKeyValue", Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
    public class DSAKeyValueType
    {

        /// <summary>
        /// Each byte array is written as base64 text, and a null array leaves its element out, so
        /// parts that are not needed can stay null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] P;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Q;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] G;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Y;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] J;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Seed;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] PgenCounter;
    }

    /// <summary>
    /// Same shape as tcConfirmacaoCancelamento in enviar_lote_rps_envio, but a separate .NET type
    /// in this namespace, so instances are not interchangeable even though both map to the same XML
    /// type name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcConfirmacaoCancelamento
    {

        public tcPedidoCancelamento Pedido;

        public tcInfConfirmacaoCancelamento InfConfirmacaoCancelamento;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfPedidoCancelamento
    {

        public tcIdentificacaoNfse IdentificacaoNfse;

        public string CodigoCancelamento;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoNfse
    {

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string Numero;

        public string Cnpj;

        public string InscricaoMunicipal;

        public int CodigoMunicipio;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfConfirmacaoCancelamento
    {

        public bool Sucesso;

        public System.DateTime DataHora;
    }

}

namespace enviar_lote_rps_resposta
{

    /// <summary>
    /// The reply root lives in the servico_enviar_lote_rps_resposta namespace, while nested tc
    /// types stay in tipos_complexos.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/servico_enviar_lote_rps_resposta.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("EnviarLoteRpsResposta", Namespace = "http://tempuri.org/servico_enviar_lote_rps_resposta.xsd", IsNullable = false)]
    public class EnviarLoteRpsResposta
    {

        /// <summary>
        /// Item's runtime type must match the chosen element: string for Protocolo or NumeroLote,
        /// DateTime for DataRecebimento, and tcMensagemRetorno[] for ListaMensagemRetorno, which is
        /// written in the tipos_complexos namespace. Protocolo and NumeroLote share the string
        /// type, so only the choice identifier tells them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Protocolo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(tcMensagemRetorno[]), Namespace = "http://tempuri.org/tipos_complexos.xsd")]
        [System.Xml.Serialization.XmlElementAttribute("DataRecebimento", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("NumeroLote", typeof(string), DataType = "nonNegativeInteger")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item;

        /// <summary>
        /// XmlSerializer fills this in on read with the element it found. Before writing, it must
        /// name the element that matches Item, for example the NumeroLote member when Item holds
        /// the text "15".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
}
