/*
 * Carries a GroupBy's columns as AdapterColumn entries and rebuilds a GroupBy from them, returning
 * null on either side when there is nothing to convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterGroupBy
    {
        public AdapterColumn[] Cos { get; set; }

        public static implicit operator AdapterGroupBy(GroupBy group)
        {
            if (group == null)
            {
                return null;
            }
            var list = new List<AdapterColumn>();
            foreach (var item in group.Columns)
            {
                list.Add((AdapterColumn)item);
            }
            return new AdapterGroupBy()
            {
                Cos = list.ToArray()
            };
        }

        public GroupBy ToGroupBy(Database db)
        {
            if (Cos == null)
            {
                return null;
            }
            var list = new List<Column>();
            foreach (var item in Cos)
            {
                // Unlike AdapterSort.ToSort, nothing is filtered here: a column that ToColumn
                // can't resolve goes into the array as null.
                list.Add(item.ToColumn(db));
            }
            return new GroupBy(list.ToArray());
        }
    }
}
