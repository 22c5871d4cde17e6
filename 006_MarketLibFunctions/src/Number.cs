/*
 * Number checks and parsing. Text counts as a number only when it is not blank and every character
 * is a digit. The parse helpers return the given default when parsing fails, and Max returns the
 * largest value given.
 */
using System;

namespace Market.Lib.Functions
{
    public static class Number
    {
        public static bool IsNumber(string text)
        {
            // The text is compared with its digits-only copy, so "12a", "-5" and "1.5" all fail.
            // Blank text is rejected first.
            return !StringHelper.IsEmpty(text) && text.Equals(StringHelper.SomenteNumeros(text));
        }

        public static bool IsNumber(char text)
        {
            return Char.IsNumber(text);
        }

        public static int TryStrToInt(string value, int defaultValue)
        {
            int result = defaultValue;
            if (Int32.TryParse(value, out result))
                return result;

            return defaultValue;
        }

        public static Int64 TryStrToInt64(string value, Int64 defaultValue)
        {
            Int64 result = defaultValue;
            if (Int64.TryParse(value, out result))
                return result;

            return defaultValue;
        }

        public static int Max(params int[] values)
        {
            // An empty list returns 0 instead of throwing. Otherwise the first value seeds the
            // running maximum.
            if (ArrayHelper.IsEmpty(values))
                return 0;

            int max = values[0];
            foreach (int value in values)
            {
                if (value > max)
                    max = value;
            }

            return max;
        }
    }
}
