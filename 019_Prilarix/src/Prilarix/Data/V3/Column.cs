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
    public partial class Column
    {
        private readonly DBKey[] keys;

        /// <summary>
        /// The column standing for "all columns": no table and an empty name, used by EXISTS.
        /// </summary>
        public static readonly Column All = new Column(null, string.Empty, string.Empty, DataType.None, false, -1, -1);

        // The batch-add and import heading keys that 032 Model/BatchColumnSource names on Column: a column of each name.
        public static readonly Column Width = new Column("Width");
        public static readonly Column Height = new Column("Height");
        public static readonly Column ImageUrl = new Column("ImageUrl");
        public static readonly Column ImageWidth = new Column("ImageWidth");
        public static readonly Column ImageHeight = new Column("ImageHeight");
        public static readonly Column Weight = new Column("Weight");
        public static readonly Column LabelText = new Column("LabelText");
        public static readonly Column ButtonText = new Column("ButtonText");
        public static readonly Column ClickUrl = new Column("ClickUrl");
        public static readonly Column DisplayUrl = new Column("DisplayUrl");
        public static readonly Column HJName_BG = new Column("HJName_BG");
        public static readonly Column MTTitle = new Column("MTTitle");
        public static readonly Column MTDescription1 = new Column("MTDescription1");
        public static readonly Column MTDescription2 = new Column("MTDescription2");
        public static readonly Column TitleUnion_DouYin = new Column("TitleUnion_DouYin");
        public static readonly Column TitleUnion_H5 = new Column("TitleUnion_H5");
        public static readonly Column TitleUnion_WMR = new Column("TitleUnion_WMR");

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
        public Table Table { get; internal set; }

        /// <summary>
        /// column.Update(value, where) as 029 BIdea's insert word edit calls it: the update of this one column
        /// to the value in the rows of its table that the condition picks.
        /// </summary>
        public Command Update(string value, WhereBuilder where)
        {
            var values = new ParameterArray();
            values.Add(this, value);
            return Table.Update(new Parameters(values.ToArray()), where);
        }

        /// <summary> The column's position in the row of the last select of its table that named it (Table.Select sets it). </summary>
        public int Ordinal { get; internal set; }

        /// <summary>列名</summary>
        public string Name { get; private set; }

        /// <summary>简要说明</summary>
        public string Title { get; set; }

        /// <summary>类型</summary>
        public DataType Type { get; }

        public bool NotNull { get; private set; }

        /// <summary>长度，-1 为不指定</summary>
        public int Size { get; }

        /// <summary>精度，-1 为不指定</summary>
        public int Precision { get; }

        public DBKey[] GetKeys() => keys;

        /// <summary>
        /// The key under which the HuiChuan Bll's report and column maps hold this column: its name,
        /// as the Baidu editor keys the same maps, and as a summed column is aliased back
        /// (<c>Display.SUM().As(Display.AliasName)</c>). KEY and TableColumnName are the other
        /// spellings its callers use.
        /// </summary>
        public string AliasName => Name;

        /// <inheritdoc cref="AliasName"/>
        public string KEY => Name;

        /// <inheritdoc cref="AliasName"/>
        public string TableColumnName => Name;

        /// <summary>
        /// The name the HuiChuan Bll writes into its own single-table SQL text (SET FullName=@FullName_R,
        /// then binds Name + "_R"; it reads the row back by FullName): the column's name.
        /// </summary>
        public string FullName => Name;

        /// <summary> The column's name as 029's crown list names it. </summary>
        public string OriginalName => Name;

        /// <summary>
        /// The caption of the column in a display map: its title, or its name when it has none.
        /// </summary>
        public string DisplayName => string.IsNullOrEmpty(Title) ? Name : Title;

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
        /// <summary> column.Alias(tableAlias) (029 BCrownStyle's lists): the column as its table's select reads it; the
        /// select names one table, so the table alias adds nothing (a choice). </summary>
        public SqlColumn Alias(string tableAlias) => this;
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

        /// <summary> The same CASE WHEN, in the generic form some callers write (CaseWhen&lt;SqlColumn&gt;). </summary>
        public SqlColumn CaseWhen<T>(SqlColumn defaultValue, params KeyValuePair<Parameter, SqlColumn>[] thens) => CaseWhen(defaultValue, thens);

        /// <summary> column * value and column + column, as SQL columns (the operators of SqlColumn). </summary>
        public static SqlColumn operator *(Column column, Value value) => (SqlColumn)column * value;
        public static SqlColumn operator +(Column column, Column value) => (SqlColumn)column + (SqlColumn)value;

        /// <summary> An expression in brackets, e.g. Column.To(a / b). </summary>
        public static SqlColumn To(SqlColumn expression) => new SqlColumn(SqlFunction.NONE, expression);

        /// <summary> A column named only by its name (no table), e.g. a grid column's name in an export. </summary>
        public static SqlColumn To(string name) => new SqlColumn(SqlFunction.NONE, new Column(null, name, name, DataType.None, false, -1, -1));

        /// <summary> ROUND over a column or an expression. </summary>
        public static SqlColumn ToRound(SqlColumn expression) => new SqlColumn(SqlFunction.ROUND, expression);

        /// <summary> A literal value as a SQL column, e.g. Column.ToValue(100). </summary>
        public static SqlColumn ToValue(Value value) => new SqlColumn(SqlFunction.Value, null, value);

        /// <summary> A constant in the select list (027 BPlan: Column.StringConstant(aTargetAccount)), as ToValue. </summary>
        public static SqlColumn StringConstant(Value value) => ToValue(value);

        // The select-list forms of the older data API (QuaveNor.DataMethods' rollups, insert ... select ...
        // group by), written as Column[]: the column summed, a constant in its place, or the column as it
        // stands. Each is a copy of this column carrying its SQL form, which it turns into as a SqlColumn.
        internal SqlColumn SelectForm { get; private set; }
        public Column Sum() => WithSelectForm(SUM());
        public Column Value(Value value) => WithSelectForm(ToValue(value));
        public Column Value(Enum value) => Value((Value)Convert.ToInt32(value));
        public Column CustomFormat() => this;
        private Column WithSelectForm(SqlColumn form)
        {
            var copy = (Column)MemberwiseClone();
            copy.SelectForm = form;
            return copy;
        }
        #endregion

        #region Parameters
        /// <summary> column.Set(value): the column set to a value in an update (027's Bll), as column == value. </summary>
        public Parameter Set(Value value) => this == value;
        public Parameter Set(Enum value) => this == (Value)Convert.ToInt32(value);
        /// <summary> column.EqualValue(value): column == value for a value of any type (027 BGroup; a read cell gives its value). </summary>
        public Parameter EqualValue(object value) => this == (value is Value v ? v : new Value(value is DataReaderValue d ? d.Value : value));
        public Parameter In(params Value[] values) => new Parameter(this, Operator.Equal, values);
        // A List<long> of ids (027 BGroup.Paste's paste): one IN list, as column == long[].
        public Parameter In(System.Collections.Generic.List<long> values) => this == values.ToArray();
        public Parameter NotIn(params Value[] values) => new Parameter(this, Operator.UnEqual, values);
        public Parameter In(Command command) => new Parameter(this, Operator.In, command);
        public Parameter NotIn(Command command) => new Parameter(this, Operator.NotIn, command);
        public Parameter Like(params Value[] values) => new Parameter(this, Operator.Like, values);
        public Parameter NotLike(params Value[] values) => new Parameter(this, Operator.NotLike, values);
        /// <summary>
        /// column * values: the column is LIKE any of the patterns; column ^ values: it is LIKE none
        /// of them (the filter builders of the grids write the wildcards into the values).
        /// </summary>
        public static Parameter operator *(Column column, Value[] values) => column.Like(values);
        public static Parameter operator ^(Column column, Value[] values) => column.NotLike(values);
        public static Parameter operator ^(Column column, Value value) => column.NotLike(value);
        // column * "%text%": the column is LIKE the pattern (the import screens' plan-name search;
        // a number on the right still multiplies).
        public static Parameter operator *(Column column, string pattern) => column.Like(pattern);
        public Parameter IsNull() => new Parameter(this, Operator.IsNull, new[] { V3.Value.Null });
        public Parameter IsNotNull() => new Parameter(this, Operator.IsNotNull, new[] { V3.Value.Null });
        public Parameter Between(Value start, Value end) => this == new Between(start, end);
        public Parameter UnBetween(Value start, Value end) => this != new Between(start, end);

        /// <summary>
        /// column == value: a condition, or, in Insert/Update, the value the column takes.
        /// A null value gives IS NULL (and NULL in an assignment).
        /// </summary>
        public static Parameter operator ==(Column column, Value value)
            => value.GetIsNull() ? new Parameter(column, Operator.IsNull, new[] { value }) : new Parameter(column, Operator.Equal, new[] { value });

        /// <summary> column.Assign(value) (032 BComponentSearchThreePic.UpdateBindType): the value the column takes in an Update, as column == value. </summary>
        public Parameter Assign(object value) => this == Prilarix.Data.V3.Value.New(value);

        public static Parameter operator !=(Column column, Value value)
            => value.GetIsNull() ? new Parameter(column, Operator.IsNotNull, new[] { value }) : new Parameter(column, Operator.UnEqual, new[] { value });

        /// <summary>
        /// column == values (new Value[] { 1, 2 }, ids.Select(o => (Value)o).ToArray()): the column is one
        /// of the values, as In; != as NotIn. Without these the array went through Value(Array), which
        /// compares the column with the array's JSON text.
        /// </summary>
        /// <summary> column == DBNull.Value (033 component screens' status filters): IS NULL, as column == Value.Null; != as IS NOT NULL. </summary>
        public static Parameter operator ==(Column column, DBNull value) => column == V3.Value.Null;
        public static Parameter operator !=(Column column, DBNull value) => column != V3.Value.Null;

        public static Parameter operator ==(Column column, Value[] values) => column.In(values);
        public static Parameter operator !=(Column column, Value[] values) => column.NotIn(values);

        /// <summary> The same with literal columns (ids.Select(o => o.ToValue()).ToArray()): their values. </summary>
        public static Parameter operator ==(Column column, SqlColumn[] values) => column.In(LiteralValues(values));
        public static Parameter operator !=(Column column, SqlColumn[] values) => column.NotIn(LiteralValues(values));

        /// <summary> The same with ids as the Bll parts hold them (ids.ToArray() of a List&lt;long&gt;). </summary>
        public static Parameter operator ==(Column column, long[] values) => column.In(Array.ConvertAll(values, v => (Value)v));
        public static Parameter operator !=(Column column, long[] values) => column.NotIn(Array.ConvertAll(values, v => (Value)v));

        /// <summary> column == select (028 PlanControl's Sem.Tag.Select(...), 030 KeywordControl's repeat search): the column is in the sub-query's rows, IN (SELECT ...); != as NOT IN. </summary>
        public static Parameter operator ==(Column column, Command command) => new Parameter(column, Operator.In, command);
        public static Parameter operator !=(Column column, Command command) => new Parameter(column, Operator.NotIn, command);

        private static Value[] LiteralValues(SqlColumn[] values)
            => Array.ConvertAll(values, v => v.Value is Value value ? value : new Value(v.Value));


        public static Parameter operator ==(Column column, Between value) => new Parameter(column, Operator.Between, new Value[] { value });
        public static Parameter operator !=(Column column, Between value) => new Parameter(column, Operator.UnBetween, new Value[] { value });

        public static Parameter operator >(Column column, Value value) => new Parameter(column, Operator.Greater, new[] { value });
        public static Parameter operator <(Column column, Value value) => new Parameter(column, Operator.Lesser, new[] { value });
        public static Parameter operator >=(Column column, Value value) => new Parameter(column, Operator.GreaterEqual, new[] { value });
        public static Parameter operator <=(Column column, Value value) => new Parameter(column, Operator.LesserEqual, new[] { value });
        #endregion

        #region Columns declared in a field or constructor of a table class
        // The platform table classes also write a column as "new Column(...)" (in a field
        // initializer, where their table is not yet at hand, or with the table as first argument),
        // in the forms below: a name with its type as a .NET type, DbType, SqlDbType, TypeCode or
        // a platform column type, and a title. A column made without its table is created in the
        // table under its name, title and type when the table is built (Table(), AddColumn).

        public Column() : this(null, string.Empty, string.Empty, DataType.None, false, -1, -1) { }

        public Column(string name) : this(null, name, string.Empty, DataType.None, false, -1, -1) { }
        /// <summary> column["$Name$"] (029 BGroup.WordEdit): a placeholder value, filled by Table.UpdatePart from the parameter named Name. </summary>
        public Value this[string placeholder] => placeholder;

        public Column(string name, DataType type, int size = -1) : this(null, name, string.Empty, type, false, size, -1) { }

        public Column(string name, Type type) : this(null, name, string.Empty, ToDataType(type), false, -1, -1) { }

        public Column(string name, Type type, int size, bool isNullable = true) : this(null, name, string.Empty, ToDataType(type), !isNullable, size > 0 ? size : -1, -1) { }

        public Column(string name, TypeCode type) : this(null, name, string.Empty, ToDataType(type), false, -1, -1) { }

        /// <summary> define: the column's SQL attributes as written (e.g. "PRIMARY KEY CLUSTERED", an index). </summary>
        public Column(string name, System.Data.DbType type, string define = null, object defaultValue = null) : this(null, name, define ?? string.Empty, ToDataType(type), false, -1, -1) { }

        public Column(string name, System.Data.DbType type, bool isNullable, object defaultValue) : this(null, name, string.Empty, ToDataType(type), !isNullable, -1, -1) { }

        public Column(string name, System.Data.DbType type, int size, bool isNullable, object defaultValue) : this(null, name, string.Empty, ToDataType(type), !isNullable, size, -1) { }

        public Column(string name, System.Data.SqlDbType type, ColumnAttr attributes) : this(null, name, string.Empty, ToDataType(type), false, -1, -1) { }

        public Column(string name, string title, string literal, string multiValueSeparate = null) : this(null, name, title, DataType.None, false, -1, -1) { }

        public Column(Type type, string name, string title, bool readOnly = false, int primaryIndex = -1) : this(null, name, title, ToDataType(type), primaryIndex >= 0, -1, -1) { }

        /// <summary> A column of the given table (asName is the name it is selected under). </summary>
        public Column(Table table, string name, string title, string asName, Type type, int size, bool notNull)
            : this(null, name, title, ToDataType(type), notNull, -1, -1)
        {
            table?.AddColumn(this);
        }

        /// <summary> A column of the table class tableType, named name. </summary>
        public static Column Define(Type tableType, string name) => new Column(name);

        /// <summary>列名 (the name a column written with a .NET type is stored under)</summary>
        public string ColumnName { get => Name; set => Name = value; }

        public string Caption { get => Title; set => Title = value; }

        public string Comment { get => Title; set => Title = value; }

        // 027 BGroup.WordContent's change records name the column by its title, under this name.
        public string ChineseName { get => Title; set => Title = value; }

        public bool AllowDBNull { get => !NotNull; set => NotNull = !value; }

        public bool IsPrimaryKey { get; set; }

        public SqlColumn Round() => ToRound();

        internal static DataType ToDataType(Type type) => type == null ? DataType.None : ToDataType(System.Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type));

        internal static DataType ToDataType(TypeCode type)
        {
            switch (type)
            {
                case TypeCode.Boolean: return DataType.Boolean;
                case TypeCode.Byte: case TypeCode.SByte: return DataType.Byte;
                case TypeCode.Int16: case TypeCode.UInt16: return DataType.Int16;
                case TypeCode.Int32: case TypeCode.UInt32: return DataType.Int32;
                case TypeCode.Int64: case TypeCode.UInt64: return DataType.Int64;
                case TypeCode.Single: return DataType.Float;
                case TypeCode.Double: return DataType.Double;
                case TypeCode.Decimal: return DataType.Decimal;
                case TypeCode.DateTime: return DataType.Datetime;
                case TypeCode.Char: return DataType.Char;
                case TypeCode.String: return DataType.String;
                default: return DataType.None;
            }
        }

        internal static DataType ToDataType(System.Data.DbType type)
        {
            switch (type)
            {
                case System.Data.DbType.Boolean: return DataType.Boolean;
                case System.Data.DbType.Byte: case System.Data.DbType.SByte: return DataType.Byte;
                case System.Data.DbType.Int16: case System.Data.DbType.UInt16: return DataType.Int16;
                case System.Data.DbType.Int32: case System.Data.DbType.UInt32: return DataType.Int32;
                case System.Data.DbType.Int64: case System.Data.DbType.UInt64: return DataType.Int64;
                case System.Data.DbType.Single: return DataType.Float;
                case System.Data.DbType.Double: return DataType.Double;
                case System.Data.DbType.Decimal: case System.Data.DbType.Currency: case System.Data.DbType.VarNumeric: return DataType.Decimal;
                case System.Data.DbType.Date: return DataType.Date;
                case System.Data.DbType.DateTime: case System.Data.DbType.DateTime2: case System.Data.DbType.DateTimeOffset: case System.Data.DbType.Time: return DataType.Datetime;
                case System.Data.DbType.Binary: return DataType.Blob;
                case System.Data.DbType.String: case System.Data.DbType.AnsiString: case System.Data.DbType.StringFixedLength: case System.Data.DbType.AnsiStringFixedLength: case System.Data.DbType.Guid: return DataType.String;
                case System.Data.DbType.Xml: return DataType.Text;
                default: return DataType.None;
            }
        }

        internal static DataType ToDataType(System.Data.SqlDbType type)
        {
            switch (type)
            {
                case System.Data.SqlDbType.Bit: return DataType.Boolean;
                case System.Data.SqlDbType.TinyInt: return DataType.Byte;
                case System.Data.SqlDbType.SmallInt: return DataType.Int16;
                case System.Data.SqlDbType.Int: return DataType.Int32;
                case System.Data.SqlDbType.BigInt: return DataType.Int64;
                case System.Data.SqlDbType.Real: return DataType.Float;
                case System.Data.SqlDbType.Float: return DataType.Double;
                case System.Data.SqlDbType.Decimal: case System.Data.SqlDbType.Money: case System.Data.SqlDbType.SmallMoney: return DataType.Decimal;
                case System.Data.SqlDbType.Date: return DataType.Date;
                case System.Data.SqlDbType.DateTime: case System.Data.SqlDbType.DateTime2: case System.Data.SqlDbType.SmallDateTime: case System.Data.SqlDbType.DateTimeOffset: case System.Data.SqlDbType.Time: return DataType.Datetime;
                case System.Data.SqlDbType.Char: case System.Data.SqlDbType.NChar: return DataType.Char;
                case System.Data.SqlDbType.Text: case System.Data.SqlDbType.NText: case System.Data.SqlDbType.Xml: return DataType.Text;
                case System.Data.SqlDbType.Binary: case System.Data.SqlDbType.VarBinary: case System.Data.SqlDbType.Image: return DataType.Blob;
                default: return DataType.String;
            }
        }
        #endregion

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => Name;

        /// <summary>
        /// "table.column", the form a saved filter template keeps a column in and looks it up by
        /// again (database[table][column]); a column without a table gives its name alone.
        /// </summary>
        public string ToTableString() => Table == null ? Name : Table.GetRawTableName() + "." + Name;

        /// <summary>
        /// The key a report column map holds this column under: its name in lower case, as the clients look
        /// the columns up (BaseReport_AccountDay: DisplayBaseDayColumn["day"], TryGetValue(ColumnName.ToLower())).
        /// </summary>
        public string Naming => Name?.ToLower();
    }
}
