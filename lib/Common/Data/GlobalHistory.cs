using System;

namespace Raltanex.MyRepositoryData.CBO
{
    /// <summary>
    /// One entry of the server's recent activity: who did what to which item, and when.
    /// </summary>
    [Serializable]
    public class GlobalHistory
    {
        public DateTime Date { get; set; }
        public ushort UserId { get; set; }
        public string UserName { get; set; }
        public string Action { get; set; }
        public string Target { get; set; }
    }
}
