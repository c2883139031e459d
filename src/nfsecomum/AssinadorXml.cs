using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace nfsecomum
{
    public static class AssinadorXml
    {
        /// <summary>
        /// Assina (XML-DSig envelopada, RSA-SHA1 e SHA-1, C14N) cada elemento de nome tag,
        /// referenciado por "#" + o valor do seu atributo idAttribute. A Signature entra no pai do
        /// elemento, logo depois dele. O quarto argumento não é usado.
        /// </summary>
        public static void AssinaXML(X509Certificate2 certificado, string tag, string idAttribute, string reservado, ref XmlDocument doc)
        {
            foreach (XmlElement elemento in doc.GetElementsByTagName(tag))
            {
                SignedXml signedXml = new SignedXml(doc);
                signedXml.SigningKey = certificado.GetRSAPrivateKey();
                signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;

                Reference reference = new Reference("#" + elemento.GetAttribute(idAttribute));
                reference.DigestMethod = SignedXml.XmlDsigSHA1Url;
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference.AddTransform(new XmlDsigC14NTransform());
                signedXml.AddReference(reference);

                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                signedXml.KeyInfo = keyInfo;

                signedXml.ComputeSignature();
                elemento.ParentNode.InsertAfter(doc.ImportNode(signedXml.GetXml(), true), elemento);
            }
        }
    }
}
