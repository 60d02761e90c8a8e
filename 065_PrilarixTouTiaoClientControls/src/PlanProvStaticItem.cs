/*
 * Presents one row of a province-level plan statistics report as read-only string properties for a
 * grid. Every value is read through the inherited ExGridDataItem indexer, keyed by column
 * descriptors from PlanRegionProvReportStatis, with Account, PlanList and GroupList used for the
 * name columns. No value is stored in this class. Name columns return "*" when the cell Value is
 * null. Numeric columns are cast to long? or double? and passed to DisplayHelper.Long, Double or
 * DoublePercent to produce text. GetKey joins the platform, the account id and two base key parts
 * into the row identity, and day comes from a static call rather than from the row.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// Declares no fields, so every getter reads the base indexer or DBIndex again on each access.
	/// Nothing is cached, and each value reflects what the base item holds when the grid asks for
	/// it. The class never writes to the row. Each property only selects a descriptor and a
	/// formatting path, and reading the same property twice performs the lookup twice.
	/// </summary>
	public class PlanProvStaticItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row identity from four parts joined by hyphens, in the order platform,
		/// account id, base.Key[0] and base.Key[1], so Key must have at least two entries when this
		/// runs. For example, platid 3, accountid 1001 and Key entries "A" and "B" give
		/// "3-1001-A-B". The int and long arguments select the object-parameter form of
		/// string.Concat, which writes a null part as an empty segment, so a null Key[0] gives
		/// "3-1001--B".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			string key = string.Concat(platid, "-", accountid, "-", base.Key[0], "-", base.Key[1]);
			return key;
		}
		/// <summary>
		/// The platform segment placed first by GetKey, read from DBIndex.Plat on every access.
		/// </summary>
		public int platid
		{
			// MethodImplOptions.NoInlining keeps this accessor from being inlined by the JIT, so
			// each read stays a real method call. Every accessor and GetKey in this class carries
			// the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DBIndex.Plat; }
		}
		/// <summary>
		/// The account id, second segment of GetKey, read from DBIndex.ID. It shares DBIndex with
		/// platid, so reassigning DBIndex on the base changes two of the four key segments at once.
		/// </summary>
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DBIndex.ID; }
		}
		/// <summary>
		/// Reads the account name cell keyed by the Account descriptor. It returns "*" when that
		/// cell's Value is null, and otherwise returns the cell's own ToString. The indexer is
		/// called twice, once for the null test and once for the text, so both calls must resolve
		/// to the same cell for the fallback to be meaningful.
		/// </summary>
		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this[Prilarix.Data.V3.TouTiao.Account.AccountName].Value != null ? this[Prilarix.Data.V3.TouTiao.Account.AccountName].ToString() : "*"); }
		}
		/// <summary>
		/// Always returns "-" for every row; no column is read for it.
		/// </summary>
		public string device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "-"; }
			
		}
		/// <summary>
		/// Comes from the static RegionReport_PlanProvStatic.GetDay, so every item returns whatever
		/// that call yields at access time, not a value stored in this row. All rows therefore show
		/// the same day, and that day changes when GetDay's result changes.
		/// </summary>
		public string day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return RegionReport_PlanProvStatic.GetDay(); }
		}
		/// <summary>
		/// Province name cell keyed by the report descriptor, with the same rule as accountname: a
		/// null Value yields "*", and any other value yields the cell's ToString.
		/// </summary>
		public string provincename
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this[Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.ProvinceName].Value != null ? this[Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.ProvinceName].ToString() : "*"); }
		}
		/// <summary>
		/// Plan name is keyed by the PlanList descriptor rather than the report descriptor the
		/// metrics use, so this one item reads cells under four descriptor types. A null Value
		/// yields "*".
		/// </summary>
		public string planname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this[Prilarix.Data.V3.TouTiao.PlanList.PlanName].Value != null ? this[Prilarix.Data.V3.TouTiao.PlanList.PlanName].ToString() : "*"); }
		}
		/// <summary>
		/// Group name is keyed by the GroupList descriptor, with the same "*" fallback for a null
		/// Value and the same double indexer call as the other name columns.
		/// </summary>
		public string groupname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this[Prilarix.Data.V3.TouTiao.GroupList.GroupName].Value != null ? this[Prilarix.Data.V3.TouTiao.GroupList.GroupName].ToString() : "*"); }
		}
		/// <summary>
		/// Cast to long? and formatted with DisplayHelper.Long, unlike most metrics below, which
		/// take the double? cast and DisplayHelper.Double. The cast is applied directly to the
		/// indexer result, so the getter depends on that result converting to long?. Each getter
		/// pairs its cast with its helper, so changing the format means changing both together.
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Display]); } 
		}
		/// <summary>
		/// Takes the same long? cast and Long format as display, so the two top counters are shown
		/// in the same whole-number style.
		/// </summary>
		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Click]); }
		}
		/// <summary>
		/// First column on the double? cast with DisplayHelper.Double. The value is shown as stored
		/// in the row, and nothing here derives it from other columns.
		/// </summary>
		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Cost]); }
		}
		/// <summary>
		/// One of only three columns in this class formatted with DoublePercent; the others are
		/// convratio and livecomponentclickrate. The stored double is passed unchanged, so the
		/// percent helper alone decides how it appears.
		/// </summary>
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CTR]); }
		}
		/// <summary>
		/// Read as stored and formatted with Double, like cost. It is not recomputed from cost and
		/// click even though both are available on the same item.
		/// </summary>
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CPC]); }
		}
		/// <summary>
		/// Also read as stored and formatted with Double. No division is done here, so a row where
		/// display is zero shows whatever the source stored.
		/// </summary>
		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CPM]); }
		}
		/// <summary>
		/// From here on, most event columns are read as double? and formatted with
		/// DisplayHelper.Double even where the name suggests a count. Their text therefore follows
		/// the Double format rather than the Long format used for display and click.
		/// </summary>
		public string downloadFinish
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadFinish]); }
		}
		public string active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Active]); }
		}
		public string form
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Form]); }
		}
		public string install
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Install]); }
		}
		public string register
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Register]); }
		}
		public string conv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Conv]); }
		}
		public string deepConv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DeepConv]); }
		}
		/// <summary>
		/// Goes through the same double? cast and Double format as the metric columns. Its text is
		/// produced by the numeric helper, not by any date or time formatting.
		/// </summary>
		public string updateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.UpdateTime]); }
		}
		public string share
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Share]); }
		}
		public string comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Comment]); }
		}
		public string like
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Like]); }
		}
		public string follow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Follow]); }
		}
		public string downloadStart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadStart]); }
		}
		public string clickInstall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickInstall]); }
		}
		/// <summary>
		/// A count-named column on the double? path. Moving it to the Long helper would also
		/// require changing its cast to long?, because the indexer conversion is chosen by the cast
		/// in this getter.
		/// </summary>
		public string attributionNextDayOpenCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionNextDayOpenCnt]); }
		}
		public string gameAddiction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.GameAddiction]); }
		}
		public string payCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PayCount]); }
		}
		public string loanCompletion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCompletion]); }
		}
		public string preLoanCredit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PreLoanCredit]); }
		}
		public string loanCredit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCredit]); }
		}
		public string inAppUv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InAppUv]); }
		}
		public string inAppDetailUv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InAppDetailUv]); }
		}
		/// <summary>
		/// Like its neighbours, the cell is read as stored and shown with Double. Each in-app
		/// column is independent, and none is derived from another.
		/// </summary>
		public string inAppCart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InAppCart]); }
		}
		public string inAppPay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InAppPay]); }
		}
		public string inAppOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InAppOrder]); }
		}
		public string phone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Phone]); }
		}
		public string mapSearch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.MapSearch]); }
		}
		public string button
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Button]); }
		}
		public string view
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.View]); }
		}
		public string download
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Download]); }
		}
		/// <summary>
		/// Property qq reads descriptor Qq; the names differ only in case, and the grid sees the
		/// lowercase property name.
		/// </summary>
		public string qq
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Qq]); }
		}
		public string lottery
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Lottery]); }
		}
		public string vote
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Vote]); }
		}
		public string message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Message]); }
		}
		public string redirect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Redirect]); }
		}
		public string consult
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Consult]); }
		}
		public string wechat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Wechat]); }
		}
		public string phoneConfirm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PhoneConfirm]); }
		}
		public string phoneConnect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PhoneConnect]); }
		}
		public string consultEffective
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ConsultEffective]); }
		}
		public string coupon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Coupon]); }
		}
		public string couponSinglePage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CouponSinglePage]); }
		}
		/// <summary>
		/// Play-count columns start here and stay on the double? path, each reading its own
		/// descriptor with no aggregation between them.
		/// </summary>
		public string totalPlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.TotalPlay]); }
		}
		public string validPlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ValidPlay]); }
		}
		/// <summary>
		/// The four feed-break columns at 25, 50, 75 and 100 are separate descriptors read one by
		/// one. No ordering or sum among them is checked or computed here.
		/// </summary>
		public string play25FeedBreak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Play25FeedBreak]); }
		}
		public string play50FeedBreak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Play50FeedBreak]); }
		}
		public string play75FeedBreak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Play75FeedBreak]); }
		}
		public string play100FeedBreak
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Play100FeedBreak]); }
		}
		/// <summary>
		/// An average read as stored and shown with the same Double format as the raw counts around
		/// it. It is not derived from playDurationSum and totalPlay in this class.
		/// </summary>
		public string averagePlayTimePerPlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AveragePlayTimePerPlay]); }
		}
		public string wifiPlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WifiPlay]); }
		}
		public string playDurationSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PlayDurationSum]); }
		}
		public string advancedCreativePhoneClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AdvancedCreativePhoneClick]); }
		}
		public string advancedCreativeCounselClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AdvancedCreativeCounselClick]); }
		}
		public string advancedCreativeFormClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AdvancedCreativeFormClick]); }
		}
		public string advancedCreativeCouponAddition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AdvancedCreativeCouponAddition]); }
		}
		public string homeVisited
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.HomeVisited]); }
		}
		public string iesChallengeClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.IesChallengeClick]); }
		}
		public string iesMusicClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.IesMusicClick]); }
		}
		public string locationClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LocationClick]); }
		}
		public string shopping
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.Shopping]); }
		}
		/// <summary>
		/// Cost and ratio columns begin here. Every one is read from its own descriptor as stored,
		/// so cost per conversion is not computed from cost and conv here. A row with zero
		/// conversions shows whatever value the source holds.
		/// </summary>
		public string convcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ConvCost]); }
		}
		/// <summary>
		/// Formatted with DoublePercent, the second of the three percent-formatted columns.
		/// </summary>
		public string convratio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ConvRatio]); }
		}
		public string activeCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ActiveCost]); }
		}
		public string registercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.RegisterCost]); }
		}
		/// <summary>
		/// Unlike convratio, this ratio uses DisplayHelper.Double, so it appears in the plain
		/// number format rather than the percent format. The same holds for every other ratio-named
		/// column below this point.
		/// </summary>
		public string registerratio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.RegisterRatio]); }
		}
		public string shoppingCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ShoppingCost]); }
		}
		public string shoppingratio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ShoppingRatio]); }
		}
		public string deepConvRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DeepConvRatio]); }
		}
		public string deepConvCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DeepConvCost]); }
		}
		public string downloadStartRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadStartRatio]); }
		}
		public string downloadStartCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadStartCost]); }
		}
		public string downloadRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadRatio]); }
		}
		public string downloadCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.DownloadCost]); }
		}
		public string installCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InstallCost]); }
		}
		public string installRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.InstallRatio]); }
		}
		public string activeRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ActiveRatio]); }
		}
		/// <summary>
		/// Attribution columns read their own descriptors and are not combined with the
		/// non-attributed columns of similar name above.
		/// </summary>
		public string attributionConvert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionConvert]); }
		}
		public string attributionDeepConvert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionDeepConvert]); }
		}
		public string attributionConvertCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionConvertCost]); }
		}
		public string attributionDeepConvertCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionDeepConvertCost]); }
		}
		public string attributionNextDayOpenCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionNextDayOpenCost]); }
		}
		public string attributionNextDayOpenRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionNextDayOpenRatio]); }
		}
		public string attributionWechatLogin30dCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatLogin30dCount]); }
		}
		public string wechatLoginCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatLoginCount]); }
		}
		/// <summary>
		/// The Luban live columns that follow, including amounts such as lubanLiveGiftAmount and
		/// the roi at lubanOrderRoi, all share the double? cast and Double format, whether they
		/// hold counts, amounts or ratios.
		/// </summary>
		public string lubanLivePayOrderStatCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLivePayOrderStatCost]); }
		}
		public string lubanLivePayOrderCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLivePayOrderCount]); }
		}
		public string lubanLiveClickProductCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveClickProductCnt]); }
		}
		public string lubanLiveSlidecartClickCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveSlidecartClickCnt]); }
		}
		public string lubanLiveGiftAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveGiftAmount]); }
		}
		public string lubanLiveGiftCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveGiftCnt]); }
		}
		public string lubanLiveShareCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveShareCnt]); }
		}
		public string lubanLiveCommentCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveCommentCnt]); }
		}
		public string liveFansClubJoinCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LiveFansClubJoinCnt]); }
		}
		public string lubanLiveFollowCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveFollowCnt]); }
		}
		public string liveWatchOneMinuteCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LiveWatchOneMinuteCount]); }
		}
		public string lubanLiveEnterCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanLiveEnterCnt]); }
		}
		public string lubanOrderRoi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanOrderRoi]); }
		}
		public string lubanOrderStatAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanOrderStatAmount]); }
		}
		public string lubanOrderCnt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LubanOrderCnt]); }
		}
		public string poiAddressClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PoiAddressClick]); }
		}
		public string poiCollect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PoiCollect]); }
		}
		public string redirectToShop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.RedirectToShop]); }
		}
		/// <summary>
		/// The seven-day game pay columns and the game addiction columns after them follow the same
		/// pattern: one descriptor each, read as stored, formatted with Double.
		/// </summary>
		public string attributionGamePay7dCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionGamePay7dCount]); }
		}
		public string attributionGamePay7dCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionGamePay7dCost]); }
		}
		public string attributionActivePay7dPerCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionActivePay7dPerCount]); }
		}
		public string gameAddictionCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.GameAddictionCost]); }
		}
		public string gameAddictionRation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.GameAddictionRation]); }
		}
		public string activePayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ActivePayCost]); }
		}
		public string activePayRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ActivePayRatio]); }
		}
		/// <summary>
		/// Loan columns read their own cost and ratio descriptors. They are not derived from
		/// loanCompletion, preLoanCredit or loanCredit above.
		/// </summary>
		public string loanCompletionCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCompletionCost]); }
		}
		public string loanCompletionRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCompletionRatio]); }
		}
		public string preLoanCreditCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PreLoanCreditCost]); }
		}
		public string loanCreditCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCreditCost]); }
		}
		public string loanCreditRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LoanCreditRatio]); }
		}
		public string gamePayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.GamePayCost]); }
		}
		public string gamePayCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.GamePayCount]); }
		}
		public string wechatLoginCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatLoginCost]); }
		}
		public string attributionWechatLogin30dCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatLogin30dCost]); }
		}
		public string wechatFirstPayCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatFirstPayCount]); }
		}
		public string attributionWechatFirstPay30dCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatFirstPay30dCount]); }
		}
		public string wechatFirstPayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatFirstPayCost]); }
		}
		public string attributionWechatFirstPay30dCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatFirstPay30dCost]); }
		}
		public string wechatFirstPayRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatFirstPayRatio]); }
		}
		public string attributionWechatFirstPay30dRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatFirstPay30dRatio]); }
		}
		/// <summary>
		/// The WeChat amount and 30-day ROI columns come straight from the row, with no currency or
		/// percent treatment applied here.
		/// </summary>
		public string wechatPayAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WechatPayAmount]); }
		}
		public string attributionWechatPay30dAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatPay30dAmount]); }
		}
		public string attributionWechatPay30dRoi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AttributionWechatPay30dRoi]); }
		}
		public string phoneEffective
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PhoneEffective]); }
		}
		public string validPlayCost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ValidPlayCost]); }
		}
		public string validPlayRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ValidPlayRatio]); }
		}
		public string wifiPlayRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.WifiPlayRatio]); }
		}
		public string playOverRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.PlayOverRatio]); }
		}
		/// <summary>
		/// The remaining click and form columns up to clickCallDy keep the double? path.
		/// </summary>
		public string advancedCreativeFormSubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.AdvancedCreativeFormSubmit]); }
		}
		public string cardShow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CardShow]); }
		}
		public string messageAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.MessageAction]); }
		}
		public string clickLandingPage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickLandingPage]); }
		}
		public string clickShopwindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickShopwindow]); }
		}
		public string clickWebsite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickWebsite]); }
		}
		public string clickDownload
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickDownload]); }
		}
		public string clickCallDy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ClickCallDy]); }
		}
		/// <summary>
		/// Switches back to the long? cast and DisplayHelper.Long, matching display and click at
		/// the top of the class.
		/// </summary>
		public string livecomponentclickcount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LiveComponentClickCount]); }
		}
		/// <summary>
		/// The cost for the same live-component group uses double? and Double, so the count, cost
		/// and rate in this group each take a different helper.
		/// </summary>
		public string livecomponentclickcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LiveComponentClickCost]); }
		}
		/// <summary>
		/// The third and last column formatted with DoublePercent, alongside ctr and convratio.
		/// </summary>
		public string livecomponentclickrate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.LiveComponentClickRate]); }
		}
		/// <summary>
		/// This property and the four that follow it to the end of the class all use the long? cast
		/// and DisplayHelper.Long.
		/// </summary>
		public string approvalcount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.ApprovalCount]); }
		}
		public string firstrentalordercount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.FirstRentalOrderCount]); }
		}
		public string firstordercount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.FirstOrderCount]); }
		}
		public string commutefirstpaycount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.CommuteFirstPayCount]); }
		}
		/// <summary>
		/// Last member of the class. A column added after it needs a cast matching how the cell is
		/// stored, because the conversion to long? or double? is applied directly to the indexer
		/// result in each getter.
		/// </summary>
		public string submitcertificationcount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanRegionProvReportStatis.SubmitCertificationCount]); }
		}
	}
}
