/*
 * Exposes one row of a plan report as string properties for a data grid, broken down by device,
 * day, plan and province. Raw values come from the base row's four-part Key and its column
 * indexer. Identity is built from the platform and account in DBIndex plus the four key parts,
 * which GetKey joins into one string. Every metric getter formats a nullable number through
 * DisplayHelper on each read, so nothing is cached and the next read shows any change in the
 * underlying row. Per-conversion cost columns fall back to the overall cost text when their own
 * value formats as "-", and the OCPC detail columns are filled only when the platform index is
 * zero.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Windows;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
      /// <summary>
      /// Grid row for one device, day, plan and province combination. The getters below read Key in
      /// a fixed order: part 0 is the device code, part 1 the day number, part 2 the plan id and
      /// part 3 the province region id.
      /// </summary>
      public class PlanProvDayItem : ExGridDataItem
      {
            /// <summary>
            /// Joins platform, account and the four key parts with underscores, in that fixed
            /// order. For example, platform 0, account 12 and parts a, b, c, d give "0_12_a_b_c_d".
            /// Changing the order or the separator changes every key this method produces.
            /// </summary>
            public override string GetKey()
            {
                  return platid + "_" + accountid + "_" + (string)Key[0] + "_" + (string)Key[1] + "_" + (string)Key[2] + "_" + (string)Key[3];
            }

            /// <summary>
            /// Platform index taken from DBIndex.RealPlat. It is the first part of the key string
            /// and also gates the OCPC detail columns further down, which show values only when it
            /// is 0.
            /// </summary>
            public int platid { get { return DBIndex.RealPlat; } }
            /// <summary>
            /// Account id from DBIndex.ID, used as the second part of the key string.
            /// </summary>
            public long accountid { get { return DBIndex.ID; } }

            /// <summary>
            /// Account name read from the row's Account.AccountName column. A missing value becomes
            /// an empty string, so the cell is blank rather than null.
            /// </summary>
            public string accountname
            {
                  get
                  {
                        var txt = (string)this[Account.AccountName];
                        return (txt == null ? "" : txt.ToString());
                  }
            }


            /// <summary>
            /// Maps the first key part to a device label: 1 gives "PC" and 2 gives the mobile label
            /// "移动". Every other value, including 0, falls through to the combined "PC+移动" label.
            /// </summary>
            public string device
            {
                  get
                  {
                        var device = Key[0];
                        // The first key part is unboxed as int, so it has to be stored as an int
                        // for the switch to run.
                        switch ((int)device)
                        {
                              case 1:
                                    return "PC";
                              case 2:
                                    return "移动";
                              default:
                                    return "PC+移动";
                        }
                  }
            }

            /// <summary>
            /// The second key part is a day number that DateTimeHelper.GetDateTimeByDay turns into
            /// a date. It is shown as a four-digit year, two-digit month and two-digit day
            /// separated by dashes.
            /// </summary>
            public string day { get { return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd"); } }

            /// <summary>
            /// Province name for the fourth key part, resolved through the SDK region manager.
            /// </summary>
            public string prov
            {
                  get
                  {
                        // A null fourth key part means the row has no province, so an empty string
                        // is returned before any lookup is made.
                        if ((string)Key[3] == null)
                              return "";

                        var id = (int)Key[3];
                        // The lookup is always made against the Baidu platform, whatever platid
                        // holds for this row.
                        var region = SDK.RegionManager.GetRegion(EPlatform.Baidu, id);
                        // An id with no known region also yields an empty string, so the cell
                        // stays blank instead of showing the raw id.
                        if (region == null)
                              return "";
                        return region.Name;
                  }
            }

            /// <summary>
            /// The third key part is the numeric plan id. It is unboxed as long, so it has to be
            /// stored as a long.
            /// </summary>
            public long planid { get { return (long)Key[2]; } }

            /// <summary>
            /// Plan name from the PlanList.PlanName column. It is empty when absent, the same
            /// pattern as accountname.
            /// </summary>
            public string planname
            {
                  get
                  {
                        var txt = (string)this[PlanList.PlanName];
                        return (txt == null ? "" : txt.ToString());
                  }
            }
            /// <summary>
            /// Base metrics come from the province region report. Display and click counts are
            /// whole numbers, cost, CPC and CPM are decimals, and CTR is a percentage via
            /// DisplayHelper.DoublePercent.
            /// </summary>
            public string display { get { return DisplayHelper.Long((long?)this[PlanReportProvRegion.Display]); } }
            public string click { get { return DisplayHelper.Long((long?)this[PlanReportProvRegion.Click]); } }
            /// <summary>
            /// cost is also the fallback text for every per-conversion cost column below. Its
            /// formatting therefore decides what those cells show when their own value formats as
            /// "-".
            /// </summary>
            public string cost { get { return DisplayHelper.Double((double?)this[PlanReportProvRegion.Cost]); } }
            public string ctr { get { return DisplayHelper.DoublePercent((double?)this[PlanReportProvRegion.CTR]); } }
            public string cpc { get { return DisplayHelper.Double((double?)this[PlanReportProvRegion.CPC]); } }
            public string cpm { get { return DisplayHelper.Double((double?)this[PlanReportProvRegion.CPM]); } }
            /// <summary>
            /// From here on, values come from the conversion report columns rather than the base
            /// report. ITR, CAR and WSR are shown as decimals.
            /// </summary>
            public string itr { get { return DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ITR]); } }
            public string car { get { return DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.CAR]); } }
            public string wsr { get { return DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.WSR]); } }
            /// <summary>
            /// Counts are formatted as whole numbers and their costs as decimals, so each pair
            /// below uses DisplayHelper.Long and then DisplayHelper.Double.
            /// </summary>
            public string conv { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Conv]); } }
            /// <summary>
            /// When ConvCost formats as "-", the cell shows the overall cost text instead. For
            /// example, if ConvCost gives "-" and cost gives "35.20", convcost shows "35.20". Any
            /// other text is shown as returned.
            /// </summary>
            public string convcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ConvCost]); return (txt.Equals("-") ? cost : txt); } }
            public string dialogue { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Dialogue]); } }
            /// <summary>
            /// Same fallback as convcost. Each count below is paired with a cost getter that swaps
            /// "-" for the overall cost text.
            /// </summary>
            public string dialoguecost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.DialogueCost]); return (txt.Equals("-") ? cost : txt); } }
            public string guest { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Guest]); } }
            public string guestcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.GuestCost]); return (txt.Equals("-") ? cost : txt); } }
            public string fleave { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Fleave]); } }
            public string fleavecost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.FleaveCost]); return (txt.Equals("-") ? cost : txt); } }
            public string deepconv { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.DeepConv]); } }
            public string deepconvcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.DeepConvCost]); return (txt.Equals("-") ? cost : txt); } }
            public string invalidconv { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.InvalidConv]); } }
            /// <summary>
            /// The six KfConv counts and costs repeat the count-and-cost pattern with numbered
            /// columns. Their numbers serve only as column names here.
            /// </summary>
            public string kfconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv1]); } }
            public string kfconv1cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv1Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string kfconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv2]); } }
            public string kfconv2cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv2Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string kfconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv3]); } }
            public string kfconv3cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv3Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string kfconv4 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv4]); } }
            public string kfconv4cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv4Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string kfconv5 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv5]); } }
            public string kfconv5cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv5Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string kfconv6 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.KfConv6]); } }
            public string kfconv6cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.KfConv6Cost]); return (txt.Equals("-") ? cost : txt); } }
            /// <summary>
            /// Counts and costs for the ClickWx through ScanWx columns. Each cost again falls back
            /// to cost when it formats as "-".
            /// </summary>
            public string clickwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.ClickWx]); } }
            public string clickwxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ClickWxCost]); return (txt.Equals("-") ? cost : txt); } }
            public string clickbtnwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.ClickBtnWx]); } }
            public string clickbtnwxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ClickBtnWxCost]); return (txt.Equals("-") ? cost : txt); } }
            public string copywx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.CopyWx]); } }
            public string copywxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.CopyWxCost]); return (txt.Equals("-") ? cost : txt); } }
            public string openwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.OpenWx]); } }
            public string openwxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.OpenWxCost]); return (txt.Equals("-") ? cost : txt); } }
            public string scanwx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.ScanWx]); } }
            public string scanwxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ScanWxCost]); return (txt.Equals("-") ? cost : txt); } }
            /// <summary>
            /// Submit, phone, download, register, login and the remaining events down to activity
            /// follow the same pairing. A new pair needs both getters, with the same "-" fallback
            /// on the cost, to behave like its neighbours.
            /// </summary>
            public string submit { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Submit]); } }
            public string submitcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.SubmitCost]); return (txt.Equals("-") ? cost : txt); } }
            public string phone { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Phone]); } }
            public string phonecost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.PhoneCost]); return (txt.Equals("-") ? cost : txt); } }
            public string download { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Download]); } }
            public string downloadcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.DownloadCost]); return (txt.Equals("-") ? cost : txt); } }
            public string register { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Register]); } }
            public string registercost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.RegisterCost]); return (txt.Equals("-") ? cost : txt); } }
            public string login { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Login]); } }
            public string logincost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.LoginCost]); return (txt.Equals("-") ? cost : txt); } }
            public string dialoguezx { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.DialogueZx]); } }
            public string dialoguezxcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.DialogueZxCost]); return (txt.Equals("-") ? cost : txt); } }
            public string cart { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Cart]); } }
            public string cartcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.CartCost]); return (txt.Equals("-") ? cost : txt); } }
            public string order { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Order]); } }
            public string ordercost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.OrderCost]); return (txt.Equals("-") ? cost : txt); } }
            public string payment { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Payment]); } }
            public string paymentcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.PaymentCost]); return (txt.Equals("-") ? cost : txt); } }
            public string signup { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Signup]); } }
            public string signupcost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.SignupCost]); return (txt.Equals("-") ? cost : txt); } }
            public string activity { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.Activity]); } }
            public string activitycost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.ActivityCost]); return (txt.Equals("-") ? cost : txt); } }

            /// <summary>
            /// The three TConv pairs close the conversion block and use the same fallback as the
            /// pairs above.
            /// </summary>
            public string tconv1 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.TConv1]); } }
            public string tconv1cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.TConv1Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string tconv2 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.TConv2]); } }
            public string tconv2cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.TConv2Cost]); return (txt.Equals("-") ? cost : txt); } }
            public string tconv3 { get { return DisplayHelper.Long((long?)this[PlanReportConvertProvRegion.TConv3]); } }
            public string tconv3cost { get { var txt = DisplayHelper.Double((double?)this[PlanReportConvertProvRegion.TConv3Cost]); return (txt.Equals("-") ? cost : txt); } }

            /// <summary>
            /// OCPC detail columns are read from the base region report and show values only when
            /// platid is 0. For any other platform, each getter returns an empty string without
            /// reading the row at all.
            /// </summary>
            public string ocpcconversionsdetail1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail1]) : ""; } }
            /// <summary>
            /// These three cost columns are formatted as decimals. Unlike the conversion costs
            /// above, they have no fallback to cost, so whatever DisplayHelper returns is shown.
            /// </summary>
            public string ocpcconversionsdetail19cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportProvRegion.OcpcConversionsDetail19Cost]) : ""; } }
            public string ocpcconversionsdetail17cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportProvRegion.OcpcConversionsDetail17Cost]) : ""; } }
            public string ocpcconversionsdetail3cost { get { return platid == 0 ? DisplayHelper.Double((double?)this[PlanReportProvRegion.OcpcConversionsDetail3Cost]) : ""; } }
            /// <summary>
            /// The remaining OCPC getters are counts formatted with DisplayHelper.Long. Their
            /// numeric suffixes are not in numeric order, so search by name when changing one.
            /// </summary>
            public string ocpcconversionsdetail19 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail19]) : ""; } }
            public string ocpcconversionsdetail17 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail17]) : ""; } }
            public string ocpcconversionsdetail18 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail18]) : ""; } }
            public string ocpcconversionsdetail43 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail43]) : ""; } }
            public string ocpcconversionsdetail51 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail51]) : ""; } }
            public string ocpcconversionsdetail5 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail5]) : ""; } }
            public string ocpcconversionsdetail16 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail16]) : ""; } }
            public string ocpcconversionsdetail3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail3]) : ""; } }
            public string ocpcconversionsdetail2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail2]) : ""; } }
            public string ocpcconversionsdetail30 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail30]) : ""; } }
            public string ocpcconversionsdetail35 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail35]) : ""; } }
            public string ocpcconversionsdetail32 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail32]) : ""; } }
            public string ocpcconversionsdetail7 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail7]) : ""; } }
            public string ocpcconversionsdetail10 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail10]) : ""; } }
            public string ocpcconversionsdetail20 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail20]) : ""; } }
            public string ocpcconversionsdetail6 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail6]) : ""; } }
            public string ocpcconversionsdetail50 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail50]) : ""; } }
            public string ocpcconversionsdetail41 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail41]) : ""; } }
            public string ocpcconversionsdetail42 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail42]) : ""; } }
            public string ocpcconversionsdetail8 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail8]) : ""; } }
            public string ocpcconversionsdetail31 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail31]) : ""; } }
            public string ocpcconversionsdetail33 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail33]) : ""; } }
            public string ocpcconversionsdetail12 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail12]) : ""; } }
            public string ocpcconversionsdetail34 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail34]) : ""; } }
            public string ocpcconversionsdetail36 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail36]) : ""; } }
            public string ocpcconversionsdetail40 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail40]) : ""; } }
            public string ocpcconversionsdetail15 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail15]) : ""; } }
            public string ocpcconversionsdetail9 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail9]) : ""; } }
            public string ocpcconversionsdetail14 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail14]) : ""; } }
            public string ocpcconversionsdetail27 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail27]) : ""; } }
            /// <summary>
            /// The landing-page detail column uses the same platform gate and count formatting as
            /// the numbered ones.
            /// </summary>
            public string ocpclandingpageconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcLandingPageConversionsDetail99]) : ""; } }
            public string ocpcconversionsdetail4 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail4]) : ""; } }
            public string ocpcconversionsdetail25 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail25]) : ""; } }
            public string ocpcconversionsdetail26 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail26]) : ""; } }
            public string ocpcconversionsdetail52 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail52]) : ""; } }
            public string ocpcconversionsdetail28 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail28]) : ""; } }
            public string ocpcconversionsdetail49 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail49]) : ""; } }
            /// <summary>
            /// The app detail column follows the same rule: a formatted count on platform 0 and an
            /// empty string elsewhere.
            /// </summary>
            public string ocpcappconversionsdetail99 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcAppConversionsDetail99]) : ""; } }
            public string ocpcconversionsdetail57 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail57]) : ""; } }
            public string ocpcconversionsdetail61 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail61]) : ""; } }
            public string ocpcconversionsdetail67 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail67]) : ""; } }
            public string ocpcconversionsdetail68 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail68]) : ""; } }
            public string ocpcconversionsdetail78 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail78]) : ""; } }
            public string ocpcconversionsdetail46 { get { return platid == 0 ? DisplayHelper.Long((long?)this[PlanReportProvRegion.OcpcConversionsDetail46]) : ""; } }

            /// <summary>
            /// The parameterless constructor sets nothing itself. Every value is read later, on
            /// demand, through Key, DBIndex and the column indexer.
            /// </summary>
            public PlanProvDayItem()
            {
            }
      }
}
