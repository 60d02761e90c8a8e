/*
 * Decides whether statistics for a report table need to be added: GetDate joins the table's
 * insert, update and delete timestamps for a database index with the query month into a key, then
 * compares it with the entry stored in _nameMap under that index's name.
 */
using System;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 统计名单表
    /// </summary>
    public partial class TableReportStatis:Table
    {

        /// <summary>
        /// 统计中的查询时间
        /// </summary>
        protected MDateInfo SelectDate
        {
            get { return MDate; }
            set { MDate = value; }
        }

        /// <summary>
        /// 数据库中
        /// </summary>
        protected SelectState GetDate(TableReport table, DBIndex dbIndex, out string key)
        {
            // Callers receive an empty key when no query month is set.
            key = string.Empty;
            if (SelectDate == null)
            {
                return SelectState.未设置;
            }
            key = table.GetInsertedTimeStamp(dbIndex).ToString() + "_" 
                + table.GetUpdatedTimeStamp(dbIndex).ToString() + "_" 
                + table.GetDeletedTimeStamp(dbIndex).ToString() + "当月:" + SelectDate.ToString()
                ;
            // An identical stored key returns 不需要; a missing or different entry returns 需要添加.
            if(_nameMap.TryGetValue(dbIndex.ToString(), out string value))
            {
                if(value == key)
                {
                    return SelectState.不需要;
                }
            }
            return SelectState.需要添加;
        }

        /// <summary>
        /// The base version performs no query and returns 未设置; being virtual, subclasses can
        /// override it.
        /// </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState.未设置;
        }
    }
}
