/*
 * Serializable form of a WhereBuilder that holds its joins as AdapterWhereJoin entries. It can be
 * written as JSON or rebuilt into a WhereBuilder for a Database.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterWhereBuilder
    {
        public AdapterWhereJoin[] Joins { get; set; }

        public static implicit operator AdapterWhereBuilder(WhereBuilder where)
        {
            if (where == null)
            {
                return null;
            }

            List<AdapterWhereJoin> joins = new List<AdapterWhereJoin>();

            foreach (WhereJoin item in where.GetJoins())
            {
                joins.Add(item);
            }

            return new AdapterWhereBuilder() { Joins = joins.ToArray() };
        }

        public string ToJson()
        {
            // Properties that are null are left out of the JSON.
            return Serialization.JsonHelper.SerializeIgnoringNulls(this, "");
        }

        /// <summary>
        /// Null or empty Joins gives null. Joins that convert to null are dropped, so if every join
        /// drops out the result is a WhereBuilder with an empty join array.
        /// </summary>
        public WhereBuilder ToWhereBuilder(Database db)
        {
            if (Joins == null || Joins.Length == 0)
            {
                return null;
            }

            List<WhereJoin> joins = new List<WhereJoin>();

            foreach (var item in Joins)
            {
                WhereJoin join = item.ToWhereJoin(db);
                if (join != null)
                {
                    joins.Add(join);
                }
            }

            return new WhereBuilder(joins.ToArray());
        }
    }
}
