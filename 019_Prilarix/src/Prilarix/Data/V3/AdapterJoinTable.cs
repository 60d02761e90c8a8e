/*
 * Stores a join as the raw names of its two tables, the join type and an adapter for their
 * relation, and rebuilds a JoinTable by looking up both names in a Database.
 */
using System;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterJoinTable
    {
        public string LeftTable { get; set; }

        public TableJoin JoinType { get; set; }

        public string RightTable { get; set; }

        public AdapterTableRelation Relation { get; set; }

        public static implicit operator AdapterJoinTable(JoinTable joinTable)
        {
            if (joinTable == null)
            {
                return null;
            }

            return new AdapterJoinTable()
            {
                LeftTable = joinTable.GetTable().GetRawTableName(),
                RightTable = joinTable.GetTarget().GetRawTableName(),
                JoinType = joinTable.Type,
                Relation = (AdapterTableRelation)joinTable.GetTableRelation()
            };
        }

        public JoinTable ToJoinTable(Database db)
        {
            var dbTable = db[LeftTable];
            var targetTable = db[RightTable];
            // Any missing piece yields null instead of a partial join; AdapterCommand.ToCommand
            // turns that null into an exception naming LeftTable.
            if (dbTable == null || targetTable == null || Relation == null)
            {
                return null;
            }
            return new JoinTable(dbTable, JoinType, targetTable, Relation.ToTableRelation(db));
        }
    }
}
