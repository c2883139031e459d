/*
 * Holds the XmlSerializer mapping for the NFS-e query request, whose root ConsultarNfseEnvio
 * carries the provider, an optional note number and an emission period.
 */
namespace consultar_nfse_envio {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/servico_consultar_nfse_envio.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/servico_consultar_nfse_envio.xsd", IsNullable=false)]
    public class ConsultarNfseEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        /// <summary>
        /// Held as a string and mapped to xs:nonNegativeInteger; a null value leaves the element
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumeroNfse;
        
        /// <summary>
        /// When this is null, the whole PeriodoEmissao element is omitted.
        /// </summary>
        public ConsultarNfseEnvioPeriodoEmissao PeriodoEmissao;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/servico_consultar_nfse_envio.xsd")]
    public class ConsultarNfseEnvioPeriodoEmissao {
        
        /// <summary>
        /// DataType date writes only the date part, so any time of day is dropped and reads back as
        /// midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataInicial;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataFinal;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/tipos_complexos.xsd")]
    public class tcIdentificacaoPrestador {
        
        public string Cnpj;
        
        public string InscricaoMunicipal;
    }
}
