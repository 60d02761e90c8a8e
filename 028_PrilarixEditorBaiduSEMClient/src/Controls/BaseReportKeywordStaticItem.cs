/*
 * Wraps one row of a keyword report grid and exposes each of its columns as a read-only property,
 * mostly as strings ready for display. The platform and account come from DBIndex, and the keyword
 * id and a device code come from the two-entry Key array. Names and statistics are read through
 * the item's indexer using column keys from KeywordList, GroupList, PlanList, Account and
 * KeywordReportAllConvertStatis. Counts are formatted by DisplayHelper.Long, and money and rate
 * values by DisplayHelper.Double or DoublePercent. The day column is read from a static delegate
 * that must be assigned before any row is read, and the OCPC detail columns show data only when
 * the platform index is 0.
 */
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using static Prilarix.Data.V3.Sem;
using Prilarix.ExControl;
using System;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The class declares no fields, so every property is recomputed on each read from the base
    /// item's Key array, DBIndex and indexer. A value therefore follows any change to the
    /// underlying row, and each read repeats its casts and formatting.
    /// </summary>
    public class BaseReportKeywordStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining the platform index, the account id and both Key
        /// entries with '|'. For example, platform 0, account 123 and key entries A and B give
        /// "0|123|A|B". Because platform and account are part of the key, the same keyword and
        /// device under two accounts give two different keys. Key[1] is read as a string here, the
        /// same way device reads it.
        /// </summary>
        public override string GetKey()
        {
            return this.platid.ToString() + "|" + this.accountid.ToString() + "|" + (string)this.Key[0] + "|" + (string)this.Key[1];
        }

        #region 关键字信息

        /// <summary>
        /// Platform index taken from DBIndex.RealPlat. It is the first part of GetKey, and every
        /// OCPC detail property compares it with 0 to decide whether to show its cell.
        /// </summary>
        public int platid
        {
            get
            {
                // Read live from DBIndex on each call, so if the row is attached to a different
                // index the key and the OCPC gating change with it.
                return this.DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// Account id taken from DBIndex.ID rather than from a row cell. It is the second part of
        /// GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// Unboxes Key[0] straight to long. A null entry throws NullReferenceException, and an
        /// entry holding any boxed type other than long throws InvalidCastException.
        /// </summary>
        public long keywordid
        {
            get
            {
                return (long)this.Key[0];
            }
        }

        public string keyword
        {
            get
            {
                // The cast throws InvalidCastException if the cell holds a non-string value; a
                // null cell is handled by the check below.
                string val = (string)this[KeywordList.Keyword];
                // A null cell is replaced by the fixed literal below instead of being returned as
                // null, so the grid never receives null for this column.
                if (val != null)
                {
                    // ToString on a string returns that same string, so this is simply the cell
                    // text.
                    return val.ToString();
                }
                return "ư>";
            }
        }

        public long groupid
        {
            get
            {
                // Unboxes directly to long, so unlike the name properties there is no null
                // fallback: an empty group id cell throws NullReferenceException.
                return (long)this[GroupList.GroupId];
            }
        }

        public string groupname
        {
            get
            {
                // Same null-to-literal pattern as keyword, applied to the GroupList.GroupName
                // cell.
                string val = (string)this[GroupList.GroupName];
                if (val != null)
                {
                    return val.ToString();
                }
                return "ư>";
            }
        }

        public long planid
        {
            get
            {
                // Same direct unboxing as groupid: the PlanList.PlanId cell must hold a boxed
                // long, and a null cell throws.
                return (long)this[PlanList.PlanId];
            }
        }

        public string planname
        {
            get
            {
                // Same null-to-literal pattern as keyword, applied to the PlanList.PlanName cell.
                string val = (string)this[PlanList.PlanName];
                if (val != null)
                {
                    return val.ToString();
                }
                return "ư>";
            }
        }

        /// <summary>
        /// The account name comes from a row cell, while accountid comes from DBIndex, so the two
        /// are read from different sources and are not checked against each other.
        /// </summary>
        public string accountname
        {
            get
            {
                // A null Account.AccountName cell gives the same fixed literal as the other name
                // properties.
                string val = (string)this[Account.AccountName];
                if (val != null)
                {
                    return val.ToString();
                }
                return "ư>";
            }
        }

        public string device
        {
            get
            {
                // Parses the second Key entry as an integer, passing 0 as the default argument.
                // The result picks one of three fixed display literals.
                int num = MyConvert.ToInt((string)this.Key[1], 0);
                // Code 1 returns the first literal.
                if (num == 1)
                {
                    return "䱌䵎䵐立";
                }
                // Any value other than 1 or 2, including the default 0, takes this branch. For
                // example, Key[1] holding "7" returns the second literal.
                if (num != 2)
                {
                    return "䱌䵎䵐阞";
                }
                // Only code 2 reaches this return. For example, Key[1] holding "2" returns the
                // third literal.
                return "䱌䵎䵐";
            }
        }

        public string day
        {
            get
            {
                // Every row returns whatever the shared static DayProvider delegate produces at
                // read time. All rows therefore show the same day, and replacing the delegate
                // changes every row on its next read. If the delegate is null, Invoke throws
                // NullReferenceException, so it must be assigned before the grid reads this
                // column.
                return BaseReport_KeywordStatic.DayProvider.Invoke();
            }
        }

        #endregion
        /// <summary>
        /// Each metric from here on reads a KeywordReportAllConvertStatis cell through the indexer
        /// and casts it to long? or double?. That cast is an unboxing, so the cell must hold null
        /// or a boxed value of exactly that type; a boxed int in a long? column, for example,
        /// throws InvalidCastException.
        /// </summary>
        public string display
        {
            get
            {
                // A null cell reaches DisplayHelper.Long as a null long?, so how an empty count is
                // shown is decided by that helper.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                // Click count, read and formatted exactly as display is.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // Total cost, formatted with DisplayHelper.Double. The kfconv1cost through
                // kfconv6cost properties fall back to this property's result, so changing its
                // formatting changes those columns as well.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // CTR is the only column passed through DoublePercent; every other rate here,
                // including ITR, CAR and WSR, goes through plain Double.
                return DisplayHelper.DoublePercent((double?)this[KeywordReportAllConvertStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                // CPC is read from its own cell and is not derived from cost and click here.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                // CPM is likewise read directly from its own cell.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// Each count column from here on has a matching cost column. Counts use the Long formatter
        /// and costs use the Double formatter, and both are read from their own cells, so nothing
        /// is computed from the pair.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Conv]);
            }
        }

        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Dialogue]);
            }
        }

        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Guest]);
            }
        }

        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Fleave]);
            }
        }

        public string convcost
        {
            get
            {
                // The conversion cost cell is formatted as stored, with no fallback when it is
                // empty.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ConvCost]);
            }
        }

        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.DialogueCost]);
            }
        }

        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.GuestCost]);
            }
        }

        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.FleaveCost]);
            }
        }

        public string itr
        {
            get
            {
                // ITR, CAR and WSR are all formatted by DisplayHelper.Double, with no percentage
                // conversion, unlike ctr.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ITR]);
            }
        }

        public string car
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.CAR]);
            }
        }

        public string wsr
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.WSR]);
            }
        }

        public string deepconv
        {
            get
            {
                // Deep conversion count, unboxed as long? like the other counts.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.DeepConv]);
            }
        }

        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.DeepConvCost]);
            }
        }

        public string invalidconv
        {
            get
            {
                // The invalid conversion count is shown as stored and is not subtracted from conv
                // anywhere in this class.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.InvalidConv]);
            }
        }

        public string kfconv1
        {
            get
            {
                // The KfConv1 through KfConv6 counts have no fallback; only their cost columns do.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv1]);
            }
        }

        public string kfconv1cost
        {
            get
            {
                // Formats the KfConv1Cost cell first, and then checks the formatted text rather
                // than the raw cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv1Cost]);
                // When the formatted text equals the same literal the name properties use for a
                // null cell, the row's total cost text is returned instead. For example, if this
                // text equals that literal and the Cost cell holds 35.0, the result is
                // DisplayHelper.Double(35.0).
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string kfconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv2]);
            }
        }

        public string kfconv2cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost, applied to the KfConv2Cost cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv2Cost]);
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string kfconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv3]);
            }
        }

        public string kfconv3cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost, applied to the KfConv3Cost cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv3Cost]);
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string kfconv4
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv4]);
            }
        }

        public string kfconv4cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost, applied to the KfConv4Cost cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv4Cost]);
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string kfconv5
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv5]);
            }
        }

        public string kfconv5cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost, applied to the KfConv5Cost cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv5Cost]);
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string kfconv6
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.KfConv6]);
            }
        }

        public string kfconv6cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost, applied to the KfConv6Cost cell.
                string text = DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.KfConv6Cost]);
                if (text.Equals("ư>"))
                {
                    return this.cost;
                }
                return text;
            }
        }

        public string clickwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.ClickWx]);
            }
        }

        public string clickwxcost
        {
            get
            {
                // From here through tconv3cost, cost text is returned exactly as
                // DisplayHelper.Double produces it, with none of the cost fallback used by the Kf
                // columns.
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ClickWxCost]);
            }
        }

        public string clickbtnwx
        {
            get
            {
                // Count and cost pairs continue with the same Long and Double split for each
                // conversion type.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.ClickBtnWx]);
            }
        }

        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ClickBtnWxCost]);
            }
        }

        public string copywx
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.CopyWx]);
            }
        }

        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.CopyWxCost]);
            }
        }

        public string openwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OpenWx]);
            }
        }

        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.OpenWxCost]);
            }
        }

        public string scanwx
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.ScanWx]);
            }
        }

        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ScanWxCost]);
            }
        }

        public string submit
        {
            get
            {
                // Submit count, formatted as a count like the others.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Submit]);
            }
        }

        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.SubmitCost]);
            }
        }

        public string phone
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Phone]);
            }
        }

        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.PhoneCost]);
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Download]);
            }
        }

        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.DownloadCost]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Register]);
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.RegisterCost]);
            }
        }

        public string login
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Login]);
            }
        }

        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.LoginCost]);
            }
        }

        public string dialoguezx
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.DialogueZx]);
            }
        }

        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.DialogueZxCost]);
            }
        }

        public string cart
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Cart]);
            }
        }

        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.CartCost]);
            }
        }

        public string forder
        {
            get
            {
                // The property name differs from its column key: forder reads
                // KeywordReportAllConvertStatis.Order, while its cost partner is named ordercost.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Order]);
            }
        }

        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.OrderCost]);
            }
        }

        public string payment
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Payment]);
            }
        }

        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.PaymentCost]);
            }
        }

        public string signup
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Signup]);
            }
        }

        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.SignupCost]);
            }
        }

        public string activity
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.Activity]);
            }
        }

        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.ActivityCost]);
            }
        }

        public string tconv1
        {
            get
            {
                // The TConv1 through TConv3 pairs follow the same pattern as the other conversion
                // pairs and are shown on every platform.
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.TConv1]);
            }
        }

        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.TConv1Cost]);
            }
        }

        public string tconv2
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.TConv2]);
            }
        }

        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.TConv2Cost]);
            }
        }

        public string tconv3
        {
            get
            {
                return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.TConv3]);
            }
        }

        public string tconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.TConv3Cost]);
            }
        }

        public string ocpcconversionsdetail1
        {
            get
            {
                // From here to the end of the class, each OCPC detail property reads its cell only
                // when platid is 0. Other platforms get the fixed literal without touching the
                // indexer, so for those rows the stored type of these cells does not matter and no
                // cast can throw.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail1]);
                }
                // Any non-zero platform index takes this branch.
                return "ư>";
            }
        }

        public string ocpcconversionsdetail19cost
        {
            get
            {
                // Cost variants of the OCPC details use the Double formatter but keep the same
                // platform-0 gate.
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail19Cost]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                // Same gate, applied to the detail 17 cost cell.
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail17Cost]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                // Same gate, applied to the detail 3 cost cell.
                if (this.platid == 0)
                {
                    return DisplayHelper.Double((double?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail3Cost]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail19
        {
            get
            {
                // Counts for the OCPC details unbox as long? once the platform check passes.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail19]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail17]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                // The detail numbers are not in numeric order in this class, so a column has to be
                // found by its name.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail18]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail43]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail51]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail5]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail16]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (this.platid == 0)
                {
                    // Same gate and Long formatting, applied to the detail 3 count; its cost
                    // partner is ocpcconversionsdetail3cost above.
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail3]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail2]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail30]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail35]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail32]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail7]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (this.platid == 0)
                {
                    // Same platform-0 gate, applied to the detail 10 count.
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail10]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail20]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail6]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail50]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail41]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail42]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (this.platid == 0)
                {
                    // Same platform-0 gate, applied to the detail 8 count.
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail8]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail31]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail33]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail12]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail34]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail36]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (this.platid == 0)
                {
                    // Same platform-0 gate, applied to the detail 40 count.
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail40]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail15]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail9]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail14]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail27]);
                }
                return "ư>";
            }
        }

        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                // The landing-page detail 99 column has its own key,
                // OcpcLandingPageConversionsDetail99, but uses the same platform-0 gate and count
                // formatting.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcLandingPageConversionsDetail99]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                // Same platform-0 gate, applied to the detail 4 count.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail4]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail25]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail26]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail52]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail28]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail49]);
                }
                return "ư>";
            }
        }

        public string ocpcappconversionsdetail99
        {
            get
            {
                // The app detail 99 column likewise has its own key, OcpcAppConversionsDetail99,
                // with the same gate.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcAppConversionsDetail99]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail57]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail61]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (this.platid == 0)
                {
                    // Same platform-0 gate, applied to the detail 67 count.
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail67]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail68]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail78]);
                }
                return "ư>";
            }
        }

        public string ocpcconversionsdetail46
        {
            get
            {
                // This is the last of the platform-gated columns. As with the others, only
                // platform 0 reads the detail 46 cell.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long((long?)this[KeywordReportAllConvertStatis.OcpcConversionsDetail46]);
                }
                // Other platforms return the same literal that the name properties return for a
                // null cell, so the grid shows one uniform value for both cases.
                return "ư>";
            }
        }
    }
}
