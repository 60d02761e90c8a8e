/*
 * Sequence helpers: a non-generic FirstOrDefault that casts the first item and turns any failure
 * into a logged default, and Batch, which cuts a typed sequence into consecutive lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Logging;

namespace Prilarix.Common.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Any exception, including InvalidCastException when the first item is not a T, is logged
        /// and becomes default(T). A caller therefore cannot tell an empty source from a failed
        /// one.
        /// </summary>
        public static T FirstOrDefault<T>(this IEnumerable datas)
        {
            try
            {
                if (datas == null)
                {
                    return default(T);
                }

                var emr = datas.GetEnumerator();

                if (emr.MoveNext())
                {
                    return (T)emr.Current;
                }

                return default(T);
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error($"IEnumerableExtensions.FirstOrDefault()发生异常", ex);

                return default(T);
            }
        }

        /// <summary> The items in lists of at most size items, in order (013 ExportHelper.SmartExportGrid writes its rows so). </summary>
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> items, int size)
        {
            // With 5 items and size 2 this yields [a,b], [c,d], [e]. With size 0 the count never
            // equals size after an add, so all items come out in one list.
            var batch = new List<T>(size);
            foreach (var item in items)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    // A fresh list is created instead of clearing, because the list just yielded
                    // now belongs to the caller.
                    batch = new List<T>(size);
                }
            }
            if (batch.Count > 0)
            {
                yield return batch;
            }
        }
    }


}
