/*
 * Base for statistics report tables that work over a chosen date range and the window of equal
 * length just before it. SetDate must run before GetDate, which returns Failed while no range is
 * set. GetDate builds a change key from the source table's insert, update and delete timestamps
 * plus the range, and reports Same when that key equals the stored UpdateKey. ExecuteSelect fails
 * here unless a subclass overrides it.
 */
using Prilarix.Common;
using System;

namespace Prilarix.Data.V3.Kuaishou
{
    public class TableReportStatisBase : TableReportBase
    {
        protected string UpdateKey;
        /// <summary>
        /// Chains to the public constructor with a null name and an empty title.
        /// </summary>
        protected TableReportStatisBase() : this(null, string.Empty) { }
        public TableReportStatisBase(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // The metric columns (virtual: TableReportStatis adds its own; nothing else creates them).
            InitializeAttribute();
        }
        //初始化属性
        protected virtual void InitializeAttribute()
        {
            base.InitializeAttribute();
        }
        //设置统计日期
        protected MDateInfo SelectDate { get; set; }
        //设置统计日期
        public void SetDate(DateTime startDate, DateTime endDate)
        {
            SelectDate = new MDateInfo();
            SelectDate.DayStart = DateTimeHelper.GetDay(startDate);
            SelectDate.DayEnd = DateTimeHelper.GetDay(endDate);
            // The previous window ends the day before the start and spans as many days as the
            // chosen range. For example, start day 100 and end day 106 give DayLastEnd 99 and
            // DayLastStart 99 - 6 = 93.
            SelectDate.DayLastEnd = SelectDate.DayStart - 1;
            SelectDate.DayLastStart = SelectDate.DayLastEnd - (SelectDate.DayEnd - SelectDate.DayStart);
        }
        //更新检查
        protected SelectState GetDate(TableReportBase table, DBIndex dbIndex, out string key)
        {
            // Set before the null check so the out value is defined even when Failed is returned.
            key = string.Empty;
            if (SelectDate == null)
                return SelectState.Failed;
            // Any change to one of the three timestamps or to the selected range yields a
            // different key string.
            key = table.GetInsertedTimeStamp(dbIndex).ToString() + "," + table.GetUpdatedTimeStamp(dbIndex).ToString() + "," + table.GetDeletedTimeStamp(dbIndex).ToString() + "," + SelectDate.ToString();
            if (UpdateKey == key)
                return SelectState.Same;
            return SelectState.Succeed;
        }
        //历史数据
        public virtual SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // Default result for tables that do not override this method.
            return SelectState.Failed;
        }
    }
}
