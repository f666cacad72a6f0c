using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common.Lexicon
{
    public static class Lexicon
    {
        /// <summary>
        /// The full-text keys of a text: its words in lower case without diacritics, each once, in
        /// the order they first appear.
        /// </summary>
        public static List<string> GetNormalizedKeysFromText(StringBuilder text)
        {
            List<string> keys = new List<string>();
            StringBuilder word = new StringBuilder();
            string normalized = text.ToString().Normalize(NormalizationForm.FormD).ToLowerInvariant();
            for (int i = 0; i <= normalized.Length; i++)
            {
                char c = i < normalized.Length ? normalized[i] : ' ';
                if (char.IsLetterOrDigit(c))
                    word.Append(c);
                else if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && word.Length > 0)
                {
                    if (!keys.Contains(word.ToString()))
                        keys.Add(word.ToString());
                    word.Clear();
                }
            }
            return keys;
        }
    }
}
