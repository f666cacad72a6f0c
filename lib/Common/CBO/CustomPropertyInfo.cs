using System;
using System.Text.RegularExpressions;

namespace Common.CBO
{
    /// <summary>
    /// The definition of a custom property that album members may carry. Its type is fixed once
    /// it is created.
    /// </summary>
    [Serializable]
    public class CustomPropertyInfo
    {
        public ushort Id { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Name { get; set; }
        public TypeCode Type { get; set; }
        public string RegularExpression { get; set; }
        public RegexOptions RegExOptions { get; set; }
        public string RegExErrorMessage { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
