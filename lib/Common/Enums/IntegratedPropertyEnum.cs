/*
 * Gives each built-in member property a display label through its Description attribute and,
 * through GetType, a TypeCode. Together with the order of SearchOperatorEnum, that type limits the
 * operators a criterion offers.
 */
using System;
using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// The properties every album member has, as search criteria.
    /// </summary>
    public enum IntegratedPropertyEnum
    {
        /// <summary>
        /// Labelled Name. GetType has no case for it, so it takes the default String type.
        /// </summary>
        [Description("Name")]
        AlbumMemberCurrentVersionPostfix = 0,
        [Description("Category")]
        Category = 1,
        [Description("Inserted by")]
        InsertedBy = 2,
        [Description("Insert date")]
        DateOfInsertToSystem = 3,
        [Description("Last change")]
        TimeStamp = 4,
        [Description("File size")]
        FileSize = 5,
        [Description("Current version")]
        CurrentVersionNumber = 6,
        [Description("Has voice comment")]
        HasVoiceComment = 7
    }

    public static class IntegratedPropertyHelper
    {
        /// <summary>
        /// The value type of an integrated property; it decides the value control and operators.
        /// </summary>
        public static TypeCode GetType(IntegratedPropertyEnum property)
        {
            switch (property)
            {
                // Category and FileSize share UInt32. InsertedBy is UInt16, the same width as the
                // user id in GlobalHistory.
                case IntegratedPropertyEnum.Category:
                case IntegratedPropertyEnum.FileSize:
                    return TypeCode.UInt32;
                case IntegratedPropertyEnum.InsertedBy:
                    return TypeCode.UInt16;
                case IntegratedPropertyEnum.DateOfInsertToSystem:
                case IntegratedPropertyEnum.TimeStamp:
                    return TypeCode.DateTime;
                case IntegratedPropertyEnum.CurrentVersionNumber:
                    return TypeCode.Int16;
                case IntegratedPropertyEnum.HasVoiceComment:
                    return TypeCode.Boolean;
                // The default catches AlbumMemberCurrentVersionPostfix and any undefined cast
                // number. String offers every operator, by SearchOperatorEnum's order.
                default:
                    return TypeCode.String;
            }
        }
    }
}
