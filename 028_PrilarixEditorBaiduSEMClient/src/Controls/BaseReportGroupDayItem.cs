/*
 * Wraps one row of a group-level daily report so a grid can bind to it. Each public property reads
 * a column from the underlying ExGridDataItem, using a GroupReport, GroupReportConvert, account,
 * plan or group column constant, and turns it into display text. The row's three-part Key supplies
 * the device code, the day and the group id, and DBIndex supplies the platform and the account id;
 * GetKey joins these into one string. Counts go through DisplayHelper.Long, and money or ratio
 * values go through DisplayHelper.Double or DoublePercent. Per-conversion cost columns fall back
 * to the overall cost text when their own text is empty, and the Ocpc detail columns are filled
 * only when platid is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3.SEM;
namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
/// Declares no fields: every value is a read-only property computed from the base indexer, Key or
/// DBIndex on each read. The item therefore always shows whatever the underlying row holds at the
/// moment the grid asks.
/// </summary>
public class BaseReportGroupDayItem : ExGridDataItem
{
	/// <summary>
	/// Builds the identity string from platid, accountid and the three Key entries, joined by
	/// underscores. For example, platform 0, account 123 and keys A, B and C give "0_123_A_B_C". A
	/// null entry concatenates as empty text, leaving two underscores side by side.
	/// </summary>
	public override string GetKey()
	{
		return platid + "_" + accountid + "_" + (string)base.Key[0] + "_" + (string)base.Key[1] + "_" + (string)base.Key[2];
	}

	/// <summary>
	/// Platform code taken from DBIndex.RealPlat. Besides forming the first part of GetKey, it is
	/// the value every Ocpc property below compares with 0 to decide whether to show its column.
	/// </summary>
	public int platid => base.DBIndex.RealPlat;

	/// <summary>
	/// Account id comes from DBIndex.ID, not from a report column, and forms the second part of
	/// GetKey.
	/// </summary>
	public long accountid => base.DBIndex.ID;

	/// <summary>
	/// Shows "-" when the account name column is null so the cell is never blank. The groupname and
	/// planname properties apply the same rule.
	/// </summary>
	public string accountname => (string)base[Prilarix.Data.V3.Sem.Account.AccountName] ?? "-";

	/// <summary>
	/// Parses Key[0] with 0 passed to MyConvert.ToInt as the default. 1 maps to 无线端 (mobile), 2 to
	/// pc端, and any other result, 0 included, to 全部 (all), so an unknown device code is shown as
	/// the all-devices row.
	/// </summary>
	public string device => MyConvert.ToInt((string)base.Key[0], 0) switch
	{
		1 => "无线端", 
		2 => "pc端", 
		_ => "全部", 
	};

	/// <summary>
	/// Key[1] holds a day number that DateTimeHelper.GetDateTimeByDay turns into a date, formatted
	/// as yyyy-MM-dd. The cast to int requires that entry to be a boxed int.
	/// </summary>
	public string day => DateTimeHelper.GetDateTimeByDay((int)base.Key[1]).ToString("yyyy-MM-dd");

	/// <summary>
	/// Group id is parsed from the text in Key[2] with 0 passed as the default, rather than read
	/// from a report column.
	/// </summary>
	public long groupid => MyConvert.ToLong((string)base.Key[2], 0L);

	public string groupname => (string)base[Prilarix.Data.V3.Sem.GroupList.GroupName] ?? "-";

	/// <summary>
	/// Unlike the name properties, this unboxes straight to long with no fallback, so the PlanId
	/// column must hold a value; a null there throws when the property is read.
	/// </summary>
	public long planid => (long)base[Prilarix.Data.V3.Sem.PlanList.PlanId];

	public string planname => (string)base[Prilarix.Data.V3.Sem.PlanList.PlanName] ?? "-";

	/// <summary>
	/// Count columns are cast to long? and double-valued columns to double?. Each column value must
	/// therefore be boxed as exactly that type or be null, otherwise the cast throws
	/// InvalidCastException.
	/// </summary>
	public string display => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.Display]);

	public string click => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.Click]);

	/// <summary>
	/// Overall cost text. Besides showing its own column, it is what every cost property from
	/// convcost through tconv3cost returns when its own formatted text is empty.
	/// </summary>
	public string cost => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.Cost]);

	/// <summary>
	/// CTR is formatted through DoublePercent, so it appears as a percentage, while cpc and cpm use
	/// the plain Double format.
	/// </summary>
	public string ctr => DisplayHelper.DoublePercent((double?)base[Data.V3.Sem.GroupReport.CTR]);

	public string cpc => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.CPC]);

	public string cpm => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.CPM]);

	/// <summary>
	/// From here through tconv3cost the values come from the GroupReportConvert columns rather than
	/// GroupReport, but they are read through the same row indexer.
	/// </summary>
	public string itr => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ITR]);

	public string car => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.CAR]);

	public string wsr => DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.WSR]);

	public string conv => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Conv]);

	/// <summary>
	/// Formats ConvCost and returns cost instead if that gives empty text. For example, if ConvCost
	/// formats to "" and cost reads "12.5", the grid shows "12.5". Each later cost property up to
	/// tconv3cost repeats this pattern with its own column, so it must be kept in step when one is
	/// changed.
	/// </summary>
	public string convcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ConvCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// The plain counts such as dialogue have no fallback; only their cost partners borrow the
	/// overall cost text.
	/// </summary>
	public string dialogue => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Dialogue]);

	public string dialoguecost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.DialogueCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string guest => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Guest]);

	public string guestcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.GuestCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string fleave => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Fleave]);

	public string fleavecost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.FleaveCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string deepconv => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.DeepConv]);

	public string deepconvcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.DeepConvCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// invalidconv has no cost partner, so nothing falls back to cost for this conversion type.
	/// </summary>
	public string invalidconv => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.InvalidConv]);

	public string clickwx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.ClickWx]);

	public string clickwxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ClickWxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string clickbtnwx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.ClickBtnWx]);

	public string clickbtnwxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ClickBtnWxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// The six kfconv counts and their costs each read their own numbered column, following the
	/// same pairing of count with fallback cost.
	/// </summary>
	public string kfconv1 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv1]);

	public string kfconv1cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv1Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string kfconv2 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv2]);

	public string kfconv2cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv2Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string kfconv3 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv3]);

	public string kfconv3cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv3Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string kfconv4 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv4]);

	public string kfconv4cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv4Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string kfconv5 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv5]);

	public string kfconv5cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv5Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string kfconv6 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.KfConv6]);

	public string kfconv6cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.KfConv6Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// copywx, openwx and scanwx follow the same pairing as clickwx and clickbtnwx: a count, plus a
	/// cost that borrows the overall cost text when its own text is empty.
	/// </summary>
	public string copywx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.CopyWx]);

	public string copywxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.CopyWxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string openwx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.OpenWx]);

	public string openwxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.OpenWxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string scanwx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.ScanWx]);

	public string scanwxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ScanWxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string submit => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Submit]);

	public string submitcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.SubmitCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string phone => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Phone]);

	public string phonecost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.PhoneCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string download => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Download]);

	public string downloadcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.DownloadCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string register => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Register]);

	public string registercost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.RegisterCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string login => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Login]);

	public string logincost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.LoginCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string dialoguezx => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.DialogueZx]);

	public string dialoguezxcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.DialogueZxCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string cart => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Cart]);

	public string cartcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.CartCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string order => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Order]);

	public string ordercost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.OrderCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string payment => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Payment]);

	public string paymentcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.PaymentCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string signup => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Signup]);

	public string signupcost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.SignupCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string activity => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.Activity]);

	public string activitycost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.ActivityCost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// The three tconv pairs are the last properties that use the fallback to cost; everything
	/// after them applies the platform check instead.
	/// </summary>
	public string tconv1 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.TConv1]);

	public string tconv1cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.TConv1Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string tconv2 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.TConv2]);

	public string tconv2cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.TConv2Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	public string tconv3 => DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReportConvert.TConv3]);

	public string tconv3cost
	{
		get
		{
			string text = DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReportConvert.TConv3Cost]);
			if (text.Equals(""))
			{
				return cost;
			}
			return text;
		}
	}

	/// <summary>
	/// The Ocpc details come from GroupReport and are read only when platid is 0. For any other
	/// platform the property returns "" without touching the column, so a value there is never cast
	/// or formatted.
	/// </summary>
	public string ocpcconversionsdetail1 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail1]) : "";

	/// <summary>
	/// Ocpc cost values use the Double format but, unlike the convert costs above, return their own
	/// text as is, with no fallback to cost. An empty result stays empty even when cost has a
	/// value.
	/// </summary>
	public string ocpcconversionsdetail19cost => (platid == 0) ? DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail19Cost]) : "";

	public string ocpcconversionsdetail17cost => (platid == 0) ? DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail17Cost]) : "";

	public string ocpcconversionsdetail3cost => (platid == 0) ? DisplayHelper.Double((double?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail3Cost]) : "";

	public string ocpcconversionsdetail19 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail19]) : "";

	public string ocpcconversionsdetail17 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail17]) : "";

	public string ocpcconversionsdetail18 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail18]) : "";

	public string ocpcconversionsdetail43 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail43]) : "";

	public string ocpcconversionsdetail51 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail51]) : "";

	public string ocpcconversionsdetail5 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail5]) : "";

	public string ocpcconversionsdetail16 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail16]) : "";

	public string ocpcconversionsdetail3 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail3]) : "";

	public string ocpcconversionsdetail2 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail2]) : "";

	public string ocpcconversionsdetail30 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail30]) : "";

	public string ocpcconversionsdetail35 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail35]) : "";

	public string ocpcconversionsdetail32 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail32]) : "";

	public string ocpcconversionsdetail7 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail7]) : "";

	public string ocpcconversionsdetail10 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail10]) : "";

	public string ocpcconversionsdetail20 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail20]) : "";

	public string ocpcconversionsdetail6 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail6]) : "";

	public string ocpcconversionsdetail50 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail50]) : "";

	public string ocpcconversionsdetail41 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail41]) : "";

	public string ocpcconversionsdetail42 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail42]) : "";

	public string ocpcconversionsdetail8 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail8]) : "";

	public string ocpcconversionsdetail31 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail31]) : "";

	public string ocpcconversionsdetail33 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail33]) : "";

	public string ocpcconversionsdetail12 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail12]) : "";

	public string ocpcconversionsdetail34 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail34]) : "";

	public string ocpcconversionsdetail36 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail36]) : "";

	public string ocpcconversionsdetail40 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail40]) : "";

	public string ocpcconversionsdetail15 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail15]) : "";

	public string ocpcconversionsdetail9 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail9]) : "";

	public string ocpcconversionsdetail14 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail14]) : "";

	public string ocpcconversionsdetail27 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail27]) : "";

	/// <summary>
	/// Landing-page variant of detail 99, gated on platid 0 like the numbered details.
	/// </summary>
	public string ocpclandingpageconversionsdetail99 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcLandingPageConversionsDetail99]) : "";

	public string ocpcconversionsdetail4 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail4]) : "";

	public string ocpcconversionsdetail25 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail25]) : "";

	public string ocpcconversionsdetail26 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail26]) : "";

	public string ocpcconversionsdetail52 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail52]) : "";

	public string ocpcconversionsdetail28 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail28]) : "";

	public string ocpcconversionsdetail49 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail49]) : "";

	/// <summary>
	/// App variant of detail 99, with the same check on platid.
	/// </summary>
	public string ocpcappconversionsdetail99 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcAppConversionsDetail99]) : "";

	public string ocpcconversionsdetail57 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail57]) : "";

	public string ocpcconversionsdetail61 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail61]) : "";

	public string ocpcconversionsdetail67 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail67]) : "";

	public string ocpcconversionsdetail68 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail68]) : "";

	public string ocpcconversionsdetail78 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail78]) : "";

	/// <summary>
	/// Last of the gated Ocpc counts. A new Ocpc column needs the same platid check so that other
	/// platforms still get empty text for it.
	/// </summary>
	public string ocpcconversionsdetail46 => (platid == 0) ? DisplayHelper.Long((long?)base[Data.V3.Sem.GroupReport.OcpcConversionsDetail46]) : "";
}
