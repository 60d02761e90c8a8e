/*
 * Wraps one ad-group report row held by the base grid item and exposes its values as read-only
 * string properties. Identity values come from the base DBIndex (platform and account) and from
 * the first Key element (group). Names and the plan id come from the base indexer under plan,
 * group and account field constants. Metrics come from the same indexer under
 * GroupReportConvertStatis fields and are formatted by DisplayHelper as counts, amounts or
 * percentages. Each getter reads the base on every access and caches nothing, so row-based values
 * follow whatever the base currently holds.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	/// <summary>
	/// The class declares no fields of its own. Every property except device and day depends on the
	/// DBIndex, Key and indexer of the ExGridDataItem base.
	/// </summary>
	public class BaseReportGroupStaticItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the item key by joining platform id, account id and the first Key element, in
		/// that order. The same separator character expression sits between each pair. For platform
		/// 3, account 42 and group text "7", the result is "3", separator, "42", separator, "7".
		/// Both separator expressions must stay identical, or keys built for the same row would
		/// change shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return platid.ToString() + ((char)((1 << 4) - (7 & (0 | 8)))) + accountid.ToString() + ((char)((1 << 4) - (7 & (0 | 8)))) + (string)base.Key[0];
		}

		/// <summary>
		/// Platform number taken straight from the base DBIndex. It is the first part of GetKey.
		/// </summary>
		public int platid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.Plat;
			}
		}

		/// <summary>
		/// Account id from the same DBIndex and the second part of GetKey, so rows of different
		/// accounts under one platform get different keys.
		/// </summary>
		public long accountid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.ID;
			}
		}

		/// <summary>
		/// Reads the first element of the base Key as a long. GetKey appends this same element as
		/// its last part.
		/// </summary>
		public long groupid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (long)base.Key[0];
			}
		}

		/// <summary>
		/// The plan id is stored as text under PlanList.PlanId. It is therefore cast to string and
		/// passed to MyConvert.ToLong with 0L as the second argument, rather than unboxed directly.
		/// A stored value that is neither a string nor null makes the string cast throw
		/// InvalidCastException.
		/// </summary>
		public long planid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MyConvert.ToLong((string)base[Prilarix.Data.V3.BaiduFeed.PlanList.PlanId], 0L);
			}
		}

		/// <summary>
		/// A null plan name is replaced by a one-character placeholder built from a character
		/// expression, so callers get a non-null string. Only null is tested, so an empty name is
		/// returned unchanged.
		/// </summary>
		public string planname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string str = (string)base[Prilarix.Data.V3.BaiduFeed.PlanList.PlanName];
				string text = str;
				if (text != null)
				{
					return text;
				}
				return ((char)((1 << 2) - (7 & (6 >> 1)))).ToString();
			}
		}

		/// <summary>
		/// Same null fallback as planname, with the same placeholder expression, reading
		/// GroupList.GroupName.
		/// </summary>
		public string groupname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string str = (string)base[Prilarix.Data.V3.BaiduFeed.GroupList.GroupName];
				string text = str;
				if (text != null)
				{
					return text;
				}
				return ((char)((1 << 2) - (7 & (6 >> 1)))).ToString();
			}
		}

		/// <summary>
		/// Same fallback again for Account.AccountName. All three name getters share one
		/// placeholder, so a missing plan, group or account name looks identical to callers.
		/// </summary>
		public string accountname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string str = (string)base[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
				string text = str;
				if (text != null)
				{
					return text;
				}
				return ((char)((1 << 2) - (7 & (6 >> 1)))).ToString();
			}
		}

		/// <summary>
		/// Returns a fixed four-character string and ignores the row, so every item reports the
		/// same device value.
		/// </summary>
		public string device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The empty string between the first two characters turns the expression into
				// string concatenation. Without it, char plus char would be added as integers and
				// the property would return digits instead of four characters.
				return ((char)((2 << 1) - (1 & (0 | 1))) + "" + (char)((8 >> 2) - (2 & (0 | 1)))) + ((char)((8 >> 2) - (1 & (1 << 0)))) + ((char)((8 >> 1) - (3 & (8 >> 3))));
			}
		}

		/// <summary>
		/// Delegates to the static BaseReport_GroupStatic.GetDay, so every item shows the same day
		/// and all of them change together when that delegate is replaced. Invoke throws
		/// NullReferenceException if the delegate is unassigned when this is read.
		/// </summary>
		public string day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BaseReport_GroupStatic.GetDay.Invoke();
			}
		}

		/// <summary>
		/// Metric getters unbox the stored value to long? or double? before formatting. A null
		/// field stays null when handed to DisplayHelper. A boxed value of another type, such as an
		/// int, throws InvalidCastException, because unboxing needs the exact type.
		/// </summary>
		public string conv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.Conv]);
			}
		}

		/// <summary>
		/// Unboxed as double?, so the ConvCost field must hold a boxed double or null.
		/// </summary>
		public string convcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.ConvCost]);
			}
		}

		/// <summary>
		/// Ratios go through DisplayHelper.DoublePercent rather than Double. The stored value is
		/// passed as is, with no scaling done here.
		/// </summary>
		public string convratio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.ConvRatio]);
			}
		}

		/// <summary>
		/// Display and click counts use the long? pattern and DisplayHelper.Long.
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.Display]);
			}
		}

		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.Click]);
			}
		}

		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.Cost]);
			}
		}

		/// <summary>
		/// CPC is read from its own stored field rather than computed here from cost and click.
		/// Changing the Cost field does not change this value.
		/// </summary>
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.CPC]);
			}
		}

		/// <summary>
		/// CPM is likewise a stored field, not derived here from cost and display.
		/// </summary>
		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.CPM]);
			}
		}

		/// <summary>
		/// Formatted as a percentage like convratio. It is read from the CTR field, not calculated
		/// as click over display.
		/// </summary>
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.CTR]);
			}
		}

		/// <summary>
		/// The aggregated count getters in this run have no cost partners. Each unboxes long? and
		/// formats with Long.
		/// </summary>
		public string aggrformsubmitsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrFormSubmitSuccess]);
			}
		}

		public string aggrordersubmitsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrOrderSubmitSuccess]);
			}
		}

		/// <summary>
		/// OrderSubmitCost and DeepOrderSubmitCost are separate fields. The ordersubmit getter
		/// further down sits next to the deep variant, not this one.
		/// </summary>
		public string ordersubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.OrderSubmitCost]);
			}
		}

		public string aggreffectiveconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrEffectiveConsults]);
			}
		}

		public string highqualityconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.HighqualityConsults]);
			}
		}

		public string aggrformclicksuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrFormClickSuccess]);
			}
		}

		public string aggrreverseclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrReverseClicks]);
			}
		}

		public string aggrconcultclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrConcultClicks]);
			}
		}

		public string aggrphoneclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrPhoneClicks]);
			}
		}

		/// <summary>
		/// From here most getters come in count and cost pairs. The count is unboxed as long? and
		/// shown with Long, and the cost is unboxed as double? and shown with Double. Swapping the
		/// cast of either member of a pair throws when the grid reads it.
		/// </summary>
		public string activeconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.ActiveConversions]);
			}
		}

		public string activecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.ActiveCost]);
			}
		}

		public string appregisterconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AppRegisterConversions]);
			}
		}

		public string appregistercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AppRegisterCost]);
			}
		}

		public string apppayconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AppPayConversions]);
			}
		}

		public string apppaycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AppPayCost]);
			}
		}

		/// <summary>
		/// Page views and the two following counts have no matching cost getter.
		/// </summary>
		public string aggrpageviews
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrPageViews]);
			}
		}

		public string aggrtongjiconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrTongJiConversions]);
			}
		}

		public string effectiveclient
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EffectiveClient]);
			}
		}

		public string effectiveclientcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EffectiveClientCost]);
			}
		}

		public string weixincopyconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.WeiXinCopyConversions]);
			}
		}

		public string weixincopyconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.WeiXinCopyConversionsCost]);
			}
		}

		/// <summary>
		/// The e-commerce pairs below follow the same count and cost split. Each cost reads its own
		/// stored field and is not computed from its count.
		/// </summary>
		public string ecbuy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcBuy]);
			}
		}

		public string ecbuycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcBuyCost]);
			}
		}

		public string ecshoppingcart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcShoppingCart]);
			}
		}

		public string ecshoppingcartcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcShoppingCartCost]);
			}
		}

		public string ecfavorite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcFavorite]);
			}
		}

		public string ecfavoritecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcFavoriteCost]);
			}
		}

		public string ecpagearrival
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcPageArrival]);
			}
		}

		public string ecpagearrivalcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcPageArrivalCost]);
			}
		}

		/// <summary>
		/// A count with no cost getter beside it, read like the other longs.
		/// </summary>
		public string reservedownloadconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.ReserveDownloadConversions]);
			}
		}

		public string ecpaidsuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcPaidSuccess]);
			}
		}

		public string ecpaidsuccesscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.EcPaidSuccessCost]);
			}
		}

		public string phonedialupconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.PhoneDialUpConversions]);
			}
		}

		public string phonedialupconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.PhoneDialUpConversionsCost]);
			}
		}

		public string retentions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.Retentions]);
			}
		}

		public string retentionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.RetentionsCost]);
			}
		}

		public string keybehavior
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.KeyBehavior]);
			}
		}

		public string keybehaviorcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.KeyBehaviorCost]);
			}
		}

		/// <summary>
		/// Count for OrderSubmit. The cost shown after it reads DeepOrderSubmitCost, a different
		/// field from OrderSubmitCost above.
		/// </summary>
		public string ordersubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.OrderSubmit]);
			}
		}

		public string deepordersubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.DeepOrderSubmitCost]);
			}
		}

		/// <summary>
		/// The mini-program and Mp-prefixed pairs that follow repeat the long?/double? split, one
		/// field each.
		/// </summary>
		public string aggrminiprogramformsubmit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrMiniProgramFormSubmit]);
			}
		}

		public string aggrminiprogramformsubmitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AggrMiniProgramFormSubmitCost]);
			}
		}

		public string mpordersuccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpOrderSuccess]);
			}
		}

		public string mpordersuccesscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpOrderSuccessCost]);
			}
		}

		public string mpcallbuttonclicks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpCallButtonClicks]);
			}
		}

		public string mpcallbuttonclickscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpCallButtonClicksCost]);
			}
		}

		public string mpeffectiveconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpEffectiveConsults]);
			}
		}

		public string mpeffectiveconsultscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpEffectiveConsultsCost]);
			}
		}

		public string mpthreeconsults
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpThreeConsults]);
			}
		}

		public string mpthreeconsultscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.MpThreeConsultsCost]);
			}
		}

		/// <summary>
		/// Advisory clue count and cost follow the same pairing.
		/// </summary>
		public string advisorycluecount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AdvisoryClueCount]);
			}
		}

		public string advisorycluecountcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.AdvisoryClueCountCost]);
			}
		}

		/// <summary>
		/// The last pair. A new metric added after it needs a matching GroupReportConvertStatis
		/// field and the right nullable cast for that field's stored type.
		/// </summary>
		public string deeppagevisitconversions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.DeepPageVisitConversions]);
			}
		}

		public string deeppagevisitconversionscost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)base[Data.V3.BaiduFeed.GroupReportConvertStatis.DeepPageVisitConversionsCost]);
			}
		}

		/// <summary>
		/// Does nothing beyond the base constructor. Row data reaches the item through the base,
		/// not through parameters here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseReportGroupStaticItem()
		{
		}
	}
}
