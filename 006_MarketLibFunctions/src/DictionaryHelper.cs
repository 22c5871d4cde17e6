/*
 * Extension methods that search a Dictionary with a predicate instead of a hashed lookup. FindAll
 * collects every matching pair into a new dictionary, and FindPair takes one pair from that
 * result. Find and TryGetValueIgnoreCase build their key comparisons on top of FindPair.
 */
using System.Collections.Generic;

namespace Market.Lib.Functions
{
    public static class DictionaryHelper
    {
        public static Dictionary<TKey, TValue> FindAll<TKey, TValue>(this Dictionary<TKey, TValue> dic, System.Predicate<KeyValuePair<TKey, TValue>> match)
        {
            // The source dictionary is not changed. The keys come from a dictionary, so Add cannot
            // meet a duplicate.
            var retDic = new Dictionary<TKey, TValue>();
            foreach (KeyValuePair<TKey, TValue> pair in dic)
            {
                if (match(pair))
                    retDic.Add(pair.Key, pair.Value);
            }
            return retDic;
        }

        public static bool FindPair<TKey, TValue>(this Dictionary<TKey, TValue> dic, System.Predicate<KeyValuePair<TKey, TValue>> match, out KeyValuePair<TKey, TValue> ret)
        {
            // Every pair is tested before one is picked. With several matches, the result is
            // whichever pair the new dictionary enumerates first.
            var retDic = FindAll(dic, match);

            if (retDic.IsEmpty())
            {
                ret = default(KeyValuePair<TKey, TValue>);
                return false;
            }

            IEnumerator<KeyValuePair<TKey, TValue>> pairs = retDic.GetEnumerator();
            if (pairs.MoveNext())
            {
                ret = pairs.Current;
                return true;
            }
            else
            {
                ret = default(KeyValuePair<TKey, TValue>);
                return false;
            }
        }

        public static TValue Find<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key)
        {
            KeyValuePair<TKey, TValue> ret;
            // This is a linear search using key.Equals, not the hash lookup. A missing key returns
            // default(TValue), such as 0 or null, which looks the same as a stored default value.
            if (dic.FindPair(p => p.Key.Equals(key), out ret))
                return ret.Value;
            else
                return default(TValue);
        }

        /// <summary>
        /// Verifica se a Lista é nula ou vazia. Neste 
        /// caso retorna True. Senão retorna False.
        /// </summary>
        public static bool IsEmpty<TKey, TValue>(this Dictionary<TKey, TValue> dic)
        {
            return (dic == null || dic.Count == 0);
        }

        public static void ForEach<TKey, TValue>(this Dictionary<TKey, TValue> dic, System.Action<KeyValuePair<TKey, TValue>> action)
        {
            foreach (var p in dic)
                action(p);
        }

        public static bool TryGetValueIgnoreCase<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, out TValue value) where TValue : class
        {
            KeyValuePair<TKey, TValue> pair;
            // Keys match when their ToString forms are equal ignoring case, so string keys "Nome"
            // and "NOME" match. When several keys match, the one returned follows FindPair's
            // order.
            if (dic.FindPair(p => p.Key.ToString().EqualsIgnoreCase(key.ToString(), false), out pair))
            {
                value = pair.Value;
                return true;
            }

            value = default(TValue);
            return false;
        }
    }
}
