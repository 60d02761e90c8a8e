/*
 * Turns one hourly account report row into display strings for a grid. Each public property reads
 * a raw value from the item's indexer or its Key array, formats it with DisplayHelper and returns
 * text, recomputing it on every read. Row identity comes from DBIndex (platform and account id)
 * plus three Key entries, which GetKey joins into one string. Most cost properties fall back to
 * the total cost text when their own value formats to an empty string, and the ocpc-prefixed
 * properties return text only when the platform value is 0. The day is not stored on the row; it
 * is fetched from a static delegate on each read.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own, so all state lives in the base item's indexer, Key and
    /// DBIndex. Every property is a read-only getter that rebuilds its text on each access, and
    /// none of them writes back to the row.
    /// </summary>
    public class HourReportAccountStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the identity string by joining platform, account id, Key[0], Key[1] and Key[2]
        /// with '#'. For platform 0, account 123 and Key values "1", "10" and "x", the result is
        /// "0#123#1#10#x". A null Key entry concatenates as an empty segment, while a non-string
        /// entry makes the cast throw InvalidCastException. Rows that agree on all five parts
        /// produce the same key.
        /// </summary>
        public override string GetKey()
        {
            return platid + "#" + accountid + "#" + (string)Key[0] + "#" + (string)Key[1] + "#" + (string)Key[2];
        }

        /// <summary>
        /// Read from DBIndex.RealPlat on every access rather than cached. The value 0 is the one
        /// that makes the ocpc properties near the end return data, so changing how this is derived
        /// changes which of those columns are filled.
        /// </summary>
        public int platid
        {
            get
            {

                return DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// Second segment of GetKey. Like platid, it is read from DBIndex on every access rather
        /// than from the report values held by the indexer.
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
                // The indexer value is cast directly to string, so a stored non-string object
                // throws InvalidCastException here instead of being converted.
                string name = (string)this[Prilarix.Data.V3.Sem.Account.AccountName];
                // A missing name yields an empty string, so the grid gets a blank cell rather than
                // a null. Calling ToString on a string returns the same text.
                if (name != null)
                    return name.ToString();
                return "";
            }
        }

        public string device
        {
            get
            {
                // Key[0] holds the device code as text and is parsed with 0 passed as the second
                // argument. "1" gives the PC label, "2" gives the mobile label, and any other
                // parsed result falls to the all-devices label.
                int device = MyConvert.ToInt((string)Key[0], 0);
                switch (device)
                {
                    case 1:
                        return "PC设备";
                    case 2:
                        return "移动设备";
                    // Covers every code outside 1 and 2, so a new device code needs its own case
                    // here or it is shown as all devices.
                    default:
                        return "全部设备";
                }
            }
        }

        public string day
        {
            get
            {
                // The day comes from a static delegate rather than from the row, so every row
                // shows whatever the delegate returns at the moment the grid reads it. If GetDay
                // is null, Invoke throws NullReferenceException.
                return HourReport_AccountStatic.GetDay.Invoke();
            }
        }

        public string hour
        {
            get
            {
                // Key[1] is returned as stored. Calling ToString on it throws
                // NullReferenceException when the entry is null, unlike GetKey, which tolerates a
                // null entry in the same position.
                return ((string)Key[1]).ToString();
            }
        }

        public string display
        {
            get
            {
                // Counts are unboxed as long?, so the indexer must hold a boxed long or null. A
                // boxed int or any other numeric type throws InvalidCastException before
                // DisplayHelper is reached.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                // Read from its own stored column. This class never divides click by display, so
                // ctr below reflects only the stored CTR value.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // Amounts are unboxed as double?, so a boxed float or decimal throws. This text is
                // also the fallback for each cost property outside the ocpc group, so changing its
                // formatting changes all of those columns whenever they fall back.
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // Uses DoublePercent rather than Double, the only percent formatting in this
                // class. The value is taken as stored, not derived from click and display here.
                return DisplayHelper.DoublePercent((double?)this[AccountReportConvertHourStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                // Taken as a stored double, not computed from cost and click in this class, so it
                // can disagree with those two columns if the source data does.
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                // Same double? unboxing rule as cost. The value is read directly and not computed
                // from cost and display here.
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.CPM]);
            }
        }

        public string itr
        {
            get
            {
                // Formatted with plain Double like cpc, not with the percent formatter used by
                // ctr.
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ITR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.CAR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.WSR]);
            }
        }

        public string conv
        {
            get
            {
                // Count columns like this one unbox as long? and use Long formatting. Each paired
                // cost column unboxes as double? and uses Double, so the two stored columns must
                // hold different boxed types.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                // Only an exactly empty formatted ConvCost triggers the fallback. For example,
                // with no ConvCost and a Cost that formats to "12.50", this column shows "12.50",
                // which is the row's total spend and not a per-conversion figure.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ConvCost]);
                // Equals is called on the returned string, so a null result from
                // DisplayHelper.Double would throw NullReferenceException here instead of falling
                // back.
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string dialogue
        {
            get
            {
                // Kept separate from dialoguezx further down. Each reads its own stored column,
                // and neither is derived from the other.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Dialogue]);
            }
        }

        public string dialoguecost
        {
            get
            {
                // If Cost also formats to an empty string, the fallback returns that empty text,
                // so the cell stays blank.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.DialogueCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string guest
        {
            get
            {
                // A count unboxed as long?. No rate or cost is computed from it in this class,
                // because guestcost reads its own stored column.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Guest]);
            }
        }

        public string guestcost
        {
            get
            {
                // The cost getter runs again for each fallback, so a row whose cost columns all
                // fall back formats Cost once per column read.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.GuestCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Fleave]);
            }
        }

        public string fleavecost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.FleaveCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string deepconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.DeepConv]);
            }
        }

        public string deepconvcost
        {
            get
            {
                // Follows the convcost pattern. A new cost column added alongside these needs the
                // same empty-string check to show total cost when its own value is empty.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.DeepConvCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string invalidconv
        {
            get
            {
                // Has no paired cost property in this class, unlike the conversion counts around
                // it, so no fallback ever applies to this column.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.InvalidConv]);
            }
        }

        public string kfconv1
        {
            get
            {
                // kfconv1 through kfconv6 each pair a Long count with a Double cost that falls
                // back to cost. The six pairs read separate stored columns and are never summed
                // here.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv1]);
            }
        }

        public string kfconv1cost
        {
            get
            {
                // The fallback compares against the empty string only, so a KfConv1Cost of zero
                // that formats to non-empty text is shown as is and does not fall back.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv1Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string kfconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv2]);
            }
        }

        public string kfconv2cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv2Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string kfconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv3]);
            }
        }

        public string kfconv3cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv3Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string kfconv4
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv4]);
            }
        }

        public string kfconv4cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv4Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string kfconv5
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv5]);
            }
        }

        public string kfconv5cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv5Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string kfconv6
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.KfConv6]);
            }
        }

        public string kfconv6cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.KfConv6Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string clickwx
        {
            get
            {
                // clickwx, clickbtnwx, copywx, openwx and scanwx are five independent counts. This
                // class does not combine them, and each has its own cost column with the cost
                // fallback.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.ClickWx]);
            }
        }

        public string clickwxcost
        {
            get
            {
                // The fallback uses the row's total cost, not the cost of clickwx's own value, so
                // an empty ClickWxCost shows the same text as the cost column.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ClickWxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string clickbtnwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.ClickBtnWx]);
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ClickBtnWxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string copywx
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.CopyWx]);
            }
        }

        public string copywxcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.CopyWxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string openwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OpenWx]);
            }
        }

        public string openwxcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.OpenWxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string scanwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.ScanWx]);
            }
        }

        public string scanwxcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ScanWxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Submit]);
            }
        }

        public string submitcost
        {
            get
            {
                // Each cost getter reads only its own column and, on empty text, the shared cost.
                // No cost property depends on another conversion's value, so they can be reordered
                // freely.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.SubmitCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string phone
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Phone]);
            }
        }

        public string phonecost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.PhoneCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Download]);
            }
        }

        public string downloadcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.DownloadCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Register]);
            }
        }

        public string registercost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.RegisterCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string login
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Login]);
            }
        }

        public string logincost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.LoginCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string dialoguezx
        {
            get
            {
                // Read from DialogueZx, a column distinct from the Dialogue column read by
                // dialogue above.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.DialogueZx]);
            }
        }

        public string dialoguezxcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.DialogueZxCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string cart
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Cart]);
            }
        }

        public string cartcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.CartCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string order
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Order]);
            }
        }

        public string ordercost
        {
            get
            {
                // Read independently of cart and payment. ordercost is not computed from those
                // counts, and on empty text it shows total cost rather than anything
                // order-specific.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.OrderCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string payment
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Payment]);
            }
        }

        public string paymentcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.PaymentCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string signup
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Signup]);
            }
        }

        public string signupcost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.SignupCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string activity
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.Activity]);
            }
        }

        public string activitycost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.ActivityCost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string tconv1
        {
            get
            {
                // tconv1 to tconv3 follow the same count-and-cost pattern. Their cost getters fall
                // back to the row's total cost, not to the matching count.
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.TConv1]);
            }
        }

        public string tconv1cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.TConv1Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string tconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.TConv2]);
            }
        }

        public string tconv2cost
        {
            get
            {
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.TConv2Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string tconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.TConv3]);
            }
        }

        public string tconv3cost
        {
            get
            {
                // Last property with the cost fallback. The ocpc group after it returns empty text
                // without any fallback.
                string value = DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.TConv3Cost]);
                if (value.Equals(""))
                    return cost;
                return value;
            }
        }

        public string ocpcconversionsdetail1
        {
            get
            {
                // The platform check runs before the indexer is read, so for any platform other
                // than 0 this column is never touched and an empty string comes back. With platid
                // 1 and a stored value of 5 the cell is blank; with platid 0 it shows 5 formatted
                // by Long.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail1]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail19cost
        {
            get
            {
                // Unlike the cost columns above, an empty result here does not fall back to cost.
                // Platforms other than 0 get an empty string without the indexer being read.
                if (platid == 0)
                    return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.OcpcConversionsDetail19Cost]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                // Only the 19, 17 and 3 entries of this group have cost properties in this class.
                // Their counts are read by separate properties below.
                if (platid == 0)
                    return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.OcpcConversionsDetail17Cost]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                // Because the guard skips the indexer, a missing or differently typed
                // OcpcConversionsDetail3Cost on another platform cannot throw here.
                if (platid == 0)
                    return DisplayHelper.Double((double?)this[AccountReportConvertHourStatis.OcpcConversionsDetail3Cost]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail19
        {
            get
            {
                // Count for the same numbered entry as ocpcconversionsdetail19cost. The two are
                // read independently, and neither is derived from the other.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail19]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail17]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail18]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail43]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail51]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                // Each ocpc getter re-reads platid, which reads DBIndex.RealPlat again, so a grid
                // drawing every column in this group performs the platform check once per column.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail5]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail16]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail3]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail2]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail30]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail35]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail32]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail7]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail10]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail20]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail6]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail50]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail41]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail42]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail8]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail31]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                // The numbered properties are not in numeric order. Each number maps only to the
                // stored column of the same name, so the order in the class does not affect the
                // values returned.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail33]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail12]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail34]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail36]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail40]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail15]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail9]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail14]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail27]);
                else
                    return "";
            }
        }

        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                // Reads OcpcLandingPageConversionsDetail99, a different stored column from the one
                // read by ocpcappconversionsdetail99, even though both carry the number 99.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcLandingPageConversionsDetail99]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail4]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail25]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail26]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail52]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail28]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail49]);
                else
                    return "";
            }
        }

        public string ocpcappconversionsdetail99
        {
            get
            {
                // Distinct from ocpclandingpageconversionsdetail99 above. Both carry the number 99
                // but index separate columns, and both still require platid to be 0.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcAppConversionsDetail99]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail57]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail61]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail67]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail68]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail78]);
                else
                    return "";
            }
        }

        public string ocpcconversionsdetail46
        {
            get
            {
                // Last of the platform-gated columns. A new column in this group needs the same
                // platid == 0 guard to stay blank on other platforms and to avoid reading the
                // indexer there.
                if (platid == 0)
                    return DisplayHelper.Long((long?)this[AccountReportConvertHourStatis.OcpcConversionsDetail46]);
                else
                    return "";
            }
        }
    }
}
