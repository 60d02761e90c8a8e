/*
 * Grid row that pairs an account with an optional group and carries a key generated once per
 * instance. IsCanEdit is derived from GroupId, and Copy makes a new row with the same account and
 * group fields.
 */
using Prilarix.Common;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    [Serializable]
    public class BatchAddGroupGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        private string _id;

        public string Guid
        {
            get { return _id; }
        }

        public long AccountId { get; set; }

        public string AccountName { get; set; }

        public long? GroupId { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// 获取唯一值
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            return Guid;
        }

        public bool IsCanEdit
        {
            // True when no group is assigned, meaning GroupId is null or 0.
            get { return GroupId == null || GroupId == 0; }
            // The assigned value is ignored. The setter only raises the change notification, so
            // bindings re-read the getter after GroupId changes.
            set { NotifyPropertyChanged("IsCanEdit"); }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public BatchAddGroupGridItem Copy()
        {
            // _id is not copied, so the constructor gives the copy its own key and it becomes a
            // separate grid row.
            return new BatchAddGroupGridItem()
            {
                AccountId = AccountId,
                AccountName = AccountName,
                GroupName = GroupName,
                GroupId = GroupId
            };
        }

        public BatchAddGroupGridItem()
        {
            _id = MyGuid.NewGuid();
        }
    }
}
