using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using System;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    /// <summary>
    /// 定向类型 弹窗数据
    /// </summary>
    [Serializable]
    public class BatchAddTargetPopupData
    {


        /// <summary>
        /// GUID
        /// </summary>
        public String Guid { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 定向包
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 是否自动定向
        /// </summary>
        public bool IsAutoTarget { get; set; }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns>BatchAddTargetPopupData.</returns>
        public BatchAddTargetPopupData GetCopy()
        {
            // Unlike the grid rows, this copy keeps the same Guid, so the original and the copy
            // compare as the same popup entry. Target must be non-null, or this throws.
            return new BatchAddTargetPopupData()
            {
                Guid = this.Guid,
                Name = this.Name,
                Target = this.Target.GetCopy(),
                IsAutoTarget = this.IsAutoTarget
            };
        }

        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddTargetPopupData()
        {
            // A new popup gets its own Guid, but GetCopy then overwrites it with the source's
            // value.
            Guid = MyGuid.NewGuid();
        }
    }
}
