/*
 * Decides whether an album member matches a list of search conditions. AddCriterium appends
 * conditions to searchCriteria, and EvaulateSearch checks a member against all of them through
 * Evaluate. Evaluate reads the member's value, either from its custom properties or through
 * GetIntegratedValue, which may ask the detail source for the member's album. It then compares
 * that value as lower-cased text, or, when neither side is text and the operator is not a text
 * operator, in the member value's own comparable type. Compare turns a comparison result into the
 * operator's answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.CBO;
using Common.Enums;
using Common.Interfaces;

namespace Raltanex.MyRepositoryData
{
    /// <summary>
    /// Search conditions on album members. A member is found when it meets every condition; the
    /// client and the server decide it alike, through EvaulateSearch.
    /// </summary>
    [Serializable]
    public class AlbumMemberSearcher
    {
        /// <summary>
        /// The order of the conditions does not change the result, since every one of them must
        /// hold.
        /// </summary>
        public List<SearchCriterium> searchCriteria = new List<SearchCriterium>();

        /// <summary>
        /// Adds a condition on an integrated property (an IntegratedPropertyEnum, boxed or as its
        /// number) or a custom property (its CustomPropertyInfo).
        /// </summary>
        public void AddCriterium(string caption, object property, object value, SearchOperatorEnum searchOperator)
        {
            searchCriteria.Add(new SearchCriterium { Caption = caption, Property = property, Value = value, Operator = searchOperator });
        }

        public bool EvaulateSearch(AlbumMember albumMember, IGetDetailById detailSource)
        {
            // All returns true for an empty list, so a searcher without conditions finds every
            // member.
            return searchCriteria.All(criterium => Evaluate(criterium, albumMember, detailSource));
        }

        private static bool Evaluate(SearchCriterium criterium, AlbumMember albumMember, IGetDetailById detailSource)
        {
            object value;
            CustomPropertyInfo customProperty = criterium.Property as CustomPropertyInfo;
            if (customProperty != null)
            {
                // A member that has no value for the custom property never matches, whatever the
                // operator, NotEqual included.
                if (!albumMember.CustomProperties.TryGetValue(customProperty.Id, out value))
                    return false;
            }
            else
                value = GetIntegratedValue((IntegratedPropertyEnum)Convert.ToInt32(criterium.Property), albumMember, detailSource);
            // A null integrated value never matches either, such as for a member whose album the
            // detail source does not return or one with no history.
            if (value == null)
                return false;

            // Text operators compare any value by its text, so a number may contain digits.
            if (value is string || criterium.Value is string || criterium.Operator >= SearchOperatorEnum.Contains)
            {
                // Both sides are lower-cased, so the text match ignores case; for a version number
                // 12, the searched text "1" and Contains, this gives "12".Contains("1"), which is
                // true.
                string text = value.ToString().ToLower();
                string searched = criterium.Value.ToString().ToLower();
                switch (criterium.Operator)
                {
                    case SearchOperatorEnum.Contains:
                        return text.Contains(searched);
                    case SearchOperatorEnum.StartsWith:
                        return text.StartsWith(searched);
                    case SearchOperatorEnum.EndsWith:
                        return text.EndsWith(searched);
                    default:
                        // The other operators compare the texts ordinally, so "9" counts as
                        // greater than "10".
                        return Compare(string.CompareOrdinal(text, searched), criterium.Operator);
                }
            }
            IComparable comparable = (IComparable)value;
            // The searched value is converted to the member value's type before comparing; for a
            // file size of 2048 (a uint), a searched int 1000 and Greater, CompareTo gives a
            // positive number and the member matches.
            return Compare(comparable.CompareTo(Convert.ChangeType(criterium.Value, value.GetType())), criterium.Operator);
        }

        private static bool Compare(int comparison, SearchOperatorEnum searchOperator)
        {
            switch (searchOperator)
            {
                case SearchOperatorEnum.Equal:
                    return comparison == 0;
                case SearchOperatorEnum.NotEqual:
                    return comparison != 0;
                case SearchOperatorEnum.Greater:
                    return comparison > 0;
                case SearchOperatorEnum.GreaterOrEqual:
                    return comparison >= 0;
                case SearchOperatorEnum.Less:
                    return comparison < 0;
                case SearchOperatorEnum.LessOrEqual:
                    return comparison <= 0;
                // An operator not listed here never matches.
                default:
                    return false;
            }
        }

        private static object GetIntegratedValue(IntegratedPropertyEnum property, AlbumMember albumMember, IGetDetailById detailSource)
        {
            switch (property)
            {
                case IntegratedPropertyEnum.Category:
                    AlbumItem album = detailSource.GetAlbumById(albumMember.AlbumId);
                    return album == null ? (object)null : album.CategoryId;
                case IntegratedPropertyEnum.InsertedBy:
                    // The user who inserted the member is taken from the first history entry.
                    return albumMember.History.Count == 0 ? (object)null : albumMember.History[0].UserId;
                case IntegratedPropertyEnum.DateOfInsertToSystem:
                    return albumMember.DateOfInsertToSystem;
                case IntegratedPropertyEnum.TimeStamp:
                    return albumMember.TimeStamp;
                case IntegratedPropertyEnum.FileSize:
                    return (uint)albumMember.FileSize;
                case IntegratedPropertyEnum.CurrentVersionNumber:
                    return albumMember.CurrentVersionNumber;
                case IntegratedPropertyEnum.HasVoiceComment:
                    return albumMember.HasVoiceComment;
                // Every property not listed above, the name included, compares the member's name.
                default:
                    return albumMember.Name;
            }
        }
    }

    /// <summary>
    /// One search condition: a property, an operator and the value it is compared with.
    /// </summary>
    [Serializable]
    public class SearchCriterium
    {
        public string Caption { get; set; }
        public object Property { get; set; }
        public object Value { get; set; }
        public SearchOperatorEnum Operator { get; set; }
    }
}
