/*
 * Wraps one grid row of a per-group, per-city, per-day report and turns its raw values into
 * display strings for the grid's columns. The row's identity comes from a four-part Key (device
 * code, day number, group id and city code) plus the platform and account ids from DBIndex, and
 * GetKey joins all six into one string. Descriptive columns resolve codes through RegionManager
 * and DateTimeHelper. Metric columns read the row indexer with GroupReportCityRegion or
 * GroupReportConvertCityRegion fields and format the values with DisplayHelper. Most conversion
 * counts are shown only when platid equals EPlatform.BaiDu, and the kfconv cost columns fall back
 * to the plain cost text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;
using System.Windows.Resources;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    using static Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Each getter computes its text from Key and the row indexer every time it is read, and
    /// nothing is cached, so values follow whatever the base item currently holds. The getters use
    /// direct casts, so a stored value of a different boxed type throws InvalidCastException
    /// instead of showing a placeholder.
    /// </summary>
    public class GroupCityDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity from six parts separated by underscores: platid, accountid and
        /// the four Key entries in order. For example, plat 3, account 1001 and Key {"1", 19000,
        /// 42L, "110100"} give "3_1001_1_19000_42_110100". Key[0] and Key[3] must be strings or
        /// null. A null string concatenates as empty, and Convert.ToString on a null object also
        /// returns an empty string, so a missing part leaves two adjacent underscores instead of
        /// failing.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + "_" + accountid.ToString() + "_" + (string)Key[0] + "_" + Convert.ToString((object)Key[1]) + "_" + Convert.ToString((object)Key[2]) + "_" + (string)Key[3];
        }

        /// <summary>
        /// Platform id read from DBIndex. It is the first key segment and also decides whether the
        /// gated conversion counts further down are shown.
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account id read from DBIndex; it is the second GetKey segment.
        /// </summary>
        public long accountid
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
                // The cast requires the Account.AccountName value to be a string or null; null
                // shows MyEx.NullDataString.
                string o = (string)this[Account.AccountName];
                if (o != null) return o.ToString();
                return MyEx.NullDataString;
            }
        }

        public string device
        {
            get
            {
                // Key[0] holds the device code as text, and 0 is passed as the second argument to
                // MyConvert.ToInt. Codes 1 and 2 map to the mobile and PC labels. Every other
                // value, including 0, maps to the all-devices label, so an unknown code is
                // displayed as all devices.
                int d = MyConvert.ToInt((string)Key[0],0);
                if (d == 1)
                {
                    return "移动端";
                }
                else if (d == 2)
                {
                    return "PC端";
                }
                else
                {
                    return "全部";
                }
            }
        }

        public string day
        {
            get
            {
                // Key[1] must be a boxed int day number, because unboxing a long or a null throws.
                // DateTimeHelper turns it into a DateTime, and the format gives a four-digit year,
                // a two-digit month and a two-digit day separated by hyphens.
                return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd");
            }
        }

        public string prov
        {
            get
            {
                // A region id of -2 returns MyEx.CityOtherStatistic before any lookup. This check
                // unboxes to long, so the RegionId cell must hold a non-null long here, unlike in
                // the regionid getter, which accepts null.
                if ((long)this[GroupReportCityRegion.RegionId] == -2) return MyEx.CityOtherStatistic;
                // The province code comes from the row's Prov cell, not from Key, and must be a
                // boxed int.
                int p = (int)this[GroupReportCityRegion.Prov];
                // The lookup always uses EPlatform.HuiChuan, whatever platid is. A code with no
                // region shows MyEx.NullDataString.
                var reg = RegionManager.GetRegion(EPlatform.HuiChuan, p);
                if (reg == null) return MyEx.NullDataString;
                return reg.Name;
            }
        }

        public string city
        {
            get
            {
                // Same -2 check as in prov, so for such rows the province and city columns show
                // the same text.
                if ((long)this[GroupReportCityRegion.RegionId] == -2) return MyEx.CityOtherStatistic;
                // The city code comes from Key[3], the same string used as the last GetKey
                // segment, while the province code comes from the row.
                string c = (string)Key[3];
                if (c == null) return MyEx.NullDataString;
                // As in device, 0 is passed as the second argument to MyConvert.ToInt before the
                // region lookup.
                int cn = MyConvert.ToInt(c, 0);
                var reg = RegionManager.GetRegion(EPlatform.HuiChuan, cn);
                if (reg == null) return MyEx.NullDataString;
                return reg.Name;
            }
        }

        public string regionid
        {
            get
            {
                // Reads RegionId as a nullable long, so a missing value shows MyEx.NullDataString
                // instead of throwing. Otherwise the number prints in plain decimal form, so -2
                // prints as "-2".
                long? regionid = (long?)this[GroupReportCityRegion.RegionId];
                if (regionid == null) return MyEx.NullDataString;
                return regionid.ToString();
            }
        }

        public long groupid
        {
            get
            {
                // Key[2] must be a boxed long, because an int or a null throws on unboxing. The
                // same value is the fourth GetKey segment.
                return (long)Key[2];
            }
        }

        public string groupname
        {
            get
            {
                // Group name from GroupList.GroupName, with the same string cast and null fallback
                // as accountname.
                string o = (string)this[GroupList.GroupName];
                if (o != null) return o.ToString();
                return MyEx.NullDataString;
            }
        }

        public string display
        {
            get
            {
                // Display, click, cost, CTR, CPC and CPM read GroupReportCityRegion fields. Counts
                // go through DisplayHelper.Long, amounts through DisplayHelper.Double and rates
                // through DisplayHelper.DoublePercent. Each value is cast to a nullable type, so
                // an empty cell reaches the helper as null instead of throwing.
                return DisplayHelper.Long((long?)this[GroupReportCityRegion.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportCityRegion.Click]);
            }
        }

        public string cost
        {
            get
            {
                // This text is also the fallback for the six kfconv cost columns further down, so
                // changing its formatting changes those columns too.
                return DisplayHelper.Double((double?)this[GroupReportCityRegion.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // The percentage formatting is done by DoublePercent, not here; the raw CTR value
                // is passed through unchanged.
                return DisplayHelper.DoublePercent((double?)this[GroupReportCityRegion.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportCityRegion.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportCityRegion.CPM]);
            }
        }

        public string conv
        {
            get
            {
                // From here on the metrics read GroupReportConvertCityRegion fields instead of
                // GroupReportCityRegion. The first conversion columns (conv, dialogue, guest,
                // fleave, their costs, and the ITR, WSR and CAR rates) are shown for every
                // platform.
                return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.ConvCost]);
            }
        }

        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Dialogue]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.DialogueCost]);
            }
        }

        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Guest]);
            }
        }

        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.GuestCost]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Fleave]);
            }
        }

        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.FleaveCost]);
            }
        }

        public string itr
        {
            get
            {
                // ITR, WSR and CAR are rates and use DoublePercent, like ctr.
                return DisplayHelper.DoublePercent((double?)this[GroupReportConvertCityRegion.ITR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[GroupReportConvertCityRegion.WSR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[GroupReportConvertCityRegion.CAR]);
            }
        }

        public string deepconv
        {
            get
            {
                // Shown only when platid equals EPlatform.BaiDu. For any other platform the column
                // shows MyEx.NullDataString without reading the row. The same gate is repeated on
                // each count from invalidconv through tconv3.
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.DeepConv]);
                }
                return MyEx.NullDataString;
            }
        }

        public string deepconvcost
        {
            get
            {
                // Unlike deepconv, this cost has no platform gate, so it is formatted for every
                // platid.
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.DeepConvCost]);
            }
        }

        public string invalidconv
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.InvalidConv]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv1
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv1]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv1cost
        {
            get
            {
                // Formats KfConv1Cost and compares the result with MyEx.NullDataString; when they
                // match, the plain cost text is returned instead. So for a non-BaiDu row, kfconv1
                // shows the placeholder while this column can still show the row's cost.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv1Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string kfconv2
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv2]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv2cost
        {
            get
            {
                // The fallback uses ordinal string Equals, so only an exact match with
                // MyEx.NullDataString swaps in the cost text.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv2Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string kfconv3
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv3]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv3cost
        {
            get
            {
                // KfConv3Cost uses the same fallback, so all six kfconv cost columns can show the
                // same cost text for one row.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv3Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string kfconv4
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv4]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv4cost
        {
            get
            {
                // Same fallback to cost, applied to KfConv4Cost.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv4Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string kfconv5
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv5]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv5cost
        {
            get
            {
                // Same fallback to cost, applied to KfConv5Cost.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv5Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string kfconv6
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.KfConv6]);
                }
                return MyEx.NullDataString;
            }
        }

        public string kfconv6cost
        {
            get
            {
                // Same fallback to cost, applied to KfConv6Cost. It is the last column with a
                // fallback; the cost columns after it show only their own field.
                var str = DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.KfConv6Cost]);
                if (str.Equals(MyEx.NullDataString))
                    return cost;
                else
                    return str;
            }
        }

        public string clickwx
        {
            get
            {
                // The wx counts (clickwx, clickbtnwx, copywx, openwx and scanwx) use the BaiDu
                // gate. Each of their cost columns reads its own field, with no gate and no
                // fallback to cost.
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.ClickWx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string clickwxcost
        {
            get
            {
                // No fallback here: a missing ClickWxCost shows whatever DisplayHelper.Double
                // returns for null.
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.ClickBtnWx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.CopyWx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.OpenWx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.OpenWxCost]);
            }
        }

        public string scanwx
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.ScanWx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.ScanWxCost]);
            }
        }

        public string submit
        {
            get
            {
                // The counts from submit through activity use the same BaiDu gate, and each has an
                // ungated cost column read from its own field.
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Submit]);
                }
                return MyEx.NullDataString;
            }
        }

        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.SubmitCost]);
            }
        }

        public string phone
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Phone]);
                }
                return MyEx.NullDataString;
            }
        }

        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.PhoneCost]);
            }
        }

        public string download
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Download]);
                }
                return MyEx.NullDataString;
            }
        }

        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    // Register and login follow the same pattern of a gated count and an ungated
                    // cost.
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Register]);
                }
                return MyEx.NullDataString;
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Login]);
                }
                return MyEx.NullDataString;
            }
        }

        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.LoginCost]);
            }
        }

        public string dialoguezx
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    // Shown only for BaiDu rows, like the other counts from invalidconv onward.
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.DialogueZx]);
                }
                return MyEx.NullDataString;
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.DialogueZxCost]);
            }
        }

        public string cart
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Cart]);
                }
                return MyEx.NullDataString;
            }
        }

        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.CartCost]);
            }
        }

        public string forder
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    // Reads the Order field; the property is named forder, while its cost column
                    // is ordercost.
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Order]);
                }
                return MyEx.NullDataString;
            }
        }

        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.OrderCost]);
            }
        }

        public string payment
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Payment]);
                }
                return MyEx.NullDataString;
            }
        }

        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Signup]);
                }
                return MyEx.NullDataString;
            }
        }

        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.Activity]);
                }
                return MyEx.NullDataString;
            }
        }

        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.ActivityCost]);
            }
        }

        public string tconv1
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    // tconv1 to tconv3 repeat the gate, and their cost columns are ungated, like
                    // the wx costs.
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.TConv1]);
                }
                return MyEx.NullDataString;
            }
        }

        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.TConv2]);
                }
                return MyEx.NullDataString;
            }
        }

        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                if (platid == (int)EPlatform.BaiDu)
                {
                    return DisplayHelper.Long((long?)this[GroupReportConvertCityRegion.TConv3]);
                }
                return MyEx.NullDataString;
            }
        }

        public string tconv3cost
        {
            get
            {
                // Last column of the row; like every getter here, it is read again each time the
                // grid asks for the value.
                return DisplayHelper.Double((double?)this[GroupReportConvertCityRegion.TConv3Cost]);
            }
        }
    }
}
