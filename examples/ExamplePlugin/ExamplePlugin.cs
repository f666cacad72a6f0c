using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Raltanex.Common.CBO;
using Raltanex.Common.Types;

namespace ExamplePlugin
{
    /// <summary>
    /// An example plug-in of My Repository Client. Its button lists the documents it is handed;
    /// before an upload it refuses .exe files and indexes every other file under its category's
    /// name.
    /// </summary>
    public class ExamplePlugin : ClientPlugin
    {
        private readonly Image buttonIcon = new Bitmap(16, 16);

        public ExamplePlugin()
        {
            using (Graphics graphics = Graphics.FromImage(buttonIcon))
            {
                graphics.Clear(Color.SteelBlue);
            }
        }

        public override Image ButtonIcon
        {
            get { return buttonIcon; }
        }

        public override string ToolTipText
        {
            get { return "Example plug-in: list the documents"; }
        }

        /// <summary>
        /// Shows the album and category and the names of the documents; selected ones are marked
        /// with an asterisk.
        /// </summary>
        public override void OnUserClick(List<Document> documents, List<Document> selectedDocuments)
        {
            StringBuilder text = new StringBuilder();
            if (documents.Count > 0)
            {
                text.AppendFormat("Album: {0}, category: {1}", documents[0].AlbumName, documents[0].CategoryName).AppendLine();
            }
            foreach (Document document in documents)
            {
                text.AppendFormat("{0} {1}", selectedDocuments.Any(d => d.Id == document.Id) ? "*" : " ", document.Name).AppendLine();
            }
            text.AppendFormat("{0} document(s), {1} selected.", documents.Count, selectedDocuments.Count);
            MessageBox.Show(text.ToString(), ToolTipText);
        }

        /// <summary>
        /// Refuses .exe files; adds the category's name to the full-text keys of any other file.
        /// </summary>
        public override void BeforeInsert(bool isInsertingNewVersion, Document document, List<string> fullTextKeys, ref string errorMessage)
        {
            if (string.Equals(Path.GetExtension(document.Name), ".exe", StringComparison.OrdinalIgnoreCase))
            {
                errorMessage = string.Format("The example plug-in does not accept programs ({0}).", document.Name);
                return;
            }
            fullTextKeys.Add(document.CategoryName);
        }
    }
}
