/*
 * Presents one row of an account's per-province daily ad report as a grid item. Each public
 * property reads one column value from the base ExGridDataItem through its indexer, casts it to
 * the nullable type that column holds, and hands it to DisplayHelper to get display text. The
 * identity values come from elsewhere: the platform and account numbers from DBIndex, and the day
 * from the first element of base.Key. The two text columns fall back to an empty string when their
 * value is null. GetKey joins the platform, the account, Key[0] and Key[2] into one
 * underscore-separated string that names the row.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao.Client.Controls;

/// <summary>
/// Declares no fields of its own. Every getter recomputes its string from the base row on each
/// read, so the text always reflects whatever the base row holds at that moment, and nothing is
/// cached between reads.
/// </summary>
public class AccountProvDayItem : ExGridDataItem
{
	// The tables the columns below are named on (TableReport.X, TableReportStatis.X): the account's
	// province report and its statistics, which RegionReport_AccountProvDay reads.
	static TableReport TableReport => Prilarix.Data.V3.TouTiao.AccountRegionProvReport;
	/// <summary>
	/// Only the last eight column-backed properties before GetKey read through TableReportStatis.
	/// Every other column-backed property goes through TableReport, except accountname and
	/// provincename, which name their tables directly.
	/// </summary>
	static TableReportStatis TableReportStatis => Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis;

	/// <summary>
	/// Comes from DBIndex rather than from the indexer, so no report column is involved. It is the
	/// first part of the string GetKey builds, where its int value is turned into text with
	/// ToString.
	/// </summary>
	public int platid
	{
		// NoInlining stops the JIT from inlining this getter. Every getter in the class carries
		// the same attribute, so a new property should follow the same pattern to stay consistent
		// with the rest.
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DBIndex.Plat;
		}
	}

	/// <summary>
	/// The value is a long taken from DBIndex.ID. GetKey appends it through string concatenation,
	/// which calls its ToString, so account 1001 appears as 1001 in the second segment of the key.
	/// </summary>
	public long accountid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DBIndex.ID;
		}
	}

	public string accountname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The column object belongs to the account table, not to either report table, so the
			// name is looked up under that key in the same row. The explicit cast to string lets a
			// null value through unchanged.
			string obj = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];
			// A null value maps to an empty string, so callers always get a non-null string.
			// ToString on a string returns that same string, so a non-null name is passed on as
			// stored.
			if (obj != null)
			{
				return obj.ToString();
			}
			return "";
		}
	}

	public string device
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Returns an empty string for every row. No column or key element is read, so this
			// value never varies from row to row.
			return "";
		}
	}

	public string day
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Key[0] is cast to int and passed to DateTimeHelper.GetDateTimeByDay as a day number.
			// The resulting date is formatted with a fixed pattern: a four-digit year, then a
			// two-digit month and a two-digit day, joined by hyphens. GetKey uses the same Key[0]
			// element but takes its raw Value, so the key holds the number and not this formatted
			// date.
			return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString("yyyy-MM-dd");
		}
	}

	public string provincename
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Names AccountRegionProvReport directly instead of going through the TableReport
			// property, which returns that same member. As in accountname, a null value becomes an
			// empty string.
			string obj = (string)base[Prilarix.Data.V3.TouTiao.AccountRegionProvReport.ProvinceName];
			if (obj != null)
			{
				return obj.ToString();
			}
			return "";
		}
	}

	public string display
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Display and click are read as long? and formatted with DisplayHelper.Long. Most
			// TableReport columns below are read as double? and formatted with
			// DisplayHelper.Double instead. If the indexer returns a boxed object, unboxing to
			// long? succeeds only for a long or a null. So this cast has to change if the column's
			// stored type changes.
			return DisplayHelper.Long((long?)base[TableReport.Display]);
		}
	}

	public string click
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Uses the same long? cast and DisplayHelper.Long formatting as display, so the same
			// type rule applies. A click count stored as a double would need the double? path that
			// the later counters use.
			return DisplayHelper.Long((long?)base[TableReport.Click]);
		}
	}

	public string cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Read as double? and formatted with DisplayHelper.Double. Any choice of decimal
			// places, and the text shown for a null value, are decided inside DisplayHelper and
			// not in this class.
			return DisplayHelper.Double((double?)base[TableReport.Cost]);
		}
	}

	public string ctr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// One of only two properties formatted with DisplayHelper.DoublePercent; the other is
			// livecomponentclickrate. The stored value is passed on unchanged, so any scaling to a
			// percentage happens inside that helper.
			return DisplayHelper.DoublePercent((double?)base[TableReport.CTR]);
		}
	}

	public string cpc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Cost per click is read as a stored column value. Nothing in this class divides cost
			// by clicks, so a row with zero clicks needs no guard here.
			return DisplayHelper.Double((double?)base[TableReport.CPC]);
		}
	}

	public string cpm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Like cpc, this is a stored per-unit figure that is only formatted here. It shares
			// the double? cast and DisplayHelper.Double formatting with cost.
			return DisplayHelper.Double((double?)base[TableReport.CPM]);
		}
	}

	public string downloadFinish
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// From here on, counts such as finished downloads, activations, forms and installs are
			// read as double? and formatted with DisplayHelper.Double, unlike display and click. A
			// new property in this run should match the stored type of its TableReport column, not
			// the kind of quantity it counts.
			return DisplayHelper.Double((double?)base[TableReport.DownloadFinish]);
		}
	}

	public string active
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Active]);
		}
	}

	public string form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Form]);
		}
	}

	public string install
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Install]);
		}
	}

	public string register
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Register]);
		}
	}

	public string conv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Conv]);
		}
	}

	public string deepConv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DeepConv]);
		}
	}

	public string updateTime
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.UpdateTime]);
		}
	}

	public string share
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The engagement columns share, comment, like and follow each map one property to one
			// column. No value is combined or derived from another.
			return DisplayHelper.Double((double?)base[TableReport.Share]);
		}
	}

	public string comment
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Comment]);
		}
	}

	public string like
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Like]);
		}
	}

	public string follow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Follow]);
		}
	}

	public string downloadStart
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DownloadStart]);
		}
	}

	public string clickInstall
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ClickInstall]);
		}
	}

	public string attributionNextDayOpenCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Attribution columns are passed through like every other column: the report table
			// supplies the value, and no time window or attribution rule is applied in this class.
			return DisplayHelper.Double((double?)base[TableReport.AttributionNextDayOpenCnt]);
		}
	}

	public string gameAddiction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.GameAddiction]);
		}
	}

	public string payCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Payment and loan counts go through the same double? cast. A null value goes to
			// DisplayHelper.Double as a null, with no zero put in its place here.
			return DisplayHelper.Double((double?)base[TableReport.PayCount]);
		}
	}

	public string loanCompletion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCompletion]);
		}
	}

	public string preLoanCredit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PreLoanCredit]);
		}
	}

	public string loanCredit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCredit]);
		}
	}

	public string inAppUv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Each in-app column (unique visitors, detail visitors, cart, pay, order) reads a
			// separate stored value. None is computed from the others, so the figures can disagree
			// without this code noticing.
			return DisplayHelper.Double((double?)base[TableReport.InAppUv]);
		}
	}

	public string inAppDetailUv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InAppDetailUv]);
		}
	}

	public string inAppCart
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InAppCart]);
		}
	}

	public string inAppPay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InAppPay]);
		}
	}

	public string inAppOrder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InAppOrder]);
		}
	}

	public string phone
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Phone]);
		}
	}

	public string mapSearch
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.MapSearch]);
		}
	}

	public string button
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Button]);
		}
	}

	public string view
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.View]);
		}
	}

	public string download
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Download]);
		}
	}

	public string qq
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The property is named qq while the column is named Qq. The grid binds to the
			// property name, and the indexer uses the column object, so the two spellings do not
			// have to match.
			return DisplayHelper.Double((double?)base[TableReport.Qq]);
		}
	}

	public string lottery
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Lottery]);
		}
	}

	public string vote
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Vote]);
		}
	}

	public string message
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Message]);
		}
	}

	public string redirect
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Redirect]);
		}
	}

	public string consult
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Consult]);
		}
	}

	public string wechat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Wechat]);
		}
	}

	public string phoneConfirm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PhoneConfirm]);
		}
	}

	public string phoneConnect
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PhoneConnect]);
		}
	}

	public string consultEffective
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ConsultEffective]);
		}
	}

	public string coupon
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Coupon]);
		}
	}

	public string couponSinglePage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.CouponSinglePage]);
		}
	}

	public string totalPlay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Play counts, valid plays and the play-time figures are all read as double?. This
			// includes averagePlayTimePerPlay, which is stored already averaged rather than
			// computed here.
			return DisplayHelper.Double((double?)base[TableReport.TotalPlay]);
		}
	}

	public string validPlay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ValidPlay]);
		}
	}

	public string play25FeedBreak
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The four FeedBreak columns, at 25, 50, 75 and 100, are separate stored values, each
			// read by its own property. No percentage is computed from totalPlay.
			return DisplayHelper.Double((double?)base[TableReport.Play25FeedBreak]);
		}
	}

	public string play50FeedBreak
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Play50FeedBreak]);
		}
	}

	public string play75FeedBreak
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Play75FeedBreak]);
		}
	}

	public string play100FeedBreak
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Play100FeedBreak]);
		}
	}

	public string averagePlayTimePerPlay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AveragePlayTimePerPlay]);
		}
	}

	public string wifiPlay
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WifiPlay]);
		}
	}

	public string playDurationSum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PlayDurationSum]);
		}
	}

	public string advancedCreativePhoneClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The advanced-creative click columns keep the same pattern. Each property reads
			// exactly one TableReport column and returns that column's formatted text.
			return DisplayHelper.Double((double?)base[TableReport.AdvancedCreativePhoneClick]);
		}
	}

	public string advancedCreativeCounselClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AdvancedCreativeCounselClick]);
		}
	}

	public string advancedCreativeFormClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AdvancedCreativeFormClick]);
		}
	}

	public string advancedCreativeCouponAddition
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AdvancedCreativeCouponAddition]);
		}
	}

	public string homeVisited
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.HomeVisited]);
		}
	}

	public string iesChallengeClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.IesChallengeClick]);
		}
	}

	public string iesMusicClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.IesMusicClick]);
		}
	}

	public string locationClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LocationClick]);
		}
	}

	public string shopping
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.Shopping]);
		}
	}

	public string convcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Cost-per and ratio columns, starting with this one, are stored in the report and
			// only formatted here. Nothing in this class divides cost by a count, so a zero count
			// reaches this code only as whatever value was stored.
			return DisplayHelper.Double((double?)base[TableReport.ConvCost]);
		}
	}

	public string convratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ConvRatio]);
		}
	}

	public string activeCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ActiveCost]);
		}
	}

	public string registercost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.RegisterCost]);
		}
	}

	public string registerratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The property names registerratio and shoppingratio are written in lower case while
			// their columns are in PascalCase. As with qq, only the column object decides which
			// value is read.
			return DisplayHelper.Double((double?)base[TableReport.RegisterRatio]);
		}
	}

	public string shoppingCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ShoppingCost]);
		}
	}

	public string shoppingratio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ShoppingRatio]);
		}
	}

	public string deepConvRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DeepConvRatio]);
		}
	}

	public string deepConvCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DeepConvCost]);
		}
	}

	public string downloadStartRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DownloadStartRatio]);
		}
	}

	public string downloadStartCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DownloadStartCost]);
		}
	}

	public string downloadRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DownloadRatio]);
		}
	}

	public string downloadCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.DownloadCost]);
		}
	}

	public string installCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InstallCost]);
		}
	}

	public string installRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.InstallRatio]);
		}
	}

	public string activeRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ActiveRatio]);
		}
	}

	public string attributionConvert
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionConvert]);
		}
	}

	public string attributionDeepConvert
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionDeepConvert]);
		}
	}

	public string attributionConvertCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionConvertCost]);
		}
	}

	public string attributionDeepConvertCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionDeepConvertCost]);
		}
	}

	public string attributionNextDayOpenCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The next-day-open cost and ratio are read from their own columns. They are not
			// derived from attributionNextDayOpenCnt above, so those three figures are only as
			// consistent as the stored data.
			return DisplayHelper.Double((double?)base[TableReport.AttributionNextDayOpenCost]);
		}
	}

	public string attributionNextDayOpenRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionNextDayOpenRatio]);
		}
	}

	public string attributionWechatLogin30dCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The 30-day WeChat login count and its cost, which comes further down, are separate
			// stored columns. Each is formatted on its own with DisplayHelper.Double.
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatLogin30dCount]);
		}
	}

	public string wechatLoginCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatLoginCount]);
		}
	}

	public string lubanLivePayOrderStatCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLivePayOrderStatCost]);
		}
	}

	public string lubanLivePayOrderCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The Luban live and order columns, including order and gift counts, use the same
			// double? cast as the rest of TableReport. A column stored as a long would need its
			// cast changed to match.
			return DisplayHelper.Double((double?)base[TableReport.LubanLivePayOrderCount]);
		}
	}

	public string lubanLiveClickProductCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveClickProductCnt]);
		}
	}

	public string lubanLiveSlidecartClickCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveSlidecartClickCnt]);
		}
	}

	public string lubanLiveGiftAmount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveGiftAmount]);
		}
	}

	public string lubanLiveGiftCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveGiftCnt]);
		}
	}

	public string lubanLiveShareCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveShareCnt]);
		}
	}

	public string lubanLiveCommentCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveCommentCnt]);
		}
	}

	public string liveFansClubJoinCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LiveFansClubJoinCnt]);
		}
	}

	public string lubanLiveFollowCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveFollowCnt]);
		}
	}

	public string liveWatchOneMinuteCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LiveWatchOneMinuteCount]);
		}
	}

	public string lubanLiveEnterCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanLiveEnterCnt]);
		}
	}

	public string lubanOrderRoi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The ROI is a stored column rather than a value computed here from
			// lubanOrderStatAmount and cost. It is formatted with DisplayHelper.Double rather than
			// as a percentage.
			return DisplayHelper.Double((double?)base[TableReport.LubanOrderRoi]);
		}
	}

	public string lubanOrderStatAmount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanOrderStatAmount]);
		}
	}

	public string lubanOrderCnt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LubanOrderCnt]);
		}
	}

	public string poiAddressClick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PoiAddressClick]);
		}
	}

	public string poiCollect
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PoiCollect]);
		}
	}

	public string redirectToShop
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.RedirectToShop]);
		}
	}

	public string attributionGamePay7dCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionGamePay7dCount]);
		}
	}

	public string attributionGamePay7dCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionGamePay7dCost]);
		}
	}

	public string attributionActivePay7dPerCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionActivePay7dPerCount]);
		}
	}

	public string gameAddictionCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.GameAddictionCost]);
		}
	}

	public string gameAddictionRation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Reads the GameAddictionRation column, so the property name keeps the same spelling
			// as its column.
			return DisplayHelper.Double((double?)base[TableReport.GameAddictionRation]);
		}
	}

	public string activePayCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ActivePayCost]);
		}
	}

	public string activePayRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ActivePayRatio]);
		}
	}

	public string loanCompletionCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCompletionCost]);
		}
	}

	public string loanCompletionRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCompletionRatio]);
		}
	}

	public string preLoanCreditCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PreLoanCreditCost]);
		}
	}

	public string loanCreditCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCreditCost]);
		}
	}

	public string loanCreditRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.LoanCreditRatio]);
		}
	}

	public string gamePayCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.GamePayCost]);
		}
	}

	public string gamePayCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The game pay count sits next to its cost and is read as double? like the other
			// TableReport counters. Only display and click use the long? path.
			return DisplayHelper.Double((double?)base[TableReport.GamePayCount]);
		}
	}

	public string wechatLoginCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatLoginCost]);
		}
	}

	public string attributionWechatLogin30dCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatLogin30dCost]);
		}
	}

	public string wechatFirstPayCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatFirstPayCount]);
		}
	}

	public string attributionWechatFirstPay30dCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatFirstPay30dCount]);
		}
	}

	public string wechatFirstPayCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatFirstPayCost]);
		}
	}

	public string attributionWechatFirstPay30dCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatFirstPay30dCost]);
		}
	}

	public string wechatFirstPayRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatFirstPayRatio]);
		}
	}

	public string attributionWechatFirstPay30dRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatFirstPay30dRatio]);
		}
	}

	public string wechatPayAmount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WechatPayAmount]);
		}
	}

	public string attributionWechatPay30dAmount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatPay30dAmount]);
		}
	}

	public string attributionWechatPay30dRoi
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The 30-day WeChat pay ROI is also a stored figure. Like lubanOrderRoi, it goes
			// through DisplayHelper.Double, not DoublePercent.
			return DisplayHelper.Double((double?)base[TableReport.AttributionWechatPay30dRoi]);
		}
	}

	public string phoneEffective
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.PhoneEffective]);
		}
	}

	public string validPlayCost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ValidPlayCost]);
		}
	}

	public string validPlayRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ValidPlayRatio]);
		}
	}

	public string wifiPlayRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.WifiPlayRatio]);
		}
	}

	public string playOverRatio
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The play-over ratio, like validPlayRatio and wifiPlayRatio before it, is formatted
			// as a plain double. Only ctr and livecomponentclickrate use the percent helper.
			return DisplayHelper.Double((double?)base[TableReport.PlayOverRatio]);
		}
	}

	public string advancedCreativeFormSubmit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.AdvancedCreativeFormSubmit]);
		}
	}

	public string cardShow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.CardShow]);
		}
	}

	public string messageAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.MessageAction]);
		}
	}

	public string clickLandingPage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ClickLandingPage]);
		}
	}

	public string clickShopwindow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ClickShopwindow]);
		}
	}

	public string clickWebsite
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ClickWebsite]);
		}
	}

	public string clickDownload
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[TableReport.ClickDownload]);
		}
	}

	public string clickCallDy
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// This is the last property backed by TableReport. The properties after it read the
			// statistics table through TableReportStatis.
			return DisplayHelper.Double((double?)base[TableReport.ClickCallDy]);
		}
	}

	public string livecomponentclickcount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The statistics counts switch back to long? with DisplayHelper.Long, while the click
			// cost uses double? and the click rate uses DoublePercent. Each cast must match the
			// stored type of that statistics column.
			return DisplayHelper.Long((long?)base[TableReportStatis.LiveComponentClickCount]);
		}
	}

	public string livecomponentclickcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Like the report table's cost columns, this is a stored value read as double?.
			// Nothing is divided here.
			return DisplayHelper.Double((double?)base[TableReportStatis.LiveComponentClickCost]);
		}
	}

	public string livecomponentclickrate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Together with ctr, one of the two percent-formatted properties. The raw double? is
			// passed to DisplayHelper.DoublePercent unchanged.
			return DisplayHelper.DoublePercent((double?)base[TableReportStatis.LiveComponentClickRate]);
		}
	}

	public string approvalcount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// A statistics count read as long?. If the indexer returns a boxed value, anything
			// other than a long or a null would make this cast throw rather than convert.
			return DisplayHelper.Long((long?)base[TableReportStatis.ApprovalCount]);
		}
	}

	public string firstrentalordercount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Reads the first rental order count from the statistics table through the same long?
			// path.
			return DisplayHelper.Long((long?)base[TableReportStatis.FirstRentalOrderCount]);
		}
	}

	public string firstordercount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Kept separate from firstrentalordercount above; each of the two reads its own
			// statistics column.
			return DisplayHelper.Long((long?)base[TableReportStatis.FirstOrderCount]);
		}
	}

	public string commutefirstpaycount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Reads the commute first-pay count from the statistics table as long?.
			return DisplayHelper.Long((long?)base[TableReportStatis.CommuteFirstPayCount]);
		}
	}

	public string submitcertificationcount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The last column-backed property. Like the seven before it, it reads
			// TableReportStatis rather than TableReport.
			return DisplayHelper.Long((long?)base[TableReportStatis.SubmitCertificationCount]);
		}
	}

	/// <summary>
	/// Builds the row's identity string instead of reading a display column. It is not tied to any
	/// grid column.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		// Joins four parts with underscores: platid, accountid, the raw Value of Key[0], and
		// Key[2] cast to string. For example, platform 2, account 1001, a Key[0] value of 19500
		// and a Key[2] of ab give 2_1001_19500_ab. Convert.ToString turns a null Value into an
		// empty string, and a null Key[2] concatenates as empty text. Key[1] is not included, so
		// rows that differ only in that element produce the same key.
		return platid.ToString() + "_" + accountid + "_" + Convert.ToString(base.Key[0].Value) + "_" + (string)base.Key[2];
	}
}
