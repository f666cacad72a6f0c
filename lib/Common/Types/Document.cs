using System;
using System.Collections.Generic;
using Common.CBO;
using Common.Interfaces;

namespace Raltanex.Common.CBO
{
    /// <summary>
    /// An album member as plug-ins see it: where it lies, who works with it, and its custom
    /// property values, which a plug-in may change before an upload.
    /// </summary>
    public class Document
    {
        private IRetreiveAlbumMemberFile client;

        public uint Id { get; private set; }
        public uint AlbumId { get; private set; }
        public string Name { get; private set; }
        public short CurrentVersionNumber { get; private set; }
        public UserItem User { get; private set; }
        public string AlbumName { get; private set; }
        public string CategoryName { get; private set; }
        public Dictionary<CustomPropertyInfo, object> CustomProperties { get; private set; }

        /// <summary>
        /// The local file: the one being uploaded, or the one fetched from the repository.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (filePath == null && client != null)
                    filePath = client.RetreiveAlbumMemberFile(this);
                return filePath;
            }
        }
        private string filePath;

        public Document(UserItem user, AlbumMember albumMember, string filePath, string albumName, string categoryName, Dictionary<CustomPropertyInfo, object> customProperties, IRetreiveAlbumMemberFile client)
        {
            User = user;
            Id = albumMember.Id;
            AlbumId = albumMember.AlbumId;
            Name = albumMember.Name;
            CurrentVersionNumber = albumMember.CurrentVersionNumber;
            this.filePath = filePath;
            AlbumName = albumName;
            CategoryName = categoryName;
            CustomProperties = customProperties;
            this.client = client;
        }
    }
}
