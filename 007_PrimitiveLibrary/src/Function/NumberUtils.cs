/*
 * Small numeric helpers: string-to-integer parsing that falls back to a caller default, and a
 * maximum over an argument list.
 */
using System;
using PrimitiveLibrary.Helper;

namespace PrimitiveLibrary.Function
{
    public static class NumberUtils
    {
        public static int TryStrToInt(string value, int defaultValue)
        {
            int result = defaultValue;
            // TryParse writes 0 into result on failure, so the default has to be returned
            // explicitly rather than through result.
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static Int64 TryStrToInt64(string value, Int64 defaultValue)
        {
            Int64 result = defaultValue;
            if (Int64.TryParse(value, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static int Max(params int[] values)
        {
            // IsEmpty covers both a null array and a zero-length one; either gives 0.
            if (values.IsEmpty())
            {
                return 0;
            }
            // Seeding with the first element keeps all-negative input right: {-5, -2} gives -2,
            // not 0.
            int result = values[0];
            foreach (var item in values)
            {
                if (item > result)
                {
                    result = item;
                }
            }
            return result;
        }
    }
}
