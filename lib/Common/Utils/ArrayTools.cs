using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Raltanex.MyRepository.Utils
{
    public static class ArrayTools
    {
        public static bool CompareArrays(byte[] a, byte[] b)
        {
            if (a == null || b == null)
                return a == b;
            return a.SequenceEqual(b);
        }

        public static byte[] BinarySerializeObject(object o)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, o);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads what BinarySerializeObject wrote; only the types of the repository's data are
        /// built (see DataSerializationBinder).
        /// </summary>
        public static object BinaryDeserializeObject(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
                return new BinaryFormatter { Binder = new DataSerializationBinder() }.Deserialize(ms);
        }

        /// <summary>
        /// Writes the bytes as hexadecimal digits, two a byte; StringValuesToByteArray reads them back.
        /// </summary>
        public static string ByteArrayToHexaString(this byte[] values)
        {
            StringBuilder text = new StringBuilder(values.Length * 2);
            foreach (byte b in values)
                text.Append(b.ToString("X2"));
            return text.ToString();
        }

        public static byte[] StringValuesToByteArray(string hexaString)
        {
            byte[] values = new byte[hexaString.Length / 2];
            for (int i = 0; i < values.Length; i++)
                values[i] = byte.Parse(hexaString.Substring(i * 2, 2), NumberStyles.HexNumber);
            return values;
        }

        public static string ArrayValuesToString<T>(T[] values, string separator)
        {
            return string.Join(separator, values);
        }

        /// <summary>
        /// A new list with the items in random order.
        /// </summary>
        public static List<T> Shuffle<T>(Random random, List<T> list)
        {
            return list.OrderBy(item => random.Next()).ToList();
        }
    }
}
