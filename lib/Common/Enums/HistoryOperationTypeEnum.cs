namespace Common.Enums
{
    /// <summary>
    /// Operations recorded in a member's history. Insert, Update, RecallLastForUpdate,
    /// UpdateFromClient and InsertZip each produce a new file version.
    /// </summary>
    public enum HistoryOperationTypeEnum
    {
        Insert = 0,
        Update = 1,
        RecallLastForUpdate = 2,
        UpdateFromClient = 3,
        InsertZip = 4,
        UpdateProperties = 5,
        ChangeCurrentVersion = 6,
        AppendVoiceComment = 7,
        RemoveVoiceComment = 8
    }
}
