namespace Prilarix.Data.V3
{
    using System;
    using System.Collections.Generic;
    using SqlGeneration;


    ///<summary>
    /// 表示一个SQL列。
    ///</summary>
    public class SqlColumn
    {

        private string title, asName;
        private readonly string name;

        private Column column;
        private object value;

        private readonly List<Table> tables;

        private Calculate calculate;
        private SqlColumn[] nexts;
        private SqlFunction function;
        private SqlColumn chlid;


        /// <summary>
        /// Merges tables without creating duplicates. Contains uses Table equality.
        /// </summary>
        private void AddTable(Table[] items)
        {
            foreach (var item in items)
            {
                if (!tables.Contains(item))
                {
                    tables.Add(item);
                }
            }
        }

        ///<summary>
        /// 获取或设置该列的运算字符。
        ///</summary>
        public Calculate Calculate
        {
            get { return calculate; }
            internal set { calculate = value; }
        }

        ///<summary>
        /// 获取下一个运算列。
        ///</summary>
        internal SqlColumn[] GetNextColumns() => nexts;

        ///<summary>
        /// 设置下一个运算列。
        ///</summary>
        internal void SetNextColumns(SqlColumn[] value) => nexts = value;

        ///<summary>
        /// 获取用于记录该列包含的所有表。
        ///</summary>
        internal List<Table> GetTables() => tables;

        ///<summary> 该列Column的数据库是否该数据库。 </summary>
        internal bool MatchesKey(DBKey db)
        {
            // A column with no real Column, such as a literal or a function over a child, matches
            // any database or table.
            return ReferenceEquals(this.Column, null) || this.Column.ContainsDB(db);
        }

        ///<summary> 该列Column的表是否包含表table。</summary>
        internal bool MatchesTable(Table table)
        {
            return ReferenceEquals(this.Column, null) || this.Column.ContainsTable(table);
        }

        ///<summary> 是否包含了数据库db中的表table。 </summary>
        internal bool MatchesKeyAndTable(DBKey db, Table table)
        {
            return ReferenceEquals(this.Column, null) || this.Column.Contains(db, table);
        }


        /// <summary>
        /// Here the column name is stored in Value and Name stays null. The column has no real
        /// Column and no tables.
        /// </summary>
        internal SqlColumn(SqlFunction function, string columnName)
        {
            this.function = function;
            this.value = columnName;
            tables = new List<Table>();
            Calculate = Calculate.None;
            SetNextColumns(new SqlColumn[0]);
            chlid = null;
        }

        /// <summary>
        /// A report column named by its field alone (064 BGroupReport's lists: name, cell type, flag, title,
        /// description): the plain column of that name, as new Column(name) selects it, under its title.
        /// </summary>
        public SqlColumn(string name, SqlColumnType type, bool flag, string title, string description)
            : this(SqlFunction.NONE, new Column(name, type == SqlColumnType.Day ? DataType.Date : DataType.Text))
        {
            Title = title;
        }

        internal SqlColumn(SqlFunction function, SqlColumn child)
            : this(function, child, null)
        {
        }

        /// <summary>
        /// The tables of the child are merged in by AddChild. This column's own Column is null.
        /// </summary>
        internal SqlColumn(SqlFunction function, SqlColumn child, object value)
            : this(function, null, value)
        {
            AddChild(child);
        }


        ///<summary>
        /// 初始化<see cref="SqlColumn"/>类的新实例。
        ///</summary>
        ///<param name="function"><see langword="SqlFunction"/>函数。</param>
        ///<param name="column"><see langword="Column"/>实例</param>
        public SqlColumn(SqlFunction function, Column column)
            : this(function, column, null)
        {
        }

        internal SqlColumn(SqlFunction function, Column column, object value)
            : this(function, column, value, null)
        {
        }

        internal SqlColumn(SqlFunction function, Column column, object value, string asName)
        {
            this.function = function;
            this.column = column;

            //如果该列存在，则记录该列所在表
            tables = new List<Table>();

            // Name and the first table are only set when a real column is given. Otherwise Name
            // stays null.
            if (!ReferenceEquals(this.column, null))
            {
                name = this.column.Name;
                tables.Add(this.column.Table);
            }

            this.value = value;

            Calculate = Calculate.None;
            SetNextColumns(new SqlColumn[0]);
            chlid = null;
            AsName = asName;

        }

        ///<summary>
        /// 获取列的所有右侧运算列。
        ///</summary>
        ///<returns><see langword="SqlColumn"/>[]。</returns>
        public SqlColumn[] GetNexts() => GetNextColumns();

        ///<summary>
        /// 获取或设置该列使用的Sql函数。
        ///</summary>
        public SqlFunction Function
        {
            get { return function; }
            set { function = value; }
        }

        ///<summary>
        /// 获取或设置该列的子列。
        ///</summary>
        public SqlColumn Chlid
        {
            get { return chlid; }
            set { chlid = value; }
        }

        ///<summary>
        /// 获取列在界面中显示的文本。
        ///</summary>
        public string Title
        {
            get { return !string.IsNullOrEmpty(title) ? title : column?.Title; }
            set { title = value; }
        }

        /// <summary> The text shown for the column (027 BIdea's copy header), as Column.DisplayName: its title, else its name. </summary>
        public string DisplayName => string.IsNullOrEmpty(Title) ? Name : Title;

        /// <summary> The column's title as 029's crown copy header names it (Column.Caption is its Title too). </summary>
        public string Caption => Title;

        ///<summary>
        /// 获取当前 SQL 列对应的 <see cref="Column"/> 实例。
        ///</summary>
        ///<value>如果该 SQL 列对应 <see langword="SELECT"/> 子句中子列的列，则返回真实的列对象；否则返回 <see langword="null"/> 值。</value>
        public Column Column
        {
            get { return column; }
            set { column = value; }
        }

        ///<summary>
        /// 获取或设置列的值。
        ///</summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        ///<summary>
        /// 获取该列引用的列的名称。
        ///</summary>
        public string Name { get { return name; } }

        ///<summary>
        /// 获取或设置在 SQL 中的列名或别名。
        ///</summary>
        public string AsName
        {
            get { return asName; }
            set { asName = value; }
        }

        /// <summary> This expression in brackets. </summary>
        public SqlColumn To() => Column.To(this);

        /// <summary>
        /// This expression as the SQL type of T (CAST): Float for double, float and decimal, String
        /// for string, Int otherwise; e.g. (cost / conv).To&lt;double&gt;() keeps the fraction.
        /// </summary>
        public SqlColumn To<T>()
        {
            Type type = typeof(T);
            CastType castType = type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? CastType.Float
                : type == typeof(string) ? CastType.String : CastType.Int;
            return new SqlColumn(SqlFunction.CAST, this, castType);
        }

        /// <summary> ROUND over this expression. </summary>
        public SqlColumn ToRound() => Column.ToRound(this);

        /// <summary>
        /// 当列为实际列时，强制重命名该列在 SQL 中的列名。
        /// </summary>
        /// <param name="name">名称。</param>
        /// <returns>当前对象。</returns>
        /// <summary> SqlColumn.Text("''", "Name") (029 BCrownStyle's lists): the SQL text read under that name. </summary>
        public static SqlColumn Text(string sqlText, string asName) => Column.To(sqlText).As(asName);

        public SqlColumn As(string name)
        {
            AsName = name;
            return this;
        }


        ///<summary>
        /// 设置该列的子列。
        ///</summary>
        ///<param name="item">列。</param>
        public void AddChild(SqlColumn item)
        {
            Chlid = item;
            if (Chlid != null)
            {
                AddTable(item.GetTables().ToArray());
            }
        }

        ///<summary>
        /// 获取根据指定的 SQL 类型和列名样式后的 SQL 列名部分。
        ///</summary>
        /// <param name="dbIndex">如果该列引用了其他数据库，则获取其他数据库的索引。</param>
        ///<param name="nameStyle">列的名称的样式。</param>
        /// <param name="asName">是否追加列别名。</param>
        ///<returns>列的名称文本。</returns>
        public string GetText(DBIndex dbIndex, ColumnNameStyle nameStyle, bool asName)
            => SqlTextBuilder.BuildColumnText(dbIndex, this, nameStyle, asName);

        ///<summary>
        /// 根据字段创建 <see cref="SqlColumn"/> 实例。
        ///</summary>
        ///<param name="column">字段列。</param>
        ///<returns><see cref="SqlColumn"/>。</returns>
        public static implicit operator SqlColumn(Column column)
        {
            return column?.SelectForm ?? new SqlColumn(SqlFunction.NONE, column);
        }

        /// <summary> (Column)sqlColumn: the column it is made of, null for an expression (027 BPlan's word edits). </summary>
        public static explicit operator Column(SqlColumn column) => column?.Column;

        /// <summary> Whether the select column is the given column itself (029 BGroup.Paste skips columns so: item == GroupList.PlanId). </summary>
        public static bool operator ==(SqlColumn sqlColumn, Column column)
            => ReferenceEquals(sqlColumn, null) ? ReferenceEquals(column, null) : !ReferenceEquals(column, null) && ReferenceEquals(sqlColumn.Column, column);

        public static bool operator !=(SqlColumn sqlColumn, Column column) => !(sqlColumn == column);


        ///<summary>
        /// 在该列的右侧添加一个运算列。
        ///</summary>
        private SqlColumn Opertion(Calculate calculate, SqlColumn value)
        {
            value.Calculate = calculate;

            if (this.GetNextColumns().Length == 0)
            {
                this.SetNextColumns(new SqlColumn[] { value });
            }
            else
            {
                // Grows the array by one on each append. Four operations copy arrays of lengths 1,
                // 2 and 3.
                var cs = new SqlColumn[this.GetNextColumns().Length + 1];
                this.GetNextColumns().CopyTo(cs, 0);
                cs[cs.Length - 1] = value;
                this.SetNextColumns(cs);
            }
            // Tables from the right-hand column are merged, but tables from value's own later
            // chain are only included if value already recorded them.
            AddTable(value.tables.ToArray());
            return this;
        }


        ///<summary>
        /// 右侧运算，列 + 列。
        ///</summary>
        public static SqlColumn operator +(SqlColumn column, SqlColumn value) => column.Opertion(Calculate.Plus, value);

        ///<summary>
        /// 右侧运算，列 - 列。
        ///</summary>
        public static SqlColumn operator -(SqlColumn column, SqlColumn value) => column.Opertion(Calculate.Minus, value);


        ///<summary>
        /// 右侧运算，列 * 列。
        ///</summary>
        public static SqlColumn operator *(SqlColumn column, SqlColumn value) => column.Opertion(Calculate.Multiply, value);

        ///<summary>
        /// 右侧运算，列 * 值 (e.g. a ratio in percent: column * 100).
        ///</summary>
        public static SqlColumn operator *(SqlColumn column, Value value) => column.Opertion(Calculate.Multiply, Column.ToValue(value));


        ///<summary>
        /// 右侧运算，列 / 列。
        ///</summary>
        public static SqlColumn operator /(SqlColumn column, SqlColumn value) => column.Opertion(Calculate.Divide, value);


        ///<summary>
        /// 右侧运算，列 % 列。
        ///</summary>
        public static SqlColumn operator %(SqlColumn column, SqlColumn value) => column.Opertion(Calculate.Modulo, value);


        ///<summary>
        /// 指定 CaseWhen When Then Else 结构中的 When 。
        ///</summary>
        ///<param name="when">条件参数。</param>
        ///<param name="then">用于处理的列。</param>
        ///<returns>条件与列组成的键值对。</returns>
        public static KeyValuePair<Parameter, SqlColumn> operator &(Parameter when, SqlColumn then)
            => new KeyValuePair<Parameter, SqlColumn>(when, then);
    }
}
