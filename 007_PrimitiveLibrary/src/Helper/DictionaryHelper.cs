/*
 * Predicate-based lookup extensions for Dictionary. FindAll copies the matching pairs into a new
 * dictionary, and FindPair returns the first pair in that copy's enumeration order. Find and
 * TryGetValueIgnoreCase are predicate lookups over FindPair, so each scans every entry instead of
 * using hashing.
 */
using System;
using System.Collections.Generic;

namespace PrimitiveLibrary.Helper
{
    public static class DictionaryHelper
    {
        public static Dictionary<TKey, TValue> FindAll<TKey, TValue>(this Dictionary<TKey, TValue> dic, Predicate<KeyValuePair<TKey, TValue>> match)
        {
            Dictionary<TKey, TValue> aux = new Dictionary<TKey, TValue>();
            foreach (var item in dic)
            {
                if (match(item))
                {
                    aux.Add(item.Key, item.Value);
                }
            }
            return aux;
        }

        public static bool FindPair<TKey, TValue>(this Dictionary<TKey, TValue> dic, Predicate<KeyValuePair<TKey, TValue>> match, out KeyValuePair<TKey, TValue> ret)
        {
            var findAll = dic.FindAll(match);
            // IsEmpty here is this file's own overload, which is true only for a non-null
            // dictionary with no entries.
            if (findAll.IsEmpty())
            {
                ret = default(KeyValuePair<TKey, TValue>);
                return false;
            }
            using (var enumerator = findAll.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    ret = enumerator.Current;
                    return true;
                }
            }
            ret = default(KeyValuePair<TKey, TValue>);
            return false;
        }

        public static TValue Find<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key)
        {
            KeyValuePair<TKey, TValue> items;
            // Key equality uses the key's own Equals over all entries, not the dictionary's
            // comparer; a missing key gives default(TValue).
            if (dic.FindPair(p => p.Key.Equals(key), out items))
            {
                return items.Value;
            }
            return default(TValue);
        }

        public static bool IsEmpty<TKey, TValue>(this Dictionary<TKey, TValue> dic)
        {
            return dic != null && dic.Count == 0;
        }

        public static void ForEach<TKey, TValue>(this Dictionary<TKey, TValue> dic, Action<KeyValuePair<TKey, TValue>> action)
        {
            foreach (var pair in dic)
            {
                action(pair);
            }
        }

        public static bool TryGetValueIgnoreCase<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, out TValue value) where TValue : class
        {
            KeyValuePair<TKey, TValue> kvp;
            // Keys are compared as strings, ignoring case; when both "Abc" and "ABC" are present,
            // whichever comes first in enumeration order is returned.
            bool found = dic.FindPair(pair => pair.Key.ToString().EqualsIgnoreCase(key.ToString()), out kvp);
            if (found)
            {
                value = kvp.Value;
                return true;
            }
            value = default(TValue);
            return false;
        }
    }
}
