/*
 * Turns one stored report row into display strings for a grid, one property per column. Each
 * metric getter reads a column through the base indexer using a descriptor from AccountReport or
 * AccountReportConvert. It unboxes the value as a nullable long or double and hands it to
 * DisplayHelper.Long, Double or DoublePercent. The platform and account come from DBIndex, and the
 * first key part supplies both the day column and the tail of GetKey. Nothing is cached, so every
 * get reads the base row again. Many AccountReportConvert count getters return an empty string
 * unless platid is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using TableReport = Prilarix.Data.V3.Huichuan.TableReport;
using TableReportConvert = Prilarix.Data.V3.Huichuan.TableReportConvert;
using Prilarix.ExControl;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls;
using static Prilarix.Data.V3.HuiChuan;

/// <summary>
/// Holds no fields of its own; every value comes from the inherited Key, DBIndex and indexer. Each
/// accessor carries MethodImplOptions.NoInlining, so the JIT keeps it as a separate call and never
/// merges its body into the caller.
/// </summary>
public class BaseReportAccountDayItem : ExGridDataItem
{
	/// <summary>
	/// Builds the row identity from three hyphen-joined parts: platform, account id, and the first
	/// key part unboxed as a string. For example, Plat 0, ID 12345 and a key part "k" give
	/// "0-12345-k". Unboxing with (string) throws InvalidCastException if Key[0] holds anything
	/// other than a string or null, and a null part just adds nothing after the last hyphen.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetKey()
	{
		return platid.ToString() + "-" + accountid + "-" + (string)base.Key[0];
	}

	/// <summary>
	/// Platform number taken straight from DBIndex.Plat. Many count getters further down compare it
	/// to 0 and return an empty string for any other value, so changing this source changes which
	/// columns show data.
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
	/// Account id taken from DBIndex.ID; GetKey uses it as the middle part of the row key.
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
	/// Reads the account name column from the same row as the report metrics.
	/// </summary>
	public string accountname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The direct (string) cast throws InvalidCastException if the stored value is a
			// non-string object, rather than formatting it.
			string text = (string)base[Account.AccountName];
			// A missing or null name becomes an empty string, so the grid never receives null for
			// this column.
			if (text != null)
			{
				return text.ToString();
			}
			return "";
		}
	}

	/// <summary>
	/// Always empty for this row type; no column is read.
	/// </summary>
	public string device
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "";
		}
	}

	/// <summary>
	/// Shows the row's day as text.
	/// </summary>
	public string day
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Key[0] is unboxed as an int, which throws InvalidCastException unless it holds a
			// boxed int. The number is converted by DateTimeHelper.GetDateTimeByDay. The format
			// gives a four-digit year, a zero-padded month and a zero-padded day joined by
			// hyphens; "MM" is month, while lowercase "mm" would be minutes.
			return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString("yyyy-MM-dd");
		}
	}

	/// <summary>
	/// First of the count columns. The (long?) cast only succeeds when the stored object is a boxed
	/// long or null. A boxed int or double throws InvalidCastException, because unboxing needs the
	/// exact type. A null value is passed on as a null long? to DisplayHelper.Long.
	/// </summary>
	public string display
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Display]);
		}
	}

	/// <summary>
	/// Same path as display: the raw click count is unboxed as long? and formatted by
	/// DisplayHelper.Long.
	/// </summary>
	public string click
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Click]);
		}
	}

	/// <summary>
	/// Money-style columns use the double path: the value must be a boxed double or null, or the
	/// cast throws. DisplayHelper.Double does all rounding and formatting.
	/// </summary>
	public string cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Cost]);
		}
	}

	/// <summary>
	/// Ratio columns go through DisplayHelper.DoublePercent. The stored double is passed unchanged,
	/// so any scaling to a percentage happens only inside that helper.
	/// </summary>
	public string ctr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.CTR]);
		}
	}

	/// <summary>
	/// Cost per click is read as a stored double, not computed here from cost and click.
	/// </summary>
	public string cpc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.CPC]);
		}
	}

	/// <summary>
	/// Like cpc, this is a stored double and is not derived from cost and display in this class.
	/// </summary>
	public string cpm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.CPM]);
		}
	}

	/// <summary>
	/// Starts the conversion counts. Each getter in this run reads one AccountReport column as
	/// long? and formats it with DisplayHelper.Long, with no platform check.
	/// </summary>
	public string deepbindingconversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.DeepBindingConversion]);
		}
	}

	public string bindingconversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.BindingConversion]);
		}
	}

	/// <summary>
	/// Field names with underscores map one-to-one to AccountReport members with the same spelling
	/// apart from case.
	/// </summary>
	public string downloadcreate_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.DownloadCreate_conversion]);
		}
	}

	public string downloaded_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Downloaded_conversion]);
		}
	}

	public string activate_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Activate_conversion]);
		}
	}

	public string completeregistrationapi_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.CompleteRegistrationApi_conversion]);
		}
	}

	public string addtocartapi_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.AddToCartApi_conversion]);
		}
	}

	public string purchaseapi_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.PurchaseApi_conversion]);
		}
	}

	public string retained_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Retained_conversion]);
		}
	}

	public string viewcontent_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.ViewContent_conversion]);
		}
	}

	public string search_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Search_conversion]);
		}
	}

	public string formsubmit_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.FormSubmit_conversion]);
		}
	}

	/// <summary>
	/// Reads AccountReport.Phone_conversion. It is separate from the phone property further down,
	/// which reads AccountReportConvert.Phone and only shows for platform 0.
	/// </summary>
	public string phone_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Phone_conversion]);
		}
	}

	/// <summary>
	/// Distinct from the download property below, which reads AccountReportConvert.Download and is
	/// gated on platform 0.
	/// </summary>
	public string download_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Download_conversion]);
		}
	}

	public string addtocart_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.AddToCart_conversion]);
		}
	}

	public string addtowishlist_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.AddToWishlist_conversion]);
		}
	}

	public string initiatecheckout_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.InitiateCheckout_conversion]);
		}
	}

	public string purchase_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Purchase_conversion]);
		}
	}

	public string completeregistration_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.CompleteRegistration_conversion]);
		}
	}

	public string consult_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Consult_conversion]);
		}
	}

	/// <summary>
	/// Last of the plain conversion counts; the scheme and attach-creative counts that follow use
	/// the same Long path.
	/// </summary>
	public string other_conversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Other_conversion]);
		}
	}

	/// <summary>
	/// Scheme count, read as long?.
	/// </summary>
	public string scheme_schemenum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Scheme_schemeNum]);
		}
	}

	/// <summary>
	/// Attach-creative click counts; their matching ratios appear near the end of the AccountReport
	/// section as percentages.
	/// </summary>
	public string attachcreative_phoneclick
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.AttachCreative_phoneClick]);
		}
	}

	public string attachcreative_formsubmit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.AttachCreative_formSubmit]);
		}
	}

	/// <summary>
	/// The seven-day values, including this consumption figure, are all unboxed as long?. If the
	/// store ever holds one of them as a double, the cast throws.
	/// </summary>
	public string sevendayconsume
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.SevenDayConsume]);
		}
	}

	public string sevendayconversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.SevenDayConversion]);
		}
	}

	/// <summary>
	/// State-type values are shown as numbers through DisplayHelper.Long; no mapping to labels
	/// happens here.
	/// </summary>
	public string sevendaycoststate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.SevenDayCostState]);
		}
	}

	public string sevendaydeepconversion
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.SevenDayDeepConversion]);
		}
	}

	/// <summary>
	/// Daily state value, read and shown the same way as the seven-day state.
	/// </summary>
	public string daycoststate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.DayCostState]);
		}
	}

	/// <summary>
	/// Amounts use the double path.
	/// </summary>
	public string acceptamount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.AcceptAmount]);
		}
	}

	/// <summary>
	/// Paid state stays numeric through DisplayHelper.Long, while the amount and rate beside it use
	/// Double.
	/// </summary>
	public string paidstate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.PaidState]);
		}
	}

	public string amount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Amount]);
		}
	}

	/// <summary>
	/// This rate goes through DisplayHelper.Double, not DoublePercent, so it is shown without the
	/// percent formatting used by the _cvr columns.
	/// </summary>
	public string paidrate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.PaidRate]);
		}
	}

	/// <summary>
	/// Video play counts, including the p25 to p100 milestones below, each read as long? with no
	/// platform check.
	/// </summary>
	public string video_playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_playNum]);
		}
	}

	public string video_effectplaynum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_effectPlayNum]);
		}
	}

	public string video_p25playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_p25PlayNum]);
		}
	}

	public string video_p50playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_p50PlayNum]);
		}
	}

	public string video_p75playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_p75PlayNum]);
		}
	}

	public string video_p90playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_p90PlayNum]);
		}
	}

	/// <summary>
	/// Highest play milestone; all seven video counts share the same read-and-format pattern.
	/// </summary>
	public string video_p100playnum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReport.Video_p100PlayNum]);
		}
	}

	/// <summary>
	/// Although named as a rate, this value goes through DisplayHelper.Double rather than
	/// DoublePercent, unlike the _cvr getters that follow.
	/// </summary>
	public string video_viewtimecvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Video_viewTimeCvr]);
		}
	}

	/// <summary>
	/// From here the cvr and cpa getters come in pairs per conversion type. The _cvr half is
	/// formatted with DoublePercent and the _cpa half with Double. Both are read from stored
	/// columns, not computed from counts and cost in this class.
	/// </summary>
	public string bindingcvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.BindingCvr]);
		}
	}

	/// <summary>
	/// Cost-per-action half of the binding pair, shown with DisplayHelper.Double.
	/// </summary>
	public string bindingcpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.BindingCpa]);
		}
	}

	public string deepbindingcvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.DeepBindingCvr]);
		}
	}

	public string deepbindingcpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.DeepBindingCpa]);
		}
	}

	/// <summary>
	/// Pairs for the download-funnel stages follow the same cvr-percent and cpa-double split.
	/// </summary>
	public string downloadcreate_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.DownloadCreate_cvr]);
		}
	}

	public string downloadcreate_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.DownloadCreate_cpa]);
		}
	}

	public string downloaded_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Downloaded_cvr]);
		}
	}

	public string downloaded_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Downloaded_cpa]);
		}
	}

	public string activate_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Activate_cvr]);
		}
	}

	public string activate_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Activate_cpa]);
		}
	}

	/// <summary>
	/// API-reported registration, cart and purchase pairs read their own columns, separate from the
	/// non-API pairs further down.
	/// </summary>
	public string completeregistrationapi_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.CompleteRegistrationApi_cvr]);
		}
	}

	public string completeregistrationapi_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.CompleteRegistrationApi_cpa]);
		}
	}

	public string addtocartapi_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.AddToCartApi_cvr]);
		}
	}

	public string addtocartapi_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.AddToCartApi_cpa]);
		}
	}

	public string purchaseapi_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.PurchaseApi_cvr]);
		}
	}

	public string purchaseapi_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.PurchaseApi_cpa]);
		}
	}

	/// <summary>
	/// Retention pair: rate with DoublePercent, cost with Double.
	/// </summary>
	public string retained_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Retained_cvr]);
		}
	}

	public string retained_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Retained_cpa]);
		}
	}

	public string viewcontent_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.ViewContent_cvr]);
		}
	}

	public string viewcontent_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.ViewContent_cpa]);
		}
	}

	/// <summary>
	/// Search pair, same split as the other conversion types.
	/// </summary>
	public string search_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Search_cvr]);
		}
	}

	public string search_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Search_cpa]);
		}
	}

	public string formsubmit_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.FormSubmit_cvr]);
		}
	}

	public string formsubmit_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.FormSubmit_cpa]);
		}
	}

	/// <summary>
	/// Phone pair from AccountReport, shown for every platform.
	/// </summary>
	public string phone_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Phone_cvr]);
		}
	}

	public string phone_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Phone_cpa]);
		}
	}

	public string download_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Download_cvr]);
		}
	}

	public string download_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Download_cpa]);
		}
	}

	/// <summary>
	/// Cart pairs for the non-API columns.
	/// </summary>
	public string addtocart_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.AddToCart_cvr]);
		}
	}

	public string addtocart_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.AddToCart_cpa]);
		}
	}

	public string addtowishlist_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.AddToWishlist_cvr]);
		}
	}

	public string addtowishlist_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.AddToWishlist_cpa]);
		}
	}

	public string initiatecheckout_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.InitiateCheckout_cvr]);
		}
	}

	public string initiatecheckout_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.InitiateCheckout_cpa]);
		}
	}

	/// <summary>
	/// Purchase pair; separate from purchaseapi_cvr and purchaseapi_cpa above.
	/// </summary>
	public string purchase_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Purchase_cvr]);
		}
	}

	public string purchase_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Purchase_cpa]);
		}
	}

	public string completeregistration_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.CompleteRegistration_cvr]);
		}
	}

	public string completeregistration_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.CompleteRegistration_cpa]);
		}
	}

	/// <summary>
	/// Consultation pair, same split.
	/// </summary>
	public string consult_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Consult_cvr]);
		}
	}

	public string consult_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Consult_cpa]);
		}
	}

	/// <summary>
	/// Catch-all conversion type, same split.
	/// </summary>
	public string other_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Other_cvr]);
		}
	}

	public string other_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Other_cpa]);
		}
	}

	/// <summary>
	/// Scheme pair, same split.
	/// </summary>
	public string scheme_cvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Scheme_cvr]);
		}
	}

	public string scheme_cpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Scheme_cpa]);
		}
	}

	/// <summary>
	/// Seven-day ratio and cost pairs use the same cvr-percent and cpa-double split as the per-type
	/// pairs, although the seven-day counts above used Long.
	/// </summary>
	public string sevendaycvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.SevenDayCvr]);
		}
	}

	public string sevendaycpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.SevenDayCpa]);
		}
	}

	public string sevendaydeepcvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.SevenDayDeepCvr]);
		}
	}

	public string sevendaydeepcpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.SevenDayDeepCpa]);
		}
	}

	/// <summary>
	/// Video effect-play and finish-play pairs follow the same split.
	/// </summary>
	public string video_effectplaycvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Video_effectPlayCvr]);
		}
	}

	public string video_effectplaycpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Video_effectPlayCpa]);
		}
	}

	public string video_finishplaycvr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.Video_finishPlayCvr]);
		}
	}

	public string video_finishplaycpa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReport.Video_finishPlayCpa]);
		}
	}

	/// <summary>
	/// The two attach-creative ratios are both percentages; no matching cost columns exist in this
	/// class.
	/// </summary>
	public string attachcreative_phonectr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.AttachCreative_phoneCtr]);
		}
	}

	public string attachcreative_formctr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReport.AttachCreative_formCtr]);
		}
	}

	/// <summary>
	/// Starts the AccountReportConvert columns. These are looked up through the same base indexer
	/// with a different descriptor set, so the row must carry those values too. This count is not
	/// gated on platform.
	/// </summary>
	public string conv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReportConvert.Conv]);
		}
	}

	/// <summary>
	/// Cost columns in this section are never gated by platform, even where the matching count is.
	/// </summary>
	public string convcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.ConvCost]);
		}
	}

	/// <summary>
	/// Dialogue, guest and fleave counts, like conv, show for every platform.
	/// </summary>
	public string dialogue
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReportConvert.Dialogue]);
		}
	}

	public string dialoguecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.DialogueCost]);
		}
	}

	public string guest
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReportConvert.Guest]);
		}
	}

	public string guestcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.GuestCost]);
		}
	}

	public string fleave
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Long((long?)base[AccountReportConvert.Fleave]);
		}
	}

	public string fleavecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.FleaveCost]);
		}
	}

	/// <summary>
	/// These three ratios from the convert set all use DoublePercent and show for every platform.
	/// </summary>
	public string itr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReportConvert.ITR]);
		}
	}

	public string wsr
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReportConvert.WSR]);
		}
	}

	public string car
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.DoublePercent((double?)base[AccountReportConvert.CAR]);
		}
	}

	/// <summary>
	/// Shows the count only when platid is 0; any other platform gets an empty string without
	/// reading the column. For example, a row with Plat 1 yields "" even if DeepConv holds 5, while
	/// deepconvcost below still shows its value.
	/// </summary>
	public string deepconv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.DeepConv]);
			}
			return "";
		}
	}

	/// <summary>
	/// Not gated: the cost is read and formatted for every platform, so a non-zero platform can
	/// show a cost beside an empty count.
	/// </summary>
	public string deepconvcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.DeepConvCost]);
		}
	}

	/// <summary>
	/// Gated on platid 0 like deepconv, and there is no cost column for it.
	/// </summary>
	public string invalidconv
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.InvalidConv]);
			}
			return "";
		}
	}

	/// <summary>
	/// The kfconv1 to kfconv6 counts are each gated on platid 0, while each following cost getter
	/// is shown for all platforms.
	/// </summary>
	public string kfconv1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv1]);
			}
			return "";
		}
	}

	public string kfconv1cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv1Cost]);
		}
	}

	public string kfconv2
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv2]);
			}
			return "";
		}
	}

	public string kfconv2cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv2Cost]);
		}
	}

	public string kfconv3
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv3]);
			}
			return "";
		}
	}

	public string kfconv3cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv3Cost]);
		}
	}

	public string kfconv4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv4]);
			}
			return "";
		}
	}

	public string kfconv4cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv4Cost]);
		}
	}

	/// <summary>
	/// Same gating as the other kfconv counts.
	/// </summary>
	public string kfconv5
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv5]);
			}
			return "";
		}
	}

	public string kfconv5cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv5Cost]);
		}
	}

	public string kfconv6
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.KfConv6]);
			}
			return "";
		}
	}

	public string kfconv6cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.KfConv6Cost]);
		}
	}

	/// <summary>
	/// The five wx count getters here all follow the gate: the count is shown only for platform 0,
	/// and its cost is always shown.
	/// </summary>
	public string clickwx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.ClickWx]);
			}
			return "";
		}
	}

	public string clickwxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.ClickWxCost]);
		}
	}

	public string clickbtnwx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.ClickBtnWx]);
			}
			return "";
		}
	}

	public string clickbtnwxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.ClickBtnWxCost]);
		}
	}

	/// <summary>
	/// Same platform-0 gate on the count.
	/// </summary>
	public string copywx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.CopyWx]);
			}
			return "";
		}
	}

	public string copywxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.CopyWxCost]);
		}
	}

	public string openwx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.OpenWx]);
			}
			return "";
		}
	}

	public string openwxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.OpenWxCost]);
		}
	}

	/// <summary>
	/// Last of the wx counts; same gate, and its cost getter is ungated.
	/// </summary>
	public string scanwx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.ScanWx]);
			}
			return "";
		}
	}

	public string scanwxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.ScanWxCost]);
		}
	}

	/// <summary>
	/// Form-submit count from the convert set, gated on platid 0.
	/// </summary>
	public string submit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Submit]);
			}
			return "";
		}
	}

	public string submitcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.SubmitCost]);
		}
	}

	/// <summary>
	/// Reads AccountReportConvert.Phone; shown only for platform 0, unlike phone_conversion above.
	/// </summary>
	public string phone
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Phone]);
			}
			return "";
		}
	}

	public string phonecost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.PhoneCost]);
		}
	}

	/// <summary>
	/// Reads AccountReportConvert.Download; gated on platform 0, unlike download_conversion above.
	/// </summary>
	public string download
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Download]);
			}
			return "";
		}
	}

	public string downloadcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.DownloadCost]);
		}
	}

	/// <summary>
	/// Register and login counts are each gated on platid 0.
	/// </summary>
	public string register
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Register]);
			}
			return "";
		}
	}

	public string registercost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.RegisterCost]);
		}
	}

	public string login
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Login]);
			}
			return "";
		}
	}

	public string logincost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.LoginCost]);
		}
	}

	/// <summary>
	/// Gated count. Dialogue, which reads a different column, shows for every platform.
	/// </summary>
	public string dialoguezx
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.DialogueZx]);
			}
			return "";
		}
	}

	public string dialoguezxcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.DialogueZxCost]);
		}
	}

	/// <summary>
	/// Cart count gated on platid 0; cartcost is not.
	/// </summary>
	public string cart
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Cart]);
			}
			return "";
		}
	}

	public string cartcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.CartCost]);
		}
	}

	/// <summary>
	/// The property is named forder but reads AccountReportConvert.Order, and its cost partner is
	/// ordercost. Grid bindings must use the property name, not the column name.
	/// </summary>
	public string forder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Order]);
			}
			return "";
		}
	}

	public string ordercost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.OrderCost]);
		}
	}

	/// <summary>
	/// Payment, signup and activity counts are gated on platform 0, and their costs are not.
	/// </summary>
	public string payment
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Payment]);
			}
			return "";
		}
	}

	public string paymentcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.PaymentCost]);
		}
	}

	public string signup
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Signup]);
			}
			return "";
		}
	}

	public string signupcost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.SignupCost]);
		}
	}

	public string activity
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.Activity]);
			}
			return "";
		}
	}

	public string activitycost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.ActivityCost]);
		}
	}

	/// <summary>
	/// The tconv1 to tconv3 counts repeat the gate, and each tconv cost getter is shown for every
	/// platform.
	/// </summary>
	public string tconv1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.TConv1]);
			}
			return "";
		}
	}

	public string tconv1cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.TConv1Cost]);
		}
	}

	public string tconv2
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.TConv2]);
			}
			return "";
		}
	}

	public string tconv2cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.TConv2Cost]);
		}
	}

	/// <summary>
	/// Last gated count in the class; tconv3cost below is the final ungated cost.
	/// </summary>
	public string tconv3
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (platid == 0)
			{
				return DisplayHelper.Long((long?)base[AccountReportConvert.TConv3]);
			}
			return "";
		}
	}

	public string tconv3cost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return DisplayHelper.Double((double?)base[AccountReportConvert.TConv3Cost]);
		}
	}

	/// <summary>
	/// Sets nothing. Key, DBIndex and the indexed values must already be filled through the base
	/// type before any getter here can return data.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public BaseReportAccountDayItem()
	{
	}
}
