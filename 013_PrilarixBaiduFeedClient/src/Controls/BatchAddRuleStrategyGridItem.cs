/*
 * Holds one editable group-strategy row of a grid: bid, OCPC settings, pay mode, landing URL and
 * app types. The V-prefixed properties derive display text or values from the raw fields, mostly
 * keyed on OptTarget and PayMode. Each instance takes its key from a fresh MyGuid value in the
 * constructor, and Copy builds a new instance, so a copy never shares the original's key.
 */
using System;
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	/// <summary>
	/// 编辑分组策略
	/// </summary>
	[Serializable]
	public class BatchAddRuleStrategyGridItem : Prilarix.ExControl.ExGridLiteItem
	{
		private string _id;

		public string Guid
		{
			get { return this._id; }
		}

		/// <summary>
		/// Returns the per-instance id set in the constructor, so two rows with identical content
		/// still have distinct keys.
		/// </summary>
		public override string GetKey()
		{
			return Guid;
		}

		private string groupStrategyName;

		/// <summary>
		/// 策略名称
		/// </summary>
		public string GroupStrategyName
		{
			get { return groupStrategyName; }
			set { groupStrategyName = value; }
		}

		private double? ocpcBid;

		/// <summary>
		/// OCPC Bid
		/// </summary>
		public double? OcpcBid
		{
			get { return ocpcBid; }
			set { ocpcBid = value; }
		}

		/// <summary>
		/// OCPC Bid
		/// </summary>
		public double VOcpcBid
		{
			// For ocpa with PayMode 1 or 2 the OCPC bid is used, falling back to 0 when unset; any
			// other target or pay mode, including a null PayMode, yields Bid. Example: ocpa,
			// PayMode 2, OcpcBid null gives 0; ocpa, PayMode 0, Bid 1.2 gives 1.2.
			get
			{
				if (this.OptTarget == EOptTarget.ocpa && this.PayMode is 1)
				{
					if (this.OcpcBid.HasValue)
					{
						return this.OcpcBid.Value;
					}
					else
					{
						return 0;
					}
				}
				if (this.OptTarget == EOptTarget.ocpa && this.PayMode is 2)
				{
					if (this.OcpcBid.HasValue)
					{
						return this.OcpcBid.Value;
					}
					else
					{
						return 0;
					}
				}

				return this.Bid;
			}
			// Assignments are discarded; the value is always derived from OptTarget, PayMode,
			// OcpcBid and Bid.
			set
			{

			}
		}

		private string lpUrl;

		/// <summary>
		/// 目标页URL
		/// </summary>
		public string LpUrl
		{
			get { return lpUrl; }
			set { lpUrl = value; }
		}

		private int? ocpcLevel;

		/// <summary>
		/// OCPC 优化深度
		/// </summary>
		public int? OcpcLevel
		{
			get { return ocpcLevel; }
			set { ocpcLevel = value; }
		}

		/// <summary>
		/// OCPC 优化深度
		/// </summary>
		public string VOcpcLevel
		{
			get
			{
				int? o;
				o = OcpcLevel;
				// A null level shows as 无, otherwise the number's text, e.g. 3 gives "3".
				return (o.HasValue
					? new int?(o.GetValueOrDefault()).ToString()
					: null) ?? "无";
			}
		}

		private bool? isSkipStageOne;

		/// <summary>
		/// 直投标记，跳过阶段1，只支持OCPC推广方式
		/// </summary>
		public bool? IsSkipStageOne
		{
			get { return isSkipStageOne; }
			set { isSkipStageOne = value; }
		}

		private int? payMode;

		/// <summary>
		/// 计费模式：正常OCPC计费模式为1；保量OCPC为2；非OCPC计费模式为0
		/// </summary>
		public int? PayMode
		{
			get { return payMode; }
			set { payMode = value; }
		}

		/// <summary>
		/// 计费模式：无or竞价推广or自主推广or...
		/// </summary>
		public string VPayMode
		{
			get
			{
				// A null PayMode falls to the default arm and shows 无, as do 0 and any unlisted
				// code.
				return payMode switch
				{
					0 => "无",
					3 => "竞价推广",
					1 => "自主推广",
					2 => "保量",
					_ => "无",
				};
			}
		}

		private double bid;

		/// <summary>
		/// 出价
		/// </summary>
		public double Bid
		{
			get { return bid; }
			set { bid = value; }
		}

		private int bidType;

		/// <summary>
		/// 出价方式
		/// </summary>
		public int BidType
		{
			get { return bidType; }
			set { bidType = value; }
		}

		private long? planId;

		/// <summary>
		/// 计划id
		/// </summary>
		public long? PlanId
		{
			get { return planId; }
			set { planId = value; }
		}

		private long? groupId;

		/// <summary>
		/// 组id
		/// </summary>
		public long? GroupId
		{
			get { return groupId; }
			set { groupId = value; }
		}



		public string VBid
		{
			get
			{
				// ocpa rows show 无 instead of a price; others format Bid with two decimals in the
				// current culture, e.g. 1.5 becomes 1.50.
				if (this.OptTarget == EOptTarget.ocpa)
				{
					return "无";
				}
				return Bid.ToString("F2");
			}
		}

		/// <summary>
		/// 自动优化网址类型
		/// </summary>
		public int[] AutoOptStrategies
		{
			get;
			set;
		}

		/// <summary>
		/// 自动托管出价
		/// </summary>
		public double? AutoOptPrice
		{
			get;
			set;
		}

		public string VAutoOptStrategies
		{
			get;
			set;
		}

		/// <summary>
		/// 出价方式描述
		/// </summary>
		public string VBidType
		{
			get
			{
				// The text comes from the OptTarget value, not from the BidType field.
				return OptTarget.ToDesc();
			}
		}

		private int[] ftypes;

		/// <summary>
		/// 移动应用推广类型，如不设置，默认全选
		/// </summary>
		public int[] Ftypes
		{
			get { return ftypes; }
			set { ftypes = value; }
		}

		private EOptTarget optTarget;

		/// <summary>
		/// 优化目标
		/// </summary>
		public EOptTarget OptTarget
		{
			get { return optTarget; }
			set { optTarget = value; }
		}

		/// <summary>
		/// 拷贝
		/// </summary>
		/// <returns></returns>
		public BatchAddRuleStrategyGridItem Copy()
		{
			// The copy gets a new id from the constructor. Ftypes is assigned by reference, so
			// both rows share one array; BidType and VAutoOptStrategies are not carried over.
			return new BatchAddRuleStrategyGridItem()
			{
				GroupStrategyName = this.GroupStrategyName,
				GroupId = this.GroupId,
				Bid = this.Bid,
				OcpcBid = this.OcpcBid,
				LpUrl = this.LpUrl,
				OcpcLevel = this.OcpcLevel,
				IsSkipStageOne = this.IsSkipStageOne,
				PayMode = this.PayMode,
				Ftypes = this.Ftypes,
				OptTarget = this.OptTarget,
				PlanId = this.PlanId,
				AutoOptStrategies = this.AutoOptStrategies.Copy(),
				AutoOptPrice = this.AutoOptPrice,
			};
		}

		public BatchAddRuleStrategyGridItem()
		{
			this._id = MyGuid.NewGuid();
		}
	}
}
