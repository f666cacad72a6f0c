/*
 * Converts album members to and from bytes: a single AlbumMember goes through the ArrayTools
 * helpers, while a whole OrderedDictionary of members is written by a BinaryFormatter straight to
 * a stream and read back through a DataSerializationBinder.
 */
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Common.CBO;
using Raltanex.MyRepository.Utils;

namespace Raltanex.MyRepositoryData
{
    /// <summary>
    /// The binary form of album members: one member, or a list keyed by member id.
    /// </summary>
    public static class AlbumMembersCache
    {
        public static byte[] BinarySerializeAlbumMember(AlbumMember albumMember)
        {
            return ArrayTools.BinarySerializeObject(albumMember);
        }

        public static AlbumMember BinaryDeserializeAlbumMember(byte[] data)
        {
            return (AlbumMember)ArrayTools.BinaryDeserializeObject(data);
        }

        public static void BinarySerializeAlbumMembers(OrderedDictionary albumMembers, Stream stream)
        {
            new BinaryFormatter().Serialize(stream, albumMembers);
        }

        public static OrderedDictionary BinaryDeserializeAlbumMembers(Stream stream)
        {
            // Only reading sets a binder. The cast throws InvalidCastException when the stream
            // holds another type.
            return (OrderedDictionary)new BinaryFormatter { Binder = new DataSerializationBinder() }.Deserialize(stream);
        }

        public static OrderedDictionary BinaryDeserializeAlbumMembers(byte[] data)
        {
            // Wraps the array in a MemoryStream and reuses the stream overload.
            return BinaryDeserializeAlbumMembers(new MemoryStream(data));
        }
    }
}
