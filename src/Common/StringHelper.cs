using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENLEREN
{
    public static class StringHelper
    {
        /// <summary>
        /// Returns the characters that a wrong decoding leaves in a text: the replacement
        /// character and control characters other than white space. An empty string means none.
        /// </summary>
        public static string SeekAlienCharacters(string text)
        {
            return new string((text ?? string.Empty).Where(c => c == '\uFFFD' || (char.IsControl(c) && !char.IsWhiteSpace(c))).ToArray());
        }

        /// <summary>
        /// Removes the accents, e.g. "Produção" gives "Producao".
        /// </summary>
        public static string RemoveDiacritics(string text)
        {
            var normalized = text.Normalize(NormalizationForm.FormD);
            var chars = normalized.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(chars.ToArray()).Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// True when the text starts with any of the values.
        /// </summary>
        public static bool StartsWith(this string text, bool ignoreCase, params string[] values)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return values.Any(value => text.StartsWith(value, comparison));
        }

        /// <summary>
        /// The part after the last occurrence of the separator, or the whole text without one.
        /// </summary>
        public static string SubstringAfterLast(this string text, string separator)
        {
            int index = text.LastIndexOf(separator, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(index + separator.Length);
        }

        /// <summary>
        /// The part before the last occurrence of the separator, or the whole text without one.
        /// </summary>
        public static string SubstringBeforeLast(this string text, string separator)
        {
            int index = text.LastIndexOf(separator, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index);
        }
    }
}
