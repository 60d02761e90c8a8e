/*
 * Turns one keyword-per-day report row into display-ready text for a grid. The class holds no
 * fields of its own. Identity comes from the inherited DBIndex (platform and account) and from the
 * three Key parts that device, day and keywordid decode. Names and metrics are read on every
 * access through the inherited indexer, using column descriptors from Account, KeywordList,
 * GroupList, PlanList, KeywordReport and KeywordReportConvert. Counts are formatted by
 * DisplayHelper.Long, and amounts and rates by DisplayHelper.Double or DoublePercent. Each
 * KeywordReportConvert cost column falls back to the formatted cost when its own text is empty,
 * and the OcpcConversionsDetail columns stay blank unless platid is 0.
 */
#nullable enable

using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
  /// <summary>
  /// Grid row type whose public members are all read-only, computed properties. Nothing is cached,
  /// so each read goes back to the inherited indexer, DBIndex or Key and reflects whatever those
  /// hold at that moment.
  /// </summary>
  public class BaseReportKeywordDayItem : ExGridDataItem
  {
    /// <summary>
    /// NoInlining, which appears on every member here, tells the JIT never to inline the method
    /// body into callers, so each property read is a real call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string GetKey()
    {
      // Joins five parts with commas in a fixed order: platform, account, then Key[0], Key[1] and
      // Key[2], each turned into text by string concatenation. For example, platid 0, accountid
      // 123 and Key {"1", 19000, "456"} give "0,123,1,19000,456". Rows that match in all five
      // parts produce the same key. Reordering the parts changes every key produced.
      return this.platid.ToString() + "," + this.accountid.ToString() + "," + (object) this.Key[0] + "," + (object) this.Key[1] + "," + (object) this.Key[2];
    }

    /// <summary>
    /// Read from DBIndex.RealPlat on each access. It is the first part of GetKey, and every
    /// OcpcConversionsDetail property checks it, showing data only when it equals 0.
    /// </summary>
    public int platid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => this.DBIndex.RealPlat;
    }

    /// <summary>
    /// Read from DBIndex.ID on each access, and used as the second part of GetKey.
    /// </summary>
    public long accountid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => this.DBIndex.ID;
    }

    public string accountname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Yields "" when the AccountName value is null or not a string, so the grid never receives
        // null. Calling ToString on a string returns that same string.
        return (object) this[Account.AccountName] is not string str ? "" : str.ToString();
      }
    }

    public string device
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Key[0] is cast to string, so it must hold a string or be null, or the cast throws
        // InvalidCastException. The text is converted with MyConvert.ToInt, with 0 passed as the
        // fallback value, and the resulting number picks the label.
        switch (MyConvert.ToInt((string) this.Key[0], 0))
        {
          case 1:
            // Code 1 maps to the mobile-device label.
            return "移动设备";
          case 2:
            // Code 2 maps to the PC-device label.
            return "pc设备";
          default:
            // Every other code, including 0 and any number other than 1 or 2, shows the
            // all-devices label.
            return "全部设备";
        }
      }
    }

    public string day
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DateTimeHelper.GetDateTimeByDay((int) this.Key[1]).ToString("yyyy-MM-dd");
    }

    public long keywordid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => MyConvert.ToLong((string) this.Key[2], 0L);
    }

    public string keyword
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same guard as accountname: a missing or non-string Keyword value is shown as "" instead
        // of null.
        return (object) this[KeywordList.Keyword] is not string str ? "" : str.ToString();
      }
    }

    public long groupid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => (long) this[GroupList.GroupId];
    }

    public string groupname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // A missing or non-string GroupName becomes "", matching the other name columns.
        return (object) this[GroupList.GroupName] is not string s ? "" : s.ToString();
      }
    }

    public long planid
    {
      // Cast straight to long like groupid, with no null guard, so the PlanId value must be a
      // long.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => (long) this[PlanList.PlanId];
    }

    public string planname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // A missing or non-string PlanName is shown as "".
        return (object) this[PlanList.PlanName] is not string s ? "" : s.ToString();
      }
    }

    public string display
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReport.Display]);
    }

    public string click
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReport.Click]);
    }

    public string cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReport.Cost]);
    }

    public string ctr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.DoublePercent((double?) this[KeywordReport.CTR]);
    }

    public string cpc
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReport.CPC]);
    }

    public string cpm
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReport.CPM]);
    }

    public string itr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReportConvert.ITR]);
    }

    public string car
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReportConvert.CAR]);
    }

    public string wsr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Double((double?) this[KeywordReportConvert.WSR]);
    }

    public string conv
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Conv]);
    }

    public string convcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Formats ConvCost first. If the result is an empty string, the next line returns cost
        // instead.
        string convcost = DisplayHelper.Double((double?) this[KeywordReportConvert.ConvCost]);
        // For example, if ConvCost formats to "" while cost formats to some non-empty text,
        // convcost returns that cost text unchanged. It does not divide cost by the conversion
        // count. Any non-empty ConvCost text is returned as it is.
        return convcost.Equals("") ? this.cost : convcost;
      }
    }

    public string dialogue
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Dialogue]);
    }

    public string dialoguecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string dialoguecost = DisplayHelper.Double((double?) this[KeywordReportConvert.DialogueCost]);
        // Same fallback as convcost: an empty formatted DialogueCost is replaced by the formatted
        // cost of the row.
        return dialoguecost.Equals("") ? this.cost : dialoguecost;
      }
    }

    public string guest
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Guest]);
    }

    public string guestcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string guestcost = DisplayHelper.Double((double?) this[KeywordReportConvert.GuestCost]);
        // An empty formatted GuestCost text shows the row's cost instead.
        return guestcost.Equals("") ? this.cost : guestcost;
      }
    }

    public string fleave
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Fleave]);
    }

    public string fleavecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string fleavecost = DisplayHelper.Double((double?) this[KeywordReportConvert.FleaveCost]);
        // An empty FleaveCost text falls back to cost, like the other convert cost columns.
        return fleavecost.Equals("") ? this.cost : fleavecost;
      }
    }

    public string deepconv
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.DeepConv]);
    }

    public string deepconvcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string deepconvcost = DisplayHelper.Double((double?) this[KeywordReportConvert.DeepConvCost]);
        // An empty DeepConvCost text is replaced by the formatted cost.
        return deepconvcost.Equals("") ? this.cost : deepconvcost;
      }
    }

    public string invalidconv
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.InvalidConv]);
    }

    public string kfconv1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv1]);
    }

    public string kfconv1cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv1cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv1Cost]);
        // An empty KfConv1Cost text shows cost. kfconv2cost through kfconv6cost repeat this with
        // their own columns.
        return kfconv1cost.Equals("") ? this.cost : kfconv1cost;
      }
    }

    public string kfconv2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv2]);
    }

    public string kfconv2cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv2cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv2Cost]);
        // Same rule for KfConv2Cost: empty text yields the row's cost string.
        return kfconv2cost.Equals("") ? this.cost : kfconv2cost;
      }
    }

    public string kfconv3
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv3]);
    }

    public string kfconv3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv3cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv3Cost]);
        // Same rule for KfConv3Cost.
        return kfconv3cost.Equals("") ? this.cost : kfconv3cost;
      }
    }

    public string kfconv4
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv4]);
    }

    public string kfconv4cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv4cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv4Cost]);
        // Same rule for KfConv4Cost.
        return kfconv4cost.Equals("") ? this.cost : kfconv4cost;
      }
    }

    public string kfconv5
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv5]);
    }

    public string kfconv5cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv5cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv5Cost]);
        // Same rule for KfConv5Cost.
        return kfconv5cost.Equals("") ? this.cost : kfconv5cost;
      }
    }

    public string kfconv6
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.KfConv6]);
    }

    public string kfconv6cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string kfconv6cost = DisplayHelper.Double((double?) this[KeywordReportConvert.KfConv6Cost]);
        // Same rule for KfConv6Cost, the last of the kfconv pairs.
        return kfconv6cost.Equals("") ? this.cost : kfconv6cost;
      }
    }

    public string clickwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.ClickWx]);
    }

    public string clickwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string clickwxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.ClickWxCost]);
        // An empty formatted ClickWxCost yields cost.
        return clickwxcost.Equals("") ? this.cost : clickwxcost;
      }
    }

    public string clickbtnwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.ClickBtnWx]);
    }

    public string clickbtnwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string clickbtnwxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.ClickBtnWxCost]);
        // An empty formatted ClickBtnWxCost yields cost.
        return clickbtnwxcost.Equals("") ? this.cost : clickbtnwxcost;
      }
    }

    public string copywx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.CopyWx]);
    }

    public string copywxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string copywxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.CopyWxCost]);
        // An empty formatted CopyWxCost yields cost.
        return copywxcost.Equals("") ? this.cost : copywxcost;
      }
    }

    public string openwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.OpenWx]);
    }

    public string openwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string openwxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.OpenWxCost]);
        // An empty formatted OpenWxCost yields cost.
        return openwxcost.Equals("") ? this.cost : openwxcost;
      }
    }

    public string scanwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.ScanWx]);
    }

    public string scanwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string scanwxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.ScanWxCost]);
        // An empty formatted ScanWxCost yields cost.
        return scanwxcost.Equals("") ? this.cost : scanwxcost;
      }
    }

    public string submit
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Submit]);
    }

    public string submitcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string submitcost = DisplayHelper.Double((double?) this[KeywordReportConvert.SubmitCost]);
        // An empty SubmitCost text falls back to cost.
        return submitcost.Equals("") ? this.cost : submitcost;
      }
    }

    public string phone
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Phone]);
    }

    public string phonecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string phonecost = DisplayHelper.Double((double?) this[KeywordReportConvert.PhoneCost]);
        // An empty PhoneCost text falls back to cost.
        return phonecost.Equals("") ? this.cost : phonecost;
      }
    }

    public string download
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Download]);
    }

    public string downloadcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string downloadcost = DisplayHelper.Double((double?) this[KeywordReportConvert.DownloadCost]);
        // An empty DownloadCost text falls back to cost.
        return downloadcost.Equals("") ? this.cost : downloadcost;
      }
    }

    public string register
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Register]);
    }

    public string registercost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string registercost = DisplayHelper.Double((double?) this[KeywordReportConvert.RegisterCost]);
        // An empty RegisterCost text falls back to cost.
        return registercost.Equals("") ? this.cost : registercost;
      }
    }

    public string login
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Login]);
    }

    public string logincost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string logincost = DisplayHelper.Double((double?) this[KeywordReportConvert.LoginCost]);
        // An empty LoginCost text falls back to cost.
        return logincost.Equals("") ? this.cost : logincost;
      }
    }

    public string dialoguezx
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.DialogueZx]);
    }

    public string dialoguezxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string dialoguezxcost = DisplayHelper.Double((double?) this[KeywordReportConvert.DialogueZxCost]);
        // An empty DialogueZxCost text falls back to cost.
        return dialoguezxcost.Equals("") ? this.cost : dialoguezxcost;
      }
    }

    public string cart
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Cart]);
    }

    public string cartcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string cartcost = DisplayHelper.Double((double?) this[KeywordReportConvert.CartCost]);
        // An empty CartCost text falls back to cost.
        return cartcost.Equals("") ? this.cost : cartcost;
      }
    }

    public string order
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Order]);
    }

    public string ordercost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string ordercost = DisplayHelper.Double((double?) this[KeywordReportConvert.OrderCost]);
        // An empty OrderCost text falls back to cost.
        return ordercost.Equals("") ? this.cost : ordercost;
      }
    }

    public string payment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Payment]);
    }

    public string paymentcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string paymentcost = DisplayHelper.Double((double?) this[KeywordReportConvert.PaymentCost]);
        // An empty PaymentCost text falls back to cost.
        return paymentcost.Equals("") ? this.cost : paymentcost;
      }
    }

    public string signup
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Signup]);
    }

    public string signupcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string signupcost = DisplayHelper.Double((double?) this[KeywordReportConvert.SignupCost]);
        // An empty SignupCost text falls back to cost.
        return signupcost.Equals("") ? this.cost : signupcost;
      }
    }

    public string activity
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.Activity]);
    }

    public string activitycost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string activitycost = DisplayHelper.Double((double?) this[KeywordReportConvert.ActivityCost]);
        // An empty ActivityCost text falls back to cost.
        return activitycost.Equals("") ? this.cost : activitycost;
      }
    }

    public string tconv1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.TConv1]);
    }

    public string tconv1cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string tconv1cost = DisplayHelper.Double((double?) this[KeywordReportConvert.TConv1Cost]);
        // An empty TConv1Cost text falls back to cost.
        return tconv1cost.Equals("") ? this.cost : tconv1cost;
      }
    }

    public string tconv2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.TConv2]);
    }

    public string tconv2cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string tconv2cost = DisplayHelper.Double((double?) this[KeywordReportConvert.TConv2Cost]);
        // An empty TConv2Cost text falls back to cost.
        return tconv2cost.Equals("") ? this.cost : tconv2cost;
      }
    }

    public string tconv3
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => DisplayHelper.Long((long?) this[KeywordReportConvert.TConv3]);
    }

    public string tconv3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        string tconv3cost = DisplayHelper.Double((double?) this[KeywordReportConvert.TConv3Cost]);
        // An empty TConv3Cost text falls back to cost, the same as every other
        // KeywordReportConvert cost column.
        return tconv3cost.Equals("") ? this.cost : tconv3cost;
      }
    }

    public string ocpcconversionsdetail1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail1]);
    }

    public string ocpcconversionsdetail19cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Ocpc cost columns have no fallback to cost. With platid 0 they show exactly what
        // DisplayHelper.Double produces, and with any other platid they show "".
        return this.platid != 0 ? "" : DisplayHelper.Double((double?) this[KeywordReport.OcpcConversionsDetail19Cost]);
      }
    }

    public string ocpcconversionsdetail17cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same platform gate and no-fallback rule as the detail19 cost.
        return this.platid != 0 ? "" : DisplayHelper.Double((double?) this[KeywordReport.OcpcConversionsDetail17Cost]);
      }
    }

    public string ocpcconversionsdetail3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same platform gate and no-fallback rule as the other ocpc cost columns.
        return this.platid != 0 ? "" : DisplayHelper.Double((double?) this[KeywordReport.OcpcConversionsDetail3Cost]);
      }
    }

    public string ocpcconversionsdetail19
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The count counterparts use Long and the same gate: "" unless platid is 0.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail19]);
      }
    }

    public string ocpcconversionsdetail17
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same gate as the other detail counts.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail17]);
      }
    }

    public string ocpcconversionsdetail18
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same gate as the other detail counts.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail18]);
      }
    }

    public string ocpcconversionsdetail43
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Returns "" for any platform except 0, and otherwise formats the count.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail43]);
      }
    }

    public string ocpcconversionsdetail51
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail51]);
      }
    }

    public string ocpcconversionsdetail5
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail5]);
      }
    }

    public string ocpcconversionsdetail16
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail16]);
      }
    }

    public string ocpcconversionsdetail3
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail3]);
      }
    }

    public string ocpcconversionsdetail2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Property order here does not follow the numeric suffixes, so locate a column by its
        // name, not by its position.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail2]);
      }
    }

    public string ocpcconversionsdetail30
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail30]);
      }
    }

    public string ocpcconversionsdetail35
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail35]);
      }
    }

    public string ocpcconversionsdetail32
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail32]);
      }
    }

    public string ocpcconversionsdetail7
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail7]);
      }
    }

    public string ocpcconversionsdetail10
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail10]);
      }
    }

    public string ocpcconversionsdetail20
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail20]);
      }
    }

    public string ocpcconversionsdetail6
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail6]);
      }
    }

    public string ocpcconversionsdetail50
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same gate as the other detail counts.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail50]);
      }
    }

    public string ocpcconversionsdetail41
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail41]);
      }
    }

    public string ocpcconversionsdetail42
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail42]);
      }
    }

    public string ocpcconversionsdetail8
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail8]);
      }
    }

    public string ocpcconversionsdetail31
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail31]);
      }
    }

    public string ocpcconversionsdetail33
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail33]);
      }
    }

    public string ocpcconversionsdetail12
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail12]);
      }
    }

    public string ocpcconversionsdetail34
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail34]);
      }
    }

    public string ocpcconversionsdetail36
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail36]);
      }
    }

    public string ocpcconversionsdetail40
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail40]);
      }
    }

    public string ocpcconversionsdetail15
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail15]);
      }
    }

    public string ocpcconversionsdetail9
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail9]);
      }
    }

    public string ocpcconversionsdetail14
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail14]);
      }
    }

    public string ocpcconversionsdetail27
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail27]);
      }
    }

    public string ocpclandingpageconversionsdetail99
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The landing-page detail99 column follows the same platform gate as the numbered detail
        // columns, although its field name differs.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcLandingPageConversionsDetail99]);
      }
    }

    public string ocpcconversionsdetail4
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail4]);
      }
    }

    public string ocpcconversionsdetail25
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail25]);
      }
    }

    public string ocpcconversionsdetail26
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail26]);
      }
    }

    public string ocpcconversionsdetail52
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail52]);
      }
    }

    public string ocpcconversionsdetail28
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail28]);
      }
    }

    public string ocpcconversionsdetail49
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail49]);
      }
    }

    public string ocpcappconversionsdetail99
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The app detail99 column is also gated on platid 0 and formatted as a count.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcAppConversionsDetail99]);
      }
    }

    public string ocpcconversionsdetail57
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail57]);
      }
    }

    public string ocpcconversionsdetail61
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail61]);
      }
    }

    public string ocpcconversionsdetail67
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Same gate as the other detail counts.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail67]);
      }
    }

    public string ocpcconversionsdetail68
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail68]);
      }
    }

    public string ocpcconversionsdetail78
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail78]);
      }
    }

    public string ocpcconversionsdetail46
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The last ocpc column in the file: gated on platid 0 and formatted with Long.
        return this.platid != 0 ? "" : DisplayHelper.Long((long?) this[KeywordReport.OcpcConversionsDetail46]);
      }
    }

    /// <summary>
    /// Sets nothing itself. Every value the properties read comes through the indexer, DBIndex and
    /// Key inherited from ExGridDataItem, so those must be populated before any property is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BaseReportKeywordDayItem()
    {
    }
  }
}
