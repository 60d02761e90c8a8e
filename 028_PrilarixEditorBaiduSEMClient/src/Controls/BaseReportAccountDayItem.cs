/*
 * Wraps one row of a per-account, per-day report for a grid and turns the raw stored values into
 * display strings. A row is identified by the base item's DBIndex (platform and account ID) plus a
 * two-part Key: the first part is a device code and the second a day number. GetKey joins all four
 * into one string. Every metric property reads a field through the row's indexer, unboxes it to a
 * nullable long or double and hands it to DisplayHelper for formatting, so each getter recomputes
 * on every read and keeps no state of its own. Cost-per-conversion columns fall back to the plain
 * cost text when their own formatted value is "--", and the OCPC detail columns show data only
 * when the platform is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Every property here is read-only and derived on demand from the inherited indexer, Key and
    /// DBIndex, so a column's output is changed by editing only its getter. The indexer keys come
    /// from three field sets: Account for the name, AccountReport for the base metrics and OCPC
    /// details, and AccountReportConvert for the conversion metrics.
    /// </summary>
    public class BaseReportAccountDayItem : ExGridDataItem
    {

        /// <summary>
        /// Builds the row identity as platform, account, device part and day part joined by
        /// underscores; for example, platform 0, account 12345 and Key parts "1" and "20" give
        /// "0_12345_1_20". The explicit (string) casts require each Key entry to be a string or
        /// null, and a null entry adds an empty segment because string concatenation treats null as
        /// empty.
        /// </summary>
        public override string GetKey()
		{
			return platid.ToString() + "_" + accountid.ToString() + "_" + (string)Key[0] + "_" + (string)Key[1];
		}

		/// <summary>
		/// Platform number taken from DBIndex.RealPlat; it is the first segment of GetKey and the
		/// gate for every OCPC column below, which return data only when it is 0.
		/// </summary>
		public int platid
		{ 
		  get { return this.DBIndex.RealPlat; }
		}

		/// <summary>
		/// Account ID taken from DBIndex.ID; it is the second segment of GetKey, so two rows of
		/// different accounts never share a key even on the same device and day.
		/// </summary>
		public long accountid
		{ 
		  get { return this.DBIndex.ID; }
		}

		public string accountname
		{
			get
			{
				// The stored account name is cast straight to string, so the field must hold a
				// string or null; any other boxed type would throw here rather than fall back.
				string accountname = (string)this[Prilarix.Data.V3.Sem.Account.AccountName];
				// A null name, meaning the field is absent or empty for this row, is shown as
				// "--", the same placeholder the metric columns use. A non-null name is returned
				// unchanged, because ToString on a string returns that same string.
				if (accountname != null)
					return accountname.ToString();
				else
					return "--";
			}
		}

		/// <summary>
		/// Parses Key[0] with MyConvert.ToInt, defaulting to 0, then maps 1 to 电脑 (computer) and 2
		/// to 移动 (mobile). Every other value shows as 全部 (all), and that includes 0, unparsable
		/// text and a null key; for example, "2" gives 移动 and "abc" gives 全部.
		/// </summary>
		public string device				{ get { int device = MyConvert.ToInt((string)this.Key[0], 0); if (device == 1) return "电脑"; if (device == 2) return "移动"; return "全部"; } }
		/// <summary>
		/// Key[1] is unboxed to int as a day number and turned into a date by
		/// DateTimeHelper.GetDateTimeByDay, then formatted as year-month-day with dashes. Unboxing
		/// needs Key[1] to be a boxed int, and a null entry would throw.
		/// </summary>
		public string day					{ get { return DateTimeHelper.GetDateTimeByDay((int)this.Key[1]).ToString("yyyy-MM-dd"); } }
		/// <summary>
		/// Shows impressions as a formatted long. Each metric getter unboxes the indexer value with
		/// a nullable cast, so a null becomes a null nullable, while a value boxed as any other
		/// numeric type throws InvalidCastException instead of converting.
		/// </summary>
		public string display				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.Display]); } }
		public string click					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.Click]); } }
		/// <summary>
		/// The formatted cost is the fallback text for every cost-per-conversion column below
		/// (convcost, dialoguecost and the rest). Changing how cost is read or formatted therefore
		/// changes what those columns show whenever their own value is missing.
		/// </summary>
		public string cost					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.Cost]); } }
		/// <summary>
		/// CTR is the only base metric formatted through DoublePercent; CPC and CPM on the next
		/// lines use the plain Double formatter, so the stored CTR value is expected in the form
		/// DoublePercent takes.
		/// </summary>
		public string ctr					{ get { return DisplayHelper.DoublePercent((double?)this[Data.V3.Sem.AccountReport.CTR]); } }
		public string cpc					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.CPC]);	} }
		public string cpm					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.CPM]);	} }
		
		/// <summary>
		/// Start of the AccountReportConvert metrics. These three ratio fields are formatted as
		/// plain doubles with no percent conversion and have no cost fallback.
		/// </summary>
		public string itr					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ITR]); } }
		public string car					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.CAR]); } }
		public string wsr					{ get { return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.WSR]); } }
		/// <summary>
		/// From here down to tconv3cost, most metrics come in pairs: a count formatted as a long,
		/// followed by its cost formatted as a double with the cost fallback. The count getters
		/// never fall back and show whatever DisplayHelper returns for a missing value.
		/// </summary>
		public string conv					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Conv]); }  }
 		/// <summary>
 		/// The cost is formatted first and the string result is compared with "--". Only when it
 		/// equals "--" is the row's cost column text returned instead. For example, a missing
 		/// ConvCost with a cost of 120.5 shows the cost text for 120.5. If cost is also missing,
 		/// the result is that column's own output again.
 		/// </summary>
 		public string convcost				{ get { string convcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ConvCost]); return (convcost.Equals("--")) ? this.cost : convcost; } }
		public string dialogue				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Dialogue]); }  }
		/// <summary>
		/// Same fallback as convcost. Because the test is on the formatted string, any
		/// DisplayHelper output other than exactly "--" is kept as is, even if it stands for zero.
		/// </summary>
		public string dialoguecost			{ get { string dialoguecost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.DialogueCost]); return (dialoguecost.Equals("--")) ? this.cost : dialoguecost; } }
		public string totaldialogue			{ get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalDialogue]); }  }
		/// <summary>
		/// Total-dialogue cost with the same string-based fallback to the cost column. The total
		/// variants read their own fields and do not add up the per-dialogue values.
		/// </summary>
		public string totaldialoguecost		{ get { string totaldialoguecost = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalDialogueCost]); return (totaldialoguecost.Equals("--")) ? this.cost : totaldialoguecost; } }
		public string guest					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Guest]); }  }
		/// <summary>
		/// Guest cost follows the convcost rule. Both the count and the cost read
		/// AccountReportConvert fields, so neither depends on the platform gate used further down.
		/// </summary>
		public string guestcost				{ get { string guestcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.GuestCost]); return (guestcost.Equals("--")) ? this.cost : guestcost; } }
		public string totalguest			{ get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalGuest]); }  }
		public string totalguestcost		{ get { string totalguestcost = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalGuestCost]); return (totalguestcost.Equals("--")) ? this.cost : totalguestcost; } }
		public string fleave				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Fleave]); }  }
		public string fleavecost			{ get { string fleavecost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.FleaveCost]); return (fleavecost.Equals("--")) ? this.cost : fleavecost; } }
		public string totalleave			{ get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalLeave]); }  }
		public string totalleavecost		{ get { string totalleavecost = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.AccountReportConvert.TotalLeaveCost]); return (totalleavecost.Equals("--")) ? this.cost : totalleavecost; } }
		public string deepconv				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.DeepConv]); }  }
		public string deepconvcost			{ get { string deepconvcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.DeepConvCost]); return (deepconvcost.Equals("--")) ? this.cost : deepconvcost; } }
		/// <summary>
		/// Invalid conversions are a count with no matching cost column, so there is nothing to
		/// fall back to here.
		/// </summary>
		public string invalidconv			{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.InvalidConv]); }  }
		/// <summary>
		/// kfconv1 through kfconv6 are six count and cost pairs, each read from its own numbered
		/// field, and every cost falls back to the cost column in the same way as convcost.
		/// </summary>
		public string kfconv1				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv1]); }  }
		public string kfconv1cost			{ get { string kfconv1cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv1Cost]); return (kfconv1cost.Equals("--")) ? this.cost : kfconv1cost; } }
		public string kfconv2				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv2]); }  }
		public string kfconv2cost			{ get { string kfconv2cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv2Cost]); return (kfconv2cost.Equals("--")) ? this.cost : kfconv2cost; } }
		public string kfconv3				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv3]); }  }
		public string kfconv3cost			{ get { string kfconv3cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv3Cost]); return (kfconv3cost.Equals("--")) ? this.cost : kfconv3cost; } }
		public string kfconv4				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv4]); }  }
		public string kfconv4cost			{ get { string kfconv4cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv4Cost]); return (kfconv4cost.Equals("--")) ? this.cost : kfconv4cost; } }
		public string kfconv5				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv5]); }  }
		public string kfconv5cost			{ get { string kfconv5cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv5Cost]); return (kfconv5cost.Equals("--")) ? this.cost : kfconv5cost; } }
		public string kfconv6				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.KfConv6]); }  }
		public string kfconv6cost			{ get { string kfconv6cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.KfConv6Cost]); return (kfconv6cost.Equals("--")) ? this.cost : kfconv6cost; } }
		/// <summary>
		/// The wx group (click, button click, copy, open, scan) keeps the count and cost pairing.
		/// Each cost getter compares its own formatted value with "--" before using the cost
		/// column.
		/// </summary>
		public string clickwx				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.ClickWx]); }  }
		public string clickwxcost			{ get { string clickwxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ClickWxCost]); return (clickwxcost.Equals("--")) ? this.cost : clickwxcost; } }
		public string clickbtnwx			{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.ClickBtnWx]); }  }
		public string clickbtnwxcost		{ get { string clickbtnwxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ClickBtnWxCost]); return (clickbtnwxcost.Equals("--")) ? this.cost : clickbtnwxcost; } }
		public string copywx				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.CopyWx]); }  }
		public string copywxcost			{ get { string copywxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.CopyWxCost]); return (copywxcost.Equals("--")) ? this.cost : copywxcost; } }
		public string openwx				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.OpenWx]); }  }
		public string openwxcost			{ get { string openwxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.OpenWxCost]); return (openwxcost.Equals("--")) ? this.cost : openwxcost; } }
		public string scanwx				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.ScanWx]); }  }
		public string scanwxcost			{ get { string scanwxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ScanWxCost]); return (scanwxcost.Equals("--")) ? this.cost : scanwxcost; } }
		/// <summary>
		/// submit, phone, download, register, login, dialoguezx, cart, order, payment, signup and
		/// activity all use the same two-line pattern, and every cost falls back when its formatted
		/// text is "--".
		/// </summary>
		public string submit				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Submit]); }  }
		public string submitcost			{ get { string submitcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.SubmitCost]); return (submitcost.Equals("--")) ? this.cost : submitcost; } }
		public string phone					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Phone]); }  }
		public string phonecost				{ get { string phonecost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.PhoneCost]); return (phonecost.Equals("--")) ? this.cost : phonecost; } }
		public string download				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Download]); }  }
		public string downloadcost			{ get { string downloadcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.DownloadCost]); return (downloadcost.Equals("--")) ? this.cost : downloadcost; } }
		public string register				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Register]); }  }
		public string registercost			{ get { string registercost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.RegisterCost]); return (registercost.Equals("--")) ? this.cost : registercost; } }
		public string login					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Login]); }  }
		public string logincost				{ get { string logincost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.LoginCost]); return (logincost.Equals("--")) ? this.cost : logincost; } }
		public string dialoguezx			{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.DialogueZx]); }  }
		public string dialoguezxcost		{ get { string dialoguezxcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.DialogueZxCost]); return (dialoguezxcost.Equals("--")) ? this.cost : dialoguezxcost; } }
		public string cart					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Cart]); }  }
		public string cartcost				{ get { string cartcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.CartCost]); return (cartcost.Equals("--")) ? this.cost : cartcost; } }
		public string order					{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Order]); }  }
		public string ordercost				{ get { string ordercost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.OrderCost]); return (ordercost.Equals("--")) ? this.cost : ordercost; } }
		public string payment				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Payment]); }  }
		public string paymentcost			{ get { string paymentcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.PaymentCost]); return (paymentcost.Equals("--")) ? this.cost : paymentcost; } }
		public string signup				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Signup]); }  }
		public string signupcost			{ get { string signupcost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.SignupCost]); return (signupcost.Equals("--")) ? this.cost : signupcost; } }
		public string activity				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.Activity]); }  }
		public string activitycost			{ get { string activitycost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.ActivityCost]); return (activitycost.Equals("--")) ? this.cost : activitycost; } }
		/// <summary>
		/// tconv1 to tconv3 are the last conversion pairs. As with the others, the count getter has
		/// no fallback and the cost getter does.
		/// </summary>
		public string tconv1				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.TConv1]); }  }
		public string tconv1cost			{ get { string tconv1cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.TConv1Cost]); return (tconv1cost.Equals("--")) ? this.cost : tconv1cost; } }
		public string tconv2				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.TConv2]); }  }
		public string tconv2cost			{ get { string tconv2cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.TConv2Cost]); return (tconv2cost.Equals("--")) ? this.cost : tconv2cost; } }
		public string tconv3				{ get { return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReportConvert.TConv3]); }  }
		/// <summary>
		/// Last getter with the cost fallback; none of the OCPC columns after it fall back to cost.
		/// </summary>
		public string tconv3cost            { get { string tconv3cost = DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReportConvert.TConv3Cost]); return (tconv3cost.Equals("--")) ? this.cost : tconv3cost; } }

        /// <summary>
        /// The OCPC columns read AccountReport fields only when platid is 0. For any other platform
        /// they return "--" without touching the indexer, so the field never has to exist or hold a
        /// long or double for those rows.
        /// </summary>
        public string ocpcconversionsdetail1            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail1]); else return "--";  } }
        /// <summary>
        /// OCPC cost columns are formatted as doubles but, unlike the conversion cost columns
        /// above, keep DisplayHelper's output when the value is missing rather than substituting
        /// the cost text.
        /// </summary>
        public string ocpcconversionsdetail19cost       { get { if (this.platid == 0) return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail19Cost]); else return "--";     } }
        public string ocpcconversionsdetail17cost       { get { if (this.platid == 0) return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail17Cost]); else return "--";     } }
        public string ocpcconversionsdetail3cost        { get { if (this.platid == 0) return DisplayHelper.Double((double?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail3Cost]); else return "--";      } }
        /// <summary>
        /// The OCPC properties are not in numeric order of their detail numbers. Each getter reads
        /// only its own named field, so the order in which they are declared affects no lookup.
        /// </summary>
        public string ocpcconversionsdetail19           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail19]); else return "--";  } }
        public string ocpcconversionsdetail17           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail17]); else return "--"; } }
        public string ocpcconversionsdetail18           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail18]); else return "--"; } }
        public string ocpcconversionsdetail43           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail43]); else return "--"; } }
        public string ocpcconversionsdetail51           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail51]); else return "--"; } }
        public string ocpcconversionsdetail5            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail5]);  else return "--";  } }
        public string ocpcconversionsdetail16           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail16]); else return "--"; } }
        public string ocpcconversionsdetail3            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail3]);  else return "--";  } }
        public string ocpcconversionsdetail2            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail2]);  else return "--";  } }
        public string ocpcconversionsdetail30           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail30]); else return "--"; } }
        public string ocpcconversionsdetail35           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail35]); else return "--"; } }
        public string ocpcconversionsdetail32           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail32]); else return "--"; } }
        public string ocpcconversionsdetail7            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail7]);  else return "--";  } }
        public string ocpcconversionsdetail10           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail10]); else return "--"; } }
        public string ocpcconversionsdetail20           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail20]); else return "--"; } }
        public string ocpcconversionsdetail6            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail6]);  else return "--";  } }
        public string ocpcconversionsdetail50           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail50]); else return "--"; } }
        public string ocpcconversionsdetail41           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail41]); else return "--"; } }
        public string ocpcconversionsdetail42           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail42]); else return "--"; } }
        public string ocpcconversionsdetail8            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail8]);  else return "--";  } }
        public string ocpcconversionsdetail31           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail31]); else return "--"; } }
        public string ocpcconversionsdetail33           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail33]); else return "--"; } }
        public string ocpcconversionsdetail12           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail12]); else return "--"; } }
        public string ocpcconversionsdetail34           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail34]); else return "--"; } }
        public string ocpcconversionsdetail36           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail36]); else return "--"; } }
        public string ocpcconversionsdetail40           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail40]); else return "--"; } }
        public string ocpcconversionsdetail15           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail15]); else return "--"; } }
        public string ocpcconversionsdetail9            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail9]);  else return "--";  } }
        public string ocpcconversionsdetail14           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail14]); else return "--"; } }
        public string ocpcconversionsdetail27           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail27]); else return "--"; } }
        /// <summary>
        /// The landing-page detail 99 column reads a separate OcpcLandingPageConversionsDetail99
        /// field but uses the same platform-0 gate and long formatting as the numbered details.
        /// </summary>
        public string ocpclandingpageconversionsdetail99 { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcLandingPageConversionsDetail99]); else return "--"; } }
        public string ocpcconversionsdetail4            { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail4]);  else return "--";  } }
        public string ocpcconversionsdetail25           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail25]); else return "--"; } }
        public string ocpcconversionsdetail26           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail26]); else return "--"; } }
        public string ocpcconversionsdetail52           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail52]); else return "--"; } }
        public string ocpcconversionsdetail28           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail28]); else return "--"; } }
        public string ocpcconversionsdetail49           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail49]); else return "--"; } }
        /// <summary>
        /// The app detail 99 column is distinct from the landing-page one and reads
        /// OcpcAppConversionsDetail99 under the same gate.
        /// </summary>
        public string ocpcappconversionsdetail99        { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcAppConversionsDetail99]); else return "--"; } }
        public string ocpcconversionsdetail57           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail57]); else return "--"; } }
        public string ocpcconversionsdetail61           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail61]); else return "--"; } }
        public string ocpcconversionsdetail67           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail67]); else return "--"; } }
        public string ocpcconversionsdetail68           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail68]); else return "--"; } }
        public string ocpcconversionsdetail78           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail78]); else return "--"; } }
        /// <summary>
        /// Last OCPC column. A new detail column needs the same platid == 0 check and "--" branch,
        /// or rows from other platforms would read a field they may not carry.
        /// </summary>
        public string ocpcconversionsdetail46           { get { if (this.platid == 0) return DisplayHelper.Long((long?)this[Data.V3.Sem.AccountReport.OcpcConversionsDetail46]); else return "--"; } }


    }
}
