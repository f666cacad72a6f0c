using System;
using System.Collections.Generic;
using System.ComponentModel;
using Common.CBO;

namespace Raltanex.MyRepository.Utils
{
    public static class EnumDescriptor
    {
        /// <summary>
        /// The members of an enum as (value, description) pairs in declaration order; a member
        /// without a Description attribute shows its name.
        /// </summary>
        public static List<GenericDuoCBO<int, string>> EnumAsCollection<T>()
        {
            List<GenericDuoCBO<int, string>> list = new List<GenericDuoCBO<int, string>>();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                DescriptionAttribute[] descriptions = (DescriptionAttribute[])typeof(T).GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                list.Add(new GenericDuoCBO<int, string>(Convert.ToInt32(value), descriptions.Length > 0 ? descriptions[0].Description : value.ToString()));
            }
            return list;
        }
    }
}
