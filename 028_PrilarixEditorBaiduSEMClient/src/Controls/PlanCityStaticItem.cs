/*
 * Exposes one row of a per-plan, per-city conversion report as display strings for a grid. Each
 * row is identified by platform, account and a three-part Key: a device code string, a city code
 * string and a boxed long plan id. Identity fields come from DBIndex and the Key, names come from
 * column lookups, and region codes are turned into names through RegionManager's Baidu table.
 * Every metric reads its column through the item indexer and formats it with DisplayHelper. The
 * OCPC detail columns are only filled when the row's platform index is 0.
 */
using System;

using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3.SEM;
using static Prilarix.Data.V3.Sem;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// A grid data item whose public lowercase string properties are the values shown for one
    /// report row; none of them caches a result, so each read repeats the indexer access,
    /// conversion or region lookup.
    /// </summary>
    public class PlanCityStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity by joining platform, account and the three Key parts with "|".
        /// For example, platid 0, accountid 123 and Key {"1", "310000", 456L} give
        /// "0|123|1|310000|456". The Key parts are turned into text by string concatenation, so a
        /// null part adds nothing and only the separators show.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + "|" + accountid.ToString() + "|" + Key[0] + "|" + Key[1] + "|" + Key[2];
        }

        /// <summary>
        /// Platform index taken from DBIndex; besides being part of GetKey, it decides whether the
        /// OCPC detail columns below show data.
        /// </summary>
        public int platid { get { return DBIndex.RealPlat; } }

        /// <summary>
        /// Account id from DBIndex, the second segment of GetKey.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }

        /// <summary>
        /// The stored value is cast to string before the null test, so it must be a string or null;
        /// null is shown as an empty string rather than passed to the grid.
        /// </summary>
        public string accountname { get { return (string)this[Prilarix.Data.V3.Sem.Account.AccountName] == null ? "" : this[Prilarix.Data.V3.Sem.Account.AccountName].ToString(); } }

        /// <summary>
        /// Key[0] holds the device code as a string. After MyConvert.ToInt, 1 gives the Chinese PC
        /// label and 2 the mobile label, and any other result, including codes the conversion
        /// cannot read, falls through to the combined PC-plus-mobile label.
        /// </summary>
        public string device { get { int v = MyConvert.ToInt((string)Key[0]); return v == 1 ? "电脑端" : v == 2 ? "移动端" : "PC+移动端"; } }
        /// <summary>
        /// The day text comes from a static provider on the report, not from the row, so every row
        /// shows the same value as that provider returns at the moment the cell is read.
        /// </summary>
        public string day { get { return RegionReport_PlanCityStatic.DayTextProvider(); } }
        /// <summary>
        /// The province code is read from the row's Prov column, not from the Key, and is looked up
        /// in the Baidu region table. Either a null column or a code with no matching region gives
        /// an empty string.
        /// </summary>
        public string prov { get { var v = (string)this[PlanReportConvertCityRegionStatis.Prov]; if (v == null) return ""; var v2 = MyConvert.ToInt(v); var region = RegionManager.GetRegion(EPlatform.Baidu, v2); if (region == null) return ""; return region.Name; } }
        /// <summary>
        /// Same lookup as prov, but the city code comes from Key[1]; because the city is part of
        /// the key, two rows for the same plan and device differ by this value.
        /// </summary>
        public string city { get { var v = (string)Key[1]; if (v == null) return ""; var v2 = MyConvert.ToInt(v); var region = RegionManager.GetRegion(EPlatform.Baidu, v2); if (region == null) return ""; return region.Name; } }
        /// <summary>
        /// Key[2] is unboxed straight to long, so the key must hold a boxed long; a boxed int or a
        /// string there would throw InvalidCastException when the cell is read.
        /// </summary>
        public long planid { get { return (long)Key[2]; } }
        /// <summary>
        /// Plan name from the plan list column, with the same string-or-null rule and empty
        /// fallback as accountname.
        /// </summary>
        public string planname { get { return (string)this[PlanList.PlanName] == null ? "" : this[PlanList.PlanName].ToString(); } }

        #region 特殊统计
        /// <summary>
        /// Counts are cast to long? and formatted with DisplayHelper.Long, while costs and ratios
        /// are cast to double? and formatted with DisplayHelper.Double. Each cast needs the stored
        /// value to match that type exactly or be null.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Click]); } }
        public string cost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.Cost]); } }
        /// <summary>
        /// CTR is the only metric in this block formatted as a percentage; the other ratios below
        /// use plain double formatting.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[PlanReportConvertCityRegionStatis.CTR]); } }
        public string cpc { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.CPM]); } }
        public string conv { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Conv]); } }
        public string dialogue { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Dialogue]); } }
        public string guest { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Guest]); } }
        public string fleave { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Fleave]); } }
        public string convcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ConvCost]); } }
        public string dialoguecost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.DialogueCost]); } }
        public string guestcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.GuestCost]); } }
        public string fleavecost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.FleaveCost]); } }
        /// <summary>
        /// ITR, CAR and WSR are ratio columns but go through DisplayHelper.Double, not
        /// DoublePercent, so they show without the percent form used for ctr.
        /// </summary>
        public string itr { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ITR]); } }
        public string car { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.CAR]); } }
        public string wsr { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.WSR]); } }
        public string deepconv { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.DeepConv]); } }
        public string deepconvcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.DeepConvCost]); } }
        public string invalidconv { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.InvalidConv]); } }

        /// <summary>
        /// The six numbered conversion counts follow; each count is paired with a cost property
        /// that has a fallback not shared by the other cost columns.
        /// </summary>
        public string kfconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv1]); } }
        /// <summary>
        /// When the formatted conversion cost comes back as an empty string, the cell shows the
        /// row's overall cost text instead. So a row with no recorded KfConv1Cost displays the same
        /// figure as the cost column.
        /// </summary>
        public string kfconv1cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv1Cost]); if (v.Equals("")) return this.cost; else return v; } }
        public string kfconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv2]); } }
        /// <summary>
        /// Same fallback as kfconv1cost: an empty formatted KfConv2Cost is replaced by the overall
        /// cost text.
        /// </summary>
        public string kfconv2cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv2Cost]); if (v.Equals("")) return this.cost; else return v; } }
        public string kfconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv3]); } }
        /// <summary>
        /// Same empty-to-cost fallback for the third numbered conversion cost.
        /// </summary>
        public string kfconv3cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv3Cost]); if (v.Equals("")) return this.cost; else return v; } }
        public string kfconv4 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv4]); } }
        /// <summary>
        /// Same empty-to-cost fallback for the fourth numbered conversion cost.
        /// </summary>
        public string kfconv4cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv4Cost]); if (v.Equals("")) return this.cost; else return v; } }
        public string kfconv5 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv5]); } }
        /// <summary>
        /// Same empty-to-cost fallback for the fifth numbered conversion cost.
        /// </summary>
        public string kfconv5cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv5Cost]); if (v.Equals("")) return this.cost; else return v; } }
        public string kfconv6 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.KfConv6]); } }
        /// <summary>
        /// Same empty-to-cost fallback for the sixth numbered conversion cost, the last one with
        /// this rule.
        /// </summary>
        public string kfconv6cost { get { var v = DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.KfConv6Cost]); if (v.Equals("")) return this.cost; else return v; } }
        
        /// <summary>
        /// The WeChat-related count and cost pairs start here; their cost properties have no
        /// fallback, so an empty formatted cost stays empty.
        /// </summary>
        public string clickwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.ClickWx]); } }
        public string clickwxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ClickWxCost]); } }
        public string clickbtnwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.ClickBtnWx]); } }
        public string clickbtnwxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ClickBtnWxCost]); } }
        public string copywx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.CopyWx]); } }
        public string copywxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.CopyWxCost]); } }
        public string openwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OpenWx]); } }
        public string openwxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.OpenWxCost]); } }
        public string scanwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.ScanWx]); } }
        public string scanwxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ScanWxCost]); } }

        /// <summary>
        /// Form, phone, download, register and login pairs, each a long count next to a double
        /// cost, all formatted directly with no fallback.
        /// </summary>
        public string submit { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Submit]); } }
        public string submitcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.SubmitCost]); } }
        public string phone { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Phone]); } }
        public string phonecost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.PhoneCost]); } }
        public string download { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Download]); } }
        public string downloadcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.DownloadCost]); } }
        public string register { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Register]); } }
        public string registercost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.RegisterCost]); } }
        public string login { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Login]); } }
        public string logincost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.LoginCost]); } }

        /// <summary>
        /// Consultation, cart, order, payment, signup and activity pairs, following the same
        /// count-and-cost pattern.
        /// </summary>
        public string dialoguezx { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.DialogueZx]); } }
        public string dialoguezxcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.DialogueZxCost]); } }
        public string cart { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Cart]); } }
        public string cartcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.CartCost]); } }
        /// <summary>
        /// The property is named forder but reads the Order column; grid columns bind to the
        /// property name, so a rename must match the binding rather than the column.
        /// </summary>
        public string forder { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Order]); } }
        public string ordercost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.OrderCost]); } }
        public string payment { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Payment]); } }
        public string paymentcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.PaymentCost]); } }
        public string signup { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Signup]); } }
        public string signupcost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.SignupCost]); } }
        public string activity { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.Activity]); } }
        public string activitycost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.ActivityCost]); } }

        /// <summary>
        /// Three numbered TConv counts, each paired with its cost, using plain formatting with no
        /// fallback to cost.
        /// </summary>
        public string tconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.TConv1]); } }
        public string tconv1cost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.TConv1Cost]); } }
        public string tconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.TConv2]); } }
        public string tconv2cost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.TConv2Cost]); } }
        public string tconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.TConv3]); } }
        public string tconv3cost { get { return DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.TConv3Cost]); } }

        #region 新增转化字段

        /// <summary>
        /// Every OCPC detail property is gated on platid == 0; for any other platform it returns an
        /// empty string. The conditional operator does not evaluate the indexer or the cast in that
        /// case, so a mismatched stored type on such rows raises no error.
        /// </summary>
        public string ocpcconversionsdetail1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail1]) : ""; } }
        /// <summary>
        /// The detail numbers do not run in order, and counts and costs are mixed: only the 19, 17
        /// and 3 details have cost properties, all formatted as doubles.
        /// </summary>
        public string ocpcconversionsdetail19cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail19Cost]) : ""; } }
        public string ocpcconversionsdetail17cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail17Cost]) : ""; } }
        public string ocpcconversionsdetail3cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail3Cost]) : ""; } }
        /// <summary>
        /// From here on each OCPC detail property is a count, cast to long? and formatted with
        /// DisplayHelper.Long under the same platform gate.
        /// </summary>
        public string ocpcconversionsdetail19 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail19]) : ""; } }
        public string ocpcconversionsdetail17 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail17]) : ""; } }
        public string ocpcconversionsdetail18 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail18]) : ""; } }
        public string ocpcconversionsdetail43 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail43]) : ""; } }
        public string ocpcconversionsdetail51 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail51]) : ""; } }
        public string ocpcconversionsdetail5 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail5]) : ""; } }
        public string ocpcconversionsdetail16 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail16]) : ""; } }
        public string ocpcconversionsdetail3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail3]) : ""; } }
        public string ocpcconversionsdetail2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail2]) : ""; } }
        public string ocpcconversionsdetail30 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail30]) : ""; } }
        public string ocpcconversionsdetail35 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail35]) : ""; } }
        public string ocpcconversionsdetail32 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail32]) : ""; } }
        public string ocpcconversionsdetail7 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail7]) : ""; } }
        public string ocpcconversionsdetail10 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail10]) : ""; } }
        public string ocpcconversionsdetail20 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail20]) : ""; } }
        public string ocpcconversionsdetail6 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail6]) : ""; } }
        public string ocpcconversionsdetail50 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail50]) : ""; } }
        public string ocpcconversionsdetail41 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail41]) : ""; } }
        public string ocpcconversionsdetail42 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail42]) : ""; } }
        public string ocpcconversionsdetail8 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail8]) : ""; } }
        public string ocpcconversionsdetail31 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail31]) : ""; } }
        public string ocpcconversionsdetail33 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail33]) : ""; } }
        public string ocpcconversionsdetail12 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail12]) : ""; } }
        public string ocpcconversionsdetail34 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail34]) : ""; } }
        public string ocpcconversionsdetail36 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail36]) : ""; } }
        public string ocpcconversionsdetail40 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail40]) : ""; } }
        public string ocpcconversionsdetail15 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail15]) : ""; } }
        public string ocpcconversionsdetail9 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail9]) : ""; } }
        public string ocpcconversionsdetail14 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail14]) : ""; } }
        public string ocpcconversionsdetail27 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail27]) : ""; } }
        /// <summary>
        /// Landing-page variant of the detail counts, read from its own column with the same
        /// platform gate and long formatting.
        /// </summary>
        public string ocpclandingpageconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcLandingPageConversionsDetail99]) : ""; } }
        public string ocpcconversionsdetail4 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail4]) : ""; } }
        public string ocpcconversionsdetail25 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail25]) : ""; } }
        public string ocpcconversionsdetail26 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail26]) : ""; } }
        public string ocpcconversionsdetail52 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail52]) : ""; } }
        public string ocpcconversionsdetail28 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail28]) : ""; } }
        public string ocpcconversionsdetail49 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail49]) : ""; } }
        /// <summary>
        /// App variant of the detail counts, formatted the same way as the landing-page variant.
        /// </summary>
        public string ocpcappconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcAppConversionsDetail99]) : ""; } }
        public string ocpcconversionsdetail57 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail57]) : ""; } }
        public string ocpcconversionsdetail61 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail61]) : ""; } }
        public string ocpcconversionsdetail67 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail67]) : ""; } }
        public string ocpcconversionsdetail68 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail68]) : ""; } }
        public string ocpcconversionsdetail78 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail78]) : ""; } }
        /// <summary>
        /// The last OCPC detail count. A new detail column needs its own property here, with the
        /// same gate, cast and formatter, so the grid can bind to it by name.
        /// </summary>
        public string ocpcconversionsdetail46 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportConvertCityRegionStatis.OcpcConversionsDetail46]) : ""; } }
        #endregion

        #endregion

    }
}
