/*
 * Turns one row of group-level report data into display strings, one read-only property per
 * column. The row comes from the ExGridDataItem base: Key holds the group id and a device code,
 * DBIndex supplies the platform and account, and the indexer returns raw cell values looked up by
 * column constants from GroupReportAllConvertStatis, GroupReportConvert, PlanList, GroupList and
 * Account. Each property reads its cell on every get, casts it and formats it through
 * DisplayHelper, so nothing is cached and a changed cell shows on the next read. Two rules shape
 * many columns: the kfconvN cost columns fall back to the overall cost when their own value
 * formats as "-", and every ocpc column is filled only when the platform id is 0.
 */
using System;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own, so every value is computed on request from the base item's
    /// Key, DBIndex and indexer. Both numeric getters read boxed cells with nullable casts: a null
    /// cell passes through as null, but a cell boxed as a different numeric type makes the unboxing
    /// cast throw InvalidCastException.
    /// </summary>
    public class BaseReportGroupStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the item's identity from four parts joined by dashes, so two rows differ whenever
        /// the platform, account, group or device code differs.
        /// </summary>
        public override string GetKey()
        {
            // Key[0] and Key[1] are cast straight to string here, so both slots must hold strings
            // or null when GetKey runs. For example, platid 0, accountid 12345, Key[0] "678" and
            // Key[1] "2" produce "0-12345-678-2".
            return platid.ToString() + "-" + accountid.ToString() + "-" + (string)Key[0] + "-" + (string)Key[1];
        }

        /// <summary>
        /// Reads the platform id from DBIndex.RealPlat on every access. The ocpc columns near the
        /// end of the class compare this value with 0 to decide whether to show data.
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// The account id comes from DBIndex.ID. It is the second part of the key built by GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// Unboxes Key[0] as a long, so this getter throws unless that slot holds a boxed long.
        /// </summary>
        public long groupid
        {
            get
            {
                return (long)Key[0];
            }
        }

        /// <summary>
        /// Reads the plan id from the PlanList.PlanId cell. It has no null check, so a missing
        /// value makes the unboxing throw.
        /// </summary>
        public long planid
        {
            get
            {
                return (long)this[PlanList.PlanId];
            }
        }

        /// <summary>
        /// A null plan name becomes an empty string, so callers never get null from this property.
        /// </summary>
        public string planname
        {
            get
            {
                // The cast to string throws if the cell holds a non-string object. A null cell
                // gets through the cast and is handled just below.
                string s = (string)this[PlanList.PlanName];
                if (s != null) return s.ToString();
                return "";
            }
        }
        /// <summary>
        /// Same null-to-empty rule as planname, but reading the GroupList.GroupName column.
        /// </summary>
        public string groupname
        {
            get
            {
                string s = (string)this[GroupList.GroupName];
                if (s != null) return s.ToString();
                return "";
            }
        }
        /// <summary>
        /// Same null-to-empty rule, reading the account name from the Account.AccountName column.
        /// </summary>
        public string accountname
        {
            get
            {
                string s = (string)this[Account.AccountName];
                if (s != null) return s.ToString();
                return "";
            }
        }


        /// <summary>
        /// Turns the device code kept in Key[1] into a label. Unlike the metric columns, this label
        /// never comes from the indexed cells.
        /// </summary>
        public string device
        {
            get
            {
                // Key[1] is parsed as an int, with 0 passed as the second argument to
                // MyConvert.ToInt.
                int id = MyConvert.ToInt((string)Key[1], 0);
                // Code 1 gives "电脑" and 2 gives "移动". Any other result, such as 0 or 3, falls
                // through to "整体", so this property never returns an empty label.
                if (id == 1) return "电脑";
                else if (id == 2) return "移动";
                else return "整体";
            }
        }

        /// <summary>
        /// Not read from the row: every item returns whatever the static
        /// BaseReport_GroupStatic.DayProvider returns at the moment of the call, so all rows show
        /// the same day value.
        /// </summary>
        public string day
        {
            get
            {
                return BaseReport_GroupStatic.DayProvider();
            }
        }

        /// <summary>
        /// Count columns such as this one unbox to long? and format with DisplayHelper.Long. A null
        /// cell reaches DisplayHelper as null rather than 0.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Display]);
            }
        }

        /// <summary>
        /// Formats the click count the same way as display.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Click]);
            }
        }

        /// <summary>
        /// Cost uses the double formatter. The kfconvN cost properties below return this string as
        /// their fallback.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// Unlike the other ratios, CTR goes through DisplayHelper.DoublePercent instead of
        /// DisplayHelper.Double.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[GroupReportAllConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// Formats the cell as a plain double, the same way as cost. Only ctr uses the percent
        /// formatter.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// From here through wsr, the columns come from GroupReportAllConvertStatis. Counts use the
        /// long formatter and costs or ratios use the double formatter.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Conv]);
            }
        }

        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Dialogue]);
            }
        }

        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Guest]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.Fleave]);
            }
        }

        /// <summary>
        /// Reads the stored ConvCost cell and formats it. It is not derived from cost and conv
        /// here, so it only changes if the stored value changes.
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.ConvCost]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.DialogueCost]);
            }
        }

        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.GuestCost]);
            }
        }

        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.FleaveCost]);
            }
        }

        /// <summary>
        /// ITR, CAR and WSR are each unboxed as double?, so their cells must be boxed doubles or
        /// null.
        /// </summary>
        public string itr
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.ITR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.CAR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.WSR]);
            }
        }

        /// <summary>
        /// DeepConv is a count and goes through DisplayHelper.Long. Its cost, just below, goes
        /// through DisplayHelper.Double.
        /// </summary>
        public string deepconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.DeepConv]);
            }
        }

        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.DeepConvCost]);
            }
        }

        public string invalidconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.InvalidConv]);
            }
        }

        /// <summary>
        /// Each of the six kfconvN count columns is read directly with no fallback. Only their cost
        /// partners substitute a value.
        /// </summary>
        public string kfconv1
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv1]);
            }
        }

        /// <summary>
        /// Formats KfConv1Cost first. If the result is exactly "-", the overall cost string is
        /// shown instead, so this column shows "-" only if cost does too.
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv1Cost]);
                // The comparison uses ordinal string equality with "-". Any other formatted
                // result, including "0" or an empty string, is returned unchanged.
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        public string kfconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv2]);
            }
        }

        /// <summary>
        /// Same fallback as kfconv1cost, applied to KfConv2Cost.
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv2Cost]);
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        public string kfconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv3]);
            }
        }

        /// <summary>
        /// Same fallback to the overall cost when the formatted KfConv3Cost equals "-".
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv3Cost]);
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        public string kfconv4
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv4]);
            }
        }

        /// <summary>
        /// Same fallback to the overall cost when the formatted KfConv4Cost equals "-".
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv4Cost]);
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        public string kfconv5
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv5]);
            }
        }

        /// <summary>
        /// Same fallback to the overall cost when the formatted KfConv5Cost equals "-".
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv5Cost]);
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        public string kfconv6
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.KfConv6]);
            }
        }

        /// <summary>
        /// Last of the six kfconv cost columns. It also returns cost when its own value formats as
        /// "-".
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                string v = DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.KfConv6Cost]);
                if (v.Equals("-")) return cost;
                return v;
            }
        }

        /// <summary>
        /// From here through tconv3cost, values come from GroupReportConvert instead of
        /// GroupReportAllConvertStatis. They follow the same pattern: a long count paired with a
        /// double cost, with no fallback.
        /// </summary>
        public string clickwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.ClickWx]);
            }
        }

        /// <summary>
        /// Unlike the kfconvN costs, a "-" result here is returned as is and never replaced by the
        /// overall cost.
        /// </summary>
        public string clickwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.ClickBtnWx]);
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.CopyWx]);
            }
        }

        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.OpenWx]);
            }
        }

        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.OpenWxCost]);
            }
        }

        public string scanwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.ScanWx]);
            }
        }

        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.ScanWxCost]);
            }
        }

        /// <summary>
        /// Submit, phone, download, register and login form count and cost pairs, read the same way
        /// as the Wx pairs above them.
        /// </summary>
        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Submit]);
            }
        }

        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.SubmitCost]);
            }
        }

        public string phone
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Phone]);
            }
        }

        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.PhoneCost]);
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Download]);
            }
        }

        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Register]);
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Login]);
            }
        }

        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.LoginCost]);
            }
        }

        public string dialoguezx
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.DialogueZx]);
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.DialogueZxCost]);
            }
        }

        public string cart
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Cart]);
            }
        }

        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.CartCost]);
            }
        }

        /// <summary>
        /// The property is named forder but reads the GroupReportConvert.Order column. Its cost
        /// partner is named ordercost.
        /// </summary>
        public string forder
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Order]);
            }
        }

        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.OrderCost]);
            }
        }

        public string payment
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Payment]);
            }
        }

        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Signup]);
            }
        }

        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.Activity]);
            }
        }

        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.ActivityCost]);
            }
        }

        /// <summary>
        /// The three tconv pairs are the last columns drawn from GroupReportConvert. Every property
        /// below reads GroupReportAllConvertStatis again.
        /// </summary>
        public string tconv1
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.TConv1]);
            }
        }

        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.TConv2]);
            }
        }

        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvert.TConv3]);
            }
        }

        public string tconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvert.TConv3Cost]);
            }
        }

        /// <summary>
        /// Every ocpc property from here to the end of the class is gated on platid == 0. On any
        /// other platform it returns a literal "-" and never reads the cell.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // The platform check comes before the cast, so on other platforms the cell is
                // never unboxed and a bad value there cannot throw.
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail1]);
                return "-";
            }
        }

        /// <summary>
        /// The gated cost columns use the double formatter. Unlike the kfconvN costs, they do not
        /// fall back to the overall cost when the result is "-".
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (platid == 0) return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.OcpcConversionsDetail19Cost]);
                return "-";
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                if (platid == 0) return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.OcpcConversionsDetail17Cost]);
                return "-";
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                if (platid == 0) return DisplayHelper.Double((double?)this[GroupReportAllConvertStatis.OcpcConversionsDetail3Cost]);
                return "-";
            }
        }

        /// <summary>
        /// Count version of detail 19, paired with the cost column above. Both share the same
        /// platform gate.
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail19]);
                return "-";
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail17]);
                return "-";
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail18]);
                return "-";
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail43]);
                return "-";
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail51]);
                return "-";
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail5]);
                return "-";
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail16]);
                return "-";
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail3]);
                return "-";
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail2]);
                return "-";
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail30]);
                return "-";
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail35]);
                return "-";
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail32]);
                return "-";
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail7]);
                return "-";
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail10]);
                return "-";
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail20]);
                return "-";
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail6]);
                return "-";
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail50]);
                return "-";
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail41]);
                return "-";
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail42]);
                return "-";
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail8]);
                return "-";
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail31]);
                return "-";
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail33]);
                return "-";
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail12]);
                return "-";
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail34]);
                return "-";
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail36]);
                return "-";
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail40]);
                return "-";
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail15]);
                return "-";
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail9]);
                return "-";
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail14]);
                return "-";
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail27]);
                return "-";
            }
        }

        /// <summary>
        /// Reads the landing-page detail 99 column under the same platform-0 gate as the numbered
        /// detail columns.
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcLandingPageConversionsDetail99]);
                return "-";
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail4]);
                return "-";
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail25]);
                return "-";
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail26]);
                return "-";
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail52]);
                return "-";
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail28]);
                return "-";
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail49]);
                return "-";
            }
        }

        /// <summary>
        /// Reads the app detail 99 column. A non-zero platform again gives "-" without touching the
        /// cell.
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcAppConversionsDetail99]);
                return "-";
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail57]);
                return "-";
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail61]);
                return "-";
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail67]);
                return "-";
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail68]);
                return "-";
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail78]);
                return "-";
            }
        }

        /// <summary>
        /// Last gated count column. Like the others, it shows data only when platid is 0 and shows
        /// "-" otherwise.
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[GroupReportAllConvertStatis.OcpcConversionsDetail46]);
                return "-";
            }
        }
    }
}
