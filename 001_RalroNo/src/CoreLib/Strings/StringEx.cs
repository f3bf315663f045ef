/*
 * Extension helpers for strings: stripping control characters, shortening text with a suffix, and
 * case-insensitive containment.
 */
using System;
using System.Linq;

namespace CoreLib.Strings
{
    public static class StringEx
    {
        /// <summary>
        /// Removes control characters. A typical case is during a 'console cat'
        /// https://stackoverflow.com/a/16160298/8737281
        /// </summary>
        public static string TrimControlChars(this string s)
        {
            return new string(s.Where(c => !char.IsControl(c)).ToArray());
        }

        public static string Truncate(this string s, int maxLength, string suffix = "...")
        {
            if (!string.IsNullOrEmpty(s) && maxLength > 0)
            {
                // With "abcdefgh", maxLength 5 and "...", prefixLength is 2 and the result is
                // "ab...". When the suffix is at least maxLength long, s comes back unchanged.
                int prefixLength = maxLength - suffix.Length;
                if (prefixLength > 0 && s.Length > maxLength)
                {
                    return s.Substring(0, prefixLength) + suffix;
                }
            }

            return s;
        }

        public static bool ContainsIgnoreCase(this string s, string value)
        {
            // Either side being null or empty yields false.
            return !string.IsNullOrEmpty(s) && !string.IsNullOrEmpty(value) && s.ToUpper().Contains(value.ToUpper());
        }
    }
}
