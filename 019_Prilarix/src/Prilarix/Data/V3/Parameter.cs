/*
 * Models one SQL WHERE condition and renders it as text. The condition compares a column with
 * literal values, with a second column, or with a subquery Command, and whichever constructor is
 * used decides which of those is set. ToSqlCondition builds the column name in the requested
 * style, then picks a branch. It checks for an empty column name first, then for null Values or a
 * set Column2, then for the number of values. The & and | operators and the implicit conversion
 * fold parameters into a WhereBuilder, and two static helpers map status and type enums to stored
 * strings.
 */
using System;
using SqlGeneration;

namespace Prilarix.Data.V3
{
    public class Parameter
    {
        /// <summary>
        /// Leaves Values null; that null is what routes ToSqlCondition into the subquery branch,
        /// where only In and NotIn (or, with an empty column name, Exists and NotExists) produce
        /// text.
        /// </summary>
        public Parameter(Column column, Operator oper, Command command)
        {
            this.Column = column;
            this.Oper = oper;
            this.Command = command;
        }
        /// <summary>
        /// Values is set to an empty array so FirstValue returns Value.Null instead of indexing
        /// past the end. The non-null Column2 sends ToSqlCondition to the column-to-column branch.
        /// </summary>
        public Parameter(Column column, Operator oper, Column column2)
        {
            this.Column = column;
            this.Oper = oper;
            this.Column2 = column2;
            this.Values = new Value[] { };
        }
        // 013 ModuleImageSelector compares a column with one value under an operator: that value alone.
        public Parameter(Column column, Operator oper, Value value) : this(column, oper, new[] { value }) { }

        /// <summary>
        /// The array is kept as passed. One element goes through the single-value operators; two or
        /// more go through the IN lists or the LIKE chains.
        /// </summary>
        public Parameter(Column column, Operator oper, Value[] values)
        {
            this.Column = column;
            this.Oper = oper;
            this.Values = values;
        }
        /// <summary>
        /// new Parameter(column, value), the form 029's crown Bll calls: the same parameter as column == value.
        /// </summary>
        public Parameter(Column column, Value value) : this(column, value.GetIsNull() ? Operator.IsNull : Operator.Equal, new[] { value })
        {
        }

        /// <summary> new Parameter(name, value) (029 BGroup.WordEdit): the value that a "$name$" placeholder takes in Table.UpdatePart. </summary>
        public Parameter(string name, Value value) : this(new Column(name), value) { }

        internal Table GetTable()
        {
            return Column.Table;
        }

        /// <summary>
        /// These table and key checks all delegate to Column, so they look only at the left-hand
        /// column; Column2 and Command are never consulted.
        /// </summary>
        internal bool MatchesTable(Table o)
        {
            return Column.Corresponding(o);
        }

        internal bool MatchesKey(DBKey key)
        {
            return Column.Corresponding(key);
        }

        internal bool ContainsKeyOnTable(DBKey key,Table table)
        {
            return Column.Contains(key, table);
        }
        #region 属性
        /// <summary>
        /// An empty Values, as the column-to-column constructor leaves it, yields Value.Null.
        /// </summary>
        internal Value FirstValue() => Values.Length > 0 ? Values[0] : Value.Null;
        /// <summary> The value a column takes in Insert/Update: the first value. </summary>
        internal Value Value => FirstValue();
        /// <summary> Whether the parameter's column belongs to this database and table. </summary>
        internal bool IsTestPass(DBIndex dbIndex, Table table) => ContainsKeyOnTable(dbIndex, table);
        public Operator Oper { get; }
        public Column Column { get; }
        /// <summary> The name of the parameter's column, as the Bll finds a parameter by column name. </summary>
        public string Name => Column?.Name;
        /// <summary> The same name under the spelling the HuiChuan import uses. </summary>
        public string ColumnName => Column?.Name;
        // parameter.Order (032 BSEMSeniorIosApp's GetParameterValue): the position of its column in the table.
        public int Order => Column?.Ordinal ?? -1;
        /// <summary>
        /// The only property with a public setter, so callers can swap the values after
        /// construction. Setting it to null on a plain value parameter makes ToSqlCondition return
        /// an empty string, because neither Command nor Column2 is set.
        /// </summary>
        public Value[] Values { get; set; }
        /// <summary>
        /// Command and Column2 can only be set through the constructors and are read only by
        /// ToSqlCondition.
        /// </summary>
        private Command Command { get; }
        private Column Column2 { get; }
        #endregion
        /// <summary>
        /// Builds the left-hand name first. Name and AsName give the bare column name, while
        /// TableName and AsTableName prefix the raw table name or alias. For example, TableName
        /// style with table "T" and column "Age" gives "T.Age". Without a table, the bare name is
        /// used in every style.
        /// </summary>
        internal string ToSqlCondition(DBIndex dbIndex, ColumnNameStyle columnNameStyle)
        {
            string colName = string.Empty;
            switch (columnNameStyle)
            {
                case ColumnNameStyle.Name:
                case ColumnNameStyle.AsName:
                    colName = Column.Name;
                    break;
                case ColumnNameStyle.TableName:
                    colName = GetTable() != null ? GetTable().GetRawTableName() + "." + Column.Name : Column.Name;
                    break;
                case ColumnNameStyle.AsTableName:
                    colName = GetTable() != null ? GetTable().GetRawAsName() + "." + Column.Name : Column.Name;
                    break;
            }
            // An empty name, including from an unlisted naming style, means no left-hand side.
            // Only EXISTS or NOT EXISTS over a Command can still render; anything else returns an
            // empty string.
            if (string.IsNullOrEmpty(colName))
            {
                if (Command != null)
                {
                    switch (this.Oper)
                    {
                        case Operator.Exists:
                            // The subquery text comes from the SqlTextBuilder manager for
                            // dbIndex.SQLType, so its dialect follows the database the condition
                            // is built for.
                            return "EXISTS (" + SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Select(dbIndex, Command) + ")";
                        case Operator.NotExists:
                            return "NOT EXISTS (" + SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Select(dbIndex, Command) + ")";
                    }
                }
                return string.Empty;
            }
            // Subquery and column-to-column parameters are handled here, before any access to
            // Values.Length, which would fail on the null Values a Command parameter carries.
            if (this.Values == null || !ReferenceEquals(this.Column2, null))
            {
                // Command is tested before Column2. Operators other than In and NotIn fall through
                // to an empty string.
                if (Command != null)
                {
                    switch (this.Oper)
                    {
                        case Operator.In:
                            return colName + " IN (" + SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Select(dbIndex, Command) + ")";
                        case Operator.NotIn:
                            return colName + " NOT IN (" + SqlTextBuilder.ManagerFor(dbIndex.SQLType).GetText_Select(dbIndex, Command) + ")";
                    }
                }
                else if (!ReferenceEquals(this.Column2, null))
                {
                    // The right-hand column is qualified in the same style as the left, so both
                    // sides match, for example "A.Id=B.AId".
                    string colName2 = string.Empty;
                    switch (columnNameStyle)
                    {
                        case ColumnNameStyle.Name:
                        case ColumnNameStyle.AsName:
                            colName2 = this.Column2.Name;
                            break;
                        case ColumnNameStyle.TableName:
                            colName2 = this.Column2.Table != null ? this.Column2.Table.GetRawTableName() + "." + this.Column2.Name : this.Column2.Name;
                            break;
                        case ColumnNameStyle.AsTableName:
                            colName2 = this.Column2.Table != null ? this.Column2.Table.GetRawAsName() + "." + this.Column2.Name : this.Column2.Name;
                            break;
                    }
                    // Only Equal and UnEqual compare two columns; the operator is written with no
                    // surrounding spaces.
                    switch (this.Oper)
                    {
                        case Operator.Equal:
                            return colName + "=" + colName2;
                        case Operator.UnEqual:
                            return colName + "<>" + colName2;
                    }
                }
                return string.Empty;
            }
            // A single value is concatenated through its ToString without added quoting, except
            // for LIKE. Equal on a value whose text is 5 gives "Age=5". In and NotIn with one
            // value collapse to "=" and "<>".
            if (this.Values.Length == 1)
            {
                switch (this.Oper)
                {
                    // The value is ignored here. The (Column, Value) constructor picks IsNull when
                    // value.GetIsNull() is true, so a null value becomes "col IS NULL" rather than
                    // "col=NULL".
                    case Operator.IsNull:
                        return colName + " IS NULL";
                    case Operator.IsNotNull:
                        return colName + " IS NOT NULL";
                    case Operator.In:
                    case Operator.Equal:
                        return colName + "=" + Values[0];
                    case Operator.NotIn:
                    case Operator.UnEqual:
                        return colName + "<>" + Values[0];
                    case Operator.Greater:
                        return colName + ">" + Values[0];
                    case Operator.Lesser:
                        return colName + "<" + Values[0];
                    case Operator.GreaterEqual:
                        return colName + ">=" + Values[0];
                    case Operator.LesserEqual:
                        return colName + "<=" + Values[0];
                    // Nothing is inserted between the column and the value, so the value's text
                    // supplies the whole BETWEEN part, leading space included; UnBetween adds only
                    // " NOT ".
                    case Operator.Between:
                        return colName + Values[0];
                    case Operator.UnBetween:
                        return colName + " NOT " + Values[0];
                    case Operator.Like:
                        // Text that already starts with a single quote is taken as a ready
                        // literal; anything else is quoted by QuoteText, so abc% becomes 'abc%'.
                        if (Values[0].ToString().StartsWith("\'"))
                        {
                            return colName + " LIKE " + Values[0];
                        }
                        return colName + " LIKE " + QuoteText(Values[0]);
                    case Operator.NotLike:
                        if (Values[0].ToString().StartsWith("\'"))
                        {
                            return colName + " NOT LIKE " + Values[0];
                        }
                        return colName + " NOT LIKE " + QuoteText(Values[0]);
                }
                return string.Empty;
            }
            // With several values, Equal and In become a comma-joined list, so values 1, 2 and 3
            // give "Id IN (1,2,3)". Comparison operators such as Greater have no multi-value form
            // and yield an empty string.
            switch (this.Oper)
            {
                case Operator.In:
                case Operator.Equal:
                    return colName + " IN (" + string.Join(",", this.Values) + ")";
                case Operator.NotIn:
                case Operator.UnEqual:
                    return colName + " NOT IN (" + string.Join(",", this.Values) + ")";
                case Operator.Like:
                    {
                        // The patterns are joined with OR and wrapped in parentheses so they act
                        // as one term beside other ANDed conditions, for example "(Name LIKE 'a%'
                        // OR Name LIKE 'b%')". The n-is-empty test keeps the separator off the
                        // first term.
                        string n = string.Empty;
                        for (int i = 0; i < Values.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(n))
                            {
                                n += " OR ";
                            }
                            if (Values[i].ToString().StartsWith("\'"))
                            {
                                n += colName + " LIKE " + Values[i];
                            }
                            else
                            {
                                n += colName + " LIKE " + QuoteText(Values[i]);
                            }
                        }
                        return "(" + n + ")";
                    }
                case Operator.NotLike:
                    {
                        // NotLike joins its terms with AND, so a row passes only if it matches
                        // none of the patterns.
                        string n = string.Empty;
                        for (int i = 0; i < Values.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(n))
                            {
                                n += " AND ";
                            }
                            if (Values[i].ToString().StartsWith("\'"))
                            {
                                n += colName + " NOT LIKE " + Values[i];
                            }
                            else
                            {
                                n += colName + " NOT LIKE " + QuoteText(Values[i]);
                            }
                        }
                        return "(" + n + ")";
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// A null value gives ''. Embedded single quotes are doubled, so O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string QuoteText(Value value)
        {
            string text = value == null ? string.Empty : value.ToString();
            return "\'" + (text ?? string.Empty).Replace("\'", "\'\'") + "\'";
        }

        /// <summary>
        /// Creates a fresh builder ANDing both sides. In a &amp; b &amp; c, the first &amp;
        /// produces a WhereBuilder and the second uses the builder overload below, so one builder
        /// collects all three.
        /// </summary>
        public static WhereBuilder operator &(Parameter parameter, Parameter parameter2)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(parameter);
            whereBuilder.And(parameter2);
            return whereBuilder;
        }
        /// <summary>
        /// If either side is null, the other side is returned; a lone parameter is converted
        /// through the implicit operator, and null &amp; null gives null. Otherwise the builder is
        /// changed in place and returned.
        /// </summary>
        public static WhereBuilder operator &(WhereBuilder builder, Parameter parameter)
        {
            if (builder == null)
            {
                return parameter;
            }
            if (parameter == null)
            {
                return builder;
            }
            builder.And(parameter);
            return builder;
        }
        /// <summary>
        /// Same shape as the AND pair, but both parameters are added through Or.
        /// </summary>
        public static WhereBuilder operator |(Parameter parameter, Parameter parameter2)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.Or(parameter);
            whereBuilder.Or(parameter2);
            return whereBuilder;
        }
        /// <summary>
        /// Null handling mirrors the AND overload: a missing side returns the other unchanged, and
        /// the existing builder is extended in place.
        /// </summary>
        public static WhereBuilder operator |(WhereBuilder builder, Parameter parameter)
        {
            if (builder == null)
            {
                return parameter;
            }
            if (parameter == null)
            {
                return builder;
            }
            builder.Or(parameter);
            return builder;
        }

        /// <summary>
        /// A null parameter converts to a null builder, which is what lets the null checks in the
        /// &amp; and | overloads return the other side.
        /// </summary>
        public static implicit operator WhereBuilder(Parameter value)
        {
            if (value == null)
                return null;

            WhereBuilder builder = new WhereBuilder();
            builder.And(value);
            return builder;
        }

        /// <summary>
        /// The Status value a material row stores for an ad status, in the words the 360 Fengwu
        /// rows use (Prilarix.BllSEM DataMethods.FengwuWindows/.FengwuLinks): Effective, Deleted, NoBudget.
        /// </summary>
        public static string AdStatusTypeConvert(Enums.AdStatusType type)
        {
            // Only Deleted and NoBalance have their own strings; every other AdStatusType value
            // falls to "Effective".
            switch (type)
            {
                case Enums.AdStatusType.Deleted:
                    return "Deleted";
                case Enums.AdStatusType.NoBalance:
                    return "NoBudget";
                default:
                    return "Effective";
            }
        }

        /// <summary>
        /// The AdType value a 360 Fengwu row stores for its kind: guides are "program", as the mobile
        /// guide rows (DataMethods.FengwuLinks) write; windows, desktop or mobile, are "window" (one value for
        /// both devices, as the sublink rows write "download" for both).
        /// </summary>
        public static string AdTypeConvert(Enums.AdType type)
        {
            // Only Guides maps to "program"; every other AdType value gives "window".
            switch (type)
            {
                case Enums.AdType.Guides:
                    return "program";
                default:
                    return "window";
            }
        }
    }
}
