/*
 * Turns one row of a per-plan, per-province report into display strings. The identity fields come
 * from DBIndex and from a three-part Key (device code, province id, plan id). Each metric is read
 * through the item's indexer with a PlanReportConvertProvRegionStatis column constant and
 * formatted by DisplayHelper. GetKey joins the platform, account and key parts into one string,
 * and the device and province properties turn numeric codes into labels. Every property is
 * computed on each read; nothing is cached, so a change to the underlying data shows up at the
 * next read.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Display row for the plan/province report. Key must hold at least three elements, each
    /// castable to string, because GetKey, device, prov and planid index Key[0] to Key[2] directly.
    /// </summary>
    public class PlanProvStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity as platform_account_device_province_plan, so two rows that
        /// differ in any of these five parts get distinct keys. For example, platid 0, account 123,
        /// Key {"2","16","9876"} gives "0_123_2_16_9876". A null key part concatenates as an empty
        /// segment, so the underscore count stays fixed at four.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + Key[0] + "_" + Key[1] + "_" + Key[2];
        }
        /// <summary>
        /// Platform number read from DBIndex.RealPlat. GetKey uses it, and it gates all the ocpc
        /// conversion columns further down: they are filled only when this is 0.
        /// </summary>
        public int platid => DBIndex.RealPlat;
        /// <summary>
        /// Account identifier taken from DBIndex.ID, used as the second segment of GetKey.
        /// </summary>
        public long accountid => DBIndex.ID;
        /// <summary>
        /// The string cast accepts null, and concatenating "" turns a null account name into an
        /// empty string, so the column never shows null. A non-string value in this column would
        /// make the cast throw.
        /// </summary>
        public string accountname => ((string)this[Prilarix.Data.V3.Sem.Account.AccountName]) + "";
        /// <summary>
        /// Maps the device code in Key[0] to a label for desktop (1) or mobile (2). Every other
        /// value, including the parse default of 0 for a null or non-numeric key, shows the label
        /// for all devices.
        /// </summary>
        public string device
        {
            get
            {
                // MyConvert.ToInt is given 0 as its fallback; 0 matches neither branch below and
                // so lands in the all-devices label.
                int dev = MyConvert.ToInt((string) Key[0], 0);
                if (dev == 1) return "电脑端";
                else if (dev == 2) return "移动端";
                else return "所有终端";
            }
        }
        /// <summary>
        /// The day comes from a static call with no arguments, so it does not depend on this row's
        /// keys or values. Every row built at the same time shows the same day.
        /// </summary>
        public string day => RegionReport_PlanProvStatic.Day();
        /// <summary>
        /// Resolves the province id in Key[1] to its region name, or returns an empty string when
        /// the id is absent or unknown.
        /// </summary>
        public string prov
        {
            get
            {
                // A null province key is returned as empty before any parsing or lookup is
                // attempted.
                if ((string)Key[1] == null)
                    return "";

                // A non-numeric key parses to the fallback 0. That 0 is still passed to the
                // lookup, so the result depends on whether RegionManager knows region 0.
                int provid = MyConvert.ToInt((string)Key[1], 0);
                // The lookup always uses the Baidu region table, whatever platid this row carries.
                var prov = RegionManager.GetRegion(EPlatform.Baidu, provid);
                // An id missing from the region table yields an empty string instead of a null
                // name.
                if (prov == null)
                    return "";
                else
                    return prov.Name;
            }
        }
        /// <summary>
        /// Plan id parsed from Key[2], with 0 when the key is null or not a number. GetKey still
        /// uses the raw Key[2] string, not this parsed value.
        /// </summary>
        public long planid => MyConvert.ToLong((string)Key[2], 0);
        /// <summary>
        /// Same null-to-empty handling as accountname, applied to the plan name column.
        /// </summary>
        public string planname => ((string)this[Prilarix.Data.V3.Sem.PlanList.PlanName]) + "";
        /// <summary>
        /// Count columns unbox the indexer value to long?, so the stored object must be a boxed
        /// long or null; a boxed int, for example, would throw InvalidCastException.
        /// DisplayHelper.Long then produces the display text.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Click]);
        /// <summary>
        /// Cost is read as double? and formatted by DisplayHelper.Double. The six kfconvNcost
        /// properties reuse this string as their fallback.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Cost]);
        /// <summary>
        /// CTR is the one column here formatted with DoublePercent rather than Double, so its text
        /// comes out as a percentage.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CPM]);
        //咨询成本统计
        public string conv => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Conv]);
        /// <summary>
        /// Like the other count columns in this group, this one needs a boxed long or null in the
        /// underlying column.
        /// </summary>
        public string dialogue => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Dialogue]);
        public string guest => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Guest]);
        public string fleave => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Fleave]);
        /// <summary>
        /// Per-conversion cost columns such as this one are read as double? and shown through
        /// DisplayHelper.Double, the same way as cost.
        /// </summary>
        public string convcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ConvCost]);
        public string dialoguecost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DialogueCost]);
        public string guestcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.GuestCost]);
        public string fleavecost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.FleaveCost]);
        //网站统计
        public string itr => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ITR]);
        /// <summary>
        /// The site statistics in this group mix two formats. itr, car and wsr are double ratios
        /// shown with Double, not DoublePercent, so they are not rendered as percentages here.
        /// </summary>
        public string car => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CAR]);
        public string wsr => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.WSR]);
        /// <summary>
        /// deepconv is a long count, while its cost on the next line is a double.
        /// </summary>
        public string deepconv => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DeepConv]);
        public string deepconvcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DeepConvCost]);
        /// <summary>
        /// invalidconv has no matching cost column in this class.
        /// </summary>
        public string invalidconv => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.InvalidConv]);
        public string kfconv1 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv1]);
        /// <summary>
        /// Falls back to the plan's overall cost when the kfconv1 cost formats to an empty string.
        /// For example, if DisplayHelper.Double returns "" for this column while cost is "35.20",
        /// the cell shows "35.20".
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // The value is formatted first, and the fallback test is made on the resulting
                // string, not on the raw nullable.
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv1Cost]);
                // Only an exactly empty string triggers the fallback. Any other text, including a
                // formatted zero, is shown as is.
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        public string kfconv2 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv2]);
        /// <summary>
        /// Same fallback to cost as kfconv1cost, applied to the kfconv2 cost column.
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv2Cost]);
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        public string kfconv3 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv3]);
        /// <summary>
        /// Same fallback to cost when the formatted kfconv3 cost is empty.
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv3Cost]);
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        public string kfconv4 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv4]);
        /// <summary>
        /// The kfconv4 cost also falls back to the plan cost string when it formats to empty.
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv4Cost]);
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        public string kfconv5 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv5]);
        /// <summary>
        /// Same empty-string fallback to cost for the kfconv5 cost column.
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv5Cost]);
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        public string kfconv6 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv6]);
        /// <summary>
        /// The last of the six kfconv cost columns, with the same fallback to cost as the other
        /// five.
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                var value = DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.KfConv6Cost]);
                if (value.Equals(""))
                    return cost;
                else
                    return value;
            }
        }
        //微信统计
        public string clickwx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ClickWx]);
        /// <summary>
        /// Unlike the kfconv cost columns, this and the other WeChat cost columns have no fallback:
        /// an empty formatted value stays empty.
        /// </summary>
        public string clickwxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ClickWxCost]);
        public string clickbtnwx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ClickBtnWx]);
        public string clickbtnwxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ClickBtnWxCost]);
        public string copywx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CopyWx]);
        public string copywxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CopyWxCost]);
        public string openwx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OpenWx]);
        public string openwxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OpenWxCost]);
        public string scanwx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ScanWx]);
        public string scanwxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ScanWxCost]);
        //表单统计
        public string submit => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Submit]);
        /// <summary>
        /// The form-statistic cost columns also show their own value only, with no fallback to
        /// cost.
        /// </summary>
        public string submitcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.SubmitCost]);
        public string phone => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Phone]);
        public string phonecost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.PhoneCost]);
        public string download => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Download]);
        public string downloadcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DownloadCost]);
        public string register => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Register]);
        public string registercost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.RegisterCost]);
        public string login => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Login]);
        public string logincost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.LoginCost]);
        public string dialoguezx => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DialogueZx]);
        public string dialoguezxcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.DialogueZxCost]);
        public string cart => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Cart]);
        public string cartcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.CartCost]);
        /// <summary>
        /// The property is named forder while the column constant it reads is Order; bindings must
        /// use the property name.
        /// </summary>
        public string forder => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Order]);
        public string ordercost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OrderCost]);
        public string payment => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Payment]);
        public string paymentcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.PaymentCost]);
        public string signup => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Signup]);
        public string signupcost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.SignupCost]);
        public string activity => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.Activity]);
        public string activitycost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.ActivityCost]);
        /// <summary>
        /// The tconv1 to tconv3 count and cost pairs follow the same long/double pattern as the
        /// form statistics above.
        /// </summary>
        public string tconv1 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv1]);
        public string tconv1cost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv1Cost]);
        public string tconv2 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv2]);
        public string tconv2cost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv2Cost]);
        public string tconv3 => DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv3]);
        public string tconv3cost => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.TConv3Cost]);
        /// <summary>
        /// Every ocpc column returns an empty string unless platid is 0. Because the ternary
        /// evaluates only the chosen branch, rows with another platid never read or unbox the
        /// column. That also means no cast error can arise for them.
        /// </summary>
        public string ocpcconversionsdetail1 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail1]) : "";
        /// <summary>
        /// The ocpc cost columns use Double while the ocpc count columns use Long, under the same
        /// platid check.
        /// </summary>
        public string ocpcconversionsdetail19cost =>platid == 0 ? DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail19Cost]) : "";
        public string ocpcconversionsdetail17cost =>platid == 0 ? DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail17Cost]) : "";
        public string ocpcconversionsdetail3cost =>platid == 0 ? DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail3Cost]) : "";
        /// <summary>
        /// The ocpc properties are not in numeric order of their detail number, and the code relies
        /// on no particular order; each one reads only its own column.
        /// </summary>
        public string ocpcconversionsdetail19 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail19]) : "";
        public string ocpcconversionsdetail17 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail17]) : "";
        public string ocpcconversionsdetail18 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail18]) : "";
        public string ocpcconversionsdetail43 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail43]) : "";
        public string ocpcconversionsdetail51 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail51]) : "";
        public string ocpcconversionsdetail5 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail5]) : "";
        public string ocpcconversionsdetail16 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail16]) : "";
        public string ocpcconversionsdetail3 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail3]) : "";
        public string ocpcconversionsdetail2 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail2]) : "";
        public string ocpcconversionsdetail30 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail30]) : "";
        public string ocpcconversionsdetail35 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail35]) : "";
        public string ocpcconversionsdetail32 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail32]) : "";
        public string ocpcconversionsdetail7 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail7]) : "";
        public string ocpcconversionsdetail10 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail10]) : "";
        public string ocpcconversionsdetail20 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail20]) : "";
        public string ocpcconversionsdetail6 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail6]) : "";
        public string ocpcconversionsdetail50 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail50]) : "";
        public string ocpcconversionsdetail41 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail41]) : "";
        public string ocpcconversionsdetail42 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail42]) : "";
        public string ocpcconversionsdetail8 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail8]) : "";
        public string ocpcconversionsdetail31 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail31]) : "";
        public string ocpcconversionsdetail33 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail33]) : "";
        public string ocpcconversionsdetail12 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail12]) : "";
        public string ocpcconversionsdetail34 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail34]) : "";
        public string ocpcconversionsdetail36 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail36]) : "";
        public string ocpcconversionsdetail40 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail40]) : "";
        public string ocpcconversionsdetail15 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail15]) : "";
        public string ocpcconversionsdetail9 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail9]) : "";
        public string ocpcconversionsdetail14 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail14]) : "";
        public string ocpcconversionsdetail27 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail27]) : "";
        /// <summary>
        /// This landing-page detail column reads its own constant but follows the same platid gate
        /// and long formatting as the conversion details.
        /// </summary>
        public string ocpclandingpageconversionsdetail99 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcLandingPageConversionsDetail99]) : "";
        public string ocpcconversionsdetail4 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail4]) : "";
        public string ocpcconversionsdetail25 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail25]) : "";
        public string ocpcconversionsdetail26 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail26]) : "";
        public string ocpcconversionsdetail52 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail52]) : "";
        public string ocpcconversionsdetail28 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail28]) : "";
        public string ocpcconversionsdetail49 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail49]) : "";
        /// <summary>
        /// Same gate and long formatting as the other ocpc counts, applied to the app conversion
        /// detail column.
        /// </summary>
        public string ocpcappconversionsdetail99 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcAppConversionsDetail99]) : "";
        public string ocpcconversionsdetail57 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail57]) : "";
        public string ocpcconversionsdetail61 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail61]) : "";
        public string ocpcconversionsdetail67 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail67]) : "";
        public string ocpcconversionsdetail68 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail68]) : "";
        public string ocpcconversionsdetail78 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail78]) : "";
        /// <summary>
        /// The last ocpc count column. A count column added here would need the same platid check
        /// to keep the non-zero platforms showing empty cells.
        /// </summary>
        public string ocpcconversionsdetail46 =>platid == 0 ? DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.PlanReportConvertProvRegionStatis.OcpcConversionsDetail46]) : "";
    }
}
