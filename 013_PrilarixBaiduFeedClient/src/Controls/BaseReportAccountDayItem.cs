/*
 * Turns one account's report data for a single day into a grid row of display strings. The row's
 * identity comes from the base item's DBIndex (platform and account ID) and the second element of
 * its Key (the day), and GetKey joins these into one text key. The other properties each read a
 * column through the inherited indexer, unbox it to a nullable long or double, and pass it to a
 * DisplayHelper formatter. Counts, amounts and ratios therefore each get one consistent text form.
 * Conversion columns come from AccountReportConvert and the rest from AccountReport, but all of
 * them are read through the same indexer.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using Prilarix.SDKV3.Feed.Baidu;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	// Inside the namespace so that the table properties win over the table types.
	using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Holds no fields of its own. Every value is read on demand from the base item's DBIndex, Key
    /// and indexer, so a property shows whatever the base item holds at the moment it is read.
    /// </summary>
    public class BaseReportAccountDayItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row key from platform, account and Key[1], joined by hyphens. For platform 3
		/// and account 1001 the key starts with "3-1001-" and ends with the text of Key[1], so rows
		/// for different days of one account get different keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return this.platid.ToString() + "-" + this.accountid.ToString() + "-" + (string)base.Key[1];
		}

		/// <summary>
		/// Platform and account come from the base item's DBIndex rather than through the indexer.
		/// GetKey reads both of them.
		/// </summary>
		public int platid
		{
			// Each getter in this class is marked NoInlining, so the JIT compiles it as its own
			// method and calls it instead of folding its body into callers.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.Plat;
			}
		}

		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.ID;
			}
		}

		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The cast throws InvalidCastException if the stored value is not a string. A null
				// value passes through to the check below.
				string name = (string)this[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
				// A null name becomes an empty string, so this property never returns null.
				bool flag = name != null;
				string result;
				if (flag)
				{
					result = name;
				}
				else
				{
					result = "";
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the same fixed string for every row. Nothing in the row's data is read, so this
		/// column cannot vary between rows.
		/// </summary>
		public string device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "未知";
			}
		}

		public string day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Key[1] is unboxed to int and turned into a date by
				// DateTimeHelper.GetDateTimeByDay. The yyyy-MM-dd format gives a four-digit year,
				// two-digit month and two-digit day, so the text sorts in date order.
				return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
			}
		}

		/// <summary>
		/// The three conversion properties read AccountReportConvert columns, unlike the rest,
		/// which read AccountReport. This item therefore reads columns of both tables through one
		/// indexer.
		/// </summary>
		public string conv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unboxing to long? succeeds only for null or a boxed long. A boxed int or any
				// other type throws InvalidCastException, so the column's stored type has to match
				// this cast.
				return DisplayHelper.Long((long?)this[AccountReportConvert.Conv]);
			}
		}

		public string convcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unboxing to double? likewise accepts only null or a boxed double. A boxed float
				// or decimal throws InvalidCastException.
				return DisplayHelper.Double((double?)this[AccountReportConvert.ConvCost]);
			}
		}

		public string convratio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Ratios go to DoublePercent instead of Double, so the conversion ratio and the
				// click-through ratio below share one percent format.
				return DisplayHelper.DoublePercent((double?)this[AccountReportConvert.ConvRatio]);
			}
		}

		/// <summary>
		/// Raw counts such as display and click go through DisplayHelper.Long. Per-unit figures
		/// such as cost, cpc and cpm go through DisplayHelper.Double.
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.Display]);
			}
		}

		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.Click]);
			}
		}

		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.Cost]);
			}
		}

		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.CPC]);
			}
		}

		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.CPM]);
			}
		}

		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)this[AccountReport.CTR]);
			}
		}

		/// <summary>
		/// The aggregated count columns that follow are all read as long? and formatted by Long,
		/// with the same unboxing rule as conv.
		/// </summary>
		public string aggrformsubmitsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrFormSubmitSuccess]);
			}
		}

		public string aggrordersubmitsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrOrderSubmitSuccess]);
			}
		}

		/// <summary>
		/// This cost is read as double? from its own column and is not computed from
		/// AggrOrderSubmitSuccess. Both values come straight from stored columns.
		/// </summary>
		public string ordersubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.OrderSubmitCost]);
			}
		}

		public string aggreffectiveconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrEffectiveConsults]);
			}
		}

		public string highqualityconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.HighqualityConsults]);
			}
		}

		public string aggrformclicksuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrFormClickSuccess]);
			}
		}

		public string aggrreverseclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrReverseClicks]);
			}
		}

		public string aggrconcultclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrConcultClicks]);
			}
		}

		public string aggrphoneclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrPhoneClicks]);
			}
		}

		/// <summary>
		/// From here on, properties mostly come in count and cost pairs. The count goes through a
		/// long? cast and Long, the cost through a double? cast and Double, and a new pair should
		/// use the same two casts.
		/// </summary>
		public string activeconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.ActiveConversions]);
			}
		}

		public string activecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.ActiveCost]);
			}
		}

		public string appregisterconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AppRegisterConversions]);
			}
		}

		public string appregistercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.AppRegisterCost]);
			}
		}

		public string apppayconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AppPayConversions]);
			}
		}

		public string apppaycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.AppPayCost]);
			}
		}

		public string aggrpageviews
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrPageViews]);
			}
		}

		public string aggrtongjiconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrTongJiConversions]);
			}
		}

		/// <summary>
		/// effectiveclient and its cost follow the same pairing; the cost name adds a Cost suffix
		/// to the count column name.
		/// </summary>
		public string effectiveclient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EffectiveClient]);
			}
		}

		public string effectiveclientcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EffectiveClientCost]);
			}
		}

		public string weixincopyconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.WeiXinCopyConversions]);
			}
		}

		public string weixincopyconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.WeiXinCopyConversionsCost]);
			}
		}

		/// <summary>
		/// The e-commerce pairs (buy, shopping cart, favorite, page arrival, paid success) keep the
		/// count and cost split. Changing one column's stored type means changing the matching cast
		/// here.
		/// </summary>
		public string ecbuy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EcBuy]);
			}
		}

		public string ecbuycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EcBuyCost]);
			}
		}

		public string ecshoppingcart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EcShoppingCart]);
			}
		}

		public string ecshoppingcartcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EcShoppingCartCost]);
			}
		}

		public string ecfavorite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EcFavorite]);
			}
		}

		public string ecfavoritecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EcFavoriteCost]);
			}
		}

		public string ecpagearrival
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EcPageArrival]);
			}
		}

		public string ecpagearrivalcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EcPageArrivalCost]);
			}
		}

		/// <summary>
		/// Unlike its neighbours, this count has no matching cost property.
		/// </summary>
		public string reservedownloadconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.ReserveDownloadConversions]);
			}
		}

		public string ecpaidsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.EcPaidSuccess]);
			}
		}

		public string ecpaidsuccesscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.EcPaidSuccessCost]);
			}
		}

		public string phonedialupconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.PhoneDialUpConversions]);
			}
		}

		public string phonedialupconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.PhoneDialUpConversionsCost]);
			}
		}

		public string retentions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.Retentions]);
			}
		}

		public string retentionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.RetentionsCost]);
			}
		}

		public string keybehavior
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.KeyBehavior]);
			}
		}

		public string keybehaviorcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.KeyBehaviorCost]);
			}
		}

		/// <summary>
		/// ordersubmit pairs with deepordersubmitcost below, which reads DeepOrderSubmitCost rather
		/// than a cost column named after OrderSubmit.
		/// </summary>
		public string ordersubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.OrderSubmit]);
			}
		}

		public string deepordersubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.DeepOrderSubmitCost]);
			}
		}

		public string aggrminiprogramformsubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AggrMiniProgramFormSubmit]);
			}
		}

		public string aggrminiprogramformsubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.AggrMiniProgramFormSubmitCost]);
			}
		}

		/// <summary>
		/// The miniprogram pairs (order success, call button clicks, effective consults, three
		/// consults) repeat the count and cost pattern with Mp column names.
		/// </summary>
		public string mpordersuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.MpOrderSuccess]);
			}
		}

		public string mpordersuccesscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.MpOrderSuccessCost]);
			}
		}

		public string mpcallbuttonclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.MpCallButtonClicks]);
			}
		}

		public string mpcallbuttonclickscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.MpCallButtonClicksCost]);
			}
		}

		public string mpeffectiveconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.MpEffectiveConsults]);
			}
		}

		public string mpeffectiveconsultscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.MpEffectiveConsultsCost]);
			}
		}

		public string mpthreeconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.MpThreeConsults]);
			}
		}

		public string mpthreeconsultscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.MpThreeConsultsCost]);
			}
		}

		/// <summary>
		/// advisorycluecount and its cost use the same long? and double? split as the pairs above.
		/// </summary>
		public string advisorycluecount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.AdvisoryClueCount]);
			}
		}

		public string advisorycluecountcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.AdvisoryClueCountCost]);
			}
		}

		public string deeppagevisitconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReport.DeepPageVisitConversions]);
			}
		}

		/// <summary>
		/// The final pair ends the class. A column added to the report needs a new property here,
		/// with a cast that matches the column's stored type and the formatter for its kind of
		/// value.
		/// </summary>
		public string deeppagevisitconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReport.DeepPageVisitConversionsCost]);
			}
		}
	}

}
