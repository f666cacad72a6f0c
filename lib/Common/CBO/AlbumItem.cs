using System;

namespace Common.CBO
{
    /// <summary>
    /// An album in a category; it holds the album members.
    /// </summary>
    [Serializable]
    public class AlbumItem
    {
        public uint Id { get; set; }
        public uint CategoryId { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public DateTime DateOfInsertToSystem { get; set; }
        public DateTime TimeStamp { get; set; }

        public AlbumItem(string name)
        {
            Name = name;
        }
    }
}
