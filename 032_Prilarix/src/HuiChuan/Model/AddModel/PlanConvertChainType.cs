/*
 * Holds one item of a plan's conversion chain: its conversion type, pass-through bid, expected
 * cost ratio, ROI target and delivery types. Equals picks which fields to compare from the
 * conversion type, and Copy builds a field-by-field duplicate.
 */
using System;
using System.Runtime;
using System.Security;
using System.Timers;
using System.Web;

namespace Prilarix.HuiChuan.Model.AddModel
{
	/// <summary>
	/// 创建 广告计划 转化链
	/// </summary>
	[Serializable]
	public class PlanConvertChainType
	{
		public PlanConvertChainType()
		{
			// New items start with a ratio of "0.0" instead of null; the ratio is compared as
			// plain text, so "0.0" and "0" count as different.
			this.CvrRatio = "0.0";
		}
        /// <summary>
        /// 转化项类型
        /// </summary>
        public int? ConvertType { get; set; }

        /// <summary>
        /// 透传出价
        /// </summary>
        public string TargetCpa { get; set; }

        // 033 SmartCreateObjectiveDetails' and PreviewItemData's name for the pass-through bid (as the SDK's ConvertChainType.TCpa).
        public string TCpa { get => TargetCpa; set => TargetCpa = value; }

        /// <summary>
        /// 期望成本占比
        /// </summary>
        public string CvrRatio { get; set; }

        /// <summary>
        /// 转化目标
        /// </summary>
        public string RoiTarget { get; set; }

        /// <summary>
        /// 投放类型
        /// </summary>
        public int? DeliveryType { get; set; }

        /// <summary>
        /// 目标ROI的投放类型
        /// </summary>
        public int? RoiDeliveryType { get; set; }

        /// <summary>
        /// 重写Equals值比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is PlanConvertChainType _chain)
            {
                // Types below 1000 compare only the bid and delivery type. If either type is null,
                // the lifted comparisons are false, so both branches are skipped.
                if (this.ConvertType == _chain.ConvertType && this.ConvertType < 1000)
                {
                    return string.Equals(this.TargetCpa, _chain.TargetCpa) && this.DeliveryType.Equals(_chain.DeliveryType);
                }
                // Types above 1000 compare the ratio, ROI delivery type and ROI target and ignore
                // the bid, so two items with type 1005 and different bids are still equal.
                if (this.ConvertType == _chain.ConvertType && this.ConvertType > 1000)
                {
                    return string.Equals(this.CvrRatio, _chain.CvrRatio)
                        && this.RoiDeliveryType.Equals(_chain.RoiDeliveryType)
                        && string.Equals(this.RoiTarget, _chain.RoiTarget);
                }
            }
            // Also reached when the types differ, either type is null, the type is exactly 1000,
            // or obj is not this class.
            return false;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public PlanConvertChainType Copy()
        {
#pragma warning disable CS0618
            // Setting TargetCpa also covers TCpa, which only forwards to it. All the fields are
            // strings or nullable ints, so the copy shares no mutable state.
            PlanConvertChainType _result = new PlanConvertChainType
            {
                ConvertType = this.ConvertType,
                CvrRatio = this.CvrRatio,
                DeliveryType = this.DeliveryType,
                RoiDeliveryType = this.RoiDeliveryType,
                RoiTarget = this.RoiTarget,
                TargetCpa = this.TargetCpa,
            };
#pragma warning restore CS0618
            return _result;
        }
    }
}
