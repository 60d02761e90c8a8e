/*
 * Describes an OCPC report as a TableReport subclass with twenty-one readonly Column fields, each
 * exposed through a get-only property. The columns cover identity (group and plan IDs), OCPC stage
 * and bidding settings, and outcome counts such as conversions, registrations and consumed UV.
 * They also include two trend sets, one for click-through rate and one for cost per click. Callers
 * can read every column, but none can be replaced through this class.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class OcpcxReport : TableReport
    {
		private readonly Column groupId;
		private readonly Column planId;
		private readonly Column ocpcStageStatus;
		private readonly Column ocpcStage2StartTime;
		private readonly Column ocpcTranstype;
		private readonly Column conv;
		private readonly Column bidType;
		private readonly Column payMode;
		/// <summary>
		/// The target conversion ratio and target conversion cost are two columns for the OCPC
		/// conversion-claim setting. Their docs name a ratio and a cost, so they hold distinct
		/// quantities rather than one value in two units.
		/// </summary>
		private readonly Column ocpcTargetTransRatio;
		private readonly Column ocpcTargetTransCpc;
		private readonly Column ocpcLabStatus;
		private readonly Column register;
		private readonly Column consumeUv;
		private readonly Column advisoryClueCount;
		private readonly Column updateTime;
		/// <summary>
		/// ctrLast, ctrDiff and ctrRate form a trio according to their docs: the click-through rate
		/// over the previous seven days, its daily period-over-period change, and its volatility.
		/// No arithmetic links them here, so each is stored as its own column.
		/// </summary>
		private readonly Column ctrLast;
		private readonly Column ctrDiff;
		private readonly Column ctrRate;
		/// <summary>
		/// cpcLast, cpcDiff and cpcRate follow the same pattern for average cost per click: a
		/// seven-day value, its daily change, and its volatility. The CPC volatility doc says
		/// daily, while the CTR volatility doc does not.
		/// </summary>
		private readonly Column cpcLast;
		private readonly Column cpcDiff;
		private readonly Column cpcRate;



        /// <summary>
        /// 分组ID
        /// </summary>
		public Column GroupId
		{
			get
			{
				return groupId;
			}
		}




        /// <summary>
        /// 计划ID
        /// </summary>
		public Column PlanId
		{
			get
			{
				return planId;
			}
		}




        /// <summary>
        /// OCPC优化阶段
        /// </summary>
		public Column OcpcStageStatus
		{
			get
			{
				return ocpcStageStatus;
			}
		}




        /// <summary>
        /// OCPC优化阶段（老化新）开始时间
        /// </summary>
		public Column OcpcStage2StartTime
		{
			get
			{
				return ocpcStage2StartTime;
			}
		}




        /// <summary>
        /// OCPC转换目标
        /// </summary>
		public Column OcpcTranstype
		{
			get
			{
				return ocpcTranstype;
			}
		}




        /// <summary>
        /// 转化数
        /// </summary>
		public Column Conv
		{
			get
			{
				return conv;
			}
		}




        /// <summary>
        /// 出价类型
        /// </summary>
		public Column BidType
		{
			get
			{
				return bidType;
			}
		}




        /// <summary>
        /// 付费方式
        /// </summary>
		public Column PayMode
		{
			get
			{
				return payMode;
			}
		}




        /// <summary>
        /// OCPC转化认领 目标转化比
        /// </summary>
		public Column OcpcTargetTransRatio
		{
			get
			{
				return ocpcTargetTransRatio;
			}
		}




        /// <summary>
        /// OCPC转化认领 目标转化成本
        /// </summary>
		public Column OcpcTargetTransCpc
		{
			get
			{
				return ocpcTargetTransCpc;
			}
		}




        /// <summary>
        /// Lab优化开关
        /// </summary>
		public Column OcpcLabStatus
		{
			get
			{
				return ocpcLabStatus;
			}
		}




        /// <summary>
        /// 注册数
        /// </summary>
		public Column Register
		{
			get
			{
				return register;
			}
		}




        /// <summary>
        /// 消耗uv
        /// </summary>
		public Column ConsumeUv
		{
			get
			{
				return consumeUv;
			}
		}




        /// <summary>
        /// 咨询留资卡提交量
        /// </summary>
		public Column AdvisoryClueCount
		{
			get
			{
				return advisoryClueCount;
			}
		}




        /// <summary>
        /// 更新时间
        /// </summary>
		public Column UpdateTime
		{
			get
			{
				return updateTime;
			}
		}




        /// <summary>
        /// 点击率（前7天）
        /// </summary>
		public Column CTRLast
		{
			get
			{
				return ctrLast;
			}
		}




        /// <summary>
        /// 点击率每日环比
        /// </summary>
		public Column CTRDiff
		{
			get
			{
				return ctrDiff;
			}
		}




        /// <summary>
        /// 点击率波动率
        /// </summary>
		public Column CTRRate
		{
			get
			{
				return ctrRate;
			}
		}




        /// <summary>
        /// 每次点击平均费用(前7天)
        /// </summary>
		public Column CPCLast
		{
			get
			{
				return cpcLast;
			}
		}




        /// <summary>
        /// 每次点击平均费用每日环比
        /// </summary>
		public Column CPCDiff
		{
			get
			{
				return cpcDiff;
			}
		}




        /// <summary>
        /// 每次点击平均费用每日波动率
        /// </summary>
		public Column CPCRate
		{
			get
			{
				return cpcRate;
			}
		}
	}
}
