/*
 * Wraps one grid row of ad-plan data and exposes each stored field as a ready-to-show property,
 * read fresh from the base indexer on every get. Account, plan and hosting-project text falls back
 * to "--" when the field is null. Numeric plan codes are parsed and mapped to enum member names.
 * The report metrics are cast to nullable long or double and handed to DisplayHelper as counts,
 * amounts or percentages. A few members (vpause, vbudget, budgetSchedule, hostingprojectid) return
 * raw typed values instead of display text, and GetKey joins the account and plan ids into the
 * row's identity.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.ExControl;
using QuaveNor.Kuaishou;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Client.Controls;
using static Prilarix.Data.V3.KuaiShou;

/// <summary>
/// The class holds no fields of its own, so every property reflects whatever the underlying row
/// currently contains, and nothing is cached between reads.
/// </summary>
public class PlanItem : ExGridDataItem
{
	public long accountid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The account id comes from the row's database index, not from a column, so it is
			// available even when no account columns were loaded.
			return base.DBIndex.ID;
		}
	}

	public string accountname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// A direct cast is used, so the stored value must be a string or null; any other boxed
			// type throws InvalidCastException instead of reaching the fallback.
			string text = (string)base[Account.AccountName];
			if (text != null)
			{
				return text;
			}
			// Null means the account name column was empty or absent; "--" keeps the grid cell
			// from showing blank.
			return "--";
		}
	}

	public long planid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The plan id is the first element of the row key, stored as a string and parsed; the
			// second argument 0L is passed for text that doesn't parse.
			return MyConvert.ToLong((string)base.Key[0], 0L);
		}
	}

	public string planname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			string text = (string)base[PlanList.PlanName];
			if (text != null)
			{
				return text;
			}
			return "--";
		}
	}

	public string plantype
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The nullable int separates "no value stored" from a parsed number, so only a null
			// field yields "--".
			int? num = null;
			string text = (string)base[Plan.PlanType];
			if (text != null)
			{
				// Once the text is non-null, num always gets a value here, so any non-null text
				// goes on to the enum lookup even if it doesn't parse.
				num = MyConvert.ToInt(text, 0);
			}
			if (num.HasValue)
			{
				// Enum.GetName returns null when the number isn't a defined CampaignType member,
				// so an unknown code produces null rather than "--".
				return Enum.GetName(typeof(CampaignType), (CampaignType)num.Value);
			}
			return "--";
		}
	}

	public string status
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Same parse-then-name pattern as plantype, but mapped through CampaignStatus; only a
			// null field gives "--", and an undefined code gives null from Enum.GetName.
			int? num = null;
			string text = (string)base[Plan.Status];
			if (text != null)
			{
				num = MyConvert.ToInt(text, 0);
			}
			if (num.HasValue)
			{
				return Enum.GetName(typeof(CampaignStatus), (CampaignStatus)num.Value);
			}
			return "--";
		}
	}

	public string pause
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Same pattern again with PutStatus; vpause below reads this same field as a raw
			// number.
			int? num = null;
			string text = (string)base[Plan.Pause];
			if (text != null)
			{
				num = MyConvert.ToInt(text, 0);
			}
			if (num.HasValue)
			{
				return Enum.GetName(typeof(PutStatus), (PutStatus)num.Value);
			}
			return "--";
		}
	}

	public bool vpause
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// True only when the pause field parses to exactly 2, e.g. "2" gives true and "1"
			// gives false; the meaning of 2 comes from the stored codes, and no enum lookup is
			// done here.
			return 2 == MyConvert.ToInt((string)base[Plan.Pause], 0);
		}
	}

	public string daybudget
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The per-weekday schedule takes priority over the flat daily budget; the flat value
			// is used only when the schedule is absent or deserializes to null or an empty array.
			string text = (string)base[Plan.DayBudgetSchedule];
			double? num;
			double[] source = MyJson.Deserialize<double[]>(text);
			string text2;
			if (source != null && source.Length != 0)
			{
				// DayOfWeek numbers Sunday as 0, so subtracting 1 turns the week Monday-first:
				// Wednesday (3) becomes index 2, Monday (1) becomes 0.
				int num2 = (int)DateTime.Now.DayOfWeek - 1;
				// Sunday gives -1 and is moved to the last slot, 6, so the schedule is read as
				// seven Monday-to-Sunday entries.
				if (num2 == -1)
				{
					num2 = 6;
				}
				// The index is used without a length check, so the array must have an entry for
				// today's slot.
				num = source[num2];
			}
			else
			{
				// Without a schedule, a null flat budget means nothing is known and "--" is shown
				// instead of a number.
				text2 = (string)base[Plan.DayBudget];
				if (text2 == null)
				{
					return "--";
				}
				num = MyConvert.ToDouble(text2, 0.0);
			}
			double? num3 = num;
			long num4 = 0L;
			// The lifted comparison is true only for a stored value of exactly 0, e.g. a schedule
			// entry of 0 or a flat budget "0"; that case shows the fixed label instead of the
			// number.
			if (num3.GetValueOrDefault() == num4 && num3.HasValue)
			{
				return "不限量";
			}
			// num always has a value by this point, since both branches assign it; ToString uses
			// the current culture, so the decimal separator follows the machine settings.
			return num.Value.ToString();
		}
	}

	public double vbudget
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Unlike daybudget, this ignores the weekly schedule and reads only the flat budget.
			string text = (string)base[Plan.DayBudget];
			if (text == null)
			{
				// -1.0 marks a missing budget so callers can tell it apart from a stored 0.
				return -1.0;
			}
			// Non-null text that doesn't parse is converted with 0.0 as the second argument.
			return MyConvert.ToDouble(text, 0.0);
		}
	}

	public double[] budgetSchedule
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// A null field yields an empty array, so callers can check Length without a null test
			// in that case.
			string text = (string)base[Plan.DayBudgetSchedule];
			if (text == null)
			{
				return new double[0];
			}
			// For non-null text the result is exactly what MyJson.Deserialize returns, with no
			// length or null check here.
			return MyJson.Deserialize<double[]>(text);
		}
	}

	public long? hostingprojectid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Unboxing to long? accepts only a boxed long or null; a null field gives null, and an
			// int or string stored in the field throws InvalidCastException.
			return (long?)base[Plan.HostingProjectId];
		}
	}

	public string hostingprojectname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Falls back to "--" when no hosting project name is stored, matching the other text
			// columns.
			string text = (string)base[Plan.HostingProjectName];
			if (text != null)
			{
				return text;
			}
			return "--";
		}
	}

	public string cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Every report metric from here on follows one pattern: cast the stored object to a
			// nullable type and let DisplayHelper format it, so a missing value reaches
			// DisplayHelper as null and the cast requires that exact boxed type.
			return DisplayHelper.Double((double?)base[PlanReportStatis.Cost]);
		}
	}

	public string display
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Count-style metrics are unboxed as long? and formatted with DisplayHelper.Long.
			return DisplayHelper.Long((long?)base[PlanReportStatis.Display]);
		}
	}

	public string click
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Click]);
		}
	}

	public string aclick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Aclick]);
		}
	}

	public string conv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Conv]);
		}
	}

	public string ctr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Rate metrics such as click-through rate go through DisplayHelper.DoublePercent
			// instead of the plain Double formatter.
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.CTR]);
		}
	}

	public string play3sratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.Play3sRatio]);
		}
	}

	public string convratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.ConvRatio]);
		}
	}

	public string cpm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Per-thousand and per-click costs are money amounts and use the plain Double
			// formatter.
			return DisplayHelper.Double((double?)base[PlanReportStatis.CPM]);
		}
	}

	public string cpc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.CPC]);
		}
	}

	public string convcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.ConvCost]);
		}
	}

	public string share
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Share]);
		}
	}

	public string comment
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Comment]);
		}
	}

	public string like
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Like]);
		}
	}

	public string follow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Follow]);
		}
	}

	public string cancelfollow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.CancelFollow]);
		}
	}

	public string report
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Report]);
		}
	}

	public string block
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Block]);
		}
	}

	public string negative
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Negative]);
		}
	}

	public string submit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Submit]);
		}
	}

	public string downloadstarted
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.DownloadStarted]);
		}
	}

	public string downloadcompleted
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.DownloadCompleted]);
		}
	}

	public string activation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.Activation]);
		}
	}

	public string eventpayfirstday
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventPayFirstDay]);
		}
	}

	public string eventpaypurchaseamountfirstday
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// First-day purchase amount is a money total, so it uses Double while the matching
			// first-day pay count above uses Long.
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventPayPurchaseAmountFirstDay]);
		}
	}

	public string eventpayfirstdayroi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// This first-day ROI is formatted with Double, not DoublePercent.
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventPayFirstDayRoi]);
		}
	}

	public string eventpay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventPay]);
		}
	}

	public string eventpaypurchaseamount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventPayPurchaseAmount]);
		}
	}

	public string eventpayroi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Same as the first-day ROI: this ROI column is formatted with Double.
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventPayRoi]);
		}
	}

	public string eventregister
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventRegister]);
		}
	}

	public string eventregistercost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventRegisterCost]);
		}
	}

	public string eventregisterratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventRegisterRatio]);
		}
	}

	public string eventjinjianapp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventJinJianApp]);
		}
	}

	public string eventjinjianappcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventJinJianAppCost]);
		}
	}

	public string eventcreditgrantapp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventCreditGrantApp]);
		}
	}

	public string eventcreditgrantappcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventCreditGrantAppCost]);
		}
	}

	public string eventcreditgrantappratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventCreditGrantAppRatio]);
		}
	}

	public string eventorderpaid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventOrderPaid]);
		}
	}

	public string eventorderpaidpurchaseamount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventOrderPaidPurchaseAmount]);
		}
	}

	public string eventorderpaidcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventOrderPaidCost]);
		}
	}

	public string eventnextdaystay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventNextDayStay]);
		}
	}

	public string eventnextdaystaycost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNextDayStayCost]);
		}
	}

	public string eventnextdaystayratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNextDayStayRatio]);
		}
	}

	public string formcount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.FormCount]);
		}
	}

	public string formcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.FormCost]);
		}
	}

	public string formactionratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.FormActionRatio]);
		}
	}

	public string eventjinjianlandingpage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventJinJianLandingPage]);
		}
	}

	public string eventjinjianlandingpagecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventJinJianLandingPageCost]);
		}
	}

	public string eventcreditgrantlandingpage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventCreditGrantLandingPage]);
		}
	}

	public string eventcreditgrantlandingpagecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventCreditGrantLandingPageCost]);
		}
	}

	public string eventcreditgrantlandingpageratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventCreditGrantLandingPageRatio]);
		}
	}

	public string eventvalidclues
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventValidClues]);
		}
	}

	public string eventvalidcluescost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventValidCluesCost]);
		}
	}

	public string adproductcnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.AdProductCnt]);
		}
	}

	public string eventgoodsview
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventGoodsView]);
		}
	}

	public string merchantrecofans
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.MerchantRecoFans]);
		}
	}

	public string eventgoodsviewcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventGoodsViewCost]);
		}
	}

	public string merchantrecofanscost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.MerchantRecoFansCost]);
		}
	}

	public string eventnewuserpaycost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNewUserPayCost]);
		}
	}

	public string eventnewuserpayratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNewUserPayRatio]);
		}
	}

	public string eventbuttonclick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventButtonClick]);
		}
	}

	public string eventbuttonclickcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventButtonClickCost]);
		}
	}

	public string eventbuttonclickratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventButtonClickRatio]);
		}
	}

	public string play5sratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.Play5sRatio]);
		}
	}

	public string playendratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.PlayEndRatio]);
		}
	}

	public string eventorderpaidroi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Unlike the event-pay ROI columns, the order-paid ROI is formatted as a percentage.
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventOrderPaidRoi]);
		}
	}

	public string eventnewuserjinjianapp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventNewUserJinjianApp]);
		}
	}

	public string eventnewuserjinjianappcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNewUserJinjianAppCost]);
		}
	}

	public string eventnewuserjinjianapproi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The new-user application ROI, like the other new-user ROI columns that follow, is
			// formatted with DoublePercent.
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNewUserJinjianAppRoi]);
		}
	}

	public string eventnewusercreditgrantapp
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventNewUserCreditGrantApp]);
		}
	}

	public string eventnewusercreditgrantappcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNewUserCreditGrantAppCost]);
		}
	}

	public string eventnewusercreditgrantapproi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNewUserCreditGrantAppRoi]);
		}
	}

	public string eventnewuserjinjianpage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventNewUserJinjianPage]);
		}
	}

	public string eventnewuserjinjianpagecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNewUserJinjianPageCost]);
		}
	}

	public string eventnewuserjinjianpageroi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNewUserJinjianPageRoi]);
		}
	}

	public string eventnewusercreditgrantpage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventNewUserCreditGrantPage]);
		}
	}

	public string eventnewusercreditgrantpagecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventNewUserCreditGrantPageCost]);
		}
	}

	public string eventnewusercreditgrantpageroi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventNewUserCreditGrantPageRoi]);
		}
	}

	public string eventaddwechat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[PlanReportStatis.EventAddWechat]);
		}
	}

	public string eventaddwechatcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[PlanReportStatis.EventAddWechatCost]);
		}
	}

	public string eventaddwechatratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The add-contact ratio closes the metrics with the same percentage formatting as the
			// other ratio columns.
			return DisplayHelper.DoublePercent((double?)base[PlanReportStatis.EventAddWechatRatio]);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		// Joins the two ids with an underscore, e.g. account 123 and plan 456 give "123_456"; a
		// plan key that doesn't parse contributes whatever MyConvert.ToLong returns for the 0L
		// argument.
		return accountid + "_" + planid;
	}
}
