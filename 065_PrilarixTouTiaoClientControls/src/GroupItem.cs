// Written because GroupControl's grid reads its rows as a GroupItem that no part holds (RULINGS 5): the
// group row with only the members GroupControl and its view read, in the form of the plan row (PlanItem).
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// One row of the group grid (CreateCommand: the group table with its report statistics and
    /// negative words). The key is account and group id.
    /// </summary>
    public class GroupItem : ExGridDataItem
    {
        private static Prilarix.Data.V3.Toutiao.Group Group => Prilarix.Data.V3.TouTiao.Group;
        private static Prilarix.Data.V3.Toutiao.GroupList GroupList => Prilarix.Data.V3.TouTiao.GroupList;

        public override string GetKey()
        {
            return accountid + "_" + groupid;
        }

        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// 组ID: the first element of the row key, as PlanItem's plan id.
        /// </summary>
        public long groupid
        {
            get { return MyConvert.ToLong(Key[0]); }
        }

        public string groupname
        {
            get
            {
                object value = this[GroupList.GroupName];
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// 预算; -1 when the row has none, as PlanItem.vbudget.
        /// </summary>
        public double vbudget
        {
            get
            {
                object value = this[Group.Budget];
                return value == null ? -1 : MyConvert.ToDouble(value);
            }
        }

        public int vpause
        {
            get { return MyConvert.ToInt(this[Group.Pause], 0); }
        }
    }
}
