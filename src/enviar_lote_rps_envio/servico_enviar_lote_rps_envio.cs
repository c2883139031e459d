/*
 * Holds the XmlSerializer mapping for the lot submission envelope. The root EnviarLoteRpsEnvio
 * holds one tcLoteRps, which wraps the Rps entries, and each tcInfRps carries identification,
 * service values, provider, taker and an optional intermediary. Optional numeric fields pair with
 * Specified flags that decide whether their element is written. The Cpf/Cnpj choice enum here is
 * ordered opposite to the one in the reply namespaces.
 */
namespace enviar_lote_rps_envio
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/servico_enviar_lote_rps_envio.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/servico_enviar_lote_rps_envio.xsd", IsNullable = false)]
    public class EnviarLoteRpsEnvio
    {
        /// <summary>
        /// A null value leaves the root empty, with no LoteRps element.
        /// </summary>
        public tcLoteRps LoteRps;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcLoteRps
    {
        /// <summary>
        /// A string mapped to xs:nonNegativeInteger; null omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string NumeroLote;
        public string Cnpj;
        public string InscricaoMunicipal;
        /// <summary>
        /// A plain int written as given. Nothing in these types derives it from ListaRps, so the
        /// caller keeps it equal to the number of entries, for example 3 for three Rps.
        /// </summary>
        public int QuantidadeRps;
        /// <summary>
        /// Written as a ListaRps element with one Rps child per array entry, so two entries give
        /// &lt;ListaRps&gt;&lt;Rps/&gt;&lt;Rps/&gt;&lt;/ListaRps&gt; in outline.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Rps", IsNullable = false)]
        public tcRps[] ListaRps;

        /// <summary>
        /// The signer finds LoteRps through this attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcRps
    {
        public tcInfRps InfRps;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcInfRps
    {
        public tcIdentificacaoRps IdentificacaoRps;
        /// <summary>
        /// Maps to xs:dateTime, so the time of day is written as well.
        /// </summary>
        public System.DateTime DataEmissao;
        public sbyte NaturezaOperacao;
        public sbyte RegimeEspecialTributacao;
        /// <summary>
        /// Must be set to true for RegimeEspecialTributacao to be written; the sbyte value alone is
        /// ignored while this is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeEspecialTributacaoSpecified;
        public sbyte OptanteSimplesNacional;
        public sbyte IncentivadorCultural;
        public sbyte Status;
        /// <summary>
        /// A null value leaves RpsSubstituido out of the output.
        /// </summary>
        public tcIdentificacaoRps RpsSubstituido;
        public tcDadosServico Servico;
        public tcIdentificacaoPrestador Prestador;
        public tcDadosTomador Tomador;
        /// <summary>
        /// Its type has no members, so a non-null value writes an empty IntermediarioServico
        /// element and null writes none.
        /// </summary>
        public tcIdentificacaoIntermediarioServico IntermediarioServico;

        /// <summary>
        /// The signer finds InfRps through this attribute.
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
        public int CodigoCnae;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCnaeSpecified;
        public string CodigoTributacaoMunicipio;
        public string Discriminacao;
        /// <summary>
        /// This CodigoMunicipio has no flag and is always written, as 0 if unset.
        /// </summary>
        public int CodigoMunicipio;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcValores
    {
        /// <summary>
        /// ValorServicos has no flag and is always written. Decimals are written in invariant
        /// format with the scale they hold, so 100.5m gives 100.5 and 5.00m gives 5.00.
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
        /// IssRetido is an sbyte and always written, even when it is 0.
        /// </summary>
        public sbyte IssRetido;
        public decimal ValorIss;
        /// <summary>
        /// Example: ValorIss 50 with ValorIssSpecified false writes nothing for ValorIss, so each
        /// optional amount needs its flag set alongside it.
        /// </summary>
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
    public class tcIdentificacaoPrestador
    {
        public string Cnpj;
        public string InscricaoMunicipal;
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
        /// Chooses between a Cpf and a Cnpj element for one string: ItemElementName names the
        /// element on write and is filled in from the element found on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        /// <summary>
        /// Defaults to Cpf, this enum's 0, so leaving it unset writes Item inside a Cpf element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }

    /// <summary>
    /// The plug-in casts 0 and 1 to this enum, so Cpf must stay first and Cnpj second.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        Cpf,
        Cnpj,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcEndereco
    {
        public string Endereco;
        public string Numero;
        public string Complemento;
        public string Bairro;
        public int CodigoMunicipio;
        /// <summary>
        /// Must be true for the address's CodigoMunicipio to appear in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoMunicipioSpecified;
        public string Uf;
        public int Cep;
        /// <summary>
        /// Unlike the reply types, Cep has a flag here, and false omits Cep even when it holds a
        /// non-zero value.
        /// </summary>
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
    public class tcIdentificacaoIntermediarioServico
    {
    }

    /// <summary>
    /// Has no members, so it serializes as an empty element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/tipos_complexos.xsd")]
    public class tcPedidoCancelamento
    {
    }
}
