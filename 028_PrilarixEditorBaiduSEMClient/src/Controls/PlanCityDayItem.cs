/*
 * Turns one report row, identified by device, day, plan and city, into display strings for an
 * ExGridDataItem. Platform and account id come from DBIndex, and the four Key slots hold the
 * device code, the day number, the plan id and the city id. Names and metrics come from the base
 * indexer, looked up by column descriptors from Account, PlanList, PlanReportCityRegion and
 * PlanReportConvertCityRegion, and are formatted by DisplayHelper; RegionManager turns province
 * and city ids into names. The class has no fields, so every getter works its value out again on
 * each read from whatever the base item holds at that moment.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using System;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The base Key array must follow a fixed layout: Key[0] is the device code as a string, Key[1]
    /// is a boxed int day number, Key[2] is a boxed long plan id and Key[3] is the city id as a
    /// string. The direct casts below fail with a cast exception when a slot holds a value of
    /// another type, so the code that fills Key must keep this layout.
    /// </summary>
    public class PlanCityDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds a string identity from six parts in a fixed order: platid, accountid, then Key[0]
        /// through Key[3]. The same separator text from EncryptedStrings.Get(9964) goes between
        /// each pair, five separators in all. Two rows share a key only when all six parts match,
        /// so the same plan and city on the same day but on a different device get different keys.
        /// </summary>
        public override string GetKey()
        {
            // Example: platid 0, accountid 12345 and Key {"1", 19000, 678, "1001"} give "0", sep,
            // "12345", sep, "1", sep, "19000", sep, "678", sep, "1001" joined into one string,
            // where sep is the separator text. A null Key slot adds an empty piece, because string
            // concatenation treats null as empty.
            return ((("" + platid) + EncryptedStrings.Get(9964)) + accountid + EncryptedStrings.Get(9964)) + Key[0] + EncryptedStrings.Get(9964) + Key[1] + EncryptedStrings.Get(9964) + Key[2] + EncryptedStrings.Get(9964) + Key[3];
        }

        /// <summary>
        /// Platform number from DBIndex.RealPlat. The OCPC columns near the end of the class are
        /// read only when this is 0; any other value makes them return the fallback text.
        /// </summary>
        public int platid
        {
            get { return DBIndex.RealPlat; }
        }

        /// <summary>
        /// Taken from DBIndex rather than from the row data; it is the second part of GetKey.
        /// </summary>
        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Reads the account name column from the row. When that is null it returns
        /// EncryptedStrings.Get(6220), the fallback text that most properties in this class use
        /// when they have no value.
        /// </summary>
        public string accountname
        {
            get
            {
                // A cast to string lets null through, so a null column reaches the check below
                // instead of throwing; a non-string value would throw InvalidCastException here.
                var name = (string) this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (name != null) return name.ToString();
                return EncryptedStrings.Get(6220);
            }
        }

        /// <summary>
        /// Maps the device code in Key[0] to one of three labels. Codes 1 and 2 each get their own
        /// label, and every other number gets the third.
        /// </summary>
        public string device
        {
            get
            {
                // Any result of ToInt other than 1 or 2, including the 0 passed as its second
                // argument, lands on the third label. For example "2" becomes 2 and gets the
                // second label, and "7" gets the third.
                var p = MyConvert.ToInt((string) Key[0], 0);
                if (p == 1) return EncryptedStrings.Get(38702);
                if (p == 2) return EncryptedStrings.Get(37318);
                return EncryptedStrings.Get(38860);
            }
        }

        /// <summary>
        /// Key[1] holds a day number, not a date. DateTimeHelper.GetDateTimeByDay turns it into a
        /// DateTime, and the pattern from EncryptedStrings.Get(38710) formats it. The slot must
        /// hold a boxed int, because unboxing a boxed long or null throws.
        /// </summary>
        public string day
        {
            get { return DateTimeHelper.GetDateTimeByDay((int) Key[1]).ToString(EncryptedStrings.Get(38710)); }
        }

        /// <summary>
        /// The province id comes from the row data rather than from Key. Its name is looked up in
        /// the Baidu region table whatever value platid has.
        /// </summary>
        public string prov
        {
            get
            {
                // The column must hold a boxed int, because the value is unboxed before anything
                // is compared with null; only the result of the region lookup is checked.
                var pid = (int) this[PlanReportCityRegion.Prov];
                // When GetRegion returns null, the fallback text is shown instead of a name.
                var r = RegionManager.GetRegion(EPlatform.Baidu, pid);
                if (r == null) return EncryptedStrings.Get(6220);
                return r.Name;
            }
        }

        /// <summary>
        /// The city id comes from Key[3] in string form and passes two checks. A null slot returns
        /// the fallback text before any parsing, and a parsed id that the Baidu region table does
        /// not resolve also ends at the fallback text.
        /// </summary>
        public string city
        {
            get
            {
                string cityId = (string) Key[3];
                if (cityId == null) return EncryptedStrings.Get(6220);
                // Example: Key[3] "1001" is parsed to 1001 and looked up as
                // GetRegion(EPlatform.Baidu, 1001). The region's Name is shown, or the fallback
                // text if the lookup returns null.
                var id = MyConvert.ToInt(cityId, 0);
                var r = RegionManager.GetRegion(EPlatform.Baidu, id);
                if (r == null) return EncryptedStrings.Get(6220);
                return r.Name;
            }
        }

        /// <summary>
        /// The third Key slot must be a boxed long; a boxed int there would throw
        /// InvalidCastException on this unboxing cast.
        /// </summary>
        public long planid
        {
            get { return (long) Key[2]; }
        }

        /// <summary>
        /// The plan name comes from the PlanList name column; null shows the fallback text.
        /// </summary>
        public string planname
        {
            get
            {
                var name = (string) this[Prilarix.Data.V3.Sem.PlanList.PlanName];
                if (name == null) return EncryptedStrings.Get(6220);
                return name.ToString();
            }
        }

        /// <summary>
        /// The base metrics read PlanReportCityRegion columns and differ only in their formatter.
        /// display and click use DisplayHelper.Long, cost, cpc and cpm use DisplayHelper.Double,
        /// and ctr uses DisplayHelper.DoublePercent. Each casts to a nullable type, so a null
        /// column goes on to the formatter. A value boxed as another numeric type, such as an int
        /// under a long? cast, throws InvalidCastException.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?) this[PlanReportCityRegion.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?) this[PlanReportCityRegion.Click]); }
        }

        /// <summary>
        /// Each cost property in the conversion set below falls back to this property, so a change
        /// to how cost is formatted also changes those columns whenever they fall back.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?) this[PlanReportCityRegion.Cost]); }
        }

        /// <summary>
        /// The only property formatted as a percentage; the double? column goes straight to
        /// DisplayHelper.DoublePercent.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportCityRegion.CTR]); }
        }

        public string cpc
        {
            get { return DisplayHelper.Double((double?) this[PlanReportCityRegion.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?) this[PlanReportCityRegion.CPM]); }
        }

        /// <summary>
        /// From here through tconv3cost, values come from PlanReportConvertCityRegion, a second
        /// column set read through the same indexer. itr, car and wsr are formatted as decimals;
        /// the rest are counts or count-and-cost pairs.
        /// </summary>
        public string itr
        {
            get { return DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ITR]); }
        }

        public string car
        {
            get { return DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.CAR]); }
        }

        public string wsr
        {
            get { return DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.WSR]); }
        }

        /// <summary>
        /// The count partner of convcost. The two read different columns, so convcost is not
        /// derived from conv and cost here.
        /// </summary>
        public string conv
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Conv]); }
        }

        /// <summary>
        /// The cost properties in this set share one rule: if the formatted text equals the
        /// fallback text, the text of the cost property is shown instead, so such a column shows
        /// the row's cost rather than the fallback.
        /// </summary>
        public string convcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ConvCost]);
                // The check compares formatted text, not the raw column, so it depends on
                // DisplayHelper.Double returning text identical to EncryptedStrings.Get(6220); any
                // other output is shown as it is. Example: with ConvCost formatting to the
                // fallback and Cost at 35.2, convcost shows the same text cost gives for 35.2.
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// The plain counts in this set have no fallback: whatever DisplayHelper.Long returns is
        /// shown, and only their cost partners switch to cost.
        /// </summary>
        public string dialogue
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Dialogue]); }
        }

        public string dialoguecost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.DialogueCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string guest
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Guest]); }
        }

        public string guestcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.GuestCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string fleave
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Fleave]); }
        }

        public string fleavecost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.FleaveCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string deepconv
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.DeepConv]); }
        }

        public string deepconvcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.DeepConvCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// The only count in this set without a cost partner, so no other property depends on how
        /// it is formatted.
        /// </summary>
        public string invalidconv
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.InvalidConv]); }
        }

        /// <summary>
        /// The six kfconv pairs repeat the count-and-cost pattern with the numbered columns KfConv1
        /// to KfConv6. Each getter names its column explicitly, so a copied getter left pointing at
        /// the old column still compiles and shows that column's data.
        /// </summary>
        public string kfconv1
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv1]); }
        }

        public string kfconv1cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv1Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string kfconv2
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv2]); }
        }

        public string kfconv2cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv2Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string kfconv3
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv3]); }
        }

        public string kfconv3cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv3Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string kfconv4
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv4]); }
        }

        public string kfconv4cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv4Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string kfconv5
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv5]); }
        }

        public string kfconv5cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv5Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string kfconv6
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.KfConv6]); }
        }

        public string kfconv6cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.KfConv6Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// The five wx pairs, clickwx, clickbtnwx, copywx, openwx and scanwx, read separate columns
        /// and keep the same switch from their own cost to the row's cost.
        /// </summary>
        public string clickwx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.ClickWx]); }
        }

        public string clickwxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ClickWxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string clickbtnwx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.ClickBtnWx]); }
        }

        public string clickbtnwxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ClickBtnWxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string copywx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.CopyWx]); }
        }

        public string copywxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.CopyWxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string openwx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.OpenWx]); }
        }

        public string openwxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.OpenWxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string scanwx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.ScanWx]); }
        }

        public string scanwxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ScanWxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// submit through activity are more count-and-cost pairs in the same column set. Each cost
        /// getter reads the Cost column through the cost property when it falls back, so that read
        /// touches two columns instead of one.
        /// </summary>
        public string submit
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Submit]); }
        }

        public string submitcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.SubmitCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string phone
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Phone]); }
        }

        public string phonecost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.PhoneCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string download
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Download]); }
        }

        public string downloadcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.DownloadCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string register
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Register]); }
        }

        public string registercost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.RegisterCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string login
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Login]); }
        }

        public string logincost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.LoginCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string dialoguezx
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.DialogueZx]); }
        }

        public string dialoguezxcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.DialogueZxCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string cart
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Cart]); }
        }

        public string cartcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.CartCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string order
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Order]); }
        }

        public string ordercost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.OrderCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string payment
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Payment]); }
        }

        public string paymentcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.PaymentCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string signup
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Signup]); }
        }

        public string signupcost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.SignupCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string activity
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.Activity]); }
        }

        public string activitycost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.ActivityCost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// The three tconv pairs end the conversion set; tconv3cost is the last property whose
        /// fallback goes to cost.
        /// </summary>
        public string tconv1
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.TConv1]); }
        }

        public string tconv1cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.TConv1Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string tconv2
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.TConv2]); }
        }

        public string tconv2cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.TConv2Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        public string tconv3
        {
            get { return DisplayHelper.Long((long?) this[PlanReportConvertCityRegion.TConv3]); }
        }

        public string tconv3cost
        {
            get
            {
                var s = DisplayHelper.Double((double?) this[PlanReportConvertCityRegion.TConv3Cost]);
                if (s.Equals(EncryptedStrings.Get(6220))) return cost;
                return s;
            }
        }

        /// <summary>
        /// From here on, the OCPC values come back to PlanReportCityRegion columns and are read
        /// only when platid is 0. For any other platform the column is not read and the fallback
        /// text is returned, so the cast is never reached on that path.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // Example: with platid 0 and the column holding 12 as a boxed long,
                // DisplayHelper.Long gets 12. With platid 1 the same row shows the fallback text
                // whatever the column holds.
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail1]);
                return EncryptedStrings.Get(6220);
            }
        }

        /// <summary>
        /// The three OCPC cost properties, for details 19, 17 and 3, do not fall back to cost as
        /// the conversion-set costs do; a null column shows whatever DisplayHelper.Double returns
        /// for null.
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Double((double?) this[PlanReportCityRegion.OcpcConversionsDetail19Cost]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Double((double?) this[PlanReportCityRegion.OcpcConversionsDetail17Cost]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Double((double?) this[PlanReportCityRegion.OcpcConversionsDetail3Cost]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail19
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail19]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail17]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail18]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail43]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail51]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail5]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail16]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail3]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail2]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail30]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail35]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail32]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail7]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail10]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail20]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail6]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail50]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail41]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail42]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail8]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail31]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail33]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail12]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail34]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail36]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail40]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail15]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail9]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail14]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail27]);
                return EncryptedStrings.Get(6220);
            }
        }

        /// <summary>
        /// The landing-page variant of detail 99 reads its own column, separate from the app
        /// variant with the same number further down; the shared suffix does not make them the same
        /// column.
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcLandingPageConversionsDetail99]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail4]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail25]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail26]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail52]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail28]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail49]);
                return EncryptedStrings.Get(6220);
            }
        }

        /// <summary>
        /// The app variant of detail 99, with the same platid check and the same count formatting
        /// as the other OCPC counts.
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcAppConversionsDetail99]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail57]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail61]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail67]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail68]);
                return EncryptedStrings.Get(6220);
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail78]);
                return EncryptedStrings.Get(6220);
            }
        }

        /// <summary>
        /// The last OCPC count. Detail numbers in this class are not in numeric order, so find a
        /// column by its name rather than by its position.
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?) this[PlanReportCityRegion.OcpcConversionsDetail46]);
                return EncryptedStrings.Get(6220);
            }
        }
    }
}
