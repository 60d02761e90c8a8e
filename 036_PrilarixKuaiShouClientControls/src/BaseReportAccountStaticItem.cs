/*
 * Presents one account's row of a statistics report as display strings for a grid. Identity comes
 * from the base row's DBIndex, and every other value is read on demand through the base indexer,
 * keyed by an Account or AccountReportStatis column. Each value is formatted by its kind:
 * DisplayHelper.Long for counts, DisplayHelper.Double for amounts and costs,
 * DisplayHelper.DoublePercent for ratios. The class holds no fields, so every read reflects
 * whatever the base row holds at that moment.
 */
using System.Runtime.CompilerServices;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Adds no storage of its own. Every property below is a computed getter over the inherited
    /// row, so a new column needs only a new getter with the right cast and formatter.
    /// </summary>
    public class BaseReportAccountStaticItem : ExGridDataItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Builds the row key from platform and account id joined by a resource-string
            // separator, so a platform 3, account 1001 row gives "3" + separator + "1001". Two
            // rows with the same platform and account produce the same key.
            return this.platid.ToString() + StringResources.Get(11058) + this.accountid.ToString();
        }

		/// <summary>
		/// Reads the platform straight from DBIndex rather than from a report column, so it is
		/// available even when no statistics are loaded.
		/// </summary>
		public int platid { [MethodImpl(MethodImplOptions.NoInlining)] get => base.DBIndex.Plat; }

		/// <summary>
		/// Reads the account id from DBIndex.ID, the same value GetKey joins after the platform.
		/// </summary>
		public long accountid { [MethodImpl(MethodImplOptions.NoInlining)] get => base.DBIndex.ID; }

		/// <summary>
		/// A missing account name (null in the row) falls back to resource string 4088, so this
		/// getter never returns null even when the name column is empty.
		/// </summary>
		public string accountname { [MethodImpl(MethodImplOptions.NoInlining)] get => ((string)base[Account.AccountName]) ?? StringResources.Get(4088); }

		/// <summary>
		/// Returns the same resource string for every row; it does not read the row at all.
		/// </summary>
		public string device { [MethodImpl(MethodImplOptions.NoInlining)] get => StringResources.Get(44388); }

		/// <summary>
		/// Calls a static delegate on every read, so all rows show whatever the provider returns at
		/// that moment. The delegate must be assigned before the grid reads this property, since
		/// invoking a null delegate throws NullReferenceException.
		/// </summary>
		public string day { [MethodImpl(MethodImplOptions.NoInlining)] get => BaseReport_AccountStatic.DayProvider.Invoke(); }

		/// <summary>
		/// The cast to double? is an unboxing conversion. It passes null through when the column is
		/// empty, but throws InvalidCastException if the column holds a boxed value of another
		/// type, such as a long. Each getter's cast must match the stored type.
		/// </summary>
		public string cost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.Cost]); }

		/// <summary>
		/// Counts use long? and DisplayHelper.Long; the same pattern repeats for click, aclick,
		/// conv and the other count columns below.
		/// </summary>
		public string display { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Display]); }

		public string click { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Click]); }

		public string aclick { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Aclick]); }

		public string conv { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Conv]); }

		/// <summary>
		/// Ratio columns go through DisplayHelper.DoublePercent instead of Double, so the percent
		/// formatting is decided by the formatter, not stored in the column.
		/// </summary>
		public string ctr { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.CTR]); }

		public string play3sratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.Play3sRatio]); }

		public string convratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ConvRatio]); }

		/// <summary>
		/// Per-unit prices such as this one are read as stored values and formatted as plain
		/// doubles; nothing here derives them from cost and counts.
		/// </summary>
		public string cpm { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.CPM]); }

		public string cpc { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.CPC]); }

		public string convcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.ConvCost]); }

		public string share { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Share]); }

		public string comment { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Comment]); }

		public string like { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Like]); }

		public string follow { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Follow]); }

		public string cancelfollow { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.CancelFollow]); }

		public string report { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Report]); }

		public string block { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Block]); }

		public string negative { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Negative]); }

		public string submit { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Submit]); }

		public string downloadstarted { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.DownloadStarted]); }

		public string downloadcompleted { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.DownloadCompleted]); }

		public string activation { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.Activation]); }

		public string eventpayfirstday { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventPayFirstDay]); }

		/// <summary>
		/// Purchase amounts are doubles while the matching event count above is a long, so the two
		/// neighbouring getters need different casts.
		/// </summary>
		public string eventpaypurchaseamountfirstday { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventPayPurchaseAmountFirstDay]); }

		/// <summary>
		/// ROI is formatted with Double, not DoublePercent, unlike the ratio columns, so it shows
		/// as a plain number.
		/// </summary>
		public string eventpayfirstdayroi { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventPayFirstDayRoi]); }

		public string eventpay { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventPay]); }

		public string eventpaypurchaseamount { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventPayPurchaseAmount]); }

		public string eventpayroi { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventPayRoi]); }

		/// <summary>
		/// The property name differs from its column: register reads EventRegister. Anything
		/// binding by property name must use register.
		/// </summary>
		public string register { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventRegister]); }

		public string eventregistercost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventRegisterCost]); }

		/// <summary>
		/// The registration ratio is a percent column, while the registration cost above is a plain
		/// double.
		/// </summary>
		public string eventregisterratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventRegisterRatio]); }

		public string eventjinjianapp { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventJinJianApp]); }

		public string eventjinjianappcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventJinJianAppCost]); }

		public string eventcreditgrantapp { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventCreditGrantApp]); }

		public string eventcreditgrantappcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventCreditGrantAppCost]); }

		public string eventcreditgrantappratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventCreditGrantAppRatio]); }

		public string eventorderpaid { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventOrderPaid]); }

		/// <summary>
		/// Paid-order amount and cost are both stored values formatted as doubles; only the order
		/// count above is a long.
		/// </summary>
		public string eventorderpaidpurchaseamount { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventOrderPaidPurchaseAmount]); }

		public string eventorderpaidcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventOrderPaidCost]); }

		public string eventnextdaystay { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventNextDayStay]); }

		public string eventnextdaystaycost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventNextDayStayCost]); }

		public string eventnextdaystayratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventNextDayStayRatio]); }

		/// <summary>
		/// form reads the FormCount column, another case where the property name does not match the
		/// column name.
		/// </summary>
		public string form { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.FormCount]); }

		public string formcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.FormCost]); }

		/// <summary>
		/// Form action ratio follows the percent pattern used by the other ratio columns.
		/// </summary>
		public string formactionratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.FormActionRatio]); }

		public string eventjinjianlandingpage { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventJinJianLandingPage]); }

		public string eventjinjianlandingpagecost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventJinJianLandingPageCost]); }

		public string eventcreditgrantlandingpage { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventCreditGrantLandingPage]); }

		public string eventcreditgrantlandingpagecost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventCreditGrantLandingPageCost]); }

		public string eventcreditgrantlandingpageratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventCreditGrantLandingPageRatio]); }

		/// <summary>
		/// Valid-clue count and its cost follow the same long/double pairing used by the other
		/// event metrics.
		/// </summary>
		public string eventvalidclues { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventValidClues]); }

		public string eventvalidcluescost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventValidCluesCost]); }

		public string eventaddwechat { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Long((long?)base[AccountReportStatis.EventAddWechat]); }

		public string eventaddwechatcost { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.Double((double?)base[AccountReportStatis.EventAddWechatCost]); }

		/// <summary>
		/// The last metric, like the other ratio columns, goes through DoublePercent.
		/// </summary>
		public string eventaddwechatratio { [MethodImpl(MethodImplOptions.NoInlining)] get => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.EventAddWechatRatio]); }

		/// <summary>
		/// The constructor sets nothing. The row data is reached through the base class indexer and
		/// DBIndex, so those must be populated before any getter is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseReportAccountStaticItem()
		{
		}
	}
}
