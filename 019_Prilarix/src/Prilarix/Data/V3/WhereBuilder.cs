using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 查询条件组装类
    /// </summary>
    public class WhereBuilder
    {
        /// <summary>
        /// where列表数组
        /// </summary>
        private readonly List<WhereJoin> _wheres;
        /// <summary>
        /// 构造函数
        /// </summary>
        public WhereBuilder()
        {
            // Entries keep insertion order, and rendering depends on it: the first entry is
            // written without its connector and the rest are prefixed with " and " or " or ".
            this._wheres = new List<WhereJoin>();
        }

        /// <summary> The condition of one parameter (new WhereBuilder(column == value), 029 BIdea.Paste), as the implicit form builds it. </summary>
        public WhereBuilder(Parameter parameter) : this()
        {
            And(parameter);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="whereJoins">条件组</param>
        internal WhereBuilder( WhereJoin[] whereJoins )
        {
            this._wheres = new List<WhereJoin>();
            // Only the list is new; the WhereJoin entries are shared with the source builder
            // rather than cloned.
            this._wheres.AddRange( whereJoins );
        }
        /// <summary>
        /// 获取条件组的索引列表
        /// </summary>
        /// <returns>条件组的索引列表</returns>
        internal List<WhereJoin> GetJoins()
        {
            // Returns the live list, so callers that change it change this builder.
            return this._wheres;
        }

        /// <summary>
        /// 条件数量
        /// </summary>
        public int WhereCount
        {
            get
            {
                if ( this._wheres == null ) return 0;
                return this._wheres.Count;
            }
        }
        /// <summary>
        /// 条件数量
        /// </summary>
        public int Count
        {
            get
            {
                if ( this._wheres == null ) return 0;
                return this._wheres.Count;
            }
        }

        /// <summary>
        /// 并且连接一个条件
        /// </summary>
        /// <param name="where">条件</param>
        public void And( Parameter where )
        {
            if ( where == null ) return;
            _wheres.Add( new WhereJoin( true, where ) );
        }
        // 027 BKeyword.WordEdit's cmd.WhereBuilder.Add(column, id): the column equals the value, joined by And.
        public void Add( Column column, Value value ) => And( column == value );
        /// <summary>
        /// 并且连接一组条件
        /// </summary>
        /// <param name="wheres">条件组</param>
        public void And( WhereBuilder wheres )
        {
            if ( wheres == null ) return;
            _wheres.Add( new WhereJoin( true, wheres ) );
        }
        /// <summary>
        /// 或者连接一个条件
        /// </summary>
        /// <param name="where">条件</param>
        public void Or( Parameter where )
        {
            if ( where == null ) return;
            _wheres.Add( new WhereJoin( false, where ) );
        }
        /// <summary>
        /// 或者连接一组条件
        /// </summary>
        /// <param name="wheres">条件组</param>
        public void Or( WhereBuilder wheres )
        {
            if ( wheres == null ) return;
            _wheres.Add( new WhereJoin( false, wheres ) );
        }
        /// <summary>
        /// The form 065's target package list calls (where.Condition(test, () => where.And(...))): the
        /// given additions run only when the test holds.
        /// </summary>
        public void Condition( bool condition, Action add )
        {
            if ( condition ) add();
        }
        /// <summary>
        /// 是否存在、指定条件的记录
        /// </summary>
        /// <param name="command">子查询</param>
        public void Exists( Command command )
        {
            // Exists and NotExists always join with AND; there is no OR form of either.
            Parameter where = new Parameter( Column.All, Operator.Exists, command );
            _wheres.Add( new WhereJoin( true, where ) );
        }
        /// <summary>
        /// 是否存在、不满足指定条件的记录
        /// </summary>
        /// <param name="command">子查询</param>
        public void NotExists( Command command )
        {
            Parameter where = new Parameter( Column.All, Operator.NotExists, command );
            _wheres.Add( new WhereJoin( true, where ) );
        }

        /// <summary>
        /// 获取涉及的表格
        /// </summary>
        /// <returns>表格</returns>
        internal IEnumerable<Table> GetTables()
        {
            foreach ( WhereJoin whereJoin in _wheres )
                foreach ( Table item in whereJoin.GetTables() )
                    yield return item;
            // Tables are yielded once per condition, so a table used twice appears twice.
            yield break;
        }

        #region ToString
        /// <summary>
        /// 将Where条件组按照指定的数据库参数显示
        /// </summary>
        /// <param name="dbIndex">数据库参数</param>
        /// <returns>Where子句</returns>
        public string GetText( DBIndex dbIndex, ColumnNameStyle nameStyle )
        {
            // The clause is appended straight after the table text, and the first condition has
            // no leading connector, so "where" carries a space on both sides.
            string text = GetTextChlid( dbIndex, nameStyle );
            if ( !string.IsNullOrEmpty( text ) )
                return " where " + text;
            else
                return string.Empty;
        }

        /// <summary>
        /// 将Where条件组按照指定的数据库参数显示
        /// </summary>
        /// <param name="dbIndex">数据库参数</param>
        /// <returns>Where子句</returns>
        public string GetTextChlid( DBIndex dbIndex, ColumnNameStyle nameStyle )
        {
            // An empty builder renders as an empty string, which makes GetText omit the where
            // keyword entirely.
            if ( _wheres.Count <= 0 ) return string.Empty;
            string sql = null;
            for ( int i = 0; i < _wheres.Count; i++ )
                sql += _wheres[ i ].GetText( dbIndex, nameStyle, i == 0 ? false : true );
            return sql;
        }

        /// <summary>
        /// 拷贝当前条件
        /// </summary>
        /// <returns>条件组</returns>
        public WhereBuilder Copy()
        {
            // The list is copied, but the nested builders inside it stay shared with the original.
            return new WhereBuilder( this._wheres.ToArray() );
        }

        /// <summary>
        /// 添加逻辑并且
        /// </summary>
        /// <param name="builder">条件</param>
        /// <param name="where">条件</param>
        /// <returns>条件组</returns>
        public static WhereBuilder operator &( WhereBuilder builder, WhereBuilder where )
        {
            // Changes and returns the left operand itself, so a & b also changes a.
            builder.And( where );
            return builder;
        }
        /// <summary>
        /// 添加逻辑",或"
        /// </summary>
        /// <param name="builder">条件</param>
        /// <param name="where">条件</param>
        /// <returns>条件组</returns>
        public static WhereBuilder operator |( WhereBuilder builder, WhereBuilder where )
        {
            // A null right operand is ignored, leaving the left operand unchanged.
            builder.Or( where );
            return builder;
        }
        #endregion
    }
}
