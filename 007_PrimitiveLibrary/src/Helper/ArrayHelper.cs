/*
 * Extension methods over the non-generic Array type. The ForEach variants pass each element,
 * optionally cast to T and with its running position. An emptiness test and a copy that drops a
 * range of positions complete the set.
 */
using System;
using System.Collections.Generic;

namespace PrimitiveLibrary.Helper
{
    public static class ArrayHelper
    {
        public static void ForEach(this Array array, Action<Object> action)
        {
            foreach (var item in array)
            {
                action(item);
            }
        }

        public static void ForEach<T>(this Array array, Action<T> action)
        {
            foreach (var item in array)
            {
                // Each element is cast to T, so an element of another type throws
                // InvalidCastException at that point.
                action((T)item);
            }
        }

        public static void ForEach(this Array array, Action<Object, int> action)
        {
            // A multidimensional array is enumerated flat in row-major order, so this index is the
            // element's position in that flat order, not a per-dimension index.
            int index = 0;
            foreach (var item in array)
            {
                action(item, index++);
            }
        }

        public static void ForEach<T>(this Array array, Action<T, int> action)
        {
            int index = 0;
            foreach (var item in array)
            {
                action((T)item, index++);
            }
        }

        public static bool IsEmpty(this Array array)
        {
            return array == null || array.Length == 0;
        }

        public static T[] Remove<T>(this Array array, int index, int length = 1)
        {
            List<T> aux = new List<T>();

            // Builds a new array and leaves the source untouched, skipping positions index through
            // index+length-1: {a,b,c,d} with index 1 and length 2 gives {a,d}, while a length of 0
            // or a range wholly past the end removes nothing.
            int auxIndex = 0;
            var enumerator = array.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (auxIndex < index || auxIndex > index + (length - 1))
                {
                    aux.Add((T)enumerator.Current);
                }
                auxIndex += 1;
            }
            return aux.ToArray();
        }
    }
}
