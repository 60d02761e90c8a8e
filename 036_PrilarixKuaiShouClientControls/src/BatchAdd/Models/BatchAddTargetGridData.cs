/*
 * Holds one targeting row of the batch-add grid: a Target package, the auto-target flag, popup
 * data, and the name and type texts, which notify on change. Each row gets a Guid in its
 * constructor, returned by GetKey. GetCopy builds a new row that calls GetCopy on both Target and
 * PopupData.
 */
using Prilarix.Control;
using Prilarix.Common;
using System;
using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models {
    /// <summary>
    /// 定向 明细数据类型
    /// </summary>
    [Serializable]
    public class BatchAddTargetGridData : Prilarix.ExControl.ExGridLiteItem
    {        

        /// <summary>
        /// 弹窗数据类型
        /// </summary>
        public BatchAddTargetPopupData PopupData { get; set; }

        /// <summary>
        /// 定向包
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 是否自动定向
        /// </summary>
        public bool IsAutoTarget { get; set; }

        /// <summary>
        /// 列表中唯一内码
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 定向名称 明细文本
        /// </summary>
        public string TargetName
        {
            get { return targetName; }
            set { targetName = value; NotifyPropertyChanged("TargetName"); }
        }

        /// <summary>
        /// 定向类型 明细文本
        /// </summary>
        public string TargetType
        {
            get { return targetType; }
            set { targetType = value; NotifyPropertyChanged("TargetType"); }
        }

        string targetName;
        string targetType;




        /// <summary>
        /// 获取KEY值
        /// </summary>
        /// <returns>System.String.</returns>
        public override string GetKey()
        {
            // The key is the constructor's Guid, so rows with equal TargetName values still get
            // distinct keys.
            return Guid;
        }

        public BatchAddTargetGridData GetCopy()
        {
            // Target and PopupData must both be non-null, since GetCopy is called on each. The row
            // gets a new Guid from its constructor. BatchAddTargetPopupData.GetCopy keeps the
            // popup's own Guid, so the copied row has a new key but popup data with the original's
            // Guid.
            return new BatchAddTargetGridData()
            {
                PopupData = this.PopupData.GetCopy(),
                Target = this.Target.GetCopy(),
                IsAutoTarget = this.IsAutoTarget,
                TargetName = this.TargetName,
                TargetType = this.TargetType
            };
        }

        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddTargetGridData()
        {
            Guid = MyGuid.NewGuid();
        }
    }
}
