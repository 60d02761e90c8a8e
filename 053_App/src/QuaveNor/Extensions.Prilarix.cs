/*
 * Provides LINQ-style helpers over sequences, arrays and collections that tolerate null input.
 * FindAll and Select are lazy iterators, and Exist scans only until its first match. The
 * dictionary builders and the IDictionary AddRange overloads share one duplicate-key policy chosen
 * by EReppaceMode: Replace keeps the last value, Ignore keeps the first, and Throw raises an
 * exception on a repeated key. A null source or null selector generally gives an empty result or
 * does nothing instead of throwing. Add routes a single item through the keyed AddRange, and
 * Distinct collapses items by key, keeping the last one seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public static partial class Extensions
    {
        // Reverse, Merge, Select<TI, TR> and Find stand in the other piece of this class, 008 Extensions.cs.

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<TI> FindAll<TI>(this IEnumerable<TI> datas, Func<TI, bool> func)
        {
            // The method is lazy, so the null check and every func call run only while the caller
            // enumerates. A null source therefore yields an empty sequence rather than throwing at
            // call time.
            if (datas != null)
                foreach (TI data in datas)
                    if (func(data))
                        yield return data;
        }

        /// <summary>
        /// Stops at the first item that func accepts, and a null or empty source gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exist<TI>(this IEnumerable<TI> datas, Func<TI, bool> func)
        {
            if (datas != null)
            {
                foreach (TI data in datas)
                {
                    if (func(data))
                        return true;
                }
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Relies on HashSet.Add, so items already present or repeated in aDatas are skipped
        /// without error. A null set or a null source leaves everything unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRange<TI>(this HashSet<TI> datas, IEnumerable<TI> aDatas)
        {
            if (datas == null || aDatas == null)
                return;
            foreach (TI data in aDatas)
            {
                datas.Add(data);
            }
        }

        /// <summary>
        /// Unlike the HashSet overload, a ConcurrentBag keeps duplicates, so each item in aDatas is
        /// added once for every time it occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRange<TI>(this System.Collections.Concurrent.ConcurrentBag<TI> datas, IEnumerable<TI> aDatas)
        {
            if (datas == null || aDatas == null)
                return;
            foreach (TI data in aDatas)
            {
                datas.Add(data);
            }
        }

        /// <summary>
        /// The typed foreach casts each element to TR. An element of another type therefore throws
        /// InvalidCastException when enumeration reaches it, not when Select is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<TR> Select<TR>(this Array datas)
        {
            if (datas != null)
                foreach (TR data in datas)
                    yield return data;
        }

        /// <summary>
        /// Builds a new dictionary keyed by keySelector, with the items as values. For example,
        /// with keys 1, 2, 1 for items A, B, C, Replace gives {1:C, 2:B}, Ignore gives {1:A, 2:B},
        /// and Throw fails on C. A repMode outside these three cases adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<TValue> datas, Func<TValue, TKey> keySelector, EReppaceMode repMode = EReppaceMode.Replace)
        {
            if (datas == null || keySelector == null)
                return new Dictionary<TKey, TValue>();
            else
            {
                Dictionary<TKey, TValue> dic = new Dictionary<TKey, TValue>();
                foreach (TValue data in datas)
                {
                    TKey key = keySelector(data);
                    switch (repMode)
                    {
                        case EReppaceMode.Replace:
                            dic[key] = data;
                            break;
                        case EReppaceMode.Ignore:
                            if (!dic.ContainsKey(key))
                                dic[key] = data;
                            break;
                        // The exception escapes before dic is returned, so the caller receives no
                        // partial result.
                        case EReppaceMode.Throw:
                            if (dic.ContainsKey(key))
                                throw new Exception(ResourceKeys.KeyTable.x9BqrtoIBv2(44526));
                            else
                                dic[key] = data;
                            break;
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// Uses the same duplicate policy as the single-selector overload, but the stored value
        /// comes from valueSelector. Both selectors run for every item, including items that Ignore
        /// mode then discards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue, TData>(this IEnumerable<TData> datas, Func<TData, TKey> keySelector, Func<TData, TValue> valueSelector, EReppaceMode repMode = EReppaceMode.Replace)
        {
            if (datas == null || keySelector == null)
                return new Dictionary<TKey, TValue>();
            else
            {
                Dictionary<TKey, TValue> dic = new Dictionary<TKey, TValue>();
                foreach (TData data in datas)
                {
                    TKey key = keySelector(data);
                    TValue value = valueSelector(data);
                    switch (repMode)
                    {
                        case EReppaceMode.Replace:
                            dic[key] = value;
                            break;
                        case EReppaceMode.Ignore:
                            if (!dic.ContainsKey(key))
                                dic[key] = value;
                            break;
                        case EReppaceMode.Throw:
                            if (dic.ContainsKey(key))
                                throw new Exception(ResourceKeys.KeyTable.x9BqrtoIBv2(44526));
                            else
                                dic[key] = value;
                            break;
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// Groups items by key without dropping any. Each key's list is created when that key is
        /// first met and receives items in source order; for example, keys 1, 2, 1 for A, B, C give
        /// {1:[A, C], 2:[B]}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<TKey, List<TValue>> ToDictionaryWithListValue<TKey, TValue>(this IEnumerable<TValue> datas, Func<TValue, TKey> keySelector)
        {
            if (datas == null || keySelector == null)
                return new Dictionary<TKey, List<TValue>>();
            else
            {
                Dictionary<TKey, List<TValue>> dic = new Dictionary<TKey, List<TValue>>();
                foreach (TValue data in datas)
                {
                    TKey key = keySelector(data);
                    List<TValue> list;
                    if (!dic.TryGetValue(key, out list))
                        dic[key] = list = new List<TValue>();
                    list.Add(data);
                }
                return dic;
            }
        }

        /// <summary>
        /// Works like the grouping overload above, except that each list holds valueSelector's
        /// projection of the item instead of the item itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<TKey, List<TRValue>> ToDictionaryWithListValue<TKey, TValue, TRValue>(
            this IEnumerable<TValue> datas, Func<TValue, TKey> keySelector, Func<TValue, TRValue> valueSelector)
        {
            if (datas == null || keySelector == null || valueSelector == null)
                return new Dictionary<TKey, List<TRValue>>();
            else
            {
                Dictionary<TKey, List<TRValue>> dic = new Dictionary<TKey, List<TRValue>>();
                foreach (TValue data in datas)
                {
                    TKey key = keySelector(data);
                    TRValue value = valueSelector(data);
                    List<TRValue> list;
                    if (!dic.TryGetValue(key, out list))
                        dic[key] = list = new List<TRValue>();
                    list.Add(value);
                }
                return dic;
            }
        }

        /// <summary>
        /// Merges into an existing dictionary in place. Duplicates are therefore judged against
        /// entries already present as well as against earlier items in addDatas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> datas, IEnumerable<TValue> addDatas, Func<TValue, TKey> keySelector, EReppaceMode repMode = EReppaceMode.Replace)
        {
            if (datas == null || addDatas == null || keySelector == null)
                return;
            foreach (TValue data in addDatas)
            {
                TKey key = keySelector(data);
                switch (repMode)
                {
                    case EReppaceMode.Replace:
                        datas[key] = data;
                        break;
                    case EReppaceMode.Ignore:
                        if (!datas.ContainsKey(key))
                            datas[key] = data;
                        break;
                    case EReppaceMode.Throw:
                        // In Throw mode, items added before the clashing key stay in datas,
                        // because nothing is rolled back.
                        if (datas.ContainsKey(key))
                            throw new Exception(ResourceKeys.KeyTable.x9BqrtoIBv2(44526));
                        else
                            datas[key] = data;
                        break;
                }
            }
        }

        /// <summary>
        /// Wraps addData in a one-element array so that the null checks and repMode handling of the
        /// keyed AddRange apply unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add<TKey, TValue>(this IDictionary<TKey, TValue> datas, TValue addData, Func<TValue, TKey> keySelector, EReppaceMode repMode = EReppaceMode.Replace)
        {
            datas.AddRange(new TValue[] { addData }, keySelector, repMode);
        }

        /// <summary>
        /// Two-selector form of the in-place merge. The key and value are computed for each item
        /// before repMode decides whether the value is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRange<TKey, TValue, TData>(this IDictionary<TKey, TValue> datas, IEnumerable<TData> addDatas, Func<TData, TKey> keySelector, Func<TData, TValue> valueSelector, EReppaceMode repMode = EReppaceMode.Replace)
        {
            if (datas == null || addDatas == null || keySelector == null || valueSelector == null)
                return;
            foreach (TData data in addDatas)
            {
                TKey key = keySelector(data);
                TValue value = valueSelector(data);
                switch (repMode)
                {
                    case EReppaceMode.Replace:
                        datas[key] = value;
                        break;
                    case EReppaceMode.Ignore:
                        if (!datas.ContainsKey(key))
                            datas[key] = value;
                        break;
                    case EReppaceMode.Throw:
                        if (datas.ContainsKey(key))
                            throw new Exception(ResourceKeys.KeyTable.x9BqrtoIBv2(44526));
                        else
                            datas[key] = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps one item per key, namely the last one seen, because each map assignment overwrites
        /// the previous one. Without keySelector the item itself is the key, compared by its own
        /// Equals and GetHashCode. For example, with the first letter as key, apple, bean, avocado
        /// keep avocado and bean.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> Distinct<T>(this IEnumerable<T> datas, Func<T, object> keySelector = null)
        {
            if (datas == null)
                return new List<T>();
            Dictionary<object, T> map = new Dictionary<object, T>();
            if (keySelector != null)
            {
                foreach (T data in datas)
                {
                    object key = keySelector(data);
                    map[key] = data;
                }
            }
            else
            {
                foreach (T data in datas)
                {
                    map[data] = data;
                }
            }
            // Copies the values into a new List, so later changes to the result do not touch map.
            return map.Values.ToList();
        }
    }
}
