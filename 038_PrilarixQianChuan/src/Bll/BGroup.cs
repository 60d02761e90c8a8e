using Prilarix.Data.V3;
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
    }
}
