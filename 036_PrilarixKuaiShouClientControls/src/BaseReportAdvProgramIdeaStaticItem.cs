/*
 * Wraps one creative's report record as a grid row whose public properties are the display strings
 * a grid binds to. Identity comes from the base DBIndex (plat and account id) plus the first
 * element of base.Key, which GetKey joins into a row key and ideaid parses. Name columns are read
 * from the base indexer and fall back to "无" when null. Metric columns are unboxed to long? or
 * double? and passed to DisplayHelper.Long, Double or DoublePercent. Device and day are not read
 * from the record: device is a constant and day comes from a static call shared by all rows.
 */
using System;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;

using static Prilarix.Data.V3.KuaiShou;
namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// Every getter is read-only and recomputes from base on each access, so the values shown
	/// reflect the current contents of the underlying record; nothing is cached here.
	/// </summary>
	public class BaseReportAdvProgramIdeaStaticItem : ExGridDataItem
	{
		/// <summary>
		/// Builds "plat-account-idea" so rows from different accounts or platforms holding the same
		/// creative id stay distinct; e.g. Plat 3, ID 1001, Key[0] "555" gives "3-1001-555". A null
		/// Key[0] concatenates as empty, giving "3-1001-", while a non-string element throws
		/// InvalidCastException at the cast.
		/// </summary>
		public override string GetKey()
		{
			return this.platid.ToString() + "-" + this.accountid.ToString() + "-" + (string)base.Key[0];
		}

		/// <summary>
		/// Taken from DBIndex rather than from a record column, so it matches the first segment of
		/// GetKey.
		/// </summary>
		public int platid
		{
			get
			{
				return base.DBIndex.Plat;
			}
		}

		public long accountid
		{
			get
			{
				return base.DBIndex.ID;
			}
		}

		public string accountname
		{
			get
			{
				// The cast throws if the stored value is not a string; a null value falls through
				// to the placeholder "无" so a missing name shows a label instead of a blank.
				string text = (string)base[Account.AccountName];
				if (text != null)
				{
					return text.ToString();
				}
				return "无";
			}
		}

		/// <summary>
		/// Constant for every row; nothing from the record is consulted.
		/// </summary>
		public string device
		{
			get
			{
				return "移动应用";
			}
		}

		public string day
		{
			get
			{
				// Static and argument-free, so every row shows whatever day
				// BaseReport_AdvProgramIdeaStatic currently returns, not a per-record value.
				return BaseReport_AdvProgramIdeaStatic.GetDay();
			}
		}

		public long ideaid
		{
			get
			{
				// Reads the same Key[0] string that GetKey appends, so this numeric id and the
				// key's last segment describe one creative; 0L is passed as the second argument to
				// the conversion.
				return MyConvert.ToLong((string)base.Key[0], 0L);
			}
		}

		public string packagename
		{
			get
			{
				// Same null-to-"无" pattern as accountname, but read from the creative's
				// PackageName column.
				string text = (string)base[AdvProgramIdea.PackageName];
				if (text != null)
				{
					return text.ToString();
				}
				return "无";
			}
		}

		public long groupid
		{
			get
			{
				// Unboxing straight to long requires a non-null boxed long; a null value or a
				// boxed int throws, unlike the nullable casts used by the metric properties below.
				return (long)base[GroupList.GroupId];
			}
		}

		public string groupname
		{
			get
			{
				// Group and plan names use the same placeholder fallback, so a row missing its
				// group or plan name still renders a label.
				string text = (string)base[GroupList.GroupName];
				if (text != null)
				{
					return text.ToString();
				}
				return "无";
			}
		}

		public long planid
		{
			get
			{
				// Same direct unboxing as groupid: the PlanId value must be present and stored as
				// a long.
				return (long)base[PlanList.PlanId];
			}
		}

		public string planname
		{
			get
			{
				string text = (string)base[PlanList.PlanName];
				if (text != null)
				{
					return text.ToString();
				}
				return "无";
			}
		}

		public string cost
		{
			get
			{
				// Metric pattern used from here to the end: the column value is unboxed to double?
				// or long?, so null passes through as null for DisplayHelper to render. Unboxing
				// needs the exact type, so a boxed float or int in a double? or long? column
				// throws InvalidCastException. Amounts and averages go through Double, counts
				// through Long.
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.Cost]);
			}
		}

		public string display
		{
			get
			{
				// Display, click, aclick and conv are counts and take the long? path.
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Display]);
			}
		}

		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Click]);
			}
		}

		public string aclick
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Aclick]);
			}
		}

		public string conv
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Conv]);
			}
		}

		public string ctr
		{
			get
			{
				// Ratios use DoublePercent; the stored value is passed unchanged, so any scaling
				// to a percentage happens inside DisplayHelper.
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.CTR]);
			}
		}

		public string play3sratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.Play3sRatio]);
			}
		}

		public string convratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.ConvRatio]);
			}
		}

		public string cpm
		{
			get
			{
				// cpm, cpc and convcost share cost's Double formatting rather than the percent
				// formatter.
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.CPM]);
			}
		}

		public string cpc
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.CPC]);
			}
		}

		public string convcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.ConvCost]);
			}
		}

		public string share
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Share]);
			}
		}

		public string comment
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Comment]);
			}
		}

		public string like
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Like]);
			}
		}

		public string follow
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Follow]);
			}
		}

		public string cancelfollow
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.CancelFollow]);
			}
		}

		public string report
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Report]);
			}
		}

		public string block
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Block]);
			}
		}

		public string negative
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Negative]);
			}
		}

		public string submit
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Submit]);
			}
		}

		public string downloadstarted
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.DownloadStarted]);
			}
		}

		public string downloadcompleted
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.DownloadCompleted]);
			}
		}

		public string activation
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Activation]);
			}
		}

		public string eventpayfirstday
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventPayFirstDay]);
			}
		}

		public string eventpaypurchaseamountfirstday
		{
			get
			{
				// Purchase amounts use Double; the paired first-day ROI below also uses Double,
				// not DoublePercent, so it renders like an amount rather than a ratio.
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayPurchaseAmountFirstDay]);
			}
		}

		public string eventpayfirstdayroi
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayFirstDayRoi]);
			}
		}

		public string eventpay
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventPay]);
			}
		}

		public string eventpaypurchaseamount
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayPurchaseAmount]);
			}
		}

		public string eventpayroi
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayRoi]);
			}
		}

		public string register
		{
			get
			{
				// The property is named register but reads the EventRegister column; grid bindings
				// must use the property name.
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventRegister]);
			}
		}

		public string eventregistercost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventRegisterCost]);
			}
		}

		public string eventregisterratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventRegisterRatio]);
			}
		}

		public string eventjinjianapp
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventJinJianApp]);
			}
		}

		public string eventjinjianappcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventJinJianAppCost]);
			}
		}

		public string eventcreditgrantapp
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventCreditGrantApp]);
			}
		}

		public string eventcreditgrantappcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantAppCost]);
			}
		}

		public string eventcreditgrantappratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantAppRatio]);
			}
		}

		public string eventorderpaid
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventOrderPaid]);
			}
		}

		public string eventorderpaidpurchaseamount
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidPurchaseAmount]);
			}
		}

		public string eventorderpaidcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidCost]);
			}
		}

		public string eventnextdaystay
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNextDayStay]);
			}
		}

		public string eventnextdaystaycost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNextDayStayCost]);
			}
		}

		public string eventnextdaystayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNextDayStayRatio]);
			}
		}

		public string form
		{
			get
			{
				// The form count reads the FormCount column; its cost and action ratio follow the
				// usual Double and DoublePercent pairing.
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.FormCount]);
			}
		}

		public string formcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.FormCost]);
			}
		}

		public string formactionratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.FormActionRatio]);
			}
		}

		public string eventjinjianlandingpage
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventJinJianLandingPage]);
			}
		}

		public string eventjinjianlandingpagecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventJinJianLandingPageCost]);
			}
		}

		public string eventcreditgrantlandingpage
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPage]);
			}
		}

		public string eventcreditgrantlandingpagecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPageCost]);
			}
		}

		public string eventcreditgrantlandingpageratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPageRatio]);
			}
		}

		/// <summary>
		/// Valid-clue count and cost follow the same Long and Double split as the other event
		/// pairs.
		/// </summary>
		public string eventvalidclues
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventValidClues]);
			}
		}

		public string eventvalidcluescost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventValidCluesCost]);
			}
		}

		public string adproductcnt
		{
			get
			{
				// Product and fan counts use Long; their costs below use Double.
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.AdProductCnt]);
			}
		}

		public string eventgoodsview
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventGoodsView]);
			}
		}

		public string merchantrecofans
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.MerchantRecoFans]);
			}
		}

		public string eventgoodsviewcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventGoodsViewCost]);
			}
		}

		public string merchantrecofanscost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.MerchantRecoFansCost]);
			}
		}

		public string eventnewuserpaycost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserPayCost]);
			}
		}

		public string eventnewuserpayratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserPayRatio]);
			}
		}

		/// <summary>
		/// Button-click metrics form a count, cost and ratio triple using Long, Double and
		/// DoublePercent in that order.
		/// </summary>
		public string eventbuttonclick
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventButtonClick]);
			}
		}

		public string eventbuttonclickcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventButtonClickCost]);
			}
		}

		public string eventbuttonclickratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventButtonClickRatio]);
			}
		}

		public string play5sratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.Play5sRatio]);
			}
		}

		public string playendratio
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.PlayEndRatio]);
			}
		}

		public string eventorderpaidroi
		{
			get
			{
				// Unlike eventpayroi and eventpayfirstdayroi, this ROI and the new-user ROI
				// properties that follow are formatted with DoublePercent.
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidRoi]);
			}
		}

		public string eventnewuserjinjianapp
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianApp]);
			}
		}

		public string eventnewuserjinjianappcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianAppCost]);
			}
		}

		public string eventnewuserjinjianapproi
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianAppRoi]);
			}
		}

		public string eventnewusercreditgrantapp
		{
			get
			{
				// New-user credit-grant and jinjian metrics repeat the count, cost and ROI triple
				// for the app and the page variants.
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantApp]);
			}
		}

		public string eventnewusercreditgrantappcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppCost]);
			}
		}

		public string eventnewusercreditgrantapproi
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppRoi]);
			}
		}

		public string eventnewuserjinjianpage
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPage]);
			}
		}

		public string eventnewuserjinjianpagecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPageCost]);
			}
		}

		public string eventnewuserjinjianpageroi
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPageRoi]);
			}
		}

		public string eventnewusercreditgrantpage
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPage]);
			}
		}

		public string eventnewusercreditgrantpagecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageCost]);
			}
		}

		public string eventnewusercreditgrantpageroi
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageRoi]);
			}
		}

		public string eventaddwechat
		{
			get
			{
				return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventAddWechat]);
			}
		}

		public string eventaddwechatcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventAddWechatCost]);
			}
		}

		public string eventaddwechatratio
		{
			get
			{
				// Last of the EventAddWechat triple; like every property named with "ratio" here,
				// it passes through DoublePercent.
				return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventAddWechatRatio]);
			}
		}
	}
}
