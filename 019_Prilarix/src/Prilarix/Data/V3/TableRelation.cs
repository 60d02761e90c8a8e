/*
 * Holds a join between two Table objects, stored in an order fixed by their unique ids so the same
 * pair given either way round is stored the same way. Join conditions are column pairs, which
 * BuildJoinClause turns into an "on ... and ..." text. Each column in that text is qualified by
 * its table's alias or raw name. Equals and GetHashCode use the two tables and the pair sequence,
 * not the relation name. GetOtherTable and IncludesTable match tables by reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 表之间的连接关系
    /// </summary>
    public class TableRelation
    {
        /// <summary>
        /// Set only by the join-text constructor; the column-pair constructor leaves it null.
        /// </summary>
        private readonly string _relationName;
        private readonly Table _table1;
        private readonly Table _table2;
        private readonly ColumnPair[] _relation;

        /// <summary>
        /// 获取指定SqlColumn的真实列名，如果是函数或者计算不会加上表名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateSqlColumn(SqlColumn c)
        {
            // Columns with no bound table are written without a qualifier: literal values as their
            // ToString text, functions and other expressions by Name.
            if (ReferenceEquals(c.Column, null) || c.Column.Table == null)
            {
                if (c.Function == SqlFunction.Value)
                {
                    return c.Value.ToString();
                }

                return c.Name;
            }

            Table table = c.Column.Table;
            // The alias is preferred; the raw table name is used only when the alias is null or
            // empty.
            string tableName = string.IsNullOrEmpty(table.GetRawAsName()) ? table.GetRawTableName() : table.GetRawAsName();
            string middle = " . ";//表名分割符
            // For alias t1 and column id, this yields "t1 . id".
            return tableName + middle + c.Name;
        }

        /// <summary>
        /// 构造一个表与表之间的连接关系
        /// </summary>
        /// <param name="table1">表1</param>
        /// <param name="table2">表2</param>
        /// <param name="joinOnText">连接条件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TableRelation(Table table1, Table table2, string joinOnText)
        {
            {
                // The table with the smaller id is stored first. For ids 7 and 3, _table1 is the
                // table with id 3, and equal ids put table2 first.
                if (table1.GetUniqueId() < table2.GetUniqueId())
                {
                    _table1 = table1;
                    _table2 = table2;
                }
                else
                {
                    _table1 = table2;
                    _table2 = table1;
                }

                // This constructor has no column pairs, so the join text itself names the relation.
                _relation = new ColumnPair[0];
                // FirstTable and SecondTable are read after ordering, so tables with ids 3 and 7
                // give "3 . 7 " followed by the join text, whatever order the arguments came in.
                _relationName = FirstTable().GetUniqueId() + " . " + SecondTable().GetUniqueId() + " " + joinOnText;
            }
        }

        /// <summary>
        /// 构造一个表与表之间的连接关系
        /// </summary>
        /// <param name="table1">表1</param>
        /// <param name="table2">表2</param>
        /// <param name="relation">连接条件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableRelation(Table table1, Table table2, params ColumnPair[] relation)
        {
            {
                if (table1.GetUniqueId() < table2.GetUniqueId())
                {
                    _table1 = table1;
                    _table2 = table2;
                }
                else
                {
                    _table1 = table2;
                    _table2 = table1;
                }

                // The array is stored as passed, so later changes to the caller's array also
                // change this relation.
                _relation = relation;
            }
        }

        /// <summary>
        /// 表1实例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal Table FirstTable()
        {
            return _table1;
        }

        /// <summary>
        /// 表2实例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal Table SecondTable()
        {
            return _table2;
        }

        /// <summary>
        /// 两张表之间的关系，查询参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal ColumnPair[] ColumnPairs()
        {
            return _relation;
        }

        /// <summary>
        /// 创建连接关系的文本表达
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildJoinClause()
        {
            string str = "";
            foreach (ColumnPair columnPair in ColumnPairs())
            {
                // Each pair adds " and A = B", so the text always begins with " and".
                str = str + " and " + CreateSqlColumn(columnPair.ColumnA) + " = " + CreateSqlColumn(columnPair.ColumnB);
            }

            if (!string.IsNullOrEmpty(str))
            {
                // Substring(4) removes the leading " and" but keeps its trailing space. One pair
                // therefore gives "on  A = B" with two spaces, and no pairs give an empty string.
                str = "on " + str.Substring(4);
            }

            return str;
        }

        /// <summary>
        /// 获取关系中与该表相关的另外一张表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Table GetOtherTable(Table target)
        {
            // A table that is not in the relation also falls through and gets FirstTable back.
            if (ReferenceEquals(FirstTable(), target))
            {
                return SecondTable();
            }

            return FirstTable();
        }

        /// <summary>
        /// 判读该关系是否与该表相关
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IncludesTable(Table table)
        {
            if (ReferenceEquals(FirstTable(), table))
            {
                return true;
            }

            if (ReferenceEquals(SecondTable(), table))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 该示例是否相同
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            TableRelation relation = obj as TableRelation;
            if (relation == null)
            {
                return false;
            }

            // Tables are compared by reference; two distinct Table objects with the same content
            // do not match.
            if (!ReferenceEquals(FirstTable(), relation.FirstTable()))
            {
                return false;
            }

            if (!ReferenceEquals(SecondTable(), relation.SecondTable()))
            {
                return false;
            }

            if (ColumnPairs().Length != relation.ColumnPairs().Length)
            {
                return false;
            }

            // Pairs are compared position by position, so the same pairs listed in a different
            // order are not equal.
            for (int i = 0; i < ColumnPairs().Length; i++)
            {
                if (!ColumnPairs()[i].Equals(relation.ColumnPairs()[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 求Hash値
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // The pairs are hashed element by element, matching how Equals compares them.
            int hash = (((unchecked(-271124368 * -1521134295) + EqualityComparer<Table>.Default.GetHashCode(FirstTable())) * -1521134295) + EqualityComparer<Table>.Default.GetHashCode(SecondTable())) * -1521134295;
            foreach (ColumnPair pair in ColumnPairs())
            {
                // Multiplying before each addition makes the hash depend on pair order, matching
                // Equals; unchecked lets the product wrap instead of throwing.
                hash = unchecked(hash * -1521134295 + EqualityComparer<ColumnPair>.Default.GetHashCode(pair));
            }

            return hash;
        }
    }
}
