/*
 * Wraps one row of an account-level report for a grid, turning values held in the base item's
 * indexer into display strings that the grid reads through read-only string properties. The row's
 * identity comes from two places: the platform and account number from the inherited DBIndex, and
 * the device code from the second element of the inherited Key. Counts are formatted with
 * DisplayHelper.Long, money and ratio values with DisplayHelper.Double, and click-through rate
 * with DisplayHelper.DoublePercent. The six kfconvNcost columns fall back to the cost text when
 * their own value formats to an empty string. Every ocpc column shows an empty string unless the
 * platform number is 0, and the day column is the same text for every row, taken from a delegate
 * held by BaseReport_AccountStatic.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// The row declares no fields of its own, so each property recomputes its text from base state
	/// on every read, and a change to an underlying cell shows up the next time the grid asks for
	/// that column.
	/// </summary>
	public class BaseReportAccountStaticItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row's identity as platform, account and device code joined by hyphens; for
		/// platform 0, account 12345 and Key[1] "2" the result is "0-12345-2". Key[1] must hold a
		/// string or null, since the element is cast, and a null device code leaves the text after
		/// the second hyphen empty because concatenation treats null as empty. Rows that differ
		/// only in other Key elements get the same key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetKey()
		{
			return this.platid.ToString() + "-" + this.accountid.ToString() + "-" + (string)base.Key[1];
		}

		/// <summary>
		/// Platform number taken from DBIndex.RealPlat; every ocpc getter compares it with 0, so
		/// whatever this returns decides whether those columns show data or an empty string.
		/// </summary>
		public int platid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DBIndex.RealPlat;
			}
		}

		/// <summary>
		/// Account number from DBIndex.ID; it forms the middle part of GetKey, between the platform
		/// and the device code.
		/// </summary>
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
				// The name cell is cast to string, so it must hold a string or null; a value of
				// any other type makes the cast throw.
				string text = (string)this[Account.AccountName];
				string result;
				// A null cell becomes an empty string, so the grid never receives null for this
				// column.
				if (text != null)
				{
					// ToString on a string returns that same string, so this branch passes the
					// name through unchanged.
					result = text.ToString();
				}
				else
				{
					result = "";
				}
				return result;
			}
		}

		/// <summary>
		/// Turns the device code kept in Key[1] into a label. The code is converted by
		/// MyConvert.ToInt with a fallback argument of 0; a result of 1 gives the mobile-device
		/// label 移动设备, 2 gives the PC-device label PC设备, and any other result, 0 included, gives
		/// the all-devices label 全部设备.
		/// </summary>
		public string device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Key[1] is cast to string here as in GetKey, so both depend on the same element
				// holding a string or null.
				int num = MyConvert.ToInt((string)base.Key[1], 0);
				string result;
				if (num == 1)
				{
					result = "移动设备";
				}
				else if (num == 2)
				{
					result = "PC设备";
				}
				else
				{
					result = "全部设备";
				}
				return result;
			}
		}

		/// <summary>
		/// Every row returns the same text from the static delegate
		/// BaseReport_AccountStatic.DayTextProvider, so the shown day follows whatever that
		/// delegate returns at the moment of reading. It has to be assigned before the grid reads
		/// this column, since invoking a null delegate reference throws.
		/// </summary>
		public string day
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BaseReport_AccountStatic.DayTextProvider.Invoke();
			}
		}

		/// <summary>
		/// Count columns like this one unbox the cell as long?, so the cell must hold a boxed long
		/// or null; a boxed int or any other type makes the cast throw InvalidCastException. Null
		/// is handed to DisplayHelper.Long, which decides the text for a missing value.
		/// </summary>
		public string display
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Display]);
			}
		}

		public string click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Click]);
			}
		}

		/// <summary>
		/// Money and ratio columns unbox their cell as double? and format it with
		/// DisplayHelper.Double, so the cell must be a boxed double or null. This column's text is
		/// also the fallback that the six kfconvNcost columns reuse.
		/// </summary>
		public string cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.Cost]);
			}
		}

		/// <summary>
		/// The only column in the class formatted through DisplayHelper.DoublePercent.
		/// </summary>
		public string ctr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.DoublePercent((double?)this[AccountReportAllConvertStatis.CTR]);
			}
		}

		/// <summary>
		/// Derived values such as cpc and cpm are read from their own cells rather than computed
		/// from cost, click or display, so they keep whatever the data source stored even if those
		/// other cells change.
		/// </summary>
		public string cpc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.CPC]);
			}
		}

		public string cpm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.CPM]);
			}
		}

		/// <summary>
		/// From here on most metrics come as a pair: a count read as long and a cost read as double
		/// from a separate cell. The pair never divides one by the other in this class.
		/// </summary>
		public string conv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Conv]);
			}
		}

		/// <summary>
		/// Dialogue count; its cost partner is dialoguecost, and the separately stored total
		/// appears later as totaldialogue.
		/// </summary>
		public string dialogue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Dialogue]);
			}
		}

		public string guest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Guest]);
			}
		}

		/// <summary>
		/// Read from the Fleave cell; its cost partner is fleavecost, while the total columns
		/// further down use the name leave without the f.
		/// </summary>
		public string fleave
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Fleave]);
			}
		}

		/// <summary>
		/// Cost per conversion is read as stored, not derived from cost and conv.
		/// </summary>
		public string convcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ConvCost]);
			}
		}

		public string dialoguecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.DialogueCost]);
			}
		}

		public string guestcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.GuestCost]);
			}
		}

		public string fleavecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.FleaveCost]);
			}
		}

		/// <summary>
		/// itr, car and wsr hold ratio-like values but are unboxed as double? and formatted like
		/// money columns, not with the percent formatting used for ctr.
		/// </summary>
		public string itr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ITR]);
			}
		}

		public string car
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.CAR]);
			}
		}

		public string wsr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.WSR]);
			}
		}

		/// <summary>
		/// Deep conversion count and, next, its cost; a plain pair with no fallback.
		/// </summary>
		public string deepconv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.DeepConv]);
			}
		}

		public string deepconvcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.DeepConvCost]);
			}
		}

		/// <summary>
		/// Invalid conversion count, a single count column with no cost partner in this class.
		/// </summary>
		public string invalidconv
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.InvalidConv]);
			}
		}

		/// <summary>
		/// Counts in the kfconv1 to kfconv6 group are plain long columns; only their cost partners
		/// carry the fallback rule.
		/// </summary>
		public string kfconv1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv1]);
			}
		}

		/// <summary>
		/// Formats its own cost cell first and, when that gives an empty string, returns the row's
		/// cost text instead. For example, if the KfConv1Cost cell formats to "" and cost formats
		/// to "12.50", this column shows "12.50"; if the cell formats to "3.20", that text is
		/// shown. Only an exact empty string triggers the fallback, so any other text
		/// DisplayHelper.Double gives for a missing value passes through.
		/// </summary>
		public string kfconv1cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv1Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		public string kfconv2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv2]);
			}
		}

		/// <summary>
		/// Same fallback as kfconv1cost, reading the KfConv2Cost cell; the six copies are written
		/// out separately, so changing the rule means editing each of them.
		/// </summary>
		public string kfconv2cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv2Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		public string kfconv3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv3]);
			}
		}

		/// <summary>
		/// Third copy of the fallback, on KfConv3Cost; cost is read through its property, so it is
		/// unboxed and formatted again on each fallback.
		/// </summary>
		public string kfconv3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv3Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		public string kfconv4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv4]);
			}
		}

		/// <summary>
		/// Fourth copy, on KfConv4Cost; the cost cell must also be a boxed double or null here,
		/// because the fallback reads it.
		/// </summary>
		public string kfconv4cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv4Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		public string kfconv5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv5]);
			}
		}

		/// <summary>
		/// Fifth copy, on KfConv5Cost, with the same empty-string test.
		/// </summary>
		public string kfconv5cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv5Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		public string kfconv6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.KfConv6]);
			}
		}

		/// <summary>
		/// Sixth and last copy of the fallback, on KfConv6Cost.
		/// </summary>
		public string kfconv6cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.KfConv6Cost]);
				string result;
				if (text.Equals(""))
				{
					result = this.cost;
				}
				else
				{
					result = text;
				}
				return result;
			}
		}

		/// <summary>
		/// The wx group (clickwx, clickbtnwx, copywx, openwx, scanwx) pairs each count with a cost
		/// column; unlike the kfconv costs, these costs show their own text even when it is empty,
		/// with no fallback to cost.
		/// </summary>
		public string clickwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.ClickWx]);
			}
		}

		public string clickwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ClickWxCost]);
			}
		}

		public string clickbtnwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.ClickBtnWx]);
			}
		}

		public string clickbtnwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ClickBtnWxCost]);
			}
		}

		public string copywx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.CopyWx]);
			}
		}

		public string copywxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.CopyWxCost]);
			}
		}

		public string openwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OpenWx]);
			}
		}

		public string openwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.OpenWxCost]);
			}
		}

		public string scanwx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.ScanWx]);
			}
		}

		public string scanwxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ScanWxCost]);
			}
		}

		/// <summary>
		/// The submit, phone, download, register, login, dialoguezx, cart, order, payment, signup
		/// and activity pairs all follow the count-and-cost pattern without fallback.
		/// </summary>
		public string submit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Submit]);
			}
		}

		public string submitcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.SubmitCost]);
			}
		}

		/// <summary>
		/// Phone count and, next, its cost; both read separate cells.
		/// </summary>
		public string phone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Phone]);
			}
		}

		public string phonecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.PhoneCost]);
			}
		}

		public string download
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Download]);
			}
		}

		public string downloadcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.DownloadCost]);
			}
		}

		/// <summary>
		/// Register count; the cost partner below reads RegisterCost as a double.
		/// </summary>
		public string register
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Register]);
			}
		}

		public string registercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.RegisterCost]);
			}
		}

		public string login
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Login]);
			}
		}

		public string logincost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.LoginCost]);
			}
		}

		/// <summary>
		/// dialoguezx is a separate cell from dialogue, so the two columns can show different
		/// numbers for the same row.
		/// </summary>
		public string dialoguezx
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.DialogueZx]);
			}
		}

		public string dialoguezxcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.DialogueZxCost]);
			}
		}

		public string cart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Cart]);
			}
		}

		public string cartcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.CartCost]);
			}
		}

		/// <summary>
		/// The property is named forder but reads the Order cell, and its cost partner is
		/// ordercost; anything that looks this column up by property name has to use forder.
		/// </summary>
		public string forder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Order]);
			}
		}

		public string ordercost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.OrderCost]);
			}
		}

		public string payment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Payment]);
			}
		}

		public string paymentcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.PaymentCost]);
			}
		}

		public string signup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Signup]);
			}
		}

		public string signupcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.SignupCost]);
			}
		}

		public string activity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.Activity]);
			}
		}

		public string activitycost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.ActivityCost]);
			}
		}

		/// <summary>
		/// tconv1 to tconv3 with their costs are plain pairs as well, with no fallback and no
		/// platform check.
		/// </summary>
		public string tconv1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TConv1]);
			}
		}

		public string tconv1cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TConv1Cost]);
			}
		}

		public string tconv2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TConv2]);
			}
		}

		public string tconv2cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TConv2Cost]);
			}
		}

		public string tconv3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TConv3]);
			}
		}

		public string tconv3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TConv3Cost]);
			}
		}

		/// <summary>
		/// The total columns read their own stored totals; none is summed here from dialogue, guest
		/// or fleave, so they show whatever the source stored even when it differs from those
		/// columns.
		/// </summary>
		public string totaldialoguecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TotalDialogueCost]);
			}
		}

		public string totalguestcost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TotalGuestCost]);
			}
		}

		public string totalleavecost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.TotalLeaveCost]);
			}
		}

		/// <summary>
		/// Total guest count, read as long like the other counts.
		/// </summary>
		public string totalguest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TotalGuest]);
			}
		}

		public string totalleave
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TotalLeave]);
			}
		}

		/// <summary>
		/// Total dialogue count, the last plain column before the platform-gated ocpc group.
		/// </summary>
		public string totaldialogue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.TotalDialogue]);
			}
		}

		/// <summary>
		/// For any platform number other than 0 every ocpc column returns an empty string without
		/// touching its cell, so the cell's type is not checked then. For platform 0 the cell is
		/// unboxed as long? and formatted like the other counts. The check is repeated in each
		/// getter rather than shared.
		/// </summary>
		public string ocpcconversionsdetail1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail1]);
				}
				return "";
			}
		}

		/// <summary>
		/// The three ocpc cost columns, for details 19, 17 and 3, use the same platform-0 gate but
		/// unbox double? and format with DisplayHelper.Double.
		/// </summary>
		public string ocpcconversionsdetail19cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.OcpcConversionsDetail19Cost]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail17cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.OcpcConversionsDetail17Cost]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail3cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Double((double?)this[AccountReportAllConvertStatis.OcpcConversionsDetail3Cost]);
				}
				return "";
			}
		}

		/// <summary>
		/// Detail numbers appear in no numeric order; each property reads the cell with the same
		/// number, so adding a detail means a new property with its own platform check.
		/// </summary>
		public string ocpcconversionsdetail19
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail19]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail17
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail17]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail18
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail18]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail43
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail43]);
				}
				return "";
			}
		}

		/// <summary>
		/// Platform 0 only; for platform 0 the OcpcConversionsDetail51 cell must be a boxed long or
		/// null.
		/// </summary>
		public string ocpcconversionsdetail51
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail51]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail5]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail16
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail16]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail3]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail2]);
				}
				return "";
			}
		}

		/// <summary>
		/// Same gate and long formatting, reading OcpcConversionsDetail30.
		/// </summary>
		public string ocpcconversionsdetail30
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail30]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail35
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail35]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail32
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail32]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail7]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail10
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail10]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail20
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail20]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail6]);
				}
				return "";
			}
		}

		/// <summary>
		/// Same pattern for detail 50; on any other platform the result is an empty string whatever
		/// the cell holds.
		/// </summary>
		public string ocpcconversionsdetail50
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail50]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail41
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail41]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail42
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail42]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail8
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail8]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail31
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail31]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail33
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail33]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail12
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail12]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail34
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail34]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail36
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail36]);
				}
				return "";
			}
		}

		/// <summary>
		/// Same pattern for detail 40.
		/// </summary>
		public string ocpcconversionsdetail40
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail40]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail15
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail15]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail9
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail9]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail14
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail14]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail27
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail27]);
				}
				return "";
			}
		}

		/// <summary>
		/// Reads the landing-page variant of detail 99, under the same platform-0 gate and long
		/// formatting.
		/// </summary>
		public string ocpclandingpageconversionsdetail99
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcLandingPageConversionsDetail99]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail4]);
				}
				return "";
			}
		}

		/// <summary>
		/// Same pattern for detail 25.
		/// </summary>
		public string ocpcconversionsdetail25
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail25]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail26
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail26]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail52
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail52]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail28
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail28]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail49
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail49]);
				}
				return "";
			}
		}

		/// <summary>
		/// App variant of detail 99; same gate and long formatting as the landing-page column.
		/// </summary>
		public string ocpcappconversionsdetail99
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcAppConversionsDetail99]);
				}
				return "";
			}
		}

		/// <summary>
		/// Same pattern for detail 57.
		/// </summary>
		public string ocpcconversionsdetail57
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail57]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail61
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail61]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail67
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail67]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail68
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail68]);
				}
				return "";
			}
		}

		public string ocpcconversionsdetail78
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail78]);
				}
				return "";
			}
		}

		/// <summary>
		/// Last ocpc column, detail 46, with the same gate as the others.
		/// </summary>
		public string ocpcconversionsdetail46
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.platid == 0)
				{
					return DisplayHelper.Long((long?)this[AccountReportAllConvertStatis.OcpcConversionsDetail46]);
				}
				return "";
			}
		}

		/// <summary>
		/// Adds nothing to the base constructor; the getters read the inherited indexer, Key and
		/// DBIndex only when asked, so values must be in place there before the grid reads any
		/// column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseReportAccountStaticItem()
		{
		}
	}
}
