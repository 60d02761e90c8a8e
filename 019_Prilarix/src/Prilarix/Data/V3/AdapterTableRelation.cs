/*
 * Serializable form of a TableRelation that keeps tables as raw names and columns as
 * AdapterColumnPair entries. The implicit operator records FirstTable as ParentTable and
 * SecondTable as ChildTable. ToTableRelation looks both names up in a Database and passes the
 * tables back in that same order.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterTableRelation
    {
        /// <summary>
        /// 数据表
        /// </summary>
        public string ParentTable { get; set; }

        /// <summary>
        /// 父表
        /// </summary>
        public string ChildTable { get; set; }

        /// <summary>
        /// 字段对应
        /// </summary>
        public AdapterColumnPair[] ColumnPairs { get; set; }


        public static implicit operator AdapterTableRelation(TableRelation relation)
        {
            if (relation == null)
            {
                return null;
            }

            List<AdapterColumnPair> pairs = new List<AdapterColumnPair>();

            foreach (ColumnPair item in relation.ColumnPairs())
            {
                pairs.Add(item);
            }

            return new AdapterTableRelation() { ParentTable = relation.FirstTable().GetRawTableName(), ChildTable = relation.SecondTable().GetRawTableName(), ColumnPairs = pairs.ToArray() };
        }

        public TableRelation ToTableRelation(Database db)
        {
            // Both names go through the db indexer, and if either table is not found the whole
            // relation converts to null.
            Table table = db[ParentTable];
            Table parentTable = db[ChildTable];

            if (table == null || parentTable == null)
            {
                return null;
            }

            List<ColumnPair> pairs = new List<ColumnPair>();
            // Each pair is resolved against the same db.
            foreach (var item in ColumnPairs)
            {
                pairs.Add(item.ToColumnPair(db));
            }

            return new TableRelation(table, parentTable, pairs.ToArray());
        }
    }
}
