using System;
using System.Collections.Generic;
using SqlGeneration;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// A column of a table class: created by <see cref="Table.Create(string, string, DataType, DBKey[])"/>,
    /// it carries the name, title, type, size and the databases (keys) it applies to, and builds
    /// the parameters (conditions and assignments) and SQL columns that commands take.
    /// Written from its callers in Table, SqlColumn, Parameter, ParameterArray and the managers.
    /// </summary>
    public class Column
    {
        private readonly DBKey[] keys;

        /// <summary>
        /// The column standing for "all columns": no table and an empty name, used by EXISTS.
        /// </summary>
        public static readonly Column All = new Column(null, string.Empty, string.Empty, DataType.None, false, -1, -1);

        public Column(Table table, string name, string title, DataType type, bool notNull, int size, int precision, params DBKey[] dbKeys)
        {
            Table = table;
            Name = name;
            Title = title;
            Type = type;
            NotNull = notNull;
            Size = size;
            Precision = precision;
            keys = dbKeys ?? new DBKey[0];
        }

        /// <summary>表</summary>
        public Table Table { get; }

        /// <summary>列名</summary>
        public string Name { get; }

        /// <summary>简要说明</summary>
        public string Title { get; set; }

        /// <summary>类型</summary>
        public DataType Type { get; }

        public bool NotNull { get; }

        /// <summary>长度，-1 为不指定</summary>
        public int Size { get; }

        /// <summary>精度，-1 为不指定</summary>
        public int Precision { get; }

        public DBKey[] GetKeys() => keys;

        /// <summary>
        /// A column with no keys follows its table; otherwise one of its keys must match.
        /// </summary>
        internal bool AppliesTo(DBKey key)
        {
            if (key == null) return true;
            if (keys.Length == 0) return Table == null || Table.MatchesKeys(key);
            foreach (var item in keys)
            {
                if (item.Contains(key)) return true;
            }
            return false;
        }

        internal bool ContainsDB(DBKey key) => AppliesTo(key);

        internal bool ContainsTable(Table table) => Table == null || Table == table;

        internal bool Contains(DBKey key, Table table) => ContainsTable(table) && AppliesTo(key);

        internal bool Corresponding(Table table) => ContainsTable(table);

        internal bool Corresponding(DBKey key) => AppliesTo(key);

        /// <summary>
        /// The column's type in the SQL dialect of the given database type.
        /// </summary>
        public string GetTypeText(SqlType sqlType) => SqlTextBuilder.ManagerFor(sqlType)?.GetText_DataType(Type);

        public string GetText(DBIndex dbIndex, ColumnNameStyle nameStyle, bool asName) => ((SqlColumn)this).GetText(dbIndex, nameStyle, asName);

        #region SQL columns
        public SqlColumn As(string asName) => new SqlColumn(SqlFunction.NONE, this, null, asName);
        public SqlColumn COUNT() => new SqlColumn(SqlFunction.COUNT, this);
        public SqlColumn MAX() => new SqlColumn(SqlFunction.MAX, this);
        public SqlColumn MIN() => new SqlColumn(SqlFunction.MIN, this);
        public SqlColumn AVG() => new SqlColumn(SqlFunction.AVG, this);
        public SqlColumn SUM() => new SqlColumn(SqlFunction.SUM, this);
        public SqlColumn ABS() => new SqlColumn(SqlFunction.ABS, this);
        public SqlColumn UPPER() => new SqlColumn(SqlFunction.UPPER, this);
        public SqlColumn LOWER() => new SqlColumn(SqlFunction.LOWER, this);
        public SqlColumn LENGTH() => new SqlColumn(SqlFunction.LENGTH, this);
        public SqlColumn TOTAL() => new SqlColumn(SqlFunction.TOTAL, this);
        public SqlColumn CAST(CastType castType) => new SqlColumn(SqlFunction.CAST, this, castType);
        public SqlColumn ToRound() => new SqlColumn(SqlFunction.ROUND, this);
        public SqlColumn To() => To(this);

        /// <summary>
        /// CASE WHEN condition THEN column ... ELSE defaultValue END, named after this column.
        /// </summary>
        public SqlColumn CaseWhen(SqlColumn defaultValue, params KeyValuePair<Parameter, SqlColumn>[] thens)
            => new SqlColumn(SqlFunction.CaseWhen, this, new CaseWhen(defaultValue, thens));

        /// <summary> An expression in brackets, e.g. Column.To(a / b). </summary>
        public static SqlColumn To(SqlColumn expression) => new SqlColumn(SqlFunction.NONE, expression);

        /// <summary> ROUND over a column or an expression. </summary>
        public static SqlColumn ToRound(SqlColumn expression) => new SqlColumn(SqlFunction.ROUND, expression);

        /// <summary> A literal value as a SQL column, e.g. Column.ToValue(100). </summary>
        public static SqlColumn ToValue(Value value) => new SqlColumn(SqlFunction.Value, (Column)null, value);
        #endregion

        #region Parameters
        public Parameter In(params Value[] values) => new Parameter(this, Operator.Equal, values);
        public Parameter NotIn(params Value[] values) => new Parameter(this, Operator.UnEqual, values);
        public Parameter In(Command command) => new Parameter(this, Operator.In, command);
        public Parameter NotIn(Command command) => new Parameter(this, Operator.NotIn, command);
        public Parameter Like(params Value[] values) => new Parameter(this, Operator.Like, values);
        public Parameter NotLike(params Value[] values) => new Parameter(this, Operator.NotLike, values);
        public Parameter IsNull() => new Parameter(this, Operator.IsNull, new[] { Value.Null });
        public Parameter IsNotNull() => new Parameter(this, Operator.IsNotNull, new[] { Value.Null });
        public Parameter Between(Value start, Value end) => this == new Between(start, end);
        public Parameter UnBetween(Value start, Value end) => this != new Between(start, end);

        /// <summary>
        /// column == value: a condition, or, in Insert/Update, the value the column takes.
        /// A null value gives IS NULL (and NULL in an assignment).
        /// </summary>
        public static Parameter operator ==(Column column, Value value)
            => value.GetIsNull() ? new Parameter(column, Operator.IsNull, new[] { value }) : new Parameter(column, Operator.Equal, new[] { value });

        public static Parameter operator !=(Column column, Value value)
            => value.GetIsNull() ? new Parameter(column, Operator.IsNotNull, new[] { value }) : new Parameter(column, Operator.UnEqual, new[] { value });

        public static Parameter operator ==(Column column, Between value) => new Parameter(column, Operator.Between, new Value[] { value });
        public static Parameter operator !=(Column column, Between value) => new Parameter(column, Operator.UnBetween, new Value[] { value });

        public static Parameter operator >(Column column, Value value) => new Parameter(column, Operator.Greater, new[] { value });
        public static Parameter operator <(Column column, Value value) => new Parameter(column, Operator.Lesser, new[] { value });
        public static Parameter operator >=(Column column, Value value) => new Parameter(column, Operator.GreaterEqual, new[] { value });
        public static Parameter operator <=(Column column, Value value) => new Parameter(column, Operator.LesserEqual, new[] { value });
        #endregion

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => Name;
    }
}
