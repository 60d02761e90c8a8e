using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using QuaveNor.Ellanix.V4;
using Prilarix.QianChuan.Helper;

namespace Prilarix.QianChuan.Bll
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    /// <summary>
    /// 计划组 (the group reads the client's left tree makes; written from its caller, in the form of
    /// BPlan.LeftTreeSelect)
    /// </summary>
    public class BGroup
    {
        /// <summary>
        /// Selects Group columns (and GroupList columns, such as GroupName) for every group of the
        /// account's database; the inner join on GroupId lets the columns come from either table.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] columns)
        {
            var cmd = QianChuan.Group.Select(columns);
            cmd.InnerJoin(QianChuan.GroupList,
                 new ColumnPair(QianChuan.Group.GroupId, QianChuan.GroupList.GroupId));
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// The group grid's columns (GroupControl), keyed by lower-case column name as its column
        /// configuration looks them up: the group's own columns, then the statistics its select joins.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new List<SqlColumn>
        {
            QianChuan.Group.GroupId,
            QianChuan.Group.Name,
            QianChuan.Group.Budget,
            QianChuan.Group.BudgetMode,
            QianChuan.Group.Status,
            QianChuan.Group.MarketingGoal,
            QianChuan.Group.MarketingScene,
            QianChuan.Group.CreateDate,
            QianChuan.GroupReportStatis.Display,
            QianChuan.GroupReportStatis.Click,
            QianChuan.GroupReportStatis.Cost,
            QianChuan.GroupReportStatis.CTR,
            QianChuan.GroupReportStatis.CPC,
            QianChuan.GroupReportStatis.CPM,
            QianChuan.GroupReportStatis.Conv,
            QianChuan.GroupReportStatis.ConvCost,
            QianChuan.GroupReportStatis.ConvRatio,
        }.ToDictionary(c => c.Name.ToLower());

        /// <summary>
        /// The columns of the group daily report export (ExportHelper), in BPlan's form: the day,
        /// the account and group, then the statistics.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            QianChuan.GroupReport.Day,
            QianChuan.Account.AccountId,
            QianChuan.Account.AccountName,
            QianChuan.GroupList.GroupId,
            QianChuan.GroupList.GroupName,
            QianChuan.GroupReportStatis.Display,
            QianChuan.GroupReportStatis.Click,
            QianChuan.GroupReportStatis.Cost,
            QianChuan.GroupReportStatis.CTR,
            QianChuan.GroupReportStatis.CPC,
            QianChuan.GroupReportStatis.CPM,
            QianChuan.GroupReportStatis.Conv,
            QianChuan.GroupReportStatis.ConvCost,
            QianChuan.GroupReportStatis.ConvRatio,
        };

        /// <summary>
        /// 获取计划组报表信息 (the group's report rows for the days, as BPlan.GetPlanReport does for plans)
        /// </summary>
        public static DataReader GetGroupReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                return new DataReader();
            }
            int startdate = Tools.GetDay(bdate);
            int enddate = Tools.GetDay(edate);
            var values = new List<Value>();
            foreach (var key in itemKey.keys)
            {
                values.Add(key);
            }
            var builder = new WhereBuilder();
            builder.And(QianChuan.GroupList.GroupId == values.ToArray() &
                QianChuan.GroupReport.Day >= startdate & QianChuan.GroupReport.Day <= enddate);
            var cmd = QianChuan.GroupList.Select(columns);
            cmd.WhereBuilder = builder;
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), cmd);
        }
    }
}
