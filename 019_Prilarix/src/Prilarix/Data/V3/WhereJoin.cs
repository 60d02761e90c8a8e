/*
 * Holds one entry of a where clause: a connector flag (true for and, false for or) paired with
 * either a single condition or a nested group, and renders that entry as SQL text. The owning
 * builder calls GetText on each entry in order, passing isUse as false only for the first entry,
 * so that one gets no leading connector. A nested group is rendered from its own child text
 * wrapped in parentheses. GetTables walks the condition and any nested group to collect the tables
 * involved.
 */
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 条件查询结构
    /// </summary>
    public class WhereJoin
    {
        /// <summary>
        /// 使用的逻辑连接
        /// </summary>
        private readonly bool _join = true;
        /// <summary>
        /// 条件实体
        /// </summary>
        private readonly Parameter _parameter = null;
        /// <summary>
        /// 子条件
        /// </summary>
        private readonly WhereBuilder _parameters = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="join">逻辑运算</param>
        /// <param name="parameter">参数</param>
        internal WhereJoin( bool join, Parameter parameter )
        {
            this._join = join;
            this._parameter = parameter;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="join">逻辑运算</param>
        /// <param name="parameterBuilder">参数</param>
        internal WhereJoin( bool join, WhereBuilder parameterBuilder )
        {
            this._join = join;
            this._parameters = parameterBuilder;
        }

        /// <summary>
        /// 使用的逻辑连接
        /// </summary>
        internal bool Join
        {
            get { return this._join; }
        }
        /// <summary>
        /// 该条件组的条件
        /// </summary>
        internal Parameter GetParameter()
        {
            return _parameter;
        }
        /// <summary>
        /// 该条件组的子条件
        /// </summary>
        internal WhereBuilder GetNestedBuilder()
        {
            return _parameters;
        }

        /// <summary>
        /// 获取条件语句涉及的数据表格类型
        /// </summary>
        /// <returns>表格类型</returns>
        internal IEnumerable<Table> GetTables()
        {
            // Nested groups are walked recursively, so tables from conditions at any depth are
            // yielded.
            if ( _parameter != null ) yield return _parameter.GetTable();
            if ( _parameters != null )
                foreach ( Table item in _parameters.GetTables() )
                    yield return item;
            yield break;
        }

        #region GetText
        /// <summary>
        /// 将当前条件数组转为指定的数据库支持的SQL子语句
        /// </summary>
        /// <param name="isUse">是否缺省第一个Join</param>
        /// <param name="dbIndex">数据接口参数</param>
        /// <returns>SQL子语句</returns>
        public string GetText( DBIndex dbIndex, ColumnNameStyle nameStyle, bool isUse )
        {
            string sql = string.Empty;

            // Each constructor sets only one of the two, so a null condition means this entry is a
            // nested group.
            if ( _parameter != null )
            {
                if ( _parameter.MatchesKey( dbIndex ) )
                    sql = _parameter.ToSqlCondition( dbIndex, nameStyle );
                // A condition that does not match the index, or yields no text, drops the whole
                // entry, connector included, so no dangling " and " is left behind.
                if ( string.IsNullOrEmpty( sql ) ) return string.Empty;
            }
            else
                sql = @"(" + _parameters.GetTextChlid( dbIndex, nameStyle ) + @")";
            // For entries A (and) and B (or), this gives "A or B"; the first entry's own flag is
            // never used.
            if ( isUse )
                return ( _join ? @" and " : @" or " ) + sql;
            else
                return sql;
        }
        #endregion
    }
}
