/*
 * Wraps one row of an idea report so a grid can show it as text: every public getter reads a
 * column from the base item's indexer or from its Key array and turns it into a display string.
 * Key[0] holds the idea id and Key[1] a device code, and GetKey joins them with the platform and
 * account values from DBIndex to give each row its identity. Text columns fall back to "-" when
 * the stored value is null, counts go through DisplayHelper.Long and money or ratio values through
 * DisplayHelper.Double. The six kfconv cost columns fall back to the overall cost when their own
 * value formats as "-". The ocpc detail columns show data only when the platform value is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using QuaveNor.v3;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The getters have no fields of their own, so every read goes back to the base item's data
    /// through this[...] and Key; the column constants come from IdeaList, GroupList, PlanList,
    /// Account and IdeaReportAllConvertStatis.
    /// </summary>
    public class BaseReportIdeaStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platid, accountid and the raw Key[0] and Key[1] strings with underscores; for
        /// example platform 0, account 123, Key[0] "456" and Key[1] "1" give "0_123_456_1". Rows
        /// for the same idea on different devices or accounts therefore get different keys. Both
        /// Key entries must hold a string or null for the casts to succeed, and a null entry joins
        /// as an empty string, as in "0_123__1".
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + (string)Key[0] + "_" + (string)Key[1];
        }
        /// <summary>
        /// Read from DBIndex.RealPlat on each access; every ocpc column further down compares this
        /// value to 0 before it reads any data.
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.RealPlat;
            }
        }
        /// <summary>
        /// Taken from DBIndex.ID rather than from the row's own columns; it is part of GetKey, so
        /// the same idea under two accounts does not collide.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// Parses Key[0], passing 0 as MyConvert.ToLong's fallback argument. GetKey embeds the raw
        /// Key[0] string, not this parsed number.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong((string)Key[0], 0);
            }
        }
        /// <summary>
        /// The stored value must be a string or null, or the cast throws InvalidCastException;
        /// calling ToString on a string returns that same string. Only null becomes "-". An empty
        /// string is returned as it is.
        /// </summary>
        public string title
        {
            get
            {
                if ((string)this[IdeaList.Title] != null)
                {
                    return ((string)this[IdeaList.Title]).ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// Same null-to-"-" rule as title, applied to the first description column.
        /// </summary>
        public string description1
        {
            get
            {
                if ((string)this[IdeaList.Description1] != null)
                {
                    return ((string)this[IdeaList.Description1]).ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// Same pattern again for the second description column; the two descriptions are read
        /// independently, so one can be "-" while the other has text.
        /// </summary>
        public string description2
        {
            get
            {
                if ((string)this[IdeaList.Description2] != null)
                {
                    return ((string)this[IdeaList.Description2]).ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// Unboxes straight to long with no placeholder: a null value throws
        /// NullReferenceException, and a boxed int or other type throws InvalidCastException, so
        /// the column must always hold a boxed long.
        /// </summary>
        public long groupid
        {
            get
            {
                return (long)this[GroupList.GroupId];
            }
        }
        /// <summary>
        /// Group name follows the text-column rule: a string or null is required, and null shows as
        /// "-".
        /// </summary>
        public string groupname
        {
            get
            {
                if ((string)this[GroupList.GroupName] != null)
                {
                    return ((string)this[GroupList.GroupName]).ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// Same unboxing precondition as groupid, here for the plan id column.
        /// </summary>
        public long planid
        {
            get
            {
                return (long)this[PlanList.PlanId];
            }
        }
        /// <summary>
        /// Plan name follows the same null-to-"-" rule as the other text columns.
        /// </summary>
        public string planname
        {
            get
            {
                if ((string)this[PlanList.PlanName] != null)
                {
                    return ((string)this[PlanList.PlanName]).ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// Unlike accountid, which comes from DBIndex, the account name is read from the row's own
        /// Account column.
        /// </summary>
        public string accountname
        {
            get
            {
                if ((string)this[Account.AccountName] != null)
                {
                    return ((string)this[Account.AccountName]).ToString();
                }
                return "-";
            }
        }

        /// <summary>
        /// Maps the device code in Key[1] to a label: "1" gives "PC", "2" gives "移动", and every
        /// other value, for example "0" or "3", falls into the default branch and gives "全部".
        /// </summary>
        public string device
        {
            get
            {
                // Passes 0 as MyConvert.ToInt's fallback argument; the local variable hides the
                // property name only inside this getter.
                int device = MyConvert.ToInt((string)Key[1], 0);
                switch (device)
                {
                    case 1:
                        return "PC";
                    case 2:
                        return "移动";
                    default:
                        return "全部";

                }
            }
        }

        /// <summary>
        /// Comes from the static BaseReport_IdeaStatic.DayProvider and not from the row's data, so
        /// every row shows whatever that call returns when the grid reads it.
        /// </summary>
        public string day
        {
            get
            {
                return BaseReport_IdeaStatic.DayProvider();
            }
        }

        /// <summary>
        /// Casting to long? lets a null stored value pass through as an empty nullable instead of
        /// throwing; any non-null value must be a boxed long. DisplayHelper.Long turns the result
        /// into text.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Display]);
            }
        }
        /// <summary>
        /// Clicks use the same long? cast and Long formatter as impressions.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Click]);
            }
        }
        /// <summary>
        /// Must be stored as a boxed double or null; a boxed long or decimal here throws
        /// InvalidCastException. The six kfconv cost getters below return this formatted value as
        /// their fallback.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.Cost]);
            }
        }
        /// <summary>
        /// The only column in the class formatted with DisplayHelper.DoublePercent; the other
        /// ratios (itr, car, wsr) go through plain Double.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportAllConvertStatis.CTR]);
            }
        }
        /// <summary>
        /// The per-click price is read as stored rather than computed from cost and click here, so
        /// no division happens in this getter.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.CPC]);
            }
        }
        /// <summary>
        /// Like cpc, this is a stored column formatted with Double; nothing here derives it from
        /// display or cost.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.CPM]);
            }
        }
        /// <summary>
        /// The conversion columns from here on come in pairs: the count is cast to long? and
        /// formatted with Long, and its cost is cast to double? and formatted with Double.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Conv]);
            }
        }
        public string dialogue
        {
            get
            {
                // Dialogue counts use the long? count pattern; dialoguecost below is its matching
                // double column.
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Dialogue]);
            }
        }
        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Guest]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Fleave]);
            }
        }
        /// <summary>
        /// Conversion cost is read from its own column, not divided out of cost and conv, so a zero
        /// conversion count cannot cause a division error in this class.
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ConvCost]);
            }
        }
        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.DialogueCost]);
            }
        }
        /// <summary>
        /// Guest cost has no fallback to the overall cost; only the kfconv cost columns do.
        /// </summary>
        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.GuestCost]);
            }
        }
        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.FleaveCost]);
            }
        }
        /// <summary>
        /// itr, car and wsr are ratios but get plain Double formatting, so they do not appear in
        /// the percent form that ctr uses.
        /// </summary>
        public string itr
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ITR]);
            }
        }
        public string car
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.CAR]);
            }
        }
        public string wsr
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.WSR]);
            }
        }

        /// <summary>
        /// Deep conversion count and its cost below follow the standard long/double pair.
        /// </summary>
        public string deepconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.DeepConv]);
            }
        }
        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.DeepConvCost]);
            }
        }
        /// <summary>
        /// Invalid conversions have only a count column in this class and no matching cost getter.
        /// </summary>
        public string invalidconv
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.InvalidConv]);
            }
        }
        public string kfconv1
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv1]);
            }
        }
        /// <summary>
        /// Formats the column first. If the result is exactly "-" (string.Equals compares
        /// ordinally), it returns the formatted overall cost instead. For example, if this column
        /// yields "-" and cost formats as "12.50", the grid shows "12.50". If cost is also "-", the
        /// grid shows "-".
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv1Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        public string kfconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv2]);
            }
        }
        /// <summary>
        /// Same fallback to cost as kfconv1cost. All six kfconv cost getters share it, while the
        /// other cost columns such as convcost or clickwxcost show their own value with no
        /// substitute.
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv2Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        public string kfconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv3]);
            }
        }
        /// <summary>
        /// Third of the six kfconv cost getters with the fallback to cost.
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv3Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        public string kfconv4
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv4]);
            }
        }
        /// <summary>
        /// Fourth kfconv cost getter; the fallback reads the cost property, so it reuses that
        /// getter's cast and formatting rather than reading Cost directly.
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv4Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        public string kfconv5
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv5]);
            }
        }
        /// <summary>
        /// Fifth kfconv cost getter with the same "-" check.
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv5Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        public string kfconv6
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.KfConv6]);
            }
        }
        /// <summary>
        /// Last of the six kfconv cost getters; any new kfconv cost column needs the same check
        /// written out, since nothing here shares the logic.
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                string num = DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.KfConv6Cost]);
                if (num.Equals("-"))
                {
                    return cost;
                }
                return num;
            }
        }
        /// <summary>
        /// The Wx columns (click, button click, copy, open, scan) are five count/cost pairs with no
        /// fallbacks; each cost must be stored as a boxed double or null.
        /// </summary>
        public string clickwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.ClickWx]);
            }
        }
        public string clickwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ClickWxCost]);
            }
        }
        public string clickbtnwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.ClickBtnWx]);
            }
        }
        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ClickBtnWxCost]);
            }
        }
        public string copywx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.CopyWx]);
            }
        }
        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.CopyWxCost]);
            }
        }
        public string openwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OpenWx]);
            }
        }
        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.OpenWxCost]);
            }
        }
        public string scanwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.ScanWx]);
            }
        }
        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ScanWxCost]);
            }
        }
        /// <summary>
        /// Submit, phone, download, register and login each repeat the same long count and double
        /// cost pair.
        /// </summary>
        public string submit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Submit]);
            }
        }
        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.SubmitCost]);
            }
        }
        public string phone
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Phone]);
            }
        }
        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.PhoneCost]);
            }
        }
        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Download]);
            }
        }
        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.DownloadCost]);
            }
        }
        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Register]);
            }
        }
        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.RegisterCost]);
            }
        }
        public string login
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Login]);
            }
        }
        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.LoginCost]);
            }
        }
        /// <summary>
        /// Kept apart from the dialogue column above: it reads DialogueZx and DialogueZxCost, not
        /// Dialogue.
        /// </summary>
        public string dialoguezx
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.DialogueZx]);
            }
        }
        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.DialogueZxCost]);
            }
        }
        public string cart
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Cart]);
            }
        }
        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.CartCost]);
            }
        }
        /// <summary>
        /// The property is named forder while the column constant is Order; anything that finds
        /// columns by property name must use "forder".
        /// </summary>
        public string forder
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Order]);
            }
        }
        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.OrderCost]);
            }
        }
        /// <summary>
        /// Payment count and paymentcost follow the plain pair pattern, with no fallback to cost.
        /// </summary>
        public string payment
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Payment]);
            }
        }
        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.PaymentCost]);
            }
        }
        /// <summary>
        /// Signup and activity are further count/cost pairs read from their own columns.
        /// </summary>
        public string signup
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Signup]);
            }
        }
        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.Activity]);
            }
        }
        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.ActivityCost]);
            }
        }
        /// <summary>
        /// The tconv1 to tconv3 pairs read TConv columns and, unlike the kfconv group, have no
        /// fallback to cost.
        /// </summary>
        public string tconv1
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.TConv1]);
            }
        }
        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.TConv1Cost]);
            }
        }
        public string tconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.TConv2]);
            }
        }
        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.TConv2Cost]);
            }
        }
        public string tconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.TConv3]);
            }
        }
        public string tconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.TConv3Cost]);
            }
        }

        /// <summary>
        /// Checks platid before it touches the indexer, so for any platform other than 0 these
        /// columns are never read and the getter returns the literal "-". For example, platid 1
        /// always shows "-", while platid 0 formats the stored count.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail1]);
                }
                return "-";
            }
        }

        /// <summary>
        /// The ocpc cost columns (detail19, detail17 and detail3 costs) use the double? cast and
        /// Double formatting; the rest of the ocpc group are long counts. The getters are not in
        /// numeric order of their detail numbers.
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail19Cost]);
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
                    return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail17Cost]);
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
                    return DisplayHelper.Double((double?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail3Cost]);
                }
                return "-";
            }
        }

        /// <summary>
        /// Count counterpart of detail19cost, with the same platform-0 gate; its value must be a
        /// boxed long or null when platid is 0.
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail19]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail17]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail18]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail43]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail51]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail5]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail16]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail3]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail2]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail30]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail35]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail32]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail7]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail10]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail20]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail6]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail50]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail41]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail42]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail8]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail31]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail33]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail12]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail34]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail36]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail40]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail15]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail9]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail14]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail27]);
                }
                return "-";
            }
        }

        /// <summary>
        /// Reads from a separate landing-page constant, not the OcpcConversionsDetail series, but
        /// keeps the same platform-0 gate and long formatting.
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcLandingPageConversionsDetail99]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail4]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail25]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail26]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail52]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail28]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail49]);
                }
                return "-";
            }
        }

        /// <summary>
        /// App-conversion detail column from its own constant family, with the same gate as the
        /// landing-page one above.
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcAppConversionsDetail99]);
                }
                return "-";
            }
        }

        /// <summary>
        /// The detail57, 61, 67, 68 and 78 counts repeat the gated long pattern with no cost
        /// counterparts.
        /// </summary>
        public string ocpcconversionsdetail57
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail57]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail61]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail67]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail68]);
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
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail78]);
                }
                return "-";
            }
        }

        /// <summary>
        /// Final ocpc count column; like every ocpc getter, it returns "-" for platforms other than
        /// 0 without reading the row.
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[IdeaReportAllConvertStatis.OcpcConversionsDetail46]);
                }
                return "-";
            }
        }
    }

}
