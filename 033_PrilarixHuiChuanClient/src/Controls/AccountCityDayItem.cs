/*
 * Turns one row of an account's daily per-city report into display strings for a grid. Each public
 * property reads a raw value from the item's indexer, using the column descriptors of the
 * city-region traffic and conversion report tables, or reads the Key parts and DBIndex. It then
 * formats that value through DisplayHelper, a date helper or a region lookup. Values that are
 * missing or cannot be matched show as "--". Most conversion counts appear only when the platform
 * index is 0. The numbered kf cost columns fall back to the total cost text when their own value
 * yields "--".
 */
using System;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls
{
    using Common = Prilarix.Common;

    /// <summary>
    /// Grid row for one account, device, day and city combination. Platform and account come from
    /// DBIndex. The four Key parts hold, in order, the device code, the day number, a part read
    /// only by GetKey, and the city code.
    /// </summary>
    public class AccountCityDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining platform, account and all four Key parts with
        /// underscores, so rows that differ only in device, day or city still get distinct keys.
        /// For example, platform 0, account 123 and parts "1", "d", "x", "c" give "0_123_1_d_x_c".
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + (string)this.Key[0] + "_" + (string)this.Key[1] + "_" + (string)this.Key[2] + "_" + (string)this.Key[3];
        }
        /// <summary>
        /// Platform index taken from DBIndex. The conversion count getters further down compare it
        /// with 0 to decide between showing a number and showing "--".
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account id from DBIndex; together with platid it forms the first two segments of the row
        /// key.
        /// </summary>
        public Int64 accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // Reads the account name column; any non-null value is shown through ToString, and
                // a missing one as "--".
                object r = this[Account.AccountName];
                if (r != null) return r.ToString();
                return "--";
            }
        }

        public string device
        {
            get
            {
                // Key[0] is parsed as an integer with 0 as the fallback, so an unparseable code
                // lands in the final "--" branch just like any code other than 1 or 2.
                int i = Common.MyConvert.ToInt((string)this.Key[0], 0);
                if (i == 1)
                {
                    return "全部";
                }
                else if (i == 2)
                {
                    return "移动";
                }
                return "--";
            }
        }

        public string day
        {
            get
            {
                // Key[1] holds a day number that DateTimeHelper turns into a date. The yyyy-MM-dd
                // pattern gives zero-padded fixed-width text, so text order matches date order.
                return Common.DateTimeHelper.GetDateTimeByDay((int)this.Key[1]).ToString("yyyy-MM-dd");
            }
        }

        public string prov
        {
            get
            {
                // A region id of -2 is checked before any lookup and returns a fixed label, so the
                // province column is never parsed for such rows.
                if ((long)this[AccountReportCityRegion.RegionId] == -2)
                {
                    return "其它";
                }
                // The province column is read as text. An unparseable value becomes 0, which is
                // then passed to the lookup like any other id.
                int prov = Common.MyConvert.ToInt((string)this[AccountReportCityRegion.Prov], 0);
                // Names are resolved through the region table for the Xiaolu platform whatever
                // platid is, so a row from any platform uses the same name table.
                var r = SDK.RegionManager.GetRegion(Common.EPlatform.Xiaolu, prov);
                // An id that the region table does not return a region for shows as "--" rather
                // than throwing.
                if (r == null) return "--";
                return r.Name;
            }
        }

        public string city
        {
            get
            {
                // Same -2 rule as prov, so a row with that region id shows the same fixed label in
                // both the province and city columns.
                if ((long)this[AccountReportCityRegion.RegionId] == -2)
                {
                    return "其它";
                }
                // The city id comes from Key[3], not from a data column. A null key value is
                // caught here, before the string cast and the parse, and shows as "--".
                if (this.Key[3].Value == null) return "--";
                int city = Common.MyConvert.ToInt((string)this.Key[3], 0);
                var r = SDK.RegionManager.GetRegion(Common.EPlatform.Xiaolu, city);
                if (r == null) return "--";
                // A known city id returns its region name. Each read of this property calls
                // RegionManager.GetRegion again, because nothing is stored on the item.
                return r.Name;
            }
        }

        public string regionid
        {
            get
            {
                // Returns the region id as text, or "--" when the column holds no value.
                int? id = (int?)this[AccountReportCityRegion.RegionId];
                if (id == null) return "--";
                return id.ToString();
            }
        }

        public string display
        {
            get
            {
                // Traffic metrics come from the city-region report columns. DisplayHelper.Long and
                // DisplayHelper.Double turn the nullable counts and amounts into display text.
                return DisplayHelper.Long((long?)this[AccountReportCityRegion.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportCityRegion.Click]);
            }
        }

        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportCityRegion.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // Click-through rate is rendered with DisplayHelper.DoublePercent rather than
                // Double, as are itr, wsr and car further down.
                return DisplayHelper.DoublePercent((double?)this[AccountReportCityRegion.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportCityRegion.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportCityRegion.CPM]);
            }
        }

        public string conv
        {
            get
            {
                // Conversion metrics come from the conversion city-region report columns. conv,
                // dialogue, guest and fleave, and their costs, are shown for every platform,
                // unlike the counts gated on platid from deepconv onward.
                return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                // Cost per conversion is read as a stored column value, not derived here from cost
                // and conv.
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ConvCost]);
            }
        }

        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Dialogue]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DialogueCost]);
            }
        }

        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Guest]);
            }
        }

        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.GuestCost]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Fleave]);
            }
        }

        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.FleaveCost]);
            }
        }

        public string itr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReportConvertCityRegion.ITR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReportConvertCityRegion.WSR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[AccountReportConvertCityRegion.CAR]);
            }
        }

        public string deepconv
        {
            get
            {
                // Only platform index 0 shows this count; any other platform gets "--" without the
                // column being read. The same gate guards each count getter from here to the end.
                // The paired cost getters are not gated and read their column for any platform.
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.DeepConv]);
                }
                return "--";
            }
        }

        public string deepconvcost
        {
            get
            {
                // Not gated on platid, so a non-zero platform can show a cost beside a "--" count.
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DeepConvCost]);
            }
        }

        public string invalidconv
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.InvalidConv]);
                }
                return "--";
            }
        }
        public string kfconv1
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv1]);
                }
                return "--";
            }
        }

        public string kfconv1cost
        {
            get
            {
                // The cost column is formatted first so that its text can be compared with the
                // placeholder.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv1Cost]);
                // When the helper yields "--" for this cost, the result of the cost getter is
                // returned instead. For example, with no KfConv1Cost value, this column shows the
                // same text as the total cost column.
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }

        public string kfconv2
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv2]);
                }
                return "--";
            }
        }

        public string kfconv2cost
        {
            get
            {
                // Same fallback to the total cost text as kfconv1cost.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv2Cost]);
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }
        public string kfconv3
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv3]);
                }
                return "--";
            }
        }

        public string kfconv3cost
        {
            get
            {
                // Same fallback to the total cost text as kfconv1cost.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv3Cost]);
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }

        public string kfconv4
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv4]);
                }
                return "--";
            }
        }

        public string kfconv4cost
        {
            get
            {
                // Same fallback to the total cost text as kfconv1cost.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv4Cost]);
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }

        public string kfconv5
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv5]);
                }
                return "--";
            }
        }

        public string kfconv5cost
        {
            get
            {
                // Same fallback to the total cost text as kfconv1cost.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv5Cost]);
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }

        public string kfconv6
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv6]);
                }
                return "--";
            }
        }

        public string kfconv6cost
        {
            get
            {
                // Same fallback to the total cost text as kfconv1cost, which ends the numbered kf
                // group.
                string r = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv6Cost]);
                if (r.Equals("--")) return this.cost;
                return r;
            }
        }



        public string clickwx
        {
            get
            {
                // Each getter in the wx group pairs a platid-gated count with an ungated cost read
                // from its own column.
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ClickWx]);
                }
                return "--";
            }
        }

        public string clickwxcost
        {
            get
            {
                // No fallback here, so a missing value stays as the helper's own text instead of
                // switching to the total cost.
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ClickBtnWx]);
                }
                return "--";
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.CopyWx]);
                }
                return "--";
            }
        }

        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.OpenWx]);
                }
                return "--";
            }
        }

        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.OpenWxCost]);
            }
        }

        public string scanwx
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ScanWx]);
                }
                return "--";
            }
        }

        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ScanWxCost]);
            }
        }

        public string submit
        {
            get
            {
                if (platid == 0)
                {
                    // Submission count, shown only for platform index 0, like the wx counts above.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Submit]);
                }
                return "--";
            }
        }
        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.SubmitCost]);
            }
        }


        public string phone
        {
            get
            {
                if (platid == 0)
                {
                    // The phone, download, register and login counts follow the same gate; their
                    // cost getters read their columns for every platform.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Phone]);
                }
                return "--";
            }
        }

        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.PhoneCost]);
            }
        }

        public string download
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Download]);
                }
                return "--";
            }
        }

        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Register]);
                }
                return "--";
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Login]);
                }
                return "--";
            }
        }

        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.LoginCost]);
            }
        }

        public string dialoguezx
        {
            get
            {
                if (platid == 0)
                {
                    // Count read from the DialogueZx column, which is separate from the ungated
                    // Dialogue column read by dialogue.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.DialogueZx]);
                }
                return "--";
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DialogueZxCost]);
            }
        }

        public string cart
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Cart]);
                }
                return "--";
            }
        }

        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.CartCost]);
            }
        }

        public string forder
        {
            get
            {
                if (platid == 0)
                {
                    // The getter is named forder but reads the Order column; its cost partner is
                    // ordercost.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Order]);
                }
                return "--";
            }
        }

        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.OrderCost]);
            }
        }

        public string payment
        {
            get
            {
                if (platid == 0)
                {
                    // The payment, signup and activity counts keep the same platform gate, and
                    // each has an ungated cost getter.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Payment]);
                }
                return "--";
            }
        }

        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Signup]);
                }
                return "--";
            }
        }

        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Activity]);
                }
                return "--";
            }
        }

        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ActivityCost]);
            }
        }

        public string tconv1
        {
            get
            {
                if (platid == 0)
                {
                    // The numbered t conversions follow the same pattern: the count is shown only
                    // for platform 0, and the cost is shown for any platform.
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv1]);
                }
                return "--";
            }
        }

        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv2]);
                }
                return "--";
            }
        }

        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                if (platid == 0)
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv3]);
                }
                return "--";
            }
        }

        public string tconv3cost
        {
            get
            {
                // Unlike the kfconv cost getters, this cost has no fallback to the total cost, so
                // a missing value stays as the helper's own text.
                return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv3Cost]);
            }
        }
        
    }
}
