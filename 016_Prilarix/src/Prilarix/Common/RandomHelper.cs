/*
 * Picks distinct random elements from a sequence and builds random strings, both drawing from one
 * Random per thread that is created on first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Common
{
    public class RandomHelper
    {
        [ThreadStatic]
        static Random _random;
        /// <summary>
        /// The seed mixes the tick count with the thread id, so two threads starting in the same
        /// tick, say with ids 5 and 6, get seeds one apart.
        /// </summary>
        public static Random ThreadSafeRandom =>                     
            _random ?? (_random = new Random(Environment.TickCount * 31 + System.Threading.Thread.CurrentThread.ManagedThreadId));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<T> RandomArray<T>(IEnumerable<T> source, int rCount)
        {
            if (source == null)
            {
                return new T[] { };
            }

            T[] tSource = source.ToArray();
            
            // When rCount is at least the length, the original sequence is returned unshuffled;
            // when rCount is zero or negative, the loop below never runs and the result is empty.
            if (tSource.Length == 0 || tSource.Length <= rCount)
            {
                return source;
            }

            HashSet<int> indexSet = new HashSet<int>();
            while (indexSet.Count < rCount)
            {
                int id = ThreadSafeRandom.Next(tSource.Length);
                if (!indexSet.Contains(id))
                {
                    indexSet.Add(id);
                }
            }
            
            return indexSet.Select(b => tSource[b]).ToArray();
        }

        /// <summary>
        /// A random string of the length, from the characters of the type (027 BGroup's copy names).
        /// </summary>
        public static string GetString(int length, RandomType type)
        {
            // The type argument is not read; every call draws from these 62 letters and digits,
            // and a negative length makes the StringBuilder constructor throw.
            const string pool = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            var sb = new System.Text.StringBuilder(length);
            for (int i = 0; i < length; i++) sb.Append(pool[ThreadSafeRandom.Next(pool.Length)]);
            return sb.ToString();
        }
    }

    /// <summary> The characters RandomHelper.GetString draws from. </summary>
    public enum RandomType
    {
        CharNumber
    }
}
