/*
 * Turns one account's row into display strings for a grid. Each property reads a column through
 * the indexer inherited from ExGridDataItem, casts the boxed value to a nullable number or a
 * string, and formats it, mostly through DisplayHelper. Account details such as name, status,
 * budget and region come first, then report statistics: counts, costs, rates and a long run of
 * per-goal conversion columns. GetKey builds the row key from the platform and account id taken
 * from DBIndex. TryGetMember adds a dynamic path for extra columns listed in
 * BAccount.DisplaySelfColumn and formats them with FormatValue. Nothing is cached, so each read
 * reflects whatever the indexer holds at that moment.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.SEM;
using System;
using System.Dynamic;
using System.Linq;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// One grid row per account. The class declares no fields. Every getter recomputes its text
    /// from the indexer or DBIndex when called, so two reads can differ if the underlying row
    /// changes between them.
    /// </summary>
    public class AccountItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the platform number, the string from zdDjDlYZd2(9964) and the
        /// account id, in that order. For example, platid 3 and accountid 12345 give "3", then that
        /// separator, then "12345". The same account id under two platforms therefore yields two
        /// different keys.
        /// </summary>
        public override string GetKey()
        {
            // ToString on int and long uses the current culture, but neither inserts group
            // separators, so the digits appear as they are.
            return platid.ToString() + PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(9964) + accountid.ToString();
        }
        /// <summary>
        /// Converts DBIndex.Plat with 0 as the default argument. The status getter casts this
        /// number to EPlatform, and C# allows that cast even when the number matches no named
        /// member.
        /// </summary>
        public int platid => MyConvert.ToInt(DBIndex.Plat, 0);
        /// <summary>
        /// Read straight from DBIndex with no conversion. This is the second half of the key built
        /// in GetKey.
        /// </summary>
        public long accountid => DBIndex.ID;

        #region 账户信息
        /// <summary>
        /// Returns the zdDjDlYZd2(6220) string when the column is null, and otherwise the value's
        /// own ToString, whatever type it holds.
        /// </summary>
        public string accountname
        {
            get
            {
                var obj = this[Prilarix.Data.V3.Sem.Account.AccountName];
                return obj == null ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220) : obj.ToString();
            }
        }
        /// <summary>
        /// Reads from the AccountExtend columns rather than the Account ones, with the same null
        /// fallback as accountname.
        /// </summary>
        public string accountdesc
        {
            get
            {
                var obj = this[AccountExtend.AccountDesc];
                return obj == null ? PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220) : obj.ToString();
            }
        }
        /// <summary>
        /// Turns the stored numeric status code into the name that StatusManager knows for this
        /// platform. Both a null code and a code StatusManager cannot resolve produce the
        /// zdDjDlYZd2(6220) string.
        /// </summary>
        public string status
        {
            get
            {
                // The unboxing cast to int? succeeds only when the column holds null or a boxed
                // int; the null case is handled just below.
                var obj = (int?)this[Prilarix.Data.V3.Sem.Account.Status];
                if (obj == null)
                {
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
                }
                // The code is passed through MyConvert.ToInt with 0 as the default before the
                // lookup. Here obj is known not to be null, so this only normalises the value.
                obj = MyConvert.ToInt(obj, 0);
                // The lookup key is platform, material type Account, the code and EDevice.None.
                // The same numeric code can therefore map to different names on different
                // platforms.
                var st = StatusManager.GetStatus((EPlatform)platid, EMaterialType.Account, (int)obj, EDevice.None);
                // An unmapped code shows the fallback string rather than the raw number, so the
                // grid never displays a bare status code.
                if (st == null)
                {
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
                }
                return st.Name;
            }
        }
        /// <summary>
        /// Maps the status text to 0 or 1. The test runs on the name from the status getter, not on
        /// the numeric code. Renaming a status in StatusManager can therefore change this value
        /// even when the code stays the same.
        /// </summary>
        public int statuscolor
        {
            get
            {
                // string.Contains(string) compares ordinally and case-sensitively. A status name
                // is treated as 0 only if it contains the zdDjDlYZd2(9970) text exactly.
                if (status.Contains(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(9970)))
                {
                    return 0;
                }
                return 1;
            }
        }
        /// <summary>
        /// Gives three outcomes. A null column yields the zdDjDlYZd2(6220) string, a zero budget
        /// yields the zdDjDlYZd2(8184) string, and any other amount is formatted with the
        /// zdDjDlYZd2(8198) format string.
        /// </summary>
        public string budget
        {
            get
            {
                // The unboxing cast to double? requires the column to hold null or a boxed double.
                var obj = (double?)this[Prilarix.Data.V3.Sem.Account.Budget];
                if (obj == null)
                {
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
                }
                obj = MyConvert.ToDouble(obj, 0.0);
                // Exact comparison with 0.0. A stored 0.0 takes this branch, while 0.0001 or 150.5
                // fall through to the formatted output.
                if (obj == 0.0)
                {
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(8184);
                }
                // The cast back to double cannot hit null, because the null case returned earlier.
                return ((double)obj).ToString(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(8198));
            }
        }
        /// <summary>
        /// Unlike budget, balance has no local null or zero handling. A null value goes straight to
        /// DisplayHelper.Double.
        /// </summary>
        public string balance => DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.Account.Balance]);
        /// <summary>
        /// Returned as stored, with no formatting. A null column gives null.
        /// </summary>
        public string regiontarget => (string)this[Prilarix.Data.V3.Sem.Account.RegionTarget];
        /// <summary>
        /// Unboxes directly to int with no null branch, so it expects the column to hold a boxed
        /// int.
        /// </summary>
        public int regiontype => (int)this[Prilarix.Data.V3.Sem.Account.RegionType];
        #endregion

        #region 统计数据
        /// <summary>
        /// The statistics getters below fall into three groups. Counts are formatted by
        /// DisplayHelper.Long from long?, money by DisplayHelper.Double from double?, and ratios by
        /// DisplayHelper.DoublePercent from double?. Each unboxing cast needs the stored value to
        /// be null or exactly that numeric type, so a boxed int in a long column would not convert.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.Cost]);
        /// <summary>
        /// Click-through rate is a ratio column, so it goes through DoublePercent rather than
        /// Double.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.CTR]);
        /// <summary>
        /// Cost per click is a money value and uses Double, like cost.
        /// </summary>
        public string cpc => DisplayHelper.Double((double?)this[AccountReportConvertStatis.CPC]);
        /// <summary>
        /// Conversion count. Its cost partner convcost below is read from its own column and is not
        /// computed here.
        /// </summary>
        public string conv => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Conv]);
        public string convcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.ConvCost]);
        /// <summary>
        /// The dialogue, guest and leave columns come in count and cost pairs. Each half is read
        /// from its own column, and no division happens in this class.
        /// </summary>
        public string dialogue => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Dialogue]);
        public string dialoguecost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.DialogueCost]);
        /// <summary>
        /// The total variants are separate stored columns. They are not summed from dialogue and
        /// dialoguecost here.
        /// </summary>
        public string totaldialogue => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TotalDialogue]);
        public string totaldialoguecost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TotalDialogueCost]);
        public string guest => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Guest]);
        public string guestcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.GuestCost]);
        public string totalguest => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TotalGuest]);
        public string totalguestcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TotalGuestCost]);
        public string fleave => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Fleave]);
        public string fleavecost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.FleaveCost]);
        public string totalleave => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TotalLeave]);
        public string totalleavecost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TotalLeaveCost]);
        /// <summary>
        /// itr, wsr and car are ratio columns and all use DoublePercent.
        /// </summary>
        public string itr => DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.ITR]);
        public string wsr => DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.WSR]);
        public string car => DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.CAR]);
        /// <summary>
        /// Deep conversion count and cost follow the usual count/cost pairing, and invalidconv is a
        /// count only.
        /// </summary>
        public string deepconv => DisplayHelper.Long((long?)this[AccountReportConvertStatis.DeepConv]);
        public string deepconvcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.DeepConvCost]);
        public string invalidconv => DisplayHelper.Long((long?)this[AccountReportConvertStatis.InvalidConv]);
        /// <summary>
        /// The kfconv counts have no fallback. Only the matching cost getters replace a missing
        /// value.
        /// </summary>
        public string kfconv1 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv1]);
        /// <summary>
        /// If the formatted cost for this column equals the zdDjDlYZd2(6220) string, the account's
        /// overall cost text from the cost getter is returned instead. Otherwise the column's own
        /// formatted value is used.
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // The check runs on DisplayHelper's output, not on the raw value. Whether the
                // fallback fires therefore depends on what DisplayHelper.Double returns for this
                // input.
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv1Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    // Reuses the cost getter, which reads the Cost column afresh. The replacement
                    // text is formatted the same way as the cost column.
                    return cost;
                }
                return str;
            }
        }
        public string kfconv2 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv2]);
        /// <summary>
        /// Same fallback to the overall cost as kfconv1cost, applied to the second column.
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv2Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    return cost;
                }
                return str;
            }
        }
        public string kfconv3 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv3]);
        /// <summary>
        /// Same rule again. kfconv1cost through kfconv6cost all replace a fallback-string result
        /// with the cost text.
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv3Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    return cost;
                }
                return str;
            }
        }
        public string kfconv4 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv4]);
        /// <summary>
        /// Fourth cost in the kfconv series, with the same comparison against the zdDjDlYZd2(6220)
        /// string.
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv4Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    return cost;
                }
                return str;
            }
        }
        public string kfconv5 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv5]);
        /// <summary>
        /// Fifth cost in the series, same overall-cost fallback.
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv5Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    return cost;
                }
                return str;
            }
        }
        public string kfconv6 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.KfConv6]);
        /// <summary>
        /// Last of the six kfconv costs. A new kfconv column would need the same comparison written
        /// out by hand.
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                var str = DisplayHelper.Double((double?)this[AccountReportConvertStatis.KfConv6Cost]);
                if (str.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                {
                    return cost;
                }
                return str;
            }
        }
        /// <summary>
        /// The wx columns are count and cost pairs. Unlike the kfconv costs, these cost getters
        /// have no fallback to the overall cost.
        /// </summary>
        public string clickwx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.ClickWx]);
        public string clickwxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.ClickWxCost]);
        public string clickbtnwx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.ClickBtnWx]);
        public string clickbtnwxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.ClickBtnWxCost]);
        public string copywx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.CopyWx]);
        public string copywxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.CopyWxCost]);
        public string openwx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.OpenWx]);
        public string openwxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.OpenWxCost]);
        public string scanwx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.ScanWx]);
        public string scanwxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.ScanWxCost]);
        /// <summary>
        /// submit, phone, download, register and login follow the same count and cost pattern with
        /// no fallbacks.
        /// </summary>
        public string submit => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Submit]);
        public string submitcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.SubmitCost]);
        public string phone => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Phone]);
        public string phonecost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.PhoneCost]);
        public string download => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Download]);
        public string downloadcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.DownloadCost]);
        public string register => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Register]);
        public string registercost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.RegisterCost]);
        public string login => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Login]);
        public string logincost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.LoginCost]);
        public string dialoguezx => DisplayHelper.Long((long?)this[AccountReportConvertStatis.DialogueZx]);
        public string dialoguezxcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.DialogueZxCost]);
        public string cart => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Cart]);
        public string cartcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.CartCost]);
        /// <summary>
        /// This property is named forder while its source column is Order. Any binding uses the
        /// property name forder, and the cost partner keeps the plain name ordercost.
        /// </summary>
        public string forder => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Order]);
        public string ordercost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.OrderCost]);
        public string payment => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Payment]);
        public string paymentcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.PaymentCost]);
        public string signup => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Signup]);
        public string signupcost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.SignupCost]);
        public string activity => DisplayHelper.Long((long?)this[AccountReportConvertStatis.Activity]);
        public string activitycost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.ActivityCost]);
        /// <summary>
        /// The tconv columns come in count and cost pairs, numbered 1 to 3.
        /// </summary>
        public string tconv1 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TConv1]);
        public string tconv1cost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TConv1Cost]);
        public string tconv2 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TConv2]);
        public string tconv2cost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TConv2Cost]);
        public string tconv3 => DisplayHelper.Long((long?)this[AccountReportConvertStatis.TConv3]);
        public string tconv3cost => DisplayHelper.Double((double?)this[AccountReportConvertStatis.TConv3Cost]);
        /// <summary>
        /// The detail columns share one shape. The value is first cast to string and compared with
        /// the zdDjDlYZd2(788) text. On a match the getter returns the zdDjDlYZd2(6220) string.
        /// Otherwise it reads the column again and formats it as a count.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // The == here is string equality by value, not reference equality, because both
                // operands are typed as string.
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail1] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail1]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same shape as ocpcconversionsdetail1, applied to detail column 19.
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail19] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail19]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// A cost variant. It uses the same comparison but formats through DisplayHelper.Double
        /// instead of Long.
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail19Cost] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Double((double?)this[AccountReportConvertStatis.OcpcConversionsDetail19Cost]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// The cost variant for detail 17, with the same comparison and Double formatting.
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail17Cost] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Double((double?)this[AccountReportConvertStatis.OcpcConversionsDetail17Cost]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// The cost variant for detail 3. Only details 3, 17 and 19 have cost getters here.
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail3Cost] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Double((double?)this[AccountReportConvertStatis.OcpcConversionsDetail3Cost]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// A count variant for detail 17. It is independent of ocpcconversionsdetail17cost, and
        /// each reads its own column.
        /// </summary>
        public string ocpcconversionsdetail17
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail17] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail17]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail18
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail18] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail18]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// The detail properties are not in numeric order. Each one reads the column whose number
        /// matches its own name.
        /// </summary>
        public string ocpcconversionsdetail43
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail43] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail43]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail51
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail51] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail51]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail5
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail5] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail5]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail16
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail16] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail16]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail3
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail3] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail3]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail2
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail2] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail2]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same comparison-then-count rule for detail 30.
        /// </summary>
        public string ocpcconversionsdetail30
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail30] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail30]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail35
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail35] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail35]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail32
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail32] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail32]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 7.
        /// </summary>
        public string ocpcconversionsdetail7
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail7] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail7]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail10
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail10] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail10]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail20
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail20] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail20]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail6
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail6] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail6]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 50.
        /// </summary>
        public string ocpcconversionsdetail50
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail50] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail50]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail41
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail41] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail41]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail42
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail42] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail42]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail8
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail8] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail8]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail31
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail31] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail31]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail33
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail33] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail33]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 12.
        /// </summary>
        public string ocpcconversionsdetail12
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail12] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail12]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail34
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail34] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail34]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail36
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail36] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail36]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail40
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail40] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail40]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail15
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail15] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail15]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 9.
        /// </summary>
        public string ocpcconversionsdetail9
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail9] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail9]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail14
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail14] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail14]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail27
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail27] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail27]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// The landing-page detail uses the same comparison-then-count rule as the plain conversion
        /// details.
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcLandingPageConversionsDetail99] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcLandingPageConversionsDetail99]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 4.
        /// </summary>
        public string ocpcconversionsdetail4
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail4] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail4]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail25
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail25] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail25]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail26
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail26] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail26]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail52
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail52] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail52]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail28
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail28] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail28]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail49
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail49] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail49]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// The app detail column also follows the comparison-then-count rule.
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcAppConversionsDetail99] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcAppConversionsDetail99]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail57
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail57] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail57]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 61.
        /// </summary>
        public string ocpcconversionsdetail61
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail61] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail61]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail67
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail67] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail67]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail68
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail68] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail68]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Same rule for detail 78.
        /// </summary>
        public string ocpcconversionsdetail78
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail78] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail78]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        /// <summary>
        /// Last detail getter. Each detail column has its own hand-written property, so adding one
        /// means adding a property of this same shape.
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                if (!((string)this[AccountReportConvertStatis.OcpcConversionsDetail46] == PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(788)))
                {
                    return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OcpcConversionsDetail46]);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        #endregion

        /// <summary>
        /// Handles dynamic member reads. If the member name is a key in BAccount.DisplaySelfColumn,
        /// the mapped column is read through the indexer. A non-null value is formatted with
        /// FormatValue, and a null value leaves result null. Either way the member counts as found.
        /// Names not in the map return false, so the dynamic binder treats the member as missing.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // The out parameter must be assigned on every path, including the false return.
            result = null;
            // The lookup key is the member name exactly as written at the call site. It does not
            // involve the static properties above, so those are not reached through this path.
            if (BAccount.DisplaySelfColumn.TryGetValue(binder.Name, out var n))
            {
                // The pattern "is object a" matches only non-null values. A null column skips
                // formatting but still succeeds.
                if (this[n] is object a)
                {
                    result = FormatValue(a);
                }
                // Returning true with a null result makes a mapped but empty column read as null,
                // not as a missing member.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Used only by TryGetMember. It formats any value as a double with the zdDjDlYZd2(6228)
        /// format string, then appends the zdDjDlYZd2(6262) suffix.
        /// </summary>
        private string FormatValue(object a)
        {
            return MyConvert.ToDouble(a, 0).ToString(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6228)) + PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6262);
        }
    }
}
