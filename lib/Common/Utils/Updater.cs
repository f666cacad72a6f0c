using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Raltanex.MyRepository.Utils.Updater
{
    /// <summary>
    /// Checks a product-information XML on the web for a newer version of the program. The file
    /// lists products as &lt;Product Guid="..."&gt; elements with a Version and a DownloadUrl.
    /// </summary>
    public class Updater
    {
        private string productInfoUrl;
        private string productGuid;

        public Updater(string productInfoUrl, string productGuid)
        {
            this.productInfoUrl = productInfoUrl;
            this.productGuid = productGuid;
        }

        /// <summary>
        /// Offers the download of a newer version; throws when the information cannot be read.
        /// </summary>
        /// <returns>The newer version, or null when there is none</returns>
        public Version CheckForNewVersionWithGUI(Version currentVersion)
        {
            XDocument productInfo;
            using (WebClient client = new WebClient())
                productInfo = XDocument.Parse(client.DownloadString(productInfoUrl));

            XElement product = productInfo.Descendants("Product").First(p => (string)p.Attribute("Guid") == productGuid);
            Version newVersion = new Version((string)product.Element("Version"));
            if (newVersion <= currentVersion)
                return null;

            string downloadUrl = (string)product.Element("DownloadUrl");
            if (MessageBox.Show(string.Format("Version {0} is available (you have {1}). Download it now?", newVersion, currentVersion), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                Process.Start(downloadUrl);
            return newVersion;
        }
    }
}
