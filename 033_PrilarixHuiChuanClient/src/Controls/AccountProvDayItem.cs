/*
 * Turns one report record into display strings for a grid row showing one account's metrics for
 * one day, device and region. The account and platform come from DBIndex, and the device code and
 * day number come from the first two Key entries. Every metric column reads a field from the base
 * indexer, casts it to a nullable type and formats it through DisplayHelper. Conversion counts are
 * shown only when platid is 0; other platforms get "--". The kfconv cost columns fall back to the
 * general cost column when their own text is "--".
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using System;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
	using static Prilarix.Data.V3.HuiChuan;
	/// <summary>
	/// Each getter is computed on demand from base data, so a column always reflects the record as
	/// it is now, with no cached copies.
	/// </summary>
	public class AccountProvDayItem : ExGridDataItem
	{

		/// <summary>
		/// Joins platform, account id and the four Key entries with underscores, so rows differing
		/// in any of them get distinct keys. For example, plat 0, account 123 and keys 1, 19000, a,
		/// b give "0_123_1_19000_a_b". Key must hold at least four entries or indexing fails.
		/// </summary>
		public override string GetKey()
		{
			return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + base.Key[0] + "_" + base.Key[1] + "_" + base.Key[2] + "_" + base.Key[3];
		}

		public int platid
		{
			get
			{
				// The value 0 is the only platform for which the gated conversion counts further
				// down are displayed.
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
				// The direct string cast throws if the stored value is some other type; a missing
				// (null) name yields "--".
				string value = (string)base[Account.AccountName];
				if (value != null)
				{
					return value.ToString();
				}
				return "--";
			}
		}

		public string device
		{
			get
			{
				// Key[0] is unboxed as int, so it must hold a boxed int. 1 maps to the mobile
				// label, 2 to the PC label, and anything else (0, 3, …) to the all-devices label.
				int num = (int)base.Key[0];
				if (num == 1)
				{
					return "移动设备";
				}
				if (num == 2)
				{
					return "PC设备";
				}
				return "全部设备";
			}
		}

		public string day
		{
			get
			{
				// Key[1] holds a day number that DateTimeHelper turns into a date, shown in
				// yyyy-MM-dd form.
				return DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");
			}
		}

		public string prov
		{
			get
			{
				// RegionId is unboxed as long here; -2 marks the aggregated all-regions row,
				// checked before any lookup. A null RegionId would make this unboxing throw.
				if ((long)base[AccountReportCityRegion.RegionId] == -2L)
				{
					return "全部省市";
				}
				// The region code is stored as a string and parsed with 0 passed as the fallback,
				// then looked up in the huichuan region table. An unknown id shows "--" instead of
				// a name.
				int id = MyConvert.ToInt((string)base[AccountReportCityRegion.Prov], 0);
				RegionItem region = RegionManager.GetRegion(EPlatform.huichuan, id);
				if (region == null)
				{
					return "--";
				}
				return region.Name;
			}
		}

		public string regionid
		{
			get
			{
				// A null region id shows "--"; otherwise it shows the number's digits.
				int? num = (int?)base[AccountReportCityRegion.RegionId];
				if (num == null)
				{
					return "--";
				}
				return num.ToString();
			}
		}

		public string display
		{
			get
			{
				// From here on, counts go through DisplayHelper.Long, money and averages through
				// Double, and rates through DoublePercent. Each cast needs the stored value to be
				// exactly that type or null.
				return DisplayHelper.Long((long?)base[AccountReportProvRegion.Display]);
			}
		}

		public string click
		{
			get
			{
				return DisplayHelper.Long((long?)base[AccountReportProvRegion.Click]);
			}
		}

		public string cost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportProvRegion.Cost]);
			}
		}

		public string ctr
		{
			get
			{
				// Rates use the percent formatter, unlike the plain Double used for cpc and cpm
				// below.
				return DisplayHelper.DoublePercent((double?)base[AccountReportProvRegion.CTR]);
			}
		}

		public string cpc
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportProvRegion.CPC]);
			}
		}

		public string cpm
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportProvRegion.CPM]);
			}
		}

		public string conv
		{
			get
			{
				// Unlike the later conversion counts, conv, dialogue, guest and fleave are shown
				// for every platform.
				return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Conv]);
			}
		}

		public string convcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.ConvCost]);
			}
		}

		public string dialogue
		{
			get
			{
				return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Dialogue]);
			}
		}

		public string dialoguecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.DialogueCost]);
			}
		}

		public string guest
		{
			get
			{
				return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Guest]);
			}
		}

		public string guestcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.GuestCost]);
			}
		}

		public string fleave
		{
			get
			{
				return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Fleave]);
			}
		}

		public string fleavecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.FleaveCost]);
			}
		}

		public string itr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AccountReportConvertProvRegion.ITR]);
			}
		}

		public string wsr
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AccountReportConvertProvRegion.WSR]);
			}
		}

		public string car
		{
			get
			{
				return DisplayHelper.DoublePercent((double?)base[AccountReportConvertProvRegion.CAR]);
			}
		}

		public string deepconv
		{
			get
			{
				// Only platform 0 shows this count; other platforms get "--" whatever is stored,
				// while deepconvcost below is not gated.
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.DeepConv]);
				}
				return "--";
			}
		}

		public string deepconvcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.DeepConvCost]);
			}
		}

		public string invalidconv
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.InvalidConv]);
				}
				return "--";
			}
		}

		public string kfconv1
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv1]);
				}
				return "--";
			}
		}

		public string kfconv1cost
		{
			get
			{
				// When the formatted own cost equals "--", the general cost column is shown
				// instead. So a missing KfConv1Cost with a Cost that formats as "12.5" displays
				// "12.5" here.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv1Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string kfconv2
		{
			get
			{
				// Gated on platform 0 like kfconv1; its cost column applies the same fallback to
				// cost.
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv2]);
				}
				return "--";
			}
		}

		public string kfconv2cost
		{
			get
			{
				// Same fallback to the cost column as kfconv1cost.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv2Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string kfconv3
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv3]);
				}
				return "--";
			}
		}

		public string kfconv3cost
		{
			get
			{
				// Same fallback to the cost column as kfconv1cost.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv3Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string kfconv4
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv4]);
				}
				return "--";
			}
		}

		public string kfconv4cost
		{
			get
			{
				// Same fallback to the cost column as kfconv1cost.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv4Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string kfconv5
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv5]);
				}
				return "--";
			}
		}

		public string kfconv5cost
		{
			get
			{
				// Same fallback to the cost column as kfconv1cost.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv5Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string kfconv6
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.KfConv6]);
				}
				return "--";
			}
		}

		public string kfconv6cost
		{
			get
			{
				// Same fallback to the cost column as kfconv1cost; this is the last column with
				// that fallback.
				string text = DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.KfConv6Cost]);
				if (text.Equals("--"))
				{
					return this.cost;
				}
				return text;
			}
		}

		public string clickwx
		{
			get
			{
				// The count columns from here to the end show data only for platform 0.
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.ClickWx]);
				}
				return "--";
			}
		}

		public string clickwxcost
		{
			get
			{
				// Unlike the kfconv cost columns, this and the remaining cost columns have no
				// fallback and show DisplayHelper's text as is, for every platform.
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.ClickWxCost]);
			}
		}

		public string clickbtnwx
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.ClickBtnWx]);
				}
				return "--";
			}
		}

		public string clickbtnwxcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.ClickBtnWxCost]);
			}
		}

		public string copywx
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.CopyWx]);
				}
				return "--";
			}
		}

		public string copywxcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.CopyWxCost]);
			}
		}

		public string openwx
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.OpenWx]);
				}
				return "--";
			}
		}

		public string openwxcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.OpenWxCost]);
			}
		}

		public string scanwx
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.ScanWx]);
				}
				return "--";
			}
		}

		public string scanwxcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.ScanWxCost]);
			}
		}

		public string submit
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Submit]);
				}
				return "--";
			}
		}

		public string submitcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.SubmitCost]);
			}
		}

		public string phone
		{
			get
			{
				if (platid == 0)
				{
					// Gated on platform 0 like the other counts.
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Phone]);
				}
				return "--";
			}
		}

		public string phonecost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.PhoneCost]);
			}
		}

		public string download
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Download]);
				}
				return "--";
			}
		}

		public string downloadcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.DownloadCost]);
			}
		}

		public string register
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Register]);
				}
				return "--";
			}
		}

		public string registercost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.RegisterCost]);
			}
		}

		public string login
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Login]);
				}
				return "--";
			}
		}

		public string logincost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.LoginCost]);
			}
		}

		public string dialoguezx
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.DialogueZx]);
				}
				return "--";
			}
		}

		public string dialoguezxcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.DialogueZxCost]);
			}
		}

		public string cart
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Cart]);
				}
				return "--";
			}
		}

		public string cartcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.CartCost]);
			}
		}

		public string forder
		{
			get
			{
				if (platid == 0)
				{
					// The property is named forder but reads the Order field.
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Order]);
				}
				return "--";
			}
		}

		public string ordercost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.OrderCost]);
			}
		}

		public string payment
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Payment]);
				}
				return "--";
			}
		}

		public string paymentcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.PaymentCost]);
			}
		}

		public string signup
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Signup]);
				}
				return "--";
			}
		}

		public string signupcost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.SignupCost]);
			}
		}

		public string activity
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.Activity]);
				}
				return "--";
			}
		}

		public string activitycost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.ActivityCost]);
			}
		}

		public string tconv1
		{
			get
			{
				if (platid == 0)
				{
					// The tconv counts are gated on platform 0, but their cost columns below are
					// shown for any platform.
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.TConv1]);
				}
				return "--";
			}
		}

		public string tconv1cost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.TConv1Cost]);
			}
		}

		public string tconv2
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.TConv2]);
				}
				return "--";
			}
		}

		public string tconv2cost
		{
			get
			{
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.TConv2Cost]);
			}
		}

		public string tconv3
		{
			get
			{
				if (platid == 0)
				{
					return DisplayHelper.Long((long?)base[AccountReportConvertProvRegion.TConv3]);
				}
				return "--";
			}
		}

		public string tconv3cost
		{
			get
			{
				// The last column follows the same ungated Double formatting as the other plain
				// cost columns.
				return DisplayHelper.Double((double?)base[AccountReportConvertProvRegion.TConv3Cost]);
			}
		}
	}
}
