namespace Prilarix.Data.V3
{
    /// <summary>
    /// A join of a command: the table joined to, the kind of join and the relation (column
    /// pairs) it is joined on. Written from its callers in Command, AdapterJoinTable and
    /// TableRelation.
    /// </summary>
    public class JoinTable
    {
        private readonly Table table;
        private readonly Table target;
        private readonly TableRelation relation;

        public JoinTable(Table table, TableJoin type, Table target, TableRelation relation)
        {
            this.table = table;
            this.target = target;
            Type = type;
            this.relation = relation;
        }

        public JoinTable(Table table, TableJoin type, Table target, params ColumnPair[] columns)
            : this(table, type, target, new TableRelation(table, target, columns))
        {
        }

        /// <summary>
        /// The older call shape (QuaveNor.DataMethods): the join is made on the relations that the
        /// tables' database holds between the two tables.
        /// </summary>
        public JoinTable(Table table, Table target, EJoin join = EJoin.InnerJoin)
            : this(table, (TableJoin)join, target, DatabaseRelation(table, target))
        {
        }

        private static TableRelation DatabaseRelation(Table table, Table target)
        {
            TableRelation[] relations = table.GetDatabase()?.GetTableRelations(table, target) ?? new TableRelation[0];
            var pairs = new System.Collections.Generic.List<ColumnPair>();
            foreach (TableRelation relation in relations)
                pairs.AddRange(relation.ColumnPairs() ?? new ColumnPair[0]);
            return new TableRelation(table, target, pairs.ToArray());
        }

        public TableJoin Type { get; }

        internal Table GetTable() => table;

        internal Table GetTarget() => target;

        internal TableRelation GetTableRelation() => relation;

        internal Table BaseTable() => table;

        internal Table JoinedTable() => target;

        /// <summary>
        /// " inner join target as t2 on ..."; the joined table is the one not yet in the FROM
        /// clause (the target).
        /// </summary>
        internal string GetJoinText(DBIndex dbIndex)
        {
            string op;
            switch (Type)
            {
                case TableJoin.LeftJoin:
                    op = " left join ";
                    break;
                case TableJoin.RightJoin:
                    op = " right join ";
                    break;
                default:
                    op = " inner join ";
                    break;
            }
            return op + target.GetFullTableName() + " " + relation?.BuildJoinClause();
        }
    }
}
