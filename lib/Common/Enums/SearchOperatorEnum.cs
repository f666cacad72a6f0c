using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Search operators. The order matters: Boolean properties offer only the first one, users
    /// and categories the first two, numbers and dates the first six, text all of them.
    /// </summary>
    public enum SearchOperatorEnum
    {
        [Description("equals")]
        Equal = 0,
        [Description("does not equal")]
        NotEqual = 1,
        [Description("greater than")]
        Greater = 2,
        [Description("greater than or equal")]
        GreaterOrEqual = 3,
        [Description("less than")]
        Less = 4,
        [Description("less than or equal")]
        LessOrEqual = 5,
        [Description("contains")]
        Contains = 6,
        [Description("starts with")]
        StartsWith = 7,
        [Description("ends with")]
        EndsWith = 8
    }
}
