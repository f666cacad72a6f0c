using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

namespace Raltanex.MyRepository.Utils.Security
{
    /// <summary>
    /// Checks a signed ticket: an XML document with an enveloped XML signature made by the key
    /// whose public part is given.
    /// </summary>
    public class ReliableTicket
    {
        /// <summary>
        /// The ticket's root element when its signature verifies against the key, else null.
        /// </summary>
        public XElement VerifyTicket(XDocument ticket, string publicKeyXml)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.PreserveWhitespace = true;
                document.LoadXml(ticket.ToString(SaveOptions.DisableFormatting));
                XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (signatures.Count != 1)
                    return null;

                using (RSACryptoServiceProvider key = new RSACryptoServiceProvider())
                {
                    key.FromXmlString(publicKeyXml);
                    SignedXml signedXml = new SignedXml(document);
                    signedXml.LoadXml((XmlElement)signatures[0]);
                    return signedXml.CheckSignature(key) ? ticket.Root : null;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
