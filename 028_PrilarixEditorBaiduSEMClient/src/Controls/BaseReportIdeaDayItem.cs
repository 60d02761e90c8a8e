/*
 * Presents one row of a per-day, per-idea advertising report as display strings. Identifying
 * columns come from the account's database index and the three-part row key. Names and metrics are
 * read through the inherited field indexer and formatted by DisplayHelper. Text fields turn null
 * into an empty string. Each cost-per-result column falls back to the row's overall cost text when
 * its own formatted value is empty. The OCPC detail columns are filled only when the platform
 * value is 0. GetKey joins platform, account and key parts into one underscore-separated identity
 * string.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using System.Runtime.CompilerServices;
using Sem = Prilarix.Data.V3.Sem;
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
  /// <summary>
  /// Grid item whose Key holds three parts: index 0 is a device code as text, index 1 is the day,
  /// and index 2 is the idea id as text. Every property is computed on each read and nothing is
  /// cached, so a change to the underlying fields shows up at the next read.
  /// </summary>
  public class BaseReportIdeaDayItem : ExGridDataItem
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string GetKey()
    {
      // Joins platform, account id and the three key parts with "_". For example, platid 0,
      // accountid 5001 and parts "2", d, "77" give "0_5001_2_d_77". Because the account comes
      // before the key parts, the same idea and day under two accounts still get different keys.
      // Each cast requires that key part to be a string or null. A null part concatenates as
      // nothing, leaving two underscores side by side.
      return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string) base.Key[0] + "_" + (string) base.Key[1] + "_" + (string) base.Key[2];
    }

    /// <summary>
    /// Read from DBIndex.RealPlat on every access. It is the first segment of GetKey, and the value
    /// 0 is the only one that fills the OCPC detail columns further down.
    /// </summary>
    public int platid
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.DBIndex.RealPlat;
      }
    }

    /// <summary>
    /// Read from DBIndex.ID on every access. It is the second segment of GetKey, which keeps rows
    /// from different accounts apart.
    /// </summary>
    public long accountid
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.DBIndex.ID;
      }
    }

    public string accountname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The indexer result is cast to string, so the field must hold a string or null. A value
        // of another type would make the cast throw InvalidCastException.
        string str = (string) this[Sem.Account.AccountName];
        // A null field becomes "" so the cell is never null. ToString on a string returns that
        // same string, so a non-null value passes through unchanged.
        return str == null ? "" : str.ToString();
      }
    }

    public string device
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The device code is parsed from the key text, with 0 passed as the fallback argument for
        // text that MyConvert.ToInt cannot read as a number.
        int num = MyConvert.ToInt((string) base.Key[0], 0);
        // Code 1 and every unrecognised code both give an empty cell; only code 2 gives "PC". For
        // example, "2" shows "PC", while "1", "0" and "abc" all show "".
        if (num == 1)
          return "";
        if (num == 2)
          return "PC";
        return "";
      }
    }

    public string day
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Key[1] is unboxed as an int, so it must hold a boxed int. GetDateTimeByDay turns that
        // day number into a DateTime. The format string gives a four-digit year, a two-digit month
        // ("MM", not minutes) and a two-digit day, separated by hyphens.
        return DateTimeHelper.GetDateTimeByDay((int) base.Key[1]).ToString("yyyy-MM-dd");
      }
    }

    public long ideaid
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Parses the idea id text with 0L as the fallback argument, so an unreadable id shows as 0
        // instead of throwing.
        return MyConvert.ToLong((string) base.Key[2], 0L);
      }
    }

    public string title
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The title comes from the IdeaList table fields. Like the other text columns, a missing
        // value shows as "".
        string str = (string) this[Sem.IdeaList.Title];
        return str == null ? "" : str.ToString();
      }
    }

    public string description1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // First description line of the idea, with null shown as "".
        string str = (string) this[Sem.IdeaList.Description1];
        return str == null ? "" : str.ToString();
      }
    }

    public string description2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Second description line. It follows the same cast and null rule as the title, so a
        // non-string value would throw here too.
        string str = (string) this[Sem.IdeaList.Description2];
        return str == null ? "" : str.ToString();
      }
    }

    public long groupid
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Unlike the text columns, there is no empty fallback. This is an unboxing cast, so the
        // field must hold a boxed long: a null value throws NullReferenceException, and a boxed
        // int throws InvalidCastException.
        return (long) this[Sem.GroupList.GroupId];
      }
    }

    public string groupname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The group name is read from the GroupList fields. Null becomes "", so a row without
        // group data still shows the other columns.
        string str = (string) this[Sem.GroupList.GroupName];
        return str == null ? "" : str.ToString();
      }
    }

    public long planid
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // This has the same unboxing rule as groupid: the plan id field must be present and hold a
        // boxed long, or the getter throws.
        return (long) this[Sem.PlanList.PlanId];
      }
    }

    public string planname
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The plan name from the PlanList fields, with null shown as "".
        string str = (string) this[Sem.PlanList.PlanName];
        return str == null ? "" : str.ToString();
      }
    }

    public string display
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The cast to long? lets a missing impression count reach DisplayHelper.Long as null
        // instead of throwing. A present value must still be a boxed long.
        return DisplayHelper.Long((long?) this[Sem.IdeaReport.Display]);
      }
    }

    public string click
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The click count is read from the IdeaReport fields and formatted the same way as
        // display.
        return DisplayHelper.Long((long?) this[Sem.IdeaReport.Click]);
      }
    }

    public string cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The cost is cast to double? and formatted with DisplayHelper.Double. This string is the
        // fallback for every "cost" column below, so changing its formatting changes what those
        // columns show when they have no value of their own.
        return DisplayHelper.Double((double?) this[Sem.IdeaReport.Cost]);
      }
    }

    public string ctr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // CTR is the only column in this class formatted with DoublePercent. CPC, CPM and the
        // conversion ratios all use plain Double formatting.
        return DisplayHelper.DoublePercent((double?) this[Sem.IdeaReport.CTR]);
      }
    }

    public string cpc
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Cost per click, read as a nullable double from the IdeaReport fields.
        return DisplayHelper.Double((double?) this[Sem.IdeaReport.CPC]);
      }
    }

    public string cpm
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // CPM, formatted like cost. Unlike the per-conversion costs, it has no fallback.
        return DisplayHelper.Double((double?) this[Sem.IdeaReport.CPM]);
      }
    }

    public string itr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // From here on, values come from the IdeaReportConvert fields instead of IdeaReport. The
        // ratio is shown as a plain number, not as a percentage.
        return DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ITR]);
      }
    }

    public string car
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Another conversion ratio, shown with Double formatting and no fallback.
        return DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.CAR]);
      }
    }

    public string wsr
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // This ratio follows the same nullable-double pattern as itr and car.
        return DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.WSR]);
      }
    }

    public string conv
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The count is read as a nullable long. Counts have no fallback; only their matching cost
        // columns do.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Conv]);
      }
    }

    public string convcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // Formats the cost per conversion first; the next line then chooses between this text and
        // the overall cost.
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ConvCost]);
        // An empty formatted value is replaced by the cost text. For example, if ConvCost formats
        // to "" and cost formats to "12.50", the cell shows "12.50"; if ConvCost formats to
        // "3.10", it shows "3.10". Because Equals is called on the result, this relies on
        // DisplayHelper.Double returning a non-null string.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string dialogue
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The dialogue count has no fallback, so an empty count stays empty even when dialoguecost
        // borrows the cost text.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Dialogue]);
      }
    }

    public string dialoguecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.DialogueCost]);
        // The same empty-to-cost fallback as convcost, applied to the dialogue cost field.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string guest
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // A guest count, read as a nullable long from the conversion fields.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Guest]);
      }
    }

    public string guestcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.GuestCost]);
        // Falls back to the overall cost when the guest cost formats as empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string fleave
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The count paired with fleavecost below.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Fleave]);
      }
    }

    public string fleavecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.FleaveCost]);
        // The same empty-to-cost substitution, here for FleaveCost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string deepconv
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The deep conversion count, with no fallback.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.DeepConv]);
      }
    }

    public string deepconvcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.DeepConvCost]);
        // When the deep conversion cost formats as empty, the cell repeats the cost column's text.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string invalidconv
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // This count has no matching cost column in this class, so it is shown only as a formatted
        // long.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.InvalidConv]);
      }
    }

    public string kfconv1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The first of six numbered KfConv counts. Each count has a matching cost column that uses
        // the cost fallback.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv1]);
      }
    }

    public string kfconv1cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv1Cost]);
        // The fallback for KfConv1Cost. The same substitution repeats for KfConv2Cost through
        // KfConv6Cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string kfconv2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv2]);
      }
    }

    public string kfconv2cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv2Cost]);
        // The empty-to-cost fallback for the second numbered cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string kfconv3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv3]);
      }
    }

    public string kfconv3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv3Cost]);
        // The third numbered cost, with the same fallback rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string kfconv4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv4]);
      }
    }

    public string kfconv4cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv4Cost]);
        // The fourth numbered cost, substituted with the cost text when it formats as empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string kfconv5
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv5]);
      }
    }

    public string kfconv5cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv5Cost]);
        // The fifth numbered cost, with the same substitution.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string kfconv6
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.KfConv6]);
      }
    }

    public string kfconv6cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.KfConv6Cost]);
        // The last of the numbered KfConv costs, with the same fallback.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string clickwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The first of five Wx counts: ClickWx, ClickBtnWx, CopyWx, OpenWx and ScanWx. Each has a
        // cost column that falls back to cost.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.ClickWx]);
      }
    }

    public string clickwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ClickWxCost]);
        // The ClickWx cost falls back to the overall cost when it formats as empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string clickbtnwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.ClickBtnWx]);
      }
    }

    public string clickbtnwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ClickBtnWxCost]);
        // The same fallback for the ClickBtnWx cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string copywx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.CopyWx]);
      }
    }

    public string copywxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.CopyWxCost]);
        // The CopyWx cost, with the same rule: an empty string is replaced by the cost text.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string openwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.OpenWx]);
      }
    }

    public string openwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.OpenWxCost]);
        // The OpenWx cost uses the cost text when empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string scanwx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.ScanWx]);
      }
    }

    public string scanwxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ScanWxCost]);
        // The ScanWx cost, with the same substitution.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string submit
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // A submit count from the conversion fields.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Submit]);
      }
    }

    public string submitcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.SubmitCost]);
        // The submit cost follows the shared rule: its own formatted value if non-empty, otherwise
        // the cost column.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string phone
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // A phone count, formatted as a long.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Phone]);
      }
    }

    public string phonecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.PhoneCost]);
        // The phone cost, with the empty-to-cost fallback.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string download
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Download]);
      }
    }

    public string downloadcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.DownloadCost]);
        // The download cost, substituted with the cost text when it formats as empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string register
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Register]);
      }
    }

    public string registercost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.RegisterCost]);
        // The register cost, with the same fallback.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string login
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Login]);
      }
    }

    public string logincost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.LoginCost]);
        // The login cost, with the same fallback.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string dialoguezx
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.DialogueZx]);
      }
    }

    public string dialoguezxcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.DialogueZxCost]);
        // The DialogueZx cost, which is separate from dialoguecost, uses the same empty-to-cost
        // rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string cart
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Cart]);
      }
    }

    public string cartcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.CartCost]);
        // The cart cost falls back to cost when empty.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string order
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Order]);
      }
    }

    public string ordercost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.OrderCost]);
        // The order cost, with the same rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string payment
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Payment]);
      }
    }

    public string paymentcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.PaymentCost]);
        // The payment cost, with the same rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string signup
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Signup]);
      }
    }

    public string signupcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.SignupCost]);
        // The signup cost, with the same rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string activity
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.Activity]);
      }
    }

    public string activitycost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.ActivityCost]);
        // The activity cost, with the same rule.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string tconv1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The first of three numbered TConv counts. Each is paired with a cost column that falls
        // back to cost.
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.TConv1]);
      }
    }

    public string tconv1cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.TConv1Cost]);
        // The fallback for TConv1Cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string tconv2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.TConv2]);
      }
    }

    public string tconv2cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.TConv2Cost]);
        // The fallback for TConv2Cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string tconv3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return DisplayHelper.Long((long?) this[Sem.IdeaReportConvert.TConv3]);
      }
    }

    public string tconv3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        string str = DisplayHelper.Double((double?) this[Sem.IdeaReportConvert.TConv3Cost]);
        // The last cost column with the fallback. The OCPC columns below have no fallback to cost.
        return !str.Equals("") ? str : this.cost;
      }
    }

    public string ocpcconversionsdetail1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The OCPC detail columns are filled only for platform 0. For any other platid the getter
        // returns "" without reading the field, so rows from other platforms need not carry it.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail1]);
        // A non-zero platform always shows an empty cell here, whatever the field holds.
        return "";
      }
    }

    public string ocpcconversionsdetail19cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // This OCPC cost is gated on platform 0 and formatted as a double. Unlike the conversion
        // costs above, an empty value is not replaced by the cost text.
        if (this.platid == 0)
          return DisplayHelper.Double((double?) this[Sem.IdeaReport.OcpcConversionsDetail19Cost]);
        return "";
      }
    }

    public string ocpcconversionsdetail17cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The same platform gate and double formatting, with no cost fallback.
        if (this.platid == 0)
          return DisplayHelper.Double((double?) this[Sem.IdeaReport.OcpcConversionsDetail17Cost]);
        return "";
      }
    }

    public string ocpcconversionsdetail3cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The same platform gate and double formatting, with no cost fallback.
        if (this.platid == 0)
          return DisplayHelper.Double((double?) this[Sem.IdeaReport.OcpcConversionsDetail3Cost]);
        return "";
      }
    }

    public string ocpcconversionsdetail19
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The OCPC counts read the IdeaReport fields, not IdeaReportConvert, and format them as
        // longs only for platform 0.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail19]);
        return "";
      }
    }

    public string ocpcconversionsdetail17
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail17]);
        return "";
      }
    }

    public string ocpcconversionsdetail18
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail18]);
        return "";
      }
    }

    public string ocpcconversionsdetail43
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The same gate: the formatted count for platform 0, and "" for any other platform.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail43]);
        return "";
      }
    }

    public string ocpcconversionsdetail51
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail51]);
        return "";
      }
    }

    public string ocpcconversionsdetail5
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail5]);
        return "";
      }
    }

    public string ocpcconversionsdetail16
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail16]);
        return "";
      }
    }

    public string ocpcconversionsdetail3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail3]);
        return "";
      }
    }

    public string ocpcconversionsdetail2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail2]);
        return "";
      }
    }

    public string ocpcconversionsdetail30
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail30]);
        return "";
      }
    }

    public string ocpcconversionsdetail35
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail35]);
        return "";
      }
    }

    public string ocpcconversionsdetail32
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail32]);
        return "";
      }
    }

    public string ocpcconversionsdetail7
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail7]);
        return "";
      }
    }

    public string ocpcconversionsdetail10
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail10]);
        return "";
      }
    }

    public string ocpcconversionsdetail20
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail20]);
        return "";
      }
    }

    public string ocpcconversionsdetail6
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail6]);
        return "";
      }
    }

    public string ocpcconversionsdetail50
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail50]);
        return "";
      }
    }

    public string ocpcconversionsdetail41
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail41]);
        return "";
      }
    }

    public string ocpcconversionsdetail42
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail42]);
        return "";
      }
    }

    public string ocpcconversionsdetail8
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail8]);
        return "";
      }
    }

    public string ocpcconversionsdetail31
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail31]);
        return "";
      }
    }

    public string ocpcconversionsdetail33
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail33]);
        return "";
      }
    }

    public string ocpcconversionsdetail12
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail12]);
        return "";
      }
    }

    public string ocpcconversionsdetail34
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail34]);
        return "";
      }
    }

    public string ocpcconversionsdetail36
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail36]);
        return "";
      }
    }

    public string ocpcconversionsdetail40
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail40]);
        return "";
      }
    }

    public string ocpcconversionsdetail15
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail15]);
        return "";
      }
    }

    public string ocpcconversionsdetail9
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail9]);
        return "";
      }
    }

    public string ocpcconversionsdetail14
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail14]);
        return "";
      }
    }

    public string ocpcconversionsdetail27
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail27]);
        return "";
      }
    }

    public string ocpclandingpageconversionsdetail99
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // A landing-page OCPC count behind the same platform 0 gate as the numbered detail
        // columns.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcLandingPageConversionsDetail99]);
        return "";
      }
    }

    public string ocpcconversionsdetail4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail4]);
        return "";
      }
    }

    public string ocpcconversionsdetail25
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail25]);
        return "";
      }
    }

    public string ocpcconversionsdetail26
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail26]);
        return "";
      }
    }

    public string ocpcconversionsdetail52
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail52]);
        return "";
      }
    }

    public string ocpcconversionsdetail28
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail28]);
        return "";
      }
    }

    public string ocpcconversionsdetail49
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail49]);
        return "";
      }
    }

    public string ocpcappconversionsdetail99
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // An app OCPC count behind the same platform 0 gate.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcAppConversionsDetail99]);
        return "";
      }
    }

    public string ocpcconversionsdetail57
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail57]);
        return "";
      }
    }

    public string ocpcconversionsdetail61
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail61]);
        return "";
      }
    }

    public string ocpcconversionsdetail67
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail67]);
        return "";
      }
    }

    public string ocpcconversionsdetail68
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail68]);
        return "";
      }
    }

    public string ocpcconversionsdetail78
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail78]);
        return "";
      }
    }

    public string ocpcconversionsdetail46
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The last gated count. Like every OCPC detail getter, it reads platid on each call, so
        // the result follows the current DBIndex.
        if (this.platid == 0)
          return DisplayHelper.Long((long?) this[Sem.IdeaReport.OcpcConversionsDetail46]);
        return "";
      }
    }
  }
}
