/*
 * Turns one row of a per-account, per-city report into display strings for a grid. Each public
 * property reads one value, either from a named column through the base indexer or from the row
 * key, and formats it as text, with "-" shown where a value, name or region cannot be resolved.
 * The row key holds three parts. The first is read as a device code and the second as a city
 * region id. GetKey joins all three with the platform and account ids from DBIndex. The day text
 * comes from a static delegate on RegionReport_AccountCityStatic rather than from the row, so that
 * delegate must be assigned before the grid reads it. OCPC columns are filled only when the
 * platform id is 0.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.ExControl;
    using QuaveNor;
    using QuaveNor.Model;
    using System;
using EPlatform = QuaveNor.EPlatform;

    /// <summary>
    /// Relies on ExGridDataItem for row storage: base[...] reads a named column and base.Key holds
    /// the key parts. No fields are declared here, and every property recomputes its text on each
    /// read. Adding a column therefore means adding one getter that reads the field and passes it
    /// through the matching DisplayHelper formatter.
    /// </summary>
    public class AccountCityStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining five parts with "|" in a fixed order: platform id,
        /// account id, then key parts 0, 1 and 2. For example, platform 0, account 42 and key parts
        /// k0, k1, k2 give "0|42|k0|k1|k2". Because the platform and account ids lead the string,
        /// rows with the same device and region under different accounts still get distinct keys.
        /// </summary>
        public override string GetKey()
        {
            // String concatenation treats a null part as empty, so a missing first key part gives
            // "0|42||k1|k2". The separator count stays at four either way, and the position of
            // each part is kept.
            return this.platid.ToString() + "|" + this.accountid.ToString() + "|" + ((string)base.Key[0]) + "|" + ((string)base.Key[1]) + "|" + ((string)base.Key[2]);
        }

        /// <summary>
        /// Platform id taken from DBIndex.RealPlat. It is the first segment of GetKey and the
        /// switch for every OCPC column below, which reads its value only when this is 0.
        /// </summary>
        public int platid
        {
            get
            {
                return this.DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// Account id taken from DBIndex.ID. It forms the second segment of GetKey, so changing its
        /// source changes every row key.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // An absent value casts to null here, and the getter then falls through to the "-"
                // placeholder used by the other text columns.
                string str = (string)base[Prilarix.Data.V3.Sem.Account.AccountName];
                if (str != null)
                {
                    return str;
                }
                return "-";
            }
        }

        public string device
        {
            get
            {
                // Key part 0 is parsed as the device code, with 0 passed as the fallback. For
                // example, "2" gives 2 and selects the mobile label.
                int num = MyConvert.ToInt((string)base.Key[0], 0);
                // Code 1 maps to the computer label and code 2 to the mobile label. Any other
                // number, including the fallback 0, shows the all-devices label.
                if (num == 1)
                {
                    return "计算机设备";
                }
                if (num == 2)
                {
                    return "移动设备";
                }
                return "全部设备";
            }
        }

        /// <summary>
        /// Not stored per row. The static DayProvider delegate is invoked on every read, so each
        /// row shows whatever the delegate returns at that moment. If the delegate is null, Invoke
        /// throws a NullReferenceException.
        /// </summary>
        public string day
        {
            get
            {
                return RegionReport_AccountCityStatic.DayProvider.Invoke();
            }
        }

        public string prov
        {
            get
            {
                // Province region id read from a row column. The city id, by contrast, comes from
                // the key. A null id short-circuits to "-" without a region lookup.
                int? nullable = (int?)base[Prilarix.Data.V3.Sem.AccountReportCityRegionStatis.Prov];
                if (!nullable.HasValue)
                {
                    return "-";
                }
                // Resolves the id against the BaiduSem region table. An id with no region comes
                // back null and is shown as "-", so unknown ids never surface as numbers.
                RegionItem region = RegionManager.GetRegion(EPlatform.BaiduSem, nullable);
                if (region == null)
                {
                    return "-";
                }
                return region.Name;
            }
        }

        public string city
        {
            get
            {
                // City region id taken from key part 1 rather than from a column. It then goes
                // through the same null check and BaiduSem region lookup as the province.
                int? nullable = (int?)base.Key[1];
                if (!nullable.HasValue)
                {
                    return "-";
                }
                // Shares the province lookup. An id that is present but has no region still yields
                // "-".
                RegionItem region = RegionManager.GetRegion(EPlatform.BaiduSem, nullable);
                if (region == null)
                {
                    return "-";
                }
                return region.Name;
            }
        }

        public string display
        {
            get
            {
                // Base report metrics. Counts such as impressions and clicks go through
                // DisplayHelper.Long, while money and averages go through DisplayHelper.Double. A
                // missing column arrives as a null nullable and is formatted by the helper.
                return DisplayHelper.Long((long?)base[Sem.AccountReportCityRegionStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportCityRegionStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // Cost is formatted with DisplayHelper.Double. Its text is also reused as the
                // fallback by the six kfconv cost columns below.
                return DisplayHelper.Double((double?)base[Sem.AccountReportCityRegionStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // The click-through rate is the only column that uses DisplayHelper.DoublePercent.
                // Every other ratio or average here uses plain DisplayHelper.Double.
                return DisplayHelper.DoublePercent((double?)base[Sem.AccountReportCityRegionStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                // CPC and CPM are read as stored values and not derived from cost and clicks.
                // Editing cost therefore does not change them here.
                return DisplayHelper.Double((double?)base[Sem.AccountReportCityRegionStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportCityRegionStatis.CPM]);
            }
        }

        public string conv
        {
            get
            {
                // Conversion metrics come from the separate AccountReportConvertCityRegionStatis
                // field set but are read through the same indexer. One row thus carries both base
                // and conversion columns. From here on each measure is a pair: a count through
                // DisplayHelper.Long and a cost through DisplayHelper.Double.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Conv]);
            }
        }

        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Dialogue]);
            }
        }

        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Guest]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Fleave]);
            }
        }

        public string convcost
        {
            get
            {
                // Conversion cost, like the other cost columns outside the kfconv group, is shown
                // as formatted with no fallback to the cost column.
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ConvCost]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.DialogueCost]);
            }
        }

        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.GuestCost]);
            }
        }

        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.FleaveCost]);
            }
        }

        public string itr
        {
            get
            {
                // ITR, CAR and WSR are stored ratios formatted with DisplayHelper.Double, not with
                // the percent formatter used for the click-through rate.
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ITR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.CAR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.WSR]);
            }
        }

        public string deepconv
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.DeepConv]);
            }
        }

        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.DeepConvCost]);
            }
        }

        public string invalidconv
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.InvalidConv]);
            }
        }

        public string kfconv1
        {
            get
            {
                // The first of six kfconv count and cost pairs. The counts are plain
                // DisplayHelper.Long values.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv1]);
            }
        }

        public string kfconv1cost
        {
            get
            {
                // Unlike the other cost columns, this one falls back to the row's cost column.
                // When the formatted KfConv1Cost text is exactly "-", the cost property's text is
                // returned instead. For example, a row with no KfConv1Cost value and a cost shown
                // as "12.50" displays "12.50" here.
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv1Cost]);
                // The test is on the formatted text, not on the raw nullable. The fallback
                // therefore fires only when DisplayHelper.Double produces exactly "-", and any
                // other output is shown unchanged.
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string kfconv2
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv2]);
            }
        }

        public string kfconv2cost
        {
            get
            {
                // Same fallback as KfConv1Cost: a "-" from the formatter is replaced by the cost
                // column's text.
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv2Cost]);
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string kfconv3
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv3]);
            }
        }

        public string kfconv3cost
        {
            get
            {
                // Same fallback to the cost column when the KfConv3Cost text is "-".
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv3Cost]);
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string kfconv4
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv4]);
            }
        }

        public string kfconv4cost
        {
            get
            {
                // Same fallback to the cost column when the KfConv4Cost text is "-".
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv4Cost]);
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string kfconv5
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv5]);
            }
        }

        public string kfconv5cost
        {
            get
            {
                // Same fallback to the cost column when the KfConv5Cost text is "-".
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv5Cost]);
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string kfconv6
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.KfConv6]);
            }
        }

        public string kfconv6cost
        {
            get
            {
                // Same fallback to the cost column when the KfConv6Cost text is "-". This ends the
                // kfconv group.
                string str = DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.KfConv6Cost]);
                if (str.Equals("-"))
                {
                    return this.cost;
                }
                return str;
            }
        }

        public string clickwx
        {
            get
            {
                // The following count and cost pairs return the formatter output directly, without
                // the cost fallback of the kfconv group.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.ClickWx]);
            }
        }

        public string clickwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.ClickBtnWx]);
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.CopyWx]);
            }
        }

        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OpenWx]);
            }
        }

        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.OpenWxCost]);
            }
        }

        public string scanwx
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.ScanWx]);
            }
        }

        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ScanWxCost]);
            }
        }

        public string submit
        {
            get
            {
                // Submission count, followed by its cost. Both are read from conversion columns
                // and formatted like the pairs above.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Submit]);
            }
        }

        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.SubmitCost]);
            }
        }

        public string phone
        {
            get
            {
                // Phone count and cost, read and formatted in the same count and cost pattern.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Phone]);
            }
        }

        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.PhoneCost]);
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Download]);
            }
        }

        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Register]);
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Login]);
            }
        }

        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.LoginCost]);
            }
        }

        public string dialoguezx
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.DialogueZx]);
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.DialogueZxCost]);
            }
        }

        public string cart
        {
            get
            {
                // Cart count and cost, read in the same count and cost pattern.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Cart]);
            }
        }

        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.CartCost]);
            }
        }

        public string forder
        {
            get
            {
                // The property is named forder but reads the Order column. A grid binding by name
                // must use forder.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Order]);
            }
        }

        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.OrderCost]);
            }
        }

        public string payment
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Payment]);
            }
        }

        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Signup]);
            }
        }

        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                // Activity count and cost, read in the same count and cost pattern.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.Activity]);
            }
        }

        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.ActivityCost]);
            }
        }

        public string tconv1
        {
            get
            {
                // The tconv pairs follow the same count and cost pattern, and their cost columns
                // show "-" as formatted rather than falling back to the cost column.
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.TConv1]);
            }
        }

        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.TConv2]);
            }
        }

        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.TConv3]);
            }
        }

        public string tconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.TConv3Cost]);
            }
        }

        public string ocpcconversionsdetail1
        {
            get
            {
                // OCPC columns are read only when the platform id is 0. For any other platform,
                // for example 1, "-" is returned without touching the column. Every getter below
                // repeats this test.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail1]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (this.platid == 0)
                {
                    // OCPC cost columns use the same platform test but format with
                    // DisplayHelper.Double rather than Long.
                    return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail19Cost]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail17Cost]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail3Cost]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail19
        {
            get
            {
                if (this.platid == 0)
                {
                    // OCPC count under the same platform-0 rule, formatted with
                    // DisplayHelper.Long.
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail19]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail17]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail18]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail43]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail51]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail5]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail16]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (this.platid == 0)
                {
                    // OCPC count under the same platform-0 rule. The detail numbers in these names
                    // follow no order in this class.
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail3]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail2]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail30]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail35]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail32]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail7]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail10]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail20]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail6]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail50]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail41]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail42]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail8]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail31]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail33]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail12]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail34]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail36]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail40]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail15]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail9]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail14]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail27]);
                }
                return "-";
            }
        }

        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    // Landing-page OCPC count, gated on platform 0 like the numbered detail
                    // columns.
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcLandingPageConversionsDetail99]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail4]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail25]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail26]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail52]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail28]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail49]);
                }
                return "-";
            }
        }

        public string ocpcappconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    // App OCPC count, gated on platform 0 and formatted with DisplayHelper.Long.
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcAppConversionsDetail99]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail57]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail61]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail67]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail68]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail78]);
                }
                return "-";
            }
        }

        public string ocpcconversionsdetail46
        {
            get
            {
                if (this.platid == 0)
                {
                    // The last OCPC count. It keeps the same platform-0 test and "-" fallback as
                    // the rest of the group.
                    return DisplayHelper.Long((long?)base[Sem.AccountReportConvertCityRegionStatis.OcpcConversionsDetail46]);
                }
                return "-";
            }
        }

        /// <summary>
        /// Parameterless and sets nothing. Every value is read from the base row and DBIndex at the
        /// moment a property is accessed.
        /// </summary>
        public AccountCityStaticItem()
        {
        }
    }
}
