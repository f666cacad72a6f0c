using System;
using System.Collections.Specialized;
using System.Security.Principal;

namespace Common.CBO
{
    /// <summary>
    /// A user of the repository. The password travels and is cached only as its hash.
    /// </summary>
    [Serializable]
    public class UserItem
    {
        private string userName = string.Empty;

        public ushort Id { get; set; }
        public string FullName { get; set; }
        public bool IsAdministrator { get; set; }
        public byte[] PasswordAsHash { get; set; }

        public IIdentity Identity
        {
            get { return new GenericIdentity(userName); }
        }

        public void CreateIdentity(string userName)
        {
            this.userName = userName ?? string.Empty;
        }

        /// <summary>
        /// Finds a user by id in a list keyed by user id; null when the user is not listed.
        /// </summary>
        public static UserItem GetUserItem(OrderedDictionary users, ushort id)
        {
            return users == null ? null : users[(object)id] as UserItem;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(FullName) ? userName : FullName;
        }
    }
}
