/*
 * Turns one data record into the display strings for one grid row: account, device, day, province,
 * region, ad group, base metrics and conversion metrics. The row's identity comes from the
 * platform, the account and the four parts of Key. Every other value is read through the row
 * indexer by column. Numbers pass through DisplayHelper as counts, decimals or percentages. Most
 * conversion counts show only when platid is 0, and the kfconv cost columns fall back to the base
 * cost when their own value formats to an empty string.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using System;
using EPlatform = QuaveNor.EPlatform;
using GroupList = Prilarix.Data.V3.Huichuan.GroupList;

namespace Prilarix.HuiChuan.Client.Controls
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Key parts are used by position: Key[0] is the device code, Key[1] the day number, Key[2] the
    /// group id, and Key[3] appears only in GetKey.
    /// </summary>
    public class GroupProvDayItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the platform, the account id and all four Key parts with underscores, so two rows
        /// differing in any one of these six values get different keys.
        /// </summary>
        public override string GetKey()
		{
            return platid + "_" + accountid + "_" + (string)Key[0] + "_" + (string)Key[1] + "_" + (string)Key[2] + "_" + (string)Key[3];
        }

        /// <summary>
        /// Both the platform and the account id come from DBIndex rather than from Key, so rows
        /// from different accounts can share Key parts and still differ in GetKey.
        /// </summary>
        public int platid => DBIndex.Plat;

        public long accountid => DBIndex.ID;

        /// <summary>
        /// A missing account name shows as an empty cell instead of null.
        /// </summary>
        public string accountname => (string)this[Account.AccountName] ?? "";

        public string device
        {
            get
            {
                // Code 1 maps to the mobile label and 2 to the PC label; any other code, including
                // 0, falls through to the default label.
                switch ((int)Key[0])//device
                {
                    case 1:
                        return "移动设备";
                    case 2:
                        return "PC设备";
                    default:
                        return "当前不算";
                }
            }
        }

        public string day
        {
            get
            {
                // Key[1] holds a day number that DateTimeHelper turns into a date, and only the
                // date part is shown, as year-month-day.
                return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd");//day
            }
        }

        public string prov
        {
            get
            {
                // A RegionId of -2 marks the catch-all bucket, which gets a fixed label and skips
                // the lookup below.
                if ((long)this[GroupReportCityRegion.RegionId] == -2)
                {
                    return "其他";
                }

                // The province code is looked up against the platform value 10; an unknown code
                // gives an empty cell rather than an error.
                var region = RegionManager.GetRegion((EPlatform)10, (int)this[GroupReportCityRegion.Prov]);
                if (region == null)
                {
                    return "";
                }

                return region.Name;
            }
        }

        public string regionid
        {
            get
            {
                // A null RegionId shows as an empty cell; otherwise the number is shown as plain
                // text with no DisplayHelper formatting.
                var region = (int?)this[GroupReportCityRegion.RegionId];
                if (region == null)
                {
                    return "";
                }

                return region.ToString();
            }
        }

        /// <summary>
        /// The group id is read straight from Key[2], while the group name comes from the GroupList
        /// column and falls back to an empty string.
        /// </summary>
        public long groupid => (long)Key[2];

        public string groupname => (string)this[GroupList.GroupName] ?? "";

        #region baseReport

        /// <summary>
        /// The base metrics come from the province report columns; DisplayHelper.Long formats
        /// integer counts and DisplayHelper.Double formats money-style values such as cost, CPC and
        /// CPM.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[GroupReportProvRegion.Display]);

        public string click => DisplayHelper.Long((long?)this[GroupReportProvRegion.Click]);

        public string cost => DisplayHelper.Double((double?)this[GroupReportProvRegion.Cost]);

        /// <summary>
        /// CTR goes through DoublePercent, so it is shown as a percentage and not as a raw ratio.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[GroupReportProvRegion.CTR]);

        public string cpc => DisplayHelper.Double((double?)this[GroupReportProvRegion.CPC]);

        public string cpm => DisplayHelper.Double((double?)this[GroupReportProvRegion.CPM]);

        #endregion

        #region convert report

        /// <summary>
        /// The conversion metrics come from the conversion province report columns, which are
        /// separate from the base report columns above; conv, its cost and the dialogue, guest and
        /// fleave pairs are shown on every platform.
        /// </summary>
        public string conv => DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Conv]);

        public string convcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.ConvCost]);

        public string dialogue => DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Dialogue]);

        public string dialoguecost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.DialogueCost]);

        public string guest => DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Guest]);

        public string guestcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.GuestCost]);

        public string fleave => DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Fleave]);

        public string fleavecost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.FleaveCost]);

        /// <summary>
        /// ITR, WSR and CAR are ratios, shown through DoublePercent like CTR.
        /// </summary>
        public string itr => DisplayHelper.DoublePercent((double?)this[GroupReportConvertProvRegion.ITR]);

        public string wsr => DisplayHelper.DoublePercent((double?)this[GroupReportConvertProvRegion.WSR]);

        public string car => DisplayHelper.DoublePercent((double?)this[GroupReportConvertProvRegion.CAR]);

        /// <summary>
        /// Counts guarded by platid == 0 show as an empty string on any other platform, whatever
        /// the column holds; the cost beside each one is not guarded and is formatted on every
        /// platform.
        /// </summary>
        public string deepconv => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.DeepConv]) : "";

        public string deepconvcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.DeepConvCost]);

        public string invalidconv => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.InvalidConv]) : "";

        public string kfconv1 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv1]) : "";

        public string kfconv1cost
        {
            get
            {
                // If the kfconv1 cost formats to an empty string, the row's base cost is shown in
                // its place. For example, with no KfConv1Cost value and a base cost that formats
                // as 12.50, this cell also shows 12.50.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv1Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        public string kfconv2 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv2]) : "";

        public string kfconv2cost
        {
            get
            {
                // Uses the same fallback to the base cost as kfconv1cost, applied to the
                // KfConv2Cost column.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv2Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        public string kfconv3 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv3]) : "";

        public string kfconv3cost
        {
            get
            {
                // Uses the same empty-string fallback to the base cost, for KfConv3Cost.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv3Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        public string kfconv4 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv4]) : "";

        public string kfconv4cost
        {
            get
            {
                // Uses the same fallback for KfConv4Cost; only an exact empty string triggers it,
                // so a formatted zero is shown as it is.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv4Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        public string kfconv5 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv5]) : "";

        public string kfconv5cost
        {
            get
            {
                // Uses the same fallback to the base cost for KfConv5Cost.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv5Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        public string kfconv6 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.KfConv6]) : "";

        public string kfconv6cost
        {
            get
            {
                // Uses the same fallback to the base cost for KfConv6Cost, the last cost with this
                // rule; the wx, form and commerce costs below have no fallback.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.KfConv6Cost]);
                if (str.Equals(""))
                {
                    return cost;
                }

                return str;
            }
        }

        /// <summary>
        /// The wx-related counts (click, button click, copy, open, scan) follow the same platform
        /// guard, and each has an unguarded cost.
        /// </summary>
        public string clickwx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.ClickWx]) : "";

        public string clickwxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.ClickWxCost]);

        public string clickbtnwx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.ClickBtnWx]) : "";

        public string clickbtnwxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.ClickBtnWxCost]);

        public string copywx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.CopyWx]) : "";

        public string copywxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.CopyWxCost]);

        public string openwx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.OpenWx]) : "";

        public string openwxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.OpenWxCost]);

        public string scanwx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.ScanWx]) : "";

        public string scanwxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.ScanWxCost]);

        /// <summary>
        /// Submit, phone, download, register and login counts are guarded the same way; their costs
        /// are formatted on every platform.
        /// </summary>
        public string submit => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Submit]) : "";

        public string submitcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.SubmitCost]);

        public string phone => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Phone]) : "";

        public string phonecost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.PhoneCost]);

        public string download => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Download]) : "";

        public string downloadcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.DownloadCost]);

        public string register => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Register]) : "";

        public string registercost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.RegisterCost]);

        public string login => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Login]) : "";

        public string logincost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.LoginCost]);

        public string dialoguezx => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.DialogueZx]) : "";

        public string dialoguezxcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.DialogueZxCost]);

        public string cart => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Cart]) : "";

        public string cartcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.CartCost]);

        /// <summary>
        /// The property is named forder but reads the Order column; its cost pair is named
        /// ordercost.
        /// </summary>
        public string forder => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Order]) : "";

        public string ordercost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.OrderCost]);

        public string payment => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Payment]) : "";

        public string paymentcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.PaymentCost]);

        public string signup => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Signup]) : "";

        public string signupcost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.SignupCost]);

        public string activity => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.Activity]) : "";

        public string activitycost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.ActivityCost]);

        /// <summary>
        /// The tconv1 to tconv3 counts follow the same platform guard.
        /// </summary>
        public string tconv1 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.TConv1]) : "";

        public string tconv1cost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.TConv1Cost]);

        public string tconv2 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.TConv2]) : "";

        public string tconv2cost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.TConv2Cost]);

        public string tconv3 => platid == 0 ? DisplayHelper.Long((long?)this[GroupReportConvertProvRegion.TConv3]) : "";

        /// <summary>
        /// Like every other cost here, a missing value is passed to DisplayHelper.Double as a null
        /// double.
        /// </summary>
        public string tconv3cost => DisplayHelper.Double((double?)this[GroupReportConvertProvRegion.TConv3Cost]);

        #endregion
    }
}
