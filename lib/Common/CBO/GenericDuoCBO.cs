using System;

namespace Common.CBO
{
    /// <summary>
    /// A serializable pair of values, used on the wire and as a data-bound list item.
    /// </summary>
    [Serializable]
    public class GenericDuoCBO<T1, T2>
    {
        public T1 FirstObject { get; set; }
        public T2 SecondObject { get; set; }

        public GenericDuoCBO(T1 firstObject, T2 secondObject)
        {
            FirstObject = firstObject;
            SecondObject = secondObject;
        }

        /// <summary>
        /// List controls show the first value.
        /// </summary>
        public override string ToString()
        {
            return FirstObject == null ? string.Empty : FirstObject.ToString();
        }
    }
}
