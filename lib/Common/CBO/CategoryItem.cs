using System;
using System.Collections.Generic;

namespace Common.CBO
{
    /// <summary>
    /// A category of albums. A category that is not public is shown only to administrators and to
    /// the users who hold a right on it.
    /// </summary>
    [Serializable]
    public class CategoryItem
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateOfInsertToSystem { get; set; }
        public DateTime TimeStamp { get; set; }
        public List<UserRight> UserRights { get; set; }

        public CategoryItem(string name)
        {
            Name = name;
            IsPublic = true;
            UserRights = new List<UserRight>();
        }

        /// <summary>
        /// The right the user holds on this category, or null when he holds none.
        /// </summary>
        public UserRight GetUserRight(ushort userId)
        {
            return UserRights.Find(r => r.UserId == userId);
        }
    }

    /// <summary>
    /// A user's right on a category.
    /// </summary>
    [Serializable]
    public class UserRight
    {
        public ushort UserId { get; set; }
    }
}
