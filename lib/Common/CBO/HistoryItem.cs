using System;
using Common.Enums;

namespace Common.CBO
{
    /// <summary>
    /// One operation done on an album member.
    /// </summary>
    [Serializable]
    public class HistoryItem
    {
        public HistoryOperationTypeEnum OperationType { get; set; }
        public short VersionNumber { get; set; }
        public ushort UserId { get; set; }
        public DateTime Date { get; set; }
    }
}
