namespace nfsecomum
{
    /// <summary>
    /// Envelopes que o integrador entrega ao plug-in: o pedido ABRASF e o que mais a operação pede.
    /// </summary>
    public class BeltaroEnviarLoteRpsEnvio
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.abrasf.org.br/nfse.xsd")]
        public nfsetipos.EnviarLoteRpsEnvio EnviarLoteRpsEnvio;

        public ComplementoLote ComplementoLote;

        /// <summary>
        /// "h" homologação, "p" produção.
        /// </summary>
        public string Ambiente;
    }

    public class ComplementoLote
    {
        /// <summary>
        /// Dados do emissor; Endereco.CodigoMunicipio é o município do prestador.
        /// </summary>
        public nfsetipos.tcDadosPrestador DadosPrestador;
    }

    public class BeltaroConsultarLoteRpsEnvio
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.abrasf.org.br/nfse.xsd")]
        public nfsetipos.ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio;
    }

    public class BeltaroConsultarNfseRpsEnvio
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.abrasf.org.br/nfse.xsd")]
        public nfsetipos.ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio;
    }

    public class BeltaroConsultarNfseEnvio
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.abrasf.org.br/nfse.xsd")]
        public nfsetipos.ConsultarNfseFaixaEnvio ConsultarNfseFaixaEnvio;
    }

    public class BeltaroCancelarNfseEnvio
    {
    }
}
