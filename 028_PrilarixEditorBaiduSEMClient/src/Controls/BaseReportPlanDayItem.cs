/*
 * Presents one row of a per-plan daily report as display strings for a grid. Each row is
 * identified by platform, account and a three-part key of device code, day number and plan id, and
 * each public property reads one stored value through the base item's indexer and formats it as
 * text. Counts go through DisplayHelper.Long, and money and ratios go through DisplayHelper.Double
 * or DoublePercent. The paired conversion cost columns fall back to the plan's overall cost text
 * when their own formatted value is empty. The OCPC columns yield an empty string unless platid is
 * 0.
 */
using System;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The row data lives in the ExGridDataItem base; this class adds no fields, only read-only
    /// computed properties that run again on every get, so each value reflects the base data at the
    /// moment the grid reads it.
    /// </summary>
    public class BaseReportPlanDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining platform, account and the three key parts with
        /// underscores, so rows that agree on all five parts produce the same key. For example,
        /// platid 0, accountid 123 and key parts a, b, c give 0_123_a_b_c.
        /// </summary>
        public override string GetKey()
        {
            // The key parts are used below in the same order: Key[0] is the device code, Key[1]
            // the day and Key[2] the plan id.
            return platid.ToString() + "_" + accountid.ToString() + "_" + (string)Key[0] + "_" + (string)Key[1] + "_" + (string)Key[2];
        }

        #region 扩展属性
        /// <summary>
        /// Platform and account come from DBIndex rather than the row key, so they are the same for
        /// every row loaded under one index; GetKey includes them so rows from different accounts
        /// or platforms stay distinct.
        /// </summary>
        public int platid { get { return DBIndex.RealPlat; } }
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// The indexer value is cast to string and a null entry becomes an empty string, so this
        /// column never hands null to the grid; planname below follows the same pattern.
        /// </summary>
        public string accountname { get { string value = (string)this[Account.AccountName]; return value == null ? "" : value.ToString(); } }
        public string device
        {
            get
            {
                // Key[0] is converted with 0 passed as the default, so 1 shows 移动 (mobile), 2
                // shows 平板 (tablet), and any other result, including the default 0, shows 电脑
                // (computer).
                switch (MyConvert.ToInt((string)Key[0], 0))
                {
                    case 1:
                        return "移动";
                    case 2:
                        return "平板";
                    // Because the default branch catches everything that is not 1 or 2, a device
                    // code not listed here displays as computer instead of failing.
                    default:
                        return "电脑";
                }
            }
        }
        /// <summary>
        /// Key[1] must hold a boxed int for this unboxing cast to succeed; the day number is turned
        /// into a date by DateTimeHelper.GetDateTimeByDay and formatted as four-digit year,
        /// two-digit month and two-digit day joined by hyphens, where MM is the month and mm would
        /// be minutes.
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd"); } }
        /// <summary>
        /// The plan id is parsed from the Key[2] string with 0L passed as the default, so a plan id
        /// of 0 in the grid can come from a key part that did not convert.
        /// </summary>
        public long planid { get { return MyConvert.ToLong((string)Key[2], 0L); } }
        public string planname { get { string value = (string)this[PlanList.PlanName]; return value == null ? "" : value.ToString(); } }


        /// <summary>
        /// The nullable cast accepts a null entry, but a stored value must be a boxed long exactly;
        /// a boxed int would make the unboxing throw. The same holds for every long? and double?
        /// cast below.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[PlanReport.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[PlanReport.Click]); } }
        /// <summary>
        /// The cost text is also the fallback for the paired conversion cost columns below, so
        /// changing how cost is formatted changes what those columns show when they have no value
        /// of their own.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[PlanReport.Cost]); } }


        /// <summary>
        /// Only ctr is formatted with DoublePercent; cpc and cpm use plain Double. The stored CTR
        /// value is passed as is, and its percent presentation is left entirely to DoublePercent.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[PlanReport.CTR]); } }
        public string cpc { get { return DisplayHelper.Double((double?)this[PlanReport.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)this[PlanReport.CPM]); } }


        /// <summary>
        /// These three ratio columns come from PlanReportConvert instead of PlanReport and are
        /// formatted as plain doubles, not as percentages.
        /// </summary>
        public string itr { get { return DisplayHelper.Double((double?)this[PlanReportConvert.ITR]); } }
        public string car { get { return DisplayHelper.Double((double?)this[PlanReportConvert.CAR]); } }
        public string wsr { get { return DisplayHelper.Double((double?)this[PlanReportConvert.WSR]); } }

        /// <summary>
        /// From here down to tconv3cost the conversion columns come in pairs: a count formatted by
        /// DisplayHelper.Long and a cost formatted by DisplayHelper.Double.
        /// </summary>
        public string conv { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Conv]); } }
        /// <summary>
        /// When the formatted conversion cost is an empty string, the plan's cost text is shown in
        /// its place. For example, if ConvCost formats to an empty string and cost formats to
        /// 12.50, convcost reads 12.50. Each paired cost property through tconv3cost applies the
        /// same substitution.
        /// </summary>
        public string convcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.ConvCost]); return value.Equals("") ? cost : value; } }

        /// <summary>
        /// dialogue and the pairs that follow read only PlanReportConvert fields; the count side
        /// never substitutes anything, so an empty count stays empty even when its cost column
        /// falls back.
        /// </summary>
        public string dialogue { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Dialogue]); } }
        /// <summary>
        /// this.cost is the same property convcost reads as cost; the qualifier makes no difference
        /// to the result.
        /// </summary>
        public string dialoguecost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.DialogueCost]); return value.Equals("") ? this.cost : value; } }

        public string guest { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Guest]); } }
        public string guestcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.GuestCost]); return value.Equals("") ? this.cost : value; } }

        public string fleave { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Fleave]); } }
        public string fleavecost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.FleaveCost]); return value.Equals("") ? this.cost : value; } }

        public string deepconv { get { return DisplayHelper.Long((long?)this[PlanReportConvert.DeepConv]); } }
        public string deepconvcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.DeepConvCost]); return value.Equals("") ? this.cost : value; } }

        /// <summary>
        /// invalidconv is the one count in this block with no cost partner, and so it has no
        /// fallback column.
        /// </summary>
        public string invalidconv { get { return DisplayHelper.Long((long?)this[PlanReportConvert.InvalidConv]); } }

        /// <summary>
        /// kfconv1 to kfconv6 repeat the count and cost-with-fallback pattern, one pair per
        /// numbered PlanReportConvert field; each number must match in the property name, the count
        /// field and the cost field.
        /// </summary>
        public string kfconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv1]); } }
        public string kfconv1cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv1Cost]); return value.Equals("") ? this.cost : value; } }

        public string kfconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv2]); } }
        public string kfconv2cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv2Cost]); return value.Equals("") ? this.cost : value; } }

        public string kfconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv3]); } }
        public string kfconv3cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv3Cost]); return value.Equals("") ? this.cost : value; } }

        public string kfconv4 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv4]); } }
        public string kfconv4cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv4Cost]); return value.Equals("") ? this.cost : value; } }

        public string kfconv5 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv5]); } }
        public string kfconv5cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv5Cost]); return value.Equals("") ? this.cost : value; } }

        public string kfconv6 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.KfConv6]); } }
        public string kfconv6cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.KfConv6Cost]); return value.Equals("") ? this.cost : value; } }

        /// <summary>
        /// The four wx pairs that follow use the same pattern; a new pair added here needs both the
        /// count line and the cost line with the fallback to stay consistent with its neighbours.
        /// </summary>
        public string clickwx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.ClickWx]); } }
        public string clickwxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.ClickWxCost]); return value.Equals("") ? this.cost : value; } }

        public string clickbtnwx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.ClickBtnWx]); } }
        public string clickbtnwxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.ClickBtnWxCost]); return value.Equals("") ? this.cost : value; } }

        public string copywx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.CopyWx]); } }
        public string copywxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.CopyWxCost]); return value.Equals("") ? this.cost : value; } }

        public string openwx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.OpenWx]); } }
        public string openwxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.OpenWxCost]); return value.Equals("") ? this.cost : value; } }

        public string scanwx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.ScanWx]); } }
        public string scanwxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.ScanWxCost]); return value.Equals("") ? this.cost : value; } }

        /// <summary>
        /// submit through activity continue the same pairs; the fallback compares against the empty
        /// string with Equals, so only an exactly empty formatted cost triggers the substitution,
        /// not whitespace or a zero.
        /// </summary>
        public string submit { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Submit]); } }
        public string submitcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.SubmitCost]); return value.Equals("") ? this.cost : value; } }

        public string phone { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Phone]); } }
        public string phonecost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.PhoneCost]); return value.Equals("") ? this.cost : value; } }

        public string download { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Download]); } }
        public string downloadcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.DownloadCost]); return value.Equals("") ? this.cost : value; } }

        public string register { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Register]); } }
        public string registercost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.RegisterCost]); return value.Equals("") ? this.cost : value; } }

        public string login { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Login]); } }
        public string logincost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.LoginCost]); return value.Equals("") ? this.cost : value; } }

        public string dialoguezx { get { return DisplayHelper.Long((long?)this[PlanReportConvert.DialogueZx]); } }
        public string dialoguezxcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.DialogueZxCost]); return value.Equals("") ? this.cost : value; } }

        public string cart { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Cart]); } }
        public string cartcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.CartCost]); return value.Equals("") ? this.cost : value; } }

        public string order { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Order]); } }
        public string ordercost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.OrderCost]); return value.Equals("") ? this.cost : value; } }

        public string payment { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Payment]); } }
        public string paymentcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.PaymentCost]); return value.Equals("") ? this.cost : value; } }

        public string signup { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Signup]); } }
        public string signupcost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.SignupCost]); return value.Equals("") ? this.cost : value; } }

        public string activity { get { return DisplayHelper.Long((long?)this[PlanReportConvert.Activity]); } }
        public string activitycost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.ActivityCost]); return value.Equals("") ? this.cost : value; } }

        /// <summary>
        /// tconv1 to tconv3 close the block, and tconv3cost is the last property that substitutes
        /// the plan's cost.
        /// </summary>
        public string tconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.TConv1]); } }
        public string tconv1cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.TConv1Cost]); return value.Equals("") ? this.cost : value; } }

        public string tconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.TConv2]); } }
        public string tconv2cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.TConv2Cost]); return value.Equals("") ? this.cost : value; } }

        public string tconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvert.TConv3]); } }
        /// <summary>
        /// After this pair, no property falls back to cost.
        /// </summary>
        public string tconv3cost { get { string value = DisplayHelper.Double((double?)this[PlanReportConvert.TConv3Cost]); return value.Equals("") ? this.cost : value; } }


        //OCPC转化数
        public string ocpcconversionsdetail1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail1]) : ""; } }
        /// <summary>
        /// The OCPC columns read PlanReport, not PlanReportConvert, and check platid == 0 before
        /// touching the indexer; for any other platform they return an empty string. Unlike the
        /// conversion costs above, the three OCPC cost columns have no fallback to cost, so an
        /// empty formatted value stays empty.
        /// </summary>
        public string ocpcconversionsdetail19cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReport.OcpcConversionsDetail19Cost]) : ""; } }
        public string ocpcconversionsdetail17cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReport.OcpcConversionsDetail17Cost]) : ""; } }
        public string ocpcconversionsdetail3cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReport.OcpcConversionsDetail3Cost]) : ""; } }
        /// <summary>
        /// The detail numbers appear out of order and with gaps. Each property name carries the
        /// same number as the PlanReport field it reads, so adding a column means copying a line
        /// and changing both the name and the field.
        /// </summary>
        public string ocpcconversionsdetail19 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail19]) : ""; } }
        public string ocpcconversionsdetail17 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail17]) : ""; } }
        public string ocpcconversionsdetail18 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail18]) : ""; } }
        public string ocpcconversionsdetail43 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail43]) : ""; } }
        public string ocpcconversionsdetail51 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail51]) : ""; } }
        public string ocpcconversionsdetail5 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail5]) : ""; } }
        public string ocpcconversionsdetail16 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail16]) : ""; } }
        public string ocpcconversionsdetail3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail3]) : ""; } }
        public string ocpcconversionsdetail2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail2]) : ""; } }
        public string ocpcconversionsdetail30 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail30]) : ""; } }
        public string ocpcconversionsdetail35 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail35]) : ""; } }
        public string ocpcconversionsdetail32 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail32]) : ""; } }
        public string ocpcconversionsdetail7 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail7]) : ""; } }
        public string ocpcconversionsdetail10 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail10]) : ""; } }
        public string ocpcconversionsdetail20 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail20]) : ""; } }
        public string ocpcconversionsdetail6 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail6]) : ""; } }
        public string ocpcconversionsdetail50 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail50]) : ""; } }
        public string ocpcconversionsdetail41 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail41]) : ""; } }
        public string ocpcconversionsdetail42 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail42]) : ""; } }
        public string ocpcconversionsdetail8 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail8]) : ""; } }
        public string ocpcconversionsdetail31 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail31]) : ""; } }
        public string ocpcconversionsdetail33 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail33]) : ""; } }
        public string ocpcconversionsdetail12 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail12]) : ""; } }
        public string ocpcconversionsdetail34 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail34]) : ""; } }
        public string ocpcconversionsdetail36 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail36]) : ""; } }
        public string ocpcconversionsdetail40 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail40]) : ""; } }
        public string ocpcconversionsdetail15 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail15]) : ""; } }
        public string ocpcconversionsdetail9 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail9]) : ""; } }
        public string ocpcconversionsdetail14 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail14]) : ""; } }
        public string ocpcconversionsdetail27 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail27]) : ""; } }
        /// <summary>
        /// This column and ocpcappconversionsdetail99 further down read fields outside the plain
        /// ConversionsDetail series, but they sit behind the same platid check and the same long
        /// formatting.
        /// </summary>
        public string ocpclandingpageconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcLandingPageConversionsDetail99]) : ""; } }
        public string ocpcconversionsdetail4 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail4]) : ""; } }
        public string ocpcconversionsdetail25 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail25]) : ""; } }
        public string ocpcconversionsdetail26 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail26]) : ""; } }
        public string ocpcconversionsdetail52 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail52]) : ""; } }
        public string ocpcconversionsdetail28 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail28]) : ""; } }
        public string ocpcconversionsdetail49 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail49]) : ""; } }
        /// <summary>
        /// Like the landing-page column above, this one reads an app-specific field and follows the
        /// same platid == 0 check and long formatting as its neighbours.
        /// </summary>
        public string ocpcappconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcAppConversionsDetail99]) : ""; } }
        public string ocpcconversionsdetail57 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail57]) : ""; } }
        public string ocpcconversionsdetail61 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail61]) : ""; } }
        public string ocpcconversionsdetail67 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail67]) : ""; } }
        public string ocpcconversionsdetail68 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail68]) : ""; } }
        public string ocpcconversionsdetail78 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail78]) : ""; } }
        /// <summary>
        /// This is the last OCPC column. A column added after it needs the same platid == 0 check
        /// so that it stays blank on other platforms.
        /// </summary>
        public string ocpcconversionsdetail46 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReport.OcpcConversionsDetail46]) : ""; } }
        #endregion
    }
}
