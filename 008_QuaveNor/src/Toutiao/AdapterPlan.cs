/*
 * Wraps one CampaignItem returned by the Toutiao campaign API and exposes its fields as typed
 * values, turning string codes into enum integers and time strings into nullable dates. ToModel
 * gathers those properties into a PlanTtInfo, while the two static helpers go the other way,
 * building create and update requests from a PlanTtEdit. AccountId is the only value not read from
 * the wrapped item, so callers set it before calling ToModel.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Internal;
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.CampaignService;
using ImfdZLe80voyr7KZx8X;

namespace QuaveNor.Toutiao
{
	public class AdapterPlan : BasicAdapterToutiao<CampaignItem>, gOG5sLeK6ySeVqTSTgq<PlanTtInfo>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdapterPlan(CampaignItem value)
			: base(value)
		{
			ModuleInitializer.Initialize();
		}
		/// <summary>
		/// Kept here because the wrapped campaign item carries no account id; it stays 0 until
		/// assigned.
		/// </summary>
		private long _accountId;
		public long AccountId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _accountId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_accountId = value;
			}
		}

		public long PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Value.id;
			}
		}

		public string PlanName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Value.name;
			}
		}

		public int Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The status string is parsed into EPlanStatus and returned as that enum's integer
				// value; the other enum-backed properties below follow the same pattern with their
				// own enum types.
				return (int)EnumHelper.Parse<EPlanStatus>(base.Value.status);
			}
		}

		public int BudgetMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)EnumHelper.Parse<EBudgetType>(base.Value.budget_mode);
			}
		}

		public double Budget
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Value.budget;
			}
		}
		public int LandingType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)EnumHelper.Parse<ELandingType>(base.Value.landing_type);
			}
		}

		public DateTime? CreatedTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Yields a nullable date, which ToModel passes on as PlanAddTime.
				return MyConvert.ToDateTime(base.Value.campaign_create_time);
			}
		}
		public DateTime? CampaignModifyTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MyConvert.ToDateTime(base.Value.campaign_modify_time);
			}
		}

		public string UniqueFk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Value.unique_fk;
			}
		}
		public int DeliveryRelatedNum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)EnumHelper.Parse<EGoodsType>(base.Value.delivery_related_num);
			}
		}
		public int DeliveryMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)EnumHelper.Parse<ELaunchType>(base.Value.delivery_mode);
			}
		}

		public string ModifyTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Value.modify_time;
			}
		}

		/// <summary>
		/// Reads every property at call time, so the result reflects the wrapped item now plus
		/// whatever AccountId was last set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlanTtInfo ToModel()
		{
			return new PlanTtInfo
			{
				AccountId = AccountId,
				PlanId = PlanId,
				PlanName = PlanName,
				Budget = Budget,
				BudgetMode = BudgetMode,
				DeliveryMode = DeliveryMode,
				DeliveryRelatedNum = DeliveryRelatedNum,
				LandingType = LandingType,
				ModifyTime = ModifyTime,
				PlanAddTime = CreatedTime,
				PlanModifyTime = CampaignModifyTime,
				Status = Status
			};
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CampaignCreateReq ToCreateReq(PlanTtEdit edit)
		{
			// Budget mode goes out by its API name and landing type by its ToString text.
			CampaignCreateReq obj = new CampaignCreateReq
			{
				advertiser_id = edit.AccountId,
				budget = edit.Budget,
				budget_mode = edit.BudgetMode.ApiName(),
				campaign_name = edit.PlanName,
				landing_type = edit.LandingType.ToString()
			};
			// Optional edit fields become null rather than a default, so an unset Status,
			// DeliveryRelatedNum or CampaignType leaves that request field empty; for example
			// Status null gives operation null.
			obj.operation = ((!edit.Status.HasValue) ? null : edit.Status.Value.ToString());
			obj.unique_fk = edit.UniqueFk;
			obj.delivery_related_num = ((!edit.DeliveryRelatedNum.HasValue) ? null : edit.DeliveryRelatedNum.ToString());
			obj.campaign_type = ((!edit.CampaignType.HasValue) ? null : edit.CampaignType.ToString());
			return obj;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CampaignUpdateReq ToUpdateReq(PlanTtEdit edit)
		{
			return new CampaignUpdateReq
			{
				advertiser_id = edit.AccountId,
				campaign_id = (edit.PlanId ?? 0),
				campaign_name = edit.PlanName,
				modify_time = edit.ModifyTime,
				budget_mode = ((!edit.BudgetMode.HasValue) ? null : edit.BudgetMode.Value.ApiName()),
				budget = edit.Budget
			};
		}
	}
}
