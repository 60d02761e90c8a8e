/*
 * Builds and runs one SQL command over a base table and any tables that its columns, joins,
 * group-by and where conditions bring in. As each part is set, its tables are added once to a
 * shared table list. That list and the join count decide whether column names are written plain or
 * qualified by table. The list also drives BuildJoinClause, which writes the explicit joins and
 * then joins the remaining tables through relations the database reports. GetSqlText picks a text
 * manager by the index's SQL type and hands it this command, so the manager can call the internal
 * builders here. The execute methods pass the command to Operation, and the reading paths first
 * call each table's OnSelect.
 */
using Prilarix.Common;
using SqlGeneration;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// A mutable command: the fluent methods (Select, Where, InnerJoin, From) change this instance
    /// and return it, so a chain builds up one object, and Copy is the way to get a separate
    /// command.
    /// </summary>
    public class Command : IDisposable
    {
        /// <summary>
        /// 关联的所有表
        /// </summary>
        private List<Table> tables = new List<Table>();

        /// <summary>
        /// The table the command acts on. Joins given only a joined table start from it, and it
        /// supplies the qualified name, the primary keys and the database for relation lookups. It
        /// is null for a command made with Command(DBIndex) and after Dispose, and Ok reports -1
        /// then.
        /// </summary>
        private Table baseTable;

        /// <summary>
        /// The table that AsTable last made from this command; Copy carries it over to the copy.
        /// </summary>
        private Table tableAsCommand;
        
        /// <summary>
        /// 添加表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addTable(Table table)
        {
            // A column with no table (a literal, a named column) adds none.
            if (table != null && !tables.Contains(table))
                tables.Add(table);
        }

        /// <summary>
        /// 获取表数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int tableCount()
        {
            // Join tables are counted on top of the distinct table list, and the ends of a join
            // set through SetJoinTables are already in that list. So one base table with no joins
            // gives 1, while base A plus a join to B set through SetJoinTables gives 2 + 1 = 3.
            return tables.Count + this.GetJoinTables().Count;
        }

        /// <summary>
        /// 基表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Table GetMainTable()
        {
            // Can be null (Command(DBIndex), after Dispose); the text builders and
            // ExecuteDataReader call members on it directly, so they need a base table.
            return baseTable;
        }

        /// <summary>
        /// 命令方法
        /// </summary>
        private CommandMethod _method;

        /// <summary>
        /// 命令方法
        /// </summary>
        public CommandMethod Method
        {
            // GetSqlText switches on this value; Dispose resets it to Select.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _method; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _method = value; }
        }

        /// <summary>
        /// 列表
        /// </summary>
        private SqlColumn[] _columns;

        /// <summary>
        /// 列表
        /// </summary>
        public SqlColumn[] Columns
        {
            // The setter normalises null to an empty array, so the loops over Columns elsewhere
            // never meet null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _columns; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _columns = value;

                if (_columns == null)
                    _columns = new SqlColumn[0];

                // Tables are only ever added, never removed, so replacing the columns keeps the
                // tables the old columns registered.
                for (int i = 0; i < _columns.Length; i++)
                {
                    // One column can report several tables; addTable keeps each of them once and
                    // skips null.
                    var tbs = _columns[i].GetTables();

                    for (int j = 0; j < tbs.Count; j++)
                        addTable(tbs[j]);
                }
            }
        }

        /// <summary> The values of the columns added to an update after it is made (CommandDatas). </summary>
        public CommandDatas Datas => new CommandDatas(this);

        /// <summary>
        /// 排序
        /// </summary>
        private Sort _sort;

        /// <summary>
        /// 排序
        /// </summary>
        public Sort Sort
        {
            // Unlike Columns, Group and WhereBuilder, setting a sort registers no tables;
            // GetKeyColumnsText reads its items for key ordering.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sort; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sort = value; }
        }

        /// <summary>
        /// 分组
        /// </summary>
        private GroupBy _group;

        /// <summary>
        /// JoinTables
        /// </summary>
        private List<JoinTable> _joinTables;

        /// <summary>
        /// JoinTables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<JoinTable> GetJoinTables()
        {
            // Never null once the constructor has run, because SetJoinTables replaces null with a
            // new list; InnerJoin and LeftJoin add straight to this list.
            return _joinTables;
        }

        /// <summary>
        /// JoinTables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetJoinTables(List<JoinTable> value)
        {
            // The list is kept as given, not copied, so later changes to the caller's list show
            // here.
            _joinTables = value;
            if (_joinTables == null)
                _joinTables = new List<JoinTable>();

            // Both ends of each join are registered, so ContainsAllTables and BuildColumnList see
            // them; joins added later through InnerJoin or LeftJoin skip this step.
            foreach (var item in _joinTables)
            {
                addTable(item.BaseTable());
                addTable(item.JoinedTable());
            }
        }

        /// <summary>
        /// 分组
        /// </summary>
        public GroupBy Group
        {
            // Null is accepted and means no GROUP BY; GetTextUnionSelect then adds no group text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _group; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _group = value;

                if (_group != null)
                {
                    // Only group columns that carry a table add one; the others add none.
                    foreach (var item in _group.Columns)
                    {
                        if (item.Table != null)
                            addTable(item.Table);
                    }
                }
            }
        }

        /// <summary>
        /// 限制
        /// </summary>
        private Limit _limit;

        /// <summary>
        /// 限制
        /// </summary>
        public Limit Limit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _limit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _limit = value; }
        }
        
        /// <summary>
        /// 查询条件
        /// </summary>
        private WhereBuilder _whereBuilder;

        /// <summary>
        /// 查询条件
        /// </summary>
        public WhereBuilder WhereBuilder
        {
            // Replacing the where keeps the tables of the previous where in the table list.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _whereBuilder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _whereBuilder = value;

                if (_whereBuilder != null)
                {
                    // The tables come from WhereBuilder.GetTables, so a condition on another table
                    // pulls it into the join clause.
                    foreach (var item in _whereBuilder.GetTables())
                    {
                        addTable(item);
                    }
                }
            }
        }

        /// <summary>
        /// 参数
        /// </summary>
        private Parameters[] _parameters;

        /// <summary>
        /// 参数
        /// </summary>
        public Parameters[] Parameters
        {
            // Each element is one row of values; TryBuildWhereClause emits one value group per
            // row, and the first row decides which positions are used.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parameters; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // No null check: the constructor and Dispose set an empty array, while a caller
                // may still assign null here.
                _parameters = value;
            }
        }

        /// <summary> The values of the command's (first) row, as 029 BKeyword.Paste hands them to another table's update. </summary>
        public Parameter[] SqlParameters => _parameters != null && _parameters.Length > 0 ? _parameters[0].ToArray() : new Parameter[0];

        /// <summary>
        /// 联合查询的其他命令
        /// </summary>
        private Command[] _unionCommands;

        /// <summary>
        /// 联合查询的其他命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Command[] GetUnionCommands()
        {
            // SelectUnion appends each of these after this command's own select; From(Command)
            // replaces them with a single select for an insert-select.
            return _unionCommands;
        }

        /// <summary>
        /// 联合查询的其他命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetUnionCommands(Command[] value)
        {
            _unionCommands = value;
        }

        // 065 ModuleNewCopy names the columns after From(table): the same select with these columns.
        public Command Select(params SqlColumn[] columns)
        {
            // Goes through the Columns setter, so null becomes empty and the new columns' tables
            // are registered.
            Columns = columns;
            return this;
        }

        /// <summary>
        /// Chains to the full constructor with no columns, joins, where, sort or limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command(CommandMethod method, Table table)
            : this(method, table, null, null, null, null, null)
        {

        }

        /// <summary>
        /// The order matters: the base table is added first, so it heads the table list, and
        /// Columns, joins and where then append their own tables after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command(CommandMethod method, Table table, SqlColumn[] columns, List<JoinTable> joinTables = null, WhereBuilder where = null, Sort sort = null, Limit limit = null)
        {
            // Resets the list even though the field already has one, so construction always starts
            // from an empty table list.
            this.tables = new List<Table>();

            this._method = method;

            this.baseTable = table;
            this.addTable(baseTable);
            // A null column array becomes empty, so BuildColumnList falls back to its all-columns
            // text.
            this.Columns = columns ?? new SqlColumn[0];
            this.SetJoinTables(joinTables ?? new List<JoinTable>());
            this.Parameters = new Parameters[0];
            this.SetUnionCommands(new Command[0]);
            this.WhereBuilder = where;
            this.Sort = sort;
            this.Limit = limit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetTableName()
        {
            // The table count is passed so the table can choose its name form by how many tables
            // are involved.
            return this.GetMainTable().GetQualifiedName(this.tableCount());
        }

        /// <summary>
        /// 列名样式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ColumnNameStyle GetColumnNameStyle()
        {
            // For example, one table and no joins gives Name; any second table or any join gives
            // AsTableName.
            if (this.tableCount() == 1)
                return ColumnNameStyle.Name;
            else
                return ColumnNameStyle.AsTableName;
        }

        /// <summary>
        /// 查询的列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildColumnList(DBIndex dbIndex, ColumnNameStyle style)
        {
            // Walks the selected columns first; only when none of them apply to this index does it
            // fall back to an all-columns text.
            string columns = string.Empty;
            string allColumns;

            foreach (SqlColumn column in this.Columns)
            {
                // A column is included only if it matches this index's key, so the same command
                // can select different columns on different databases.
                if (column.MatchesKey((DBKey)dbIndex))
                    columns += "," + SqlTextBuilder.BuildColumnText(dbIndex, column, style, true);
            }

            // Every item was written with a leading comma, so Substring(1) drops the first one.
            if (columns.Length > 0)
                return columns.Substring(1);

            allColumns = string.Empty;

            // Uses the table list alone, not tableCount, so joins added by InnerJoin or LeftJoin
            // do not change this choice. With tables A and B, each entry is "," plus that table's
            // raw alias plus a fixed text, and the leading comma is then removed.
            if (tables.Count == 1)
                allColumns = StringTable.StringTable.Get(2076);
            else
            {
                foreach (Table table in tables)
                    allColumns += "," + table.GetRawAsName() + StringTable.StringTable.Get(2082);

                allColumns = allColumns.Substring(1);
            }

            return allColumns;
        }

        /// <summary>
        /// 主键列及排序列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetKeyColumnsText(DBIndex dbIndex, bool withSort = true)
        {
            // Lists the main table's primary key columns, then the sort columns, with no column
            // twice. For example, keys [Id] and sort [Name, Id] give Id's text then Name's text,
            // and the sort's Id is skipped.
            string text = string.Empty;
            ColumnNameStyle style = this.GetColumnNameStyle();
            List<Column> added = new List<Column>();

            // A table with no primary keys still lets the sort columns through.
            if (this.GetMainTable().PrimaryKeys != null)
            {
                foreach (ColumnSort key in this.GetMainTable().PrimaryKeys.Items)
                {
                    if (!added.Contains(key.Column))
                    {
                        added.Add(key.Column);
                        text += "," + ((SqlColumn)key.Column).GetText(dbIndex, style, true);
                    }
                }
            }

            // withSort false limits the result to the key columns.
            if (withSort && this.Sort != null)
            {
                foreach (SqlColumnSort item in this.Sort.Items)
                {
                    if (!added.Contains(item.SqlColumn.Column))
                    {
                        added.Add(item.SqlColumn.Column);
                        text += "," + item.SqlColumn.GetText(dbIndex, style, true);
                    }
                }
            }

            // With no keys and no sort (or withSort false) the result is an empty string rather
            // than a lone comma.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            return text.Substring(1);
        }

        /// <summary>
        /// 表连接语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildJoinClause(DBIndex dbIndex)
        {
            // If the main table does not belong to this index, the whole join clause is empty.
            if (!this.GetMainTable().MatchesKeys((DBKey)dbIndex))
                return string.Empty;

            // Pending holds the tables still to be joined; visited holds the tables already in the
            // FROM or JOIN text.
            JoinWalker walker = new JoinWalker();

            // Only tables of this index's key become pending; others are never joined here.
            for (int i = 0; i < tables.Count; i++)
            {
                if (tables[i].MatchesKeys((DBKey)dbIndex))
                    walker.AddPending(tables[i]);
            }

            // The main table is the FROM table, so marking it removes it from pending.
            walker.MarkVisited(this.GetMainTable());

            string joinText = string.Empty;

            // Explicit joins are written first, in the order they were added, and both ends are
            // marked so the relation pass does not join them again.
            foreach (JoinTable item in this.GetJoinTables())
            {
                walker.MarkVisited(item.BaseTable());
                walker.MarkVisited(item.JoinedTable());
                joinText += item.GetJoinText(dbIndex);
            }

            // Each pass joins at most one set of relations and restarts. It stops when nothing is
            // pending or a pass finds no relation, and any table still pending stays out of the
            // clause.
            bool joined = true;

            while (joined && walker.GetPendingCount() > 0)
            {
                joined = false;

                // The break right after JoinRelations is needed: JoinRelations removes entries
                // from pendingTables, and going on with this foreach over the changed list would
                // throw.
                foreach (Table pending in walker.pendingTables)
                {
                    // The main table is tried first, so direct relations to it are preferred; a
                    // null database gives null here, which counts as no relation.
                    TableRelation[] relations = this.GetMainTable().GetDatabase()?.GetTableRelations(this.GetMainTable(), pending);

                    if (relations != null && relations.Length != 0)
                    {
                        joinText += JoinRelations(walker, relations, dbIndex);
                        joined = true;
                        break;
                    }
                }

                if (joined)
                    continue;

                // Only when no pending table relates to the main table are relations searched from
                // the other visited tables. This way a chain A-B-C can be joined through B.
                foreach (Table visited in walker.visitedTables)
                {
                    foreach (Table pending in walker.pendingTables)
                    {
                        TableRelation[] relations = this.GetMainTable().GetDatabase()?.GetTableRelations(visited, pending);

                        if (relations != null && relations.Length != 0)
                        {
                            joinText += JoinRelations(walker, relations, dbIndex);
                            joined = true;
                            break;
                        }
                    }

                    // Leaves the outer loop too, because the inner break does not end it and the
                    // pending list has just changed.
                    if (joined)
                        break;
                }
            }

            return joinText;
        }

        /// <summary>
        /// 按表关系生成连接语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string JoinRelations(JoinWalker walker, TableRelation[] relations, DBIndex dbIndex)
        {
            // For each relation, whichever side is not yet visited is inner-joined onto the other
            // side. For example, relation A-B with A visited takes the second branch, marks B and
            // writes the join from A to B. A relation whose both sides are already visited adds
            // nothing.
            string text = string.Empty;

            foreach (TableRelation relation in relations)
            {
                // If neither side is visited yet, the first table is the one marked and joined.
                if (!walker.IsVisited(relation.FirstTable()))
                {
                    walker.MarkVisited(relation.FirstTable());
                    text += new JoinTable(relation.SecondTable(), TableJoin.InnerJoin, relation.FirstTable(), relation).GetJoinText(dbIndex);
                }
                else if (!walker.IsVisited(relation.SecondTable()))
                {
                    walker.MarkVisited(relation.SecondTable());
                    text += new JoinTable(relation.FirstTable(), TableJoin.InnerJoin, relation.SecondTable(), relation).GetJoinText(dbIndex);
                }
            }

            return text;
        }

        /// <summary>
        /// 是否包含所有指定的表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsAllTables(Table[] tableArray)
        {
            // A null or empty array counts as contained. Only the registered table list is
            // searched, not the join list.
            if (tableArray == null || tableArray.Length == 0)
                return true;

            for (int i = 0; i < tableArray.Length; i++)
            {
                if (!tables.Contains(tableArray[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 添加InnerJoin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command InnerJoin(Table joinTable, params ColumnPair[] columns)
        {
            // Joins from the base table; unlike SetJoinTables, this adds no table to the table
            // list, though the join still counts in tableCount and in BuildJoinClause.
            JoinTable jt = new JoinTable(this.baseTable, TableJoin.InnerJoin, joinTable, columns);
            GetJoinTables().Add(jt);
            return this;
        }

        /// <summary>
        /// 添加InnerJoin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command InnerJoin(Table table, Table joinTable, params ColumnPair[] columns)
        {
            // The left-hand table is given explicitly, so joins can chain from a table other than
            // the base.
            JoinTable jt = new JoinTable(table, TableJoin.InnerJoin, joinTable, columns);
            GetJoinTables().Add(jt);
            return this;
        }

        /// <summary>
        /// 添加LeftJoin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command LeftJoin(Table joinTable, params ColumnPair[] columns)
        {
            // Same as the inner form but with a left join, from the base table.
            JoinTable jt = new JoinTable(this.baseTable, TableJoin.LeftJoin, joinTable, columns);
            GetJoinTables().Add(jt);
            return this;
        }

        /// <summary>
        /// 添加LeftJoin
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command LeftJoin(Table table, Table joinTable, params ColumnPair[] columns)
        {
            // Left join from an explicitly given table.
            JoinTable jt = new JoinTable(table, TableJoin.LeftJoin, joinTable, columns);
            GetJoinTables().Add(jt);
            return this;
        }

        /// <summary>
        /// The chained form (Table.Select(...).Where(...)): sets the command's WhereBuilder and
        /// returns the command.
        /// </summary>
        public Command Where(WhereBuilder where)
        {
            // Replaces the where through the property, so the new condition's tables are
            // registered and the old ones stay.
            this.WhereBuilder = where;
            return this;
        }

        /// <summary> The upper-case spelling of Where (032 Bll: Update(...).WHERE(...)). </summary>
        public Command WHERE(WhereBuilder where) => Where(where);

        /// <summary>
        /// .WhereAnd(condition): the condition is added to the command's where with AND (or is the
        /// where, if the command has none yet).
        /// </summary>
        public Command WhereAnd(WhereBuilder where) => Where(this.WhereBuilder == null ? where : this.WhereBuilder & where);

        /// <summary>
        /// Table.InsertSelect(columns...).From(select): the select that supplies the rows to
        /// insert, as InsertSelect(columns, select) sets it.
        /// </summary>
        public Command From(Command select)
        {
            // Replaces any union commands, so calling From twice keeps only the last select.
            this.SetUnionCommands(new Command[] { select });
            return this;
        }

        /// <summary>
        /// 转换成临时表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Table AsTable(string asName)
        {
            // The new table is named and aliased by asName and uses this command as its template.
            // It takes the base table's database, or null if there is no base table.
            Table t = new Table(asName);
            t.SetRawAsName(asName);
            t.SetCommandTemplate(this);
            t.SetDatabase(this.baseTable?.GetDatabase());
            // Also kept on this command, so a later Copy carries the same table object.
            this.tableAsCommand = t;
            return this.tableAsCommand;
        }

        /// <summary>
        /// 获取指定数据库类型的命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText_Select(DBIndex dbIndex)
        {
            // The manager is chosen by the index's SQL type and builds the text by calling back
            // into this command.
            return SqlTextBuilder.ManagerFor(dbIndex.SQLType)
                    .GetText_Select(dbIndex, this);
        }

        /// <summary>
        /// 获取指定数据库类型的命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetSelectCountText(DBIndex dbIndex)
        {
            return SqlTextBuilder.ManagerFor(dbIndex.SQLType)
                    .GetText_Select_Count(dbIndex, this);
        }

        /// <summary>
        /// 获取指定数据库类型的命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTextUnionSelect(DBIndex dbIndex)
        {
            // Builds one part of a union: columns, the FROM table's qualified name, joins, where
            // and group. Sort and limit are not written here.
            string columns = this.BuildColumnList(dbIndex, this.GetColumnNameStyle()),
                tableText = this.BuildJoinClause(dbIndex),
                asText = this.GetTableName(),
                whereText, groupText;

            ColumnNameStyle asType = this.GetColumnNameStyle();

            // A missing where or group gives null, which the interpolation below writes as
            // nothing.
            whereText = this.WhereBuilder?.GetText(dbIndex, this.GetColumnNameStyle());
            groupText = this.Group?.GetText(dbIndex, asType);


            return $"{StringTable.StringTable.Get(2090)}{columns} From {asText}{tableText}{whereText}{groupText}";
        }

        /// <summary>
        /// 带有多余1个参数的
        /// Insert等命令的 Params Array
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="allIgnoreNull"></param>
        /// <param name="parse"></param>
        /// <param name="pValue"></param>
        /// <param name="pName"></param>
        /// <param name="pType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryBuildWhereClause(DBIndex dbIndex, bool allIgnoreNull, Func<string, string> parse, Func<DataType, Value, string> pValue, out string pName, out string pType)
        {
            // Builds a column-name list and one parenthesised value group per parameter row. For
            // example, row 0 [Id Equal v1, Name IsNull] with allIgnoreNull false gives names
            // "Id,Name" (each passed through parse) and "(v1,NULL)"; row 1 [Id v2, Name v3] adds
            // ",(v2,v3)".
            int[] indexs = null;
            StringBuilder pNameSB = new StringBuilder();
            StringBuilder pTypeSB = new StringBuilder();
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                StringBuilder pSB = new StringBuilder();

                if (indexs == null)
                {
                    List<int> list = new List<int>();

                    for (int j = 0; j < this.Parameters[i].Length; j++)
                    {
                        // Only parameters that pass IsTestPass for this index and main table are
                        // used; their positions are fixed by the first row.
                        if (this.Parameters[i][j].IsTestPass(dbIndex, this.GetMainTable()))
                        {
                            list.Add(j);

                            // Only Equal and IsNull parameters add a column name; IsNull adds one
                            // only when null values are not being ignored.
                            if (this.Parameters[i][j].Oper == Operator.Equal)
                            {
                                pNameSB.Append($",{parse(this.Parameters[i][j].Column.Name)}");
                                pSB.Append($",{pValue(this.Parameters[i][j].Column.Type, this.Parameters[i][j].Value)}");
                            }
                            else if (!allIgnoreNull && this.Parameters[i][j].Oper == Operator.IsNull)
                            {
                                pNameSB.Append($",{parse(this.Parameters[i][j].Column.Name)}");
                                pSB.Append(",NULL");
                            }
                        }
                    }

                    // After the first row, indexs is set, so later rows take the else branch and
                    // reuse these positions without testing again; every row must therefore lay
                    // out its parameters in the same order.
                    indexs = list.ToArray();

                    // Remove(0, 1) drops the leading comma; the first group has no comma before
                    // it, later groups do.
                    if (pSB.Length > 0)
                        pTypeSB.Append($"({pSB.Remove(0, 1)})");
                }
                else
                {
                    foreach (int index in indexs)
                    {
                        if (this.Parameters[i][index].Oper == Operator.IsNull)
                        {
                            if (!allIgnoreNull)
                                pSB.Append(",NULL");
                        }
                        else
                            pSB.Append($",{pValue(this.Parameters[i][index].Column.Type, this.Parameters[i][index].Value)}");
                    }

                    if (pSB.Length > 0)
                        pTypeSB.Append($",({pSB.Remove(0, 1)})");
                }
            }

            // With no usable column, both outputs are empty and the result is false, whatever the
            // rows hold.
            if (pNameSB.Length == 0)
            {
                pName = string.Empty;
                pType = string.Empty;
                return false;
            }

            pName = pNameSB.Remove(0, 1).ToString();
            pType = pTypeSB.ToString();

            return pNameSB.Length != 0;
        }

        /// <summary>
        /// Writes "name=value" pairs from the first parameter row only, for example
        /// "Id=v5,Note=NULL". isSQLKey drops the IsNull pairs, and with no rows or no usable pair
        /// the result is false with an empty output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryBuildFirstWhereClause(DBIndex dbIndex, bool isSQLKey, Func<string, string> parse, Func<DataType, Value, string> pValue, out string pName)
        {
            if (this.Parameters.Length == 0)
            {
                pName = string.Empty;
                return false;
            }

            StringBuilder pNameSB = new StringBuilder();


            for (int j = 0; j < this.Parameters[0].Length; j++)
            {
                if (!this.Parameters[0][j].IsTestPass(dbIndex, this.GetMainTable()))
                    continue;

                if (this.Parameters[0][j].Oper == Operator.Equal)
                    pNameSB.Append($",{parse(this.Parameters[0][j].Column.Name)}={pValue(this.Parameters[0][j].Column.Type, this.Parameters[0][j].Value)}");
                else if (!isSQLKey && this.Parameters[0][j].Oper == Operator.IsNull)
                    pNameSB.Append($",{parse(this.Parameters[0][j].Column.Name)}=NULL");
            }

            if (pNameSB.Length == 0)
            {
                pName = string.Empty;
                return false;
            }

            pName = pNameSB.Remove(0, 1).ToString();

            return true;
        }

        /// <summary>
        /// 按主键生成各组参数的条件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildPrimaryKeyCondition()
        {
            // Returns empty when there are no rows or the main table has no primary key items, so
            // callers get no condition at all.
            if (this.Parameters == null || this.Parameters.Length == 0 || this.GetMainTable().PrimaryKeys == null || this.GetMainTable().PrimaryKeys.Items == null || this.GetMainTable().PrimaryKeys.Items.Length == 0)
                return string.Empty;

            // Reused per row: it holds the key columns this row has not matched yet.
            Dictionary<string, bool> dic = new Dictionary<string, bool>();

            List<string> wheres = new List<string>();

            for (int i = 0; i < this.Parameters.Length; i++)
            {
                var pArray = this.Parameters[i];
                StringBuilder pNameSB = new StringBuilder();
                dic.Clear();

                foreach (var item2 in this.GetMainTable().PrimaryKeys.Items)
                    dic.Add(item2.Column.Name, true);

                // Only the first occurrence of each key column in a row counts; later duplicates
                // are skipped because the entry was removed.
                for (int j = 0; j < pArray.Length; j++)
                {
                    // Stops scanning once every key column has been found.
                    if (dic.Count == 0)
                        break;

                    if (dic.ContainsKey(pArray[j].Column.Name))
                    {
                        // Names are written raw (no parse) and values by their string form. For
                        // keys [A, B] and rows {A=1, B=2} and {A=3}, this gives "( A=1 And B=2) Or
                        // ( A=3)" after the fixed prefix.
                        pNameSB.Append($" And {pArray[j].Column.Name}={pArray[j].Value}");
                        dic.Remove(pArray[j].Column.Name);
                    }
                }

                // A row with no key column adds no group; Substring(4) strips the four characters
                // of " And" and keeps the space after them.
                if (pNameSB.ToString().StartsWith(" And"))
                    wheres.Add($"({pNameSB.ToString().Substring(4)})");
            }

            // If no row had a key column, the result is just the fixed prefix.
            return $"{StringTable.StringTable.Get(2178)}{string.Join(" Or ", wheres.ToArray())}";
        }

        /// <summary>
        /// 获取SQL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSqlText(DBIndex dbIndex)
        {
            // Each method maps to one manager call; the IgnoreNull variants pass true, and a
            // method not listed gives an empty string.
            switch (this._method)
            {
                case CommandMethod.Select:
                    return this.GetText_Select(dbIndex);
                case CommandMethod.SelectCount:
                    return this.GetSelectCountText(dbIndex);
                case CommandMethod.SelectIndex:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Select_Indexs(dbIndex, this);
                case CommandMethod.Insert:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Insert(dbIndex, this, false);
                case CommandMethod.InsertAutoID:
                    // Appends the manager's last-insert-id text for the main table and a fixed
                    // ending after the insert.
                    return $"{SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Insert(dbIndex, this, false)}{SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_LastInsertId(this.GetMainTable())}{StringTable.StringTable.Get(2204)}";
                case CommandMethod.InsertOrIgnore:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_InsertIgnore(dbIndex, this, false);
                case CommandMethod.InsertOrReplace:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_InsertReplace(dbIndex, this, false);
                case CommandMethod.InsertOrUpdate:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_InsertUpdate(dbIndex, this, false);
                case CommandMethod.InsertSelect:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_InsertSelect(dbIndex, this, false);
                case CommandMethod.Update:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Update(dbIndex, this, false);
                case CommandMethod.Delete:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Delete(dbIndex, this);
                case CommandMethod.InsertIgnoreNull:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Insert(dbIndex, this, true);
                case CommandMethod.UpdateIgnoreNull:
                    return SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Update(dbIndex, this, true);
                case CommandMethod.SelectUnion:
                    // Each select is on its own line with " Union " between them, so the result is
                    // this select, then one " Union " line and one select per union command.
                    StringBuilder sb = new StringBuilder();

                    sb.AppendLine(this.GetTextUnionSelect(dbIndex));

                    var cs = this.GetUnionCommands();

                    foreach (var item in cs)
                    {
                        sb.AppendLine(" Union ");
                        // Each union command builds its own text with its own tables, joins and
                        // where.
                        sb.AppendLine(item.GetTextUnionSelect(dbIndex));
                    }

                    return sb.ToString();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 创建命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command From(Table table, params SqlColumn[] sqlColumns)
        {
            // A plain select over the table; null or no columns means the all-columns fallback.
            return new Command(CommandMethod.Select, table, sqlColumns, null, null, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Table> GetTables()
        {
            // Returns the live list, so changes made by the caller change this command's joins and
            // naming.
            return this.tables;
        }

        /// <summary>
        /// 无返回值的执行命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteNonQuery(DBIndex dbIndex)
        {
            // Runs as a batch of one command, then tells the main table which method ran and how
            // many rows it affected. A null main table skips that notice.
            int num = Operation.ExecuteNonQuery(dbIndex, new Command[] { this });

            this.GetMainTable()?.FunExecuted(dbIndex, this._method, num);

            return num;
        }

        /// <summary>
        /// The index that the older call shape (Table.Insert(dbIndex, ...)) gave the command; the
        /// methods below without an index run on it.
        /// </summary>
        private DBIndex _boundIndex;
        /// <summary>
        /// Returns this so the older call shape can keep chaining; the parameterless methods below
        /// read this index.
        /// </summary>
        internal Command On(DBIndex dbIndex) { _boundIndex = dbIndex; return this; }
        internal DBIndex BoundIndex => _boundIndex;
        // 029 BaiduCsvImport checks a built save command with Ok < 0 before queuing it: a choice, -1 for a command with no table to act on, else 0.
        public int Ok => baseTable == null ? -1 : 0;

        // 032 BIdea.RestoreIdea writes new Command(index).Update(sets): the update of the sets' table
        // on that index, as Table.Update(dbIndex, parameters, where) builds it.
        public Command(DBIndex dbIndex) : this(CommandMethod.Update, null) { _boundIndex = dbIndex; }
        /// <summary>
        /// Returns the command that Table.Update builds from the first parameter's table, not this
        /// one. An empty parameter list fails at parameters[0].
        /// </summary>
        public Command Update(params Parameter[] parameters) => parameters[0].Column.Table.Update(_boundIndex, parameters, null);
        public int ExecuteNonQuery() => ExecuteNonQuery(_boundIndex);
        /// <summary>
        /// A null reader or a null Read result gives an empty list instead of null.
        /// </summary>
        public List<DataReaderItem> ExecuteDataRows() => new List<DataReaderItem>(ExecuteDataReader(_boundIndex)?.Read() ?? new DataReaderItem[0]);
        public List<DataReaderItem> ExecuteReader() => ExecuteDataRows();

        /// <summary>
        /// 异步执行命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncExecuteNonQuery(DBIndex dbIndex)
        {
            // Hands the command to Operation and returns; unlike ExecuteNonQuery it gives no count
            // and sends the main table no notice.
            Operation.AsyncExecuteNonQuery(dbIndex, this);
        }

        /// <summary>
        /// 获取数据库读取器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataReader ExecuteDataReader(DBIndex dbIndex)
        {
            // The main table's OnSelect decides whether to query. Only on Success are the other
            // tables' OnSelect called, with their results ignored, and the query run.
            var state = this.GetMainTable().OnSelect(dbIndex);

            switch (state)
            {
                case SelectState.Success:

                    foreach (var item in this.tables)
                    {
                        if (item != this.GetMainTable())
                        {
                            item.OnSelect(dbIndex);
                        }
                    }

                    return Operation.ExecuteDataReader(dbIndex, this);
                // Selecting, None and any other state give an empty reader without touching the
                // database.
                case SelectState.Selecting:
                    return new DataReader();
                case SelectState.None:
                    return new DataReader();
            }

            return new DataReader();
        }

        /// <summary>
        /// 获取数据库读取器
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="readEvent"></param>
        /// <param name="pageSize"></param>
        /// <param name="isDesc"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteDataReader(DBIndex dbIndex, Func<DataReaderItem, bool> readEvent, int pageSize = 10000, bool isDesc = true)
        {
            // Reads in pages (10000 rows by default, descending unless isDesc is false), passing
            // each item to readEvent. If the main table's state is not Success, nothing runs and
            // readEvent is never called.
            var state = this.GetMainTable().OnSelect(dbIndex);

            if (state == SelectState.Success)
            {
                foreach (var item in this.tables)
                {
                    if (item != this.GetMainTable())
                    {
                        item.OnSelect(dbIndex);
                    }
                }

                Operation.ExecuteDataReader(dbIndex, this, readEvent, pageSize, isDesc);
            }
        }

        /// <summary>
        /// 执行命令并返回单个值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecuteScalar(DBIndex dbIndex)
        {
            // Goes straight to Operation, with no OnSelect step first.
            return Operation.ExecuteScalar(dbIndex, this);
        }

        /// <summary>
        /// 获取执行 SELECT COUNT(*) FROM Table
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteCount(DBIndex dbIndex)
        {
            // Counts through Operation, with no OnSelect step first.
            return Operation.ExecuteCount(dbIndex, this);
        }

        /// <summary>
        /// 返回一个新的实例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command Copy()
        {
            // The copy shares this command's WhereBuilder object; changing that object changes
            // both.
            return this.Copy(this._whereBuilder);
        }

        /// <summary>
        /// 与原实例共享 WhereBuilder
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command Copy(params SqlColumn[] columns)
        {
            // Keeps this where and uses the given columns.
            return this.Copy(this._whereBuilder, columns);
        }

        /// <summary>
        /// 使用原实例的 Columns
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command Copy(WhereBuilder where)
        {
            // Keeps this column array and uses the given where.
            return this.Copy(where, _columns);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Command Copy(WhereBuilder where, params SqlColumn[] columns)
        {
            // The initializer writes the fields directly, skipping the setters, so the given
            // columns' tables are not registered and the copied table list is used as is. The
            // table and join lists are new lists, but the sort, group, limit, parameter array,
            // column array and union commands are the same objects, and the bound index is not
            // copied.
            return new Command(_method, baseTable)
            {
                tableAsCommand = tableAsCommand,
                tables = new List<Table>(tables),
                _sort = _sort,
                _group = _group,
                _limit = _limit,
                _joinTables = new List<JoinTable>(_joinTables),
                _parameters = _parameters,
                _whereBuilder = where,
                _columns = columns
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Resets the command to an empty select with no base table.
            this._method = CommandMethod.Select;
            this.baseTable = null;

            // The table list is replaced before Columns is set, so no earlier table survives.
            // Union commands, group, tableAsCommand and the bound index are left as they were.
            this.tables = new List<Table>();
            this.Columns = new SqlColumn[0];
            this.SetJoinTables(new List<JoinTable>());
            this.Parameters = new Parameters[0];
            this.WhereBuilder = null;
            this.Sort = null;
            this.Limit = null;
        }

        /// <summary>
        /// 表连接遍历状态
        /// </summary>
        private class JoinWalker
        {
            /// <summary>
            /// Tables already written into the FROM or JOIN text; MarkVisited may add a table
            /// twice, which IsVisited's Contains check does not mind.
            /// </summary>
            public List<Table> visitedTables;

            /// <summary>
            /// Tables of the index still waiting to be joined; BuildJoinClause loops until this is
            /// empty or no relation is found.
            /// </summary>
            public List<Table> pendingTables;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JoinWalker()
            {
                visitedTables = new List<Table>();
                pendingTables = new List<Table>();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetPendingCount()
            {
                return pendingTables.Count;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddPending(Table table)
            {
                // No duplicate check; the table list it is filled from is already distinct.
                pendingTables.Add(table);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkVisited(Table table)
            {
                // Removing a table that is not pending does nothing, so the main table and join
                // ends can be marked without a check.
                pendingTables.Remove(table);
                visitedTables.Add(table);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsVisited(Table table)
            {
                return visitedTables.Contains(table);
            }
        }
    }
}
