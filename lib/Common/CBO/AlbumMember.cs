using System;
using System.Collections.Generic;
using Raltanex.Common.CBO;

namespace Common.CBO
{
    /// <summary>
    /// A file in an album, with its versions, history, voice comment flag and custom property
    /// values keyed by property id.
    /// </summary>
    [Serializable]
    public class AlbumMember
    {
        public uint Id { get; set; }
        public uint AlbumId { get; set; }
        public string Name { get; set; }
        public long FileSize { get; set; }
        public DateTime DateOfInsertToSystem { get; set; }
        public DateTime TimeStamp { get; set; }
        public short CurrentVersionNumber { get; set; }
        public short LastVersionNumber { get; set; }
        public bool HasVoiceComment { get; set; }
        public List<HistoryItem> History { get; set; }
        public Dictionary<ushort, object> CustomProperties { get; set; }

        public AlbumMember()
        {
            History = new List<HistoryItem>();
            CustomProperties = new Dictionary<ushort, object>();
        }

        /// <summary>
        /// A cached voice comment is stale when the server's copy of the member gained or lost its
        /// comment or changed since this copy.
        /// </summary>
        public bool NeedReloadVoiceComment(AlbumMember serverVersion)
        {
            return HasVoiceComment != serverVersion.HasVoiceComment || TimeStamp != serverVersion.TimeStamp;
        }

        /// <summary>
        /// The member's values for plug-ins, keyed by property definition; a property the member has
        /// no value for is listed with null.
        /// </summary>
        public static Dictionary<CustomPropertyInfo, object> WrapCustomProp(AlbumMember albumMember, List<CustomPropertyInfo> customProperties)
        {
            Dictionary<CustomPropertyInfo, object> wrapped = new Dictionary<CustomPropertyInfo, object>();
            if (customProperties != null)
                foreach (CustomPropertyInfo info in customProperties)
                {
                    object value;
                    albumMember.CustomProperties.TryGetValue(info.Id, out value);
                    wrapped.Add(info, value);
                }
            return wrapped;
        }

        /// <summary>
        /// Copies the document's values back into the member; a null value removes it.
        /// </summary>
        public static void UnwrapCustomProp(AlbumMember albumMember, Document document)
        {
            foreach (KeyValuePair<CustomPropertyInfo, object> pair in document.CustomProperties)
            {
                if (pair.Value == null)
                    albumMember.CustomProperties.Remove(pair.Key.Id);
                else
                    albumMember.CustomProperties[pair.Key.Id] = pair.Value;
            }
        }
    }
}
