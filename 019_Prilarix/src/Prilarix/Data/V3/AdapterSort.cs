/*
 * Converts a Sort to an array of per-column sort adapters and back. ToSort resolves each item
 * against a Database and keeps only the ones that succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterSort
    {
        public AdapterSqlSort[] SortItems { get; set; }

        public static implicit operator AdapterSort(Sort sort)
        {
            if (sort == null)
            {
                return null;
            }

            var sorts = new List<AdapterSqlSort>();
            foreach (var item in sort.Items)
            {
                sorts.Add((AdapterSqlSort)item);
            }

            return new AdapterSort()
            {
                SortItems = sorts.ToArray()
            };
        }

        public Sort ToSort(Database db)
        {
            // Null or empty items give no Sort at all rather than an empty one.
            if (SortItems == null || SortItems.Length == 0)
            {
                return null;
            }

            var csorts = new List<SqlColumnSort>();
            foreach (var item in SortItems)
            {
                var s = item.ToSqlColumnSort(db);
                if (s != null)
                {
                    csorts.Add(s);
                }
            }

            // A Sort is returned only if at least one item resolved; for example, two items that
            // both fail give null, not an empty Sort.
            if (csorts.Count == 0)
            {
                return null;
            }

            return new Sort()
            {
                Items = csorts.ToArray()
            };
        }
    }
}
