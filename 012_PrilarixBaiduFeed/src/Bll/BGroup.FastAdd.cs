using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.BaiduFeed;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// 013 FastAdd's row repair: the plan's group of that name (as SelectIdByName finds it) with
        /// its bid type, or null when the plan holds none.
        /// </summary>
        public static GroupEdit SelectByName(long accId, long planId, string groupname)
        {
            DBIndex dBIndex = DBKeyHelper.GetTableIndex(9, accId);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(GroupList.GroupName == groupname);
            whereBuilder.And(GroupList.PlanId == planId);
            Command command = Group.Table.Select(Group.GroupId, Group.Bidtype);
            command.InnerJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(Group.GroupId, GroupList.GroupId) });
            command.WhereBuilder = whereBuilder;
            var row = command.ExecuteDataReader(dBIndex)?.Read()?.FirstOrDefault();
            if (row == null)
                return null;
            return new GroupEdit
            {
                GroupId = MyConvert.ToLong(row.Value[Group.GroupId], 0),
                PlanId = planId,
                GroupName = groupname,
                Bidtype = MyConvert.ToInt(row.Value[Group.Bidtype], 0),
            };
        }
    }
}
