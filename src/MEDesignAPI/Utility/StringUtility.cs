/*
 * String extension helpers that the file parsers use for splitting and blank checks.
 */
using System;

namespace MEDesignAPI.Utility
{
    public static class StringUtility
    {
        /// <summary>
        /// Only the ' ' character is removed, so a string holding tabs counts as non-empty.
        /// </summary>
        public static Boolean IsEmptyOrSpace(this String s) => RemoveSpaces(s) == String.Empty;
        public static String RemoveSpaces(this String s) => s.Replace(" ", String.Empty);
        public static String[] SplitTextByComma(this String s) => s.SplitByCharacter(',');
        public static String[] SplitTextBySpace(this String s) => s.SplitByCharacter(' ');
        /// <summary>
        /// Empty entries are dropped, so "a,,b" gives two cells and later columns shift left.
        /// </summary>
        static String[] SplitByCharacter(this String s, Char c) => s.Split(new[] { c }, StringSplitOptions.RemoveEmptyEntries);
    }
}
