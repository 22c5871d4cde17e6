/*
 * Extensions for lists: disposing and clearing elements, null-tolerant emptiness and membership
 * tests, and adding or removing a sequence of items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PrimitiveLibrary.Helper
{
    public static class ListHelper
    {
        public static void ClearDisposable<T>(this List<T> list)
        {
            // Walks from the end and disposes only the elements that implement IDisposable. Clear
            // runs after all of them, so an exception from Dispose leaves every element still in
            // the list.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] is IDisposable)
                {
                    (list[i] as IDisposable).Dispose();
                }
            }
            list.Clear();
        }

        public static bool IsEmpty<T>(this List<T> list)
        {
            return list == null || list.Count == 0;
        }

        public static bool Exists<T>(this List<T> list, T value)
        {
            // A null list gives false; object.Equals lets a null value match a null element.
            return list != null && list.Exists(new Predicate<T>(item => object.Equals(value, item)));
        }

        public static void AddRange(this IList list, IEnumerable addItems)
        {
            if (addItems == null)
            {
                return;
            }
            
            // Works on the non-generic IList, so each item is added as object and any type
            // mismatch is left to the list's Add.
            IEnumerator enumerator = addItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                list.Add(enumerator.Current);
            }
        }

        public static void RemoveRange<T>(this List<T> list, IEnumerable<T> removeItems)
        {
            if (removeItems == null)
            {
                return;
            }

            using (var enumerator = removeItems.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // List.Remove takes out only the first equal element, so {1,1,2} minus {1}
                    // leaves {1,2}.
                    list.Remove(enumerator.Current);
                }
            }
        }
    }
}
