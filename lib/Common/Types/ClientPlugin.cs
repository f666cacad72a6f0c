using System;
using System.Collections.Generic;
using System.Drawing;
using Raltanex.Common.CBO;

namespace Raltanex.Common.Types
{
    /// <summary>
    /// A plug-in of the client, loaded from the ClientPlugins folder. It gets a toolbar button, and
    /// runs before each upload, where it may refuse the file or change its custom properties.
    /// </summary>
    public abstract class ClientPlugin
    {
        public abstract Image ButtonIcon { get; }
        public abstract string ToolTipText { get; }

        /// <summary>
        /// The user clicked the plug-in's button: all documents of the listed album and the selected
        /// ones.
        /// </summary>
        public abstract void OnUserClick(List<Document> documents, List<Document> selectedDocuments);

        /// <summary>
        /// Runs before a file is uploaded; setting errorMessage refuses the upload with that message.
        /// Keys added to fullTextKeys are indexed with the file.
        /// </summary>
        public abstract void BeforeInsert(bool isInsertingNewVersion, Document document, List<string> fullTextKeys, ref string errorMessage);

        /// <summary>
        /// Runs once before a batch of uploads starts.
        /// </summary>
        public virtual void InsertingStart()
        {
        }
    }
}
