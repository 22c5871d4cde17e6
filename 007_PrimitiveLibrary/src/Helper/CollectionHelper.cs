/*
 * Find and Exists extensions for enumerators and enumerables, each with a predicate form and an
 * item form. The item forms wrap the item in an object.Equals predicate. The enumerable forms hand
 * a new enumerator to the enumerator forms, where the scan happens.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PrimitiveLibrary.Helper
{
    public static class CollectionHelper
    {
        public static T Find<T>(this IEnumerator<T> enumerator, Predicate<T> match)
        {
            // Reset rewinds before scanning, so the enumerator must support it; enumerators from
            // yield-based iterator methods throw NotSupportedException here. On a match the
            // enumerator is left positioned on that element.
            enumerator.Reset();
            while (enumerator.MoveNext())
            {
                if (match(enumerator.Current))
                {
                    return enumerator.Current;
                }
            }
            // With no match, value types get default(T), which cannot be told apart from a
            // matching default element; Exists can.
            return default(T);
        }

        public static T Find<T>(this IEnumerator<T> enumerator, T item)
        {
            // object.Equals accepts nulls on either side, so a null item matches a null element.
            return enumerator.Find(i => object.Equals(item, i));
        }

        public static T Find<T>(this IEnumerable<T> enumerable, Predicate<T> match)
        {
            return enumerable.GetEnumerator().Find(match);
        }

        public static T Find<T>(this IEnumerable<T> enumerable, T item)
        {
            return enumerable.Find(i => object.Equals(item, i));
        }

        public static bool Exists<T>(this IEnumerator<T> enumerator, Predicate<T> match)
        {
            enumerator.Reset();
            while (enumerator.MoveNext())
            {
                if (match(enumerator.Current))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool Exists<T>(this IEnumerator<T> enumerator, T item)
        {
            return enumerator.Exists(i => object.Equals(item, i));
        }

        public static bool Exists<T>(this IEnumerable<T> enumerable, Predicate<T> match)
        {
            return enumerable.GetEnumerator().Exists(match);
        }

        public static bool Exists<T>(this IEnumerable<T> enumerable, T item)
        {
            return enumerable.Exists(i => object.Equals(item, i));
        }
    }
}
