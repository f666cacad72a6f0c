using System;
using System.Collections.Generic;
using Common.CBO;
using Raltanex.MyRepositoryData.CBO;

namespace Raltanex.MyRepositoryData.Entities
{
    /// <summary>
    /// The stored state of the stand-in repository server (stubs/RepositoryServer): everything but
    /// the files, which lie in its data folder. It is saved whole with the BinaryFormatter.
    /// </summary>
    [Serializable]
    public class RepositoryData
    {
        public uint RepositoryId { get; set; }
        public List<UserItem> Users { get; set; }
        public List<CustomPropertyInfo> CustomProperties { get; set; }
        public List<CategoryItem> Categories { get; set; }
        public List<AlbumItem> Albums { get; set; }
        public List<AlbumMember> Members { get; set; }
        public List<GlobalHistory> Activity { get; set; }

        /// <summary>
        /// The normalized full-text keys of each member version, keyed by
        /// FullTextKey(memberId, version).
        /// </summary>
        public Dictionary<long, List<string>> FullText { get; set; }

        public ushort LastCustomPropertyId { get; set; }
        public uint LastCategoryId { get; set; }
        public uint LastAlbumId { get; set; }
        public uint LastMemberId { get; set; }

        public RepositoryData(uint repositoryId)
        {
            RepositoryId = repositoryId;
            Users = new List<UserItem>();
            CustomProperties = new List<CustomPropertyInfo>();
            Categories = new List<CategoryItem>();
            Albums = new List<AlbumItem>();
            Members = new List<AlbumMember>();
            Activity = new List<GlobalHistory>();
            FullText = new Dictionary<long, List<string>>();
        }

        /// <summary>
        /// The key of a member version in the full-text results: version * 5000000000 + member id.
        /// </summary>
        public static long FullTextKey(uint memberId, short version)
        {
            return version * 5000000000L + memberId;
        }
    }
}
