/*
 * Grid row that names a targeting configuration and shows its selected-count text, with a key
 * generated for each instance. Copy duplicates the Targeting through its own Copy and keeps the
 * name and count.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量添加推广计划，推广组定向
    /// </summary>
    [Serializable]
    public class BatchAddRuleTargetGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        private string _id;
        public string Guid
        {
            get { return _id; }
        }

        /// <summary>
        /// 获取唯一值
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            return Guid;
        }

        /// <summary>
        /// 定向名称
        /// </summary>
        public string TargetName { get; set; }
        /// <summary>
        /// 已选数量
        /// </summary>
        public string Count { get; set; }
        /// <summary>
        /// 定向配置
        /// </summary>
        public Targeting Targeting { get; set; }

        public BatchAddRuleTargetGridItem Copy()
        {
            // Targeting is dereferenced without a check, so it must be non-null here. The new row
            // gets a new key from the constructor.
            return new BatchAddRuleTargetGridItem()
            {
                Targeting = this.Targeting.Copy(),
                Count = this.Count,
                TargetName = this.TargetName
            };
        }

        public BatchAddRuleTargetGridItem()
        {
            // Gives each row its own key, which GetKey returns, so copies never share a key with
            // their source.
            _id = MyGuid.NewGuid();
        }
    }
}
