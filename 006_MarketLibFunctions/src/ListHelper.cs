using System.Collections;
using System.Collections.Generic;
using System;

namespace Market.Lib.Functions
{
    public static class ListHelper
    {
        /// <summary>
        /// Verifica se a Lista é nula ou vazia. Neste 
        /// caso retorna True. Senão retorna False.
        /// </summary>
        public static bool IsEmpty<T>(this List<T> list)
        {
            return (list == null || list.Count == 0);
        }

        /// <summary>
        /// Null lists return false; a null value is found when the list holds null.
        /// </summary>
        public static bool Exists<T>(this List<T> list, T value)
        {
            return (list != null && list.Exists(i => object.Equals(value, i)));
        }

        public static void AddRange(this IList list, IEnumerable addItems)
        {
            if (addItems != null)
            {
                var e = addItems.GetEnumerator();
                while (e.MoveNext())
                    list.Add(e.Current);
            }
        }

        /// <summary>
        /// Removes only the first occurrence of each given item.
        /// </summary>
        public static void RemoveRange<T>(this List<T> l, IEnumerable<T> removeItems)
        {
            if (removeItems != null)
            {
                using (var e = removeItems.GetEnumerator())
                {
                    while (e.MoveNext())
                        l.Remove(e.Current);
                }
            }
        }
    }
}
