/*
 * Presents one row of an idea-level statistics report grid as string properties that read columns
 * from the base ExGridDataItem indexer each time they are accessed. Row identity comes from the
 * base DBIndex (plat and account) plus the first element of base.Key, and GetKey joins these into
 * one composite string. Name columns fall back to a shared string-table entry when null, while
 * metric columns are cast to nullable numbers and formatted by DisplayHelper as Long, Double or
 * DoublePercent. The day value is not stored per row but pulled from the static
 * BaseReport_IdeaStatic.DayGetter delegate, so that delegate must be assigned before day is read.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using TableReportBase = Prilarix.Data.V3.Kuaishou.TableReportBase;
using TableReportStatis = Prilarix.Data.V3.Kuaishou.TableReportStatis;
using Prilarix.ExControl;
using System;

namespace Prilarix.KuaiShou.Client.Controls;

public class BaseReportIdeaStaticItem : ExGridDataItem
{
	/// <summary>
	/// Joins plat, account ID and Key[0] with the separator from StringTable entry 11058, so the
	/// same Key[0] under a different account or plat still yields a distinct key. Key[0] is cast to
	/// string, so it must hold a string or null; a null adds nothing to the joined text.
	/// </summary>
	public override string GetKey()
	{
		return platid + StringTable.Get(11058) + accountid + StringTable.Get(11058) + (string)base.Key[0];
	}

	public int platid => base.DBIndex.Plat;

	public long accountid => base.DBIndex.ID;

	/// <summary>
	/// A null column value yields StringTable entry 4088 instead, so this property never returns
	/// null; name, groupname and planname use the same fallback.
	/// </summary>
	public string accountname
	{
		get
		{
			string text = (string)base[Account.AccountName];
			if (text != null)
			{
				return text;
			}
			return StringTable.Get(4088);
		}
	}

	/// <summary>
	/// Same for every row: it comes from the string table, not from any column.
	/// </summary>
	public string device => StringTable.Get(44388);

	/// <summary>
	/// Invokes the shared static delegate on every read, so all rows report the same day and
	/// reassigning the delegate changes them all at once; a null delegate throws
	/// NullReferenceException here.
	/// </summary>
	public string day => BaseReport_IdeaStatic.DayGetter.Invoke();

	/// <summary>
	/// Parses the string Key[0] with MyConvert.ToLong, passing 0L as the default argument; this is
	/// the same element GetKey uses as its last part.
	/// </summary>
	public long ideaid => MyConvert.ToLong((string)base.Key[0], 0L);

	public string name
	{
		get
		{
			string text = (string)base[IdeaList.Name];
			if (text != null)
			{
				return text;
			}
			return StringTable.Get(4088);
		}
	}

	/// <summary>
	/// Unboxes the column directly to long, unlike the nullable metric columns, so the column must
	/// hold a boxed long; null or another boxed numeric type makes the read throw. planid follows
	/// the same rule.
	/// </summary>
	public long groupid => (long)base[GroupList.GroupId];

	public string groupname
	{
		get
		{
			string text = (string)base[GroupList.GroupName];
			if (text != null)
			{
				return text;
			}
			return StringTable.Get(4088);
		}
	}

	public long planid => (long)base[PlanList.PlanId];

	public string planname
	{
		get
		{
			string text = (string)base[PlanList.PlanName];
			if (text != null)
			{
				return text;
			}
			return StringTable.Get(4088);
		}
	}

	/// <summary>
	/// Each metric column is cast to a nullable type before formatting, so a missing value reaches
	/// DisplayHelper as null instead of failing the cast. The boxed value must still be exactly
	/// long or double, because unboxing to a different numeric type throws.
	/// </summary>
	public string cost => DisplayHelper.Double((double?)base[IdeaReportStatis.Cost]);

	public string display => DisplayHelper.Long((long?)base[IdeaReportStatis.Display]);

	public string click => DisplayHelper.Long((long?)base[IdeaReportStatis.Click]);

	public string aclick => DisplayHelper.Long((long?)base[IdeaReportStatis.Aclick]);

	public string conv => DisplayHelper.Long((long?)base[IdeaReportStatis.Conv]);

	/// <summary>
	/// Ratio columns such as this one go through DoublePercent, while counts use Long and amounts
	/// and costs use Double.
	/// </summary>
	public string ctr => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.CTR]);

	public string play3sratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Play3sRatio]);

	public string convratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.ConvRatio]);

	public string cpm => DisplayHelper.Double((double?)base[IdeaReportStatis.CPM]);

	public string cpc => DisplayHelper.Double((double?)base[IdeaReportStatis.CPC]);

	public string convcost => DisplayHelper.Double((double?)base[IdeaReportStatis.ConvCost]);

	public string share => DisplayHelper.Long((long?)base[IdeaReportStatis.Share]);

	public string comment => DisplayHelper.Long((long?)base[IdeaReportStatis.Comment]);

	public string like => DisplayHelper.Long((long?)base[IdeaReportStatis.Like]);

	public string follow => DisplayHelper.Long((long?)base[IdeaReportStatis.Follow]);

	public string cancelfollow => DisplayHelper.Long((long?)base[IdeaReportStatis.CancelFollow]);

	public string report => DisplayHelper.Long((long?)base[IdeaReportStatis.Report]);

	public string block => DisplayHelper.Long((long?)base[IdeaReportStatis.Block]);

	public string negative => DisplayHelper.Long((long?)base[IdeaReportStatis.Negative]);

	public string submit => DisplayHelper.Long((long?)base[IdeaReportStatis.Submit]);

	public string downloadstarted => DisplayHelper.Long((long?)base[IdeaReportStatis.DownloadStarted]);

	public string downloadcompleted => DisplayHelper.Long((long?)base[IdeaReportStatis.DownloadCompleted]);

	public string activation => DisplayHelper.Long((long?)base[IdeaReportStatis.Activation]);

	public string eventpayfirstday => DisplayHelper.Long((long?)base[IdeaReportStatis.EventPayFirstDay]);

	public string eventpaypurchaseamountfirstday => DisplayHelper.Double((double?)base[IdeaReportStatis.EventPayPurchaseAmountFirstDay]);

	/// <summary>
	/// Both pay ROI values (first-day here and overall below) are formatted with Double, not
	/// DoublePercent.
	/// </summary>
	public string eventpayfirstdayroi => DisplayHelper.Double((double?)base[IdeaReportStatis.EventPayFirstDayRoi]);

	public string eventpay => DisplayHelper.Long((long?)base[IdeaReportStatis.EventPay]);

	public string eventpaypurchaseamount => DisplayHelper.Double((double?)base[IdeaReportStatis.EventPayPurchaseAmount]);

	public string eventpayroi => DisplayHelper.Double((double?)base[IdeaReportStatis.EventPayRoi]);

	/// <summary>
	/// The property name differs from its column: register reads EventRegister, and form further
	/// down reads FormCount.
	/// </summary>
	public string register => DisplayHelper.Long((long?)base[IdeaReportStatis.EventRegister]);

	public string eventregistercost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventRegisterCost]);

	public string eventregisterratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventRegisterRatio]);

	public string eventjinjianapp => DisplayHelper.Long((long?)base[IdeaReportStatis.EventJinJianApp]);

	public string eventjinjianappcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventJinJianAppCost]);

	public string eventcreditgrantapp => DisplayHelper.Long((long?)base[IdeaReportStatis.EventCreditGrantApp]);

	public string eventcreditgrantappcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventCreditGrantAppCost]);

	public string eventcreditgrantappratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventCreditGrantAppRatio]);

	public string eventorderpaid => DisplayHelper.Long((long?)base[IdeaReportStatis.EventOrderPaid]);

	public string eventorderpaidpurchaseamount => DisplayHelper.Double((double?)base[IdeaReportStatis.EventOrderPaidPurchaseAmount]);

	public string eventorderpaidcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventOrderPaidCost]);

	/// <summary>
	/// Event groups in this list usually pair a count (Long), a cost (Double) and a ratio
	/// (DoublePercent), as the next-day stay trio does here.
	/// </summary>
	public string eventnextdaystay => DisplayHelper.Long((long?)base[IdeaReportStatis.EventNextDayStay]);

	public string eventnextdaystaycost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNextDayStayCost]);

	public string eventnextdaystayratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNextDayStayRatio]);

	public string form => DisplayHelper.Long((long?)base[IdeaReportStatis.FormCount]);

	public string formcost => DisplayHelper.Double((double?)base[IdeaReportStatis.FormCost]);

	public string formactionratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.FormActionRatio]);

	public string eventjinjianlandingpage => DisplayHelper.Long((long?)base[IdeaReportStatis.EventJinJianLandingPage]);

	public string eventjinjianlandingpagecost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventJinJianLandingPageCost]);

	public string eventcreditgrantlandingpage => DisplayHelper.Long((long?)base[IdeaReportStatis.EventCreditGrantLandingPage]);

	public string eventcreditgrantlandingpagecost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventCreditGrantLandingPageCost]);

	public string eventcreditgrantlandingpageratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventCreditGrantLandingPageRatio]);

	public string eventvalidclues => DisplayHelper.Long((long?)base[IdeaReportStatis.EventValidClues]);

	public string eventvalidcluescost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventValidCluesCost]);

	public string adproductcnt => DisplayHelper.Long((long?)base[IdeaReportStatis.AdProductCnt]);

	public string eventgoodsview => DisplayHelper.Long((long?)base[IdeaReportStatis.EventGoodsView]);

	public string merchantrecofans => DisplayHelper.Long((long?)base[IdeaReportStatis.MerchantRecoFans]);

	public string eventgoodsviewcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventGoodsViewCost]);

	public string merchantrecofanscost => DisplayHelper.Double((double?)base[IdeaReportStatis.MerchantRecoFansCost]);

	public string eventnewuserpaycost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNewUserPayCost]);

	public string eventnewuserpayratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNewUserPayRatio]);

	public string eventbuttonclick => DisplayHelper.Long((long?)base[IdeaReportStatis.EventButtonClick]);

	public string eventbuttonclickcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventButtonClickCost]);

	public string eventbuttonclickratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventButtonClickRatio]);

	public string play5sratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.Play5sRatio]);

	public string playendratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.PlayEndRatio]);

	/// <summary>
	/// Formatted as a percent, unlike eventpayroi and eventpayfirstdayroi above, which use Double;
	/// the new-user ROI columns below also use DoublePercent.
	/// </summary>
	public string eventorderpaidroi => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventOrderPaidRoi]);

	/// <summary>
	/// The new-user JinJian and credit-grant blocks for app and page repeat the same pattern: a
	/// Long count, a Double cost and a DoublePercent ROI.
	/// </summary>
	public string eventnewuserjinjianapp => DisplayHelper.Long((long?)base[IdeaReportStatis.EventNewUserJinjianApp]);

	public string eventnewuserjinjianappcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNewUserJinjianAppCost]);

	public string eventnewuserjinjianapproi => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNewUserJinjianAppRoi]);

	public string eventnewusercreditgrantapp => DisplayHelper.Long((long?)base[IdeaReportStatis.EventNewUserCreditGrantApp]);

	public string eventnewusercreditgrantappcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNewUserCreditGrantAppCost]);

	public string eventnewusercreditgrantapproi => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNewUserCreditGrantAppRoi]);

	public string eventnewuserjinjianpage => DisplayHelper.Long((long?)base[IdeaReportStatis.EventNewUserJinjianPage]);

	public string eventnewuserjinjianpagecost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNewUserJinjianPageCost]);

	public string eventnewuserjinjianpageroi => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNewUserJinjianPageRoi]);

	public string eventnewusercreditgrantpage => DisplayHelper.Long((long?)base[IdeaReportStatis.EventNewUserCreditGrantPage]);

	public string eventnewusercreditgrantpagecost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventNewUserCreditGrantPageCost]);

	public string eventnewusercreditgrantpageroi => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventNewUserCreditGrantPageRoi]);

	/// <summary>
	/// The add-WeChat group follows the same count, cost and ratio layout, each read from its own
	/// IdeaReportStatis column.
	/// </summary>
	public string eventaddwechat => DisplayHelper.Long((long?)base[IdeaReportStatis.EventAddWechat]);

	public string eventaddwechatcost => DisplayHelper.Double((double?)base[IdeaReportStatis.EventAddWechatCost]);

	public string eventaddwechatratio => DisplayHelper.DoublePercent((double?)base[IdeaReportStatis.EventAddWechatRatio]);

	/// <summary>
	/// Sets up nothing itself; every property reads from the base item when accessed, so a row
	/// shows data only after the base indexer, Key and DBIndex are populated.
	/// </summary>
	public BaseReportIdeaStaticItem()
	{
	}
}
