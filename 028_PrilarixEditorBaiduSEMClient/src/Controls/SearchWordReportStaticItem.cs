/*
 * Turns one row of a search-term report into string properties for a grid. Identity columns come
 * from the item's DBIndex and its Key array, text columns come from indexed cells for plan, group,
 * keyword and idea, and statistic columns are read from SearchwordReportAllConvertStatis cells and
 * formatted through DisplayHelper. GetKey joins platform, account, device label, keyword id, idea
 * id and search word into the row's identity string. Each per-conversion cost column falls back to
 * the overall cost text when its own formatted value is "--". The ocpc detail columns are filled
 * only when platid equals the Baidu platform value and are empty strings otherwise, and every
 * property is computed again on each read.
 */
using System;
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3.Sqlite;
using Prilarix.Data.V3.SEM;
using PlatId = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 关键词报表静态项
    /// </summary>
    public class SearchWordReportStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity by joining six values with underscores. planid and groupid are
        /// not part of it, so two rows that differ only in plan or group get the same key.
        /// </summary>
        public override string GetKey()
        {
            // Example: platid 1, accountid 100, Key[0] = 2, Key[1] = 5, Key[2] = 7 and Key[3] =
            // "shoes" give "1_100_平板_5_7_shoes". The device part is the label text, not the raw
            // code, so raw codes 0 and 3 both contribute "电脑".
            return platid + "_" + accountid + "_" + device + "_" + keywordid + "_" + ideaid + "_" + searchword;
        }

        #region 索引属性
        /// <summary>
        /// 平台ID
        /// </summary>
        public int platid => DBIndex.RealPlat;

        /// <summary>
        /// 账户标识
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary>
        /// 计划标识
        /// </summary>
        public long planid => this[PlanList.PlanId].ToLong();

        /// <summary>
        /// 单元标识
        /// </summary>
        public long groupid => this[GroupList.GroupId].ToLong();

        /// <summary>
        /// Text columns read the Value of an indexed cell and turn a null Value into an empty
        /// string, so the grid never receives null for these names. A non-null Value is shown
        /// through its own ToString.
        /// </summary>
        public string accountname => this[Account.AccountName].Value?.ToString() ?? "";
        public string planname => this[PlanList.PlanName].Value?.ToString() ?? "";
        /// <summary>
        /// Maps the first Key element to a device label: 1 gives "移动" (mobile), 2 gives "平板"
        /// (tablet), and every other value gives "电脑" (computer).
        /// </summary>
        public string device
        {
            get
            {
                // Key[0] is converted with ToInt before the switch. Any code outside 1 and 2,
                // including 0 or a negative value, lands in the default branch, so the label is
                // never empty.
                switch (Key[0].ToInt())
                {
                    case 1:
                        return "移动";
                    case 2:
                        return "平板";
                    default:
                        return "电脑";
                }
            }
        }
        /// <summary>
        /// The date comes from a static call on SearchWordReport_Static, not from this item's
        /// cells. Every row therefore reports whatever that call returns at the moment the property
        /// is read.
        /// </summary>
        public string day => SearchWordReport_Static.Day();
        /// <summary>
        /// Key holds the row's identity parts in fixed positions: 0 is the device code, 1 the
        /// keyword id, 2 the idea id and 3 the search word. GetKey and these properties depend on
        /// that order.
        /// </summary>
        public long keywordid => Key[1].ToLong();
        public long ideaid => Key[2].ToLong();
        /// <summary>
        /// The search word is taken from Key[3] through MyConvert.ToString, not from a report cell,
        /// so it matches the text embedded in GetKey.
        /// </summary>
        public string searchword => MyConvert.ToString(Key[3]);
        /// <summary>
        /// Match type is always an empty string, and no cell is read for it.
        /// </summary>
        public string matchtype => string.Empty;
        /// <summary>
        /// Destination URLs are read from Keyword columns, while keyword text further down is read
        /// from KeywordList. Both follow the same null-to-empty rule.
        /// </summary>
        public string pcdestinationurl => this[Keyword.PcDestinationUrl].Value?.ToString() ?? "";
        public string mobiledestinationurl => this[Keyword.MobileDestinationUrl].Value?.ToString() ?? "";
        /// <summary>
        /// Group name comes from GroupList.GroupName. Together with planname it gives the row's
        /// hierarchy text, while GetKey ignores both.
        /// </summary>
        public string groupname => this[GroupList.GroupName].Value?.ToString() ?? "";
        /// <summary>
        /// Idea description and title are read from IdeaList cells of this item, not looked up
        /// through ideaid.
        /// </summary>
        public string description1 => this[IdeaList.Description1].Value?.ToString() ?? "";
        public string description2 => this[IdeaList.Description2].Value?.ToString() ?? "";
        public string title => this[IdeaList.Title].Value?.ToString() ?? "";
        /// <summary>
        /// Keyword text comes from the KeywordList cell, whereas searchword comes from Key[3], so
        /// the two can hold different text for the same row.
        /// </summary>
        public string keyword => this[KeywordList.Keyword].Value?.ToString() ?? "";
        #endregion

        #region 统计属性
        /// <summary>
        /// Count-type statistics go through DisplayHelper.Long, and money or ratio values go
        /// through DisplayHelper.Double. Which helper is called here fixes each column's text
        /// format.
        /// </summary>
        public string display => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Display]);

        public string click => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Click]);

        /// <summary>
        /// The spend text produced here is also the fallback for every per-conversion cost column
        /// below. Changing its format changes those columns wherever their own value is "--".
        /// </summary>
        public string cost => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.Cost]);
        /// <summary>
        /// Only CTR uses DoublePercent, so it is the one statistic shown in percent form.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent(this[SearchwordReportAllConvertStatis.CTR]);

        /// <summary>
        /// CPC, CPM, ITR, CAR and WSR are read as stored and formatted as doubles. None of them is
        /// recomputed here from click, display or cost.
        /// </summary>
        public string cpc => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.CPC]);

        public string cpm => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.CPM]);

        /// <summary>
        /// ITR is formatted as a plain double, not through DoublePercent, even though CTR beside it
        /// is shown as a percent.
        /// </summary>
        public string itr => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ITR]);

        /// <summary>
        /// 点击到达率
        /// </summary>
        public string car => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.CAR]);

        /// <summary>
        /// WSR uses the same double format. No ratio column has a fallback; only the per-conversion
        /// cost getters below do.
        /// </summary>
        public string wsr => DisplayHelper.Double(this[SearchwordReportAllConvertStatis.WSR]);

        /// <summary>
        /// 预约总量
        /// </summary>
        public string conv => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Conv]);

        /// <summary>
        /// 预约成本
        /// </summary>
        public string convcost
        {
            // Every cost getter in this class follows one pattern. It formats the specific cost
            // cell, then substitutes the overall cost text when the result is "--".
            get
            {
                // The specific conversion cost is formatted first, and its cell is read again on
                // every access to this property.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ConvCost]);
                // The comparison is an exact string match against "--". Any other text from
                // DisplayHelper.Double, even one that looks similar, is passed through unchanged.
                if (ret.Equals("--"))
                {
                    // Example: ConvCost formats to "--" and Cost formats to "12.50", so convcost
                    // shows "12.50". If ConvCost formats to "3.10", that value is shown and the
                    // Cost cell is not read at all.
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// The dialogue count reads the Dialogue column with Long formatting. Its cost partner
        /// below reads DialogueCost and falls back to cost.
        /// </summary>
        public string dialogue => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Dialogue]);

        public string dialoguecost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.DialogueCost]);
                if (ret.Equals("--"))
                {
                    // The fallback reads the cost property, so dialoguecost and cost show
                    // identical text whenever DialogueCost formats to "--".
                    return cost;
                }
                return ret;
            }
        }

        /// <summary>
        /// Guest count. The guestcost getter after it reads GuestCost and applies the same "--"
        /// check before falling back to cost.
        /// </summary>
        public string guest => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Guest]);

        public string guestcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.GuestCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// The Fleave count and its cost partner form another pair. Only the cost side has a
        /// fallback; the count is shown exactly as DisplayHelper.Long formats it.
        /// </summary>
        public string fleave => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Fleave]);

        public string fleavecost
        {
            get
            {
                // Each fallback getter calls cost again, which reads the Cost cell and formats it
                // anew. No value is stored between reads.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.FleaveCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// Deep conversion count. As with the other counts, a "--" result here is shown as is
        /// because the fallback applies only to cost getters.
        /// </summary>
        public string deepconv => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.DeepConv]);

        public string deepconvcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.DeepConvCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// Invalid conversions are shown as a count only. Unlike the neighbouring counts, there is
        /// no matching cost property for this column.
        /// </summary>
        public string invalidconv => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.InvalidConv]);

        /// <summary>
        /// KfConv1 through KfConv6 are six count-and-cost pairs that read consecutively named
        /// columns. Each pair repeats the same Long formatting for the count and the same fallback
        /// for the cost.
        /// </summary>
        public string kfconv1 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv1]);

        public string kfconv1cost
        {
            get
            {
                // KfConv1Cost is checked for "--" exactly like ConvCost. The substituted text is
                // the account-level spend of this row, not a per-conversion figure.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv1Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string kfconv2 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv2]);

        public string kfconv2cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv2Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string kfconv3 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv3]);

        public string kfconv3cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv3Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string kfconv4 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv4]);

        public string kfconv4cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv4Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string kfconv5 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv5]);

        public string kfconv5cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv5Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// KfConv6 is the last pair of that series. Its cost getter reads KfConv6Cost and falls
        /// back to cost like the others.
        /// </summary>
        public string kfconv6 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.KfConv6]);

        public string kfconv6cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.KfConv6Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// The Wx-named actions ClickWx, ClickBtnWx, CopyWx, OpenWx and ScanWx each have a count
        /// and a cost partner built the same way.
        /// </summary>
        public string clickwx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.ClickWx]);

        public string clickwxcost
        {

            get
            {
                // ClickWxCost is formatted with Double. A result of "--" makes this column repeat
                // the spend text from cost.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ClickWxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string clickbtnwx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.ClickBtnWx]);

        public string clickbtnwxcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ClickBtnWxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 复制微信号数
        /// </summary>
        public string copywx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.CopyWx]);

        public string copywxcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.CopyWxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// OpenWx count. Its cost partner reads OpenWxCost; the count and cost columns come from
        /// separate cells of the same statistic table.
        /// </summary>
        public string openwx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OpenWx]);

        public string openwxcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.OpenWxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 扫描微信数
        /// </summary>
        public string scanwx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.ScanWx]);

        public string scanwxcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ScanWxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// Submit, Phone, Download, Register and Login follow as count-and-cost pairs. Each cost
        /// getter substitutes the spend text when its own column formats to "--".
        /// </summary>
        public string submit => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Submit]);

        public string submitcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.SubmitCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string phone => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Phone]);

        public string phonecost
        {
            get
            {
                // PhoneCost is formatted and compared like every other cost column. Text other
                // than "--" is returned directly.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.PhoneCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string download => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Download]);

        public string downloadcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.DownloadCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string register => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Register]);

        public string registercost
        {
            get
            {
                // RegisterCost uses the same check. When the fallback fires, the register cost and
                // the spend columns show the same string for this row.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.RegisterCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 登录数
        /// </summary>
        public string login => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Login]);

        public string logincost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.LoginCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// The DialogueZx pair reads columns separate from Dialogue and DialogueCost, so the two
        /// dialogue groups can differ for the same row.
        /// </summary>
        public string dialoguezx => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.DialogueZx]);

        public string dialoguezxcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.DialogueZxCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// Cart, Order, Payment, Signup and Activity come next as count-and-cost pairs. Their
        /// counts use Long formatting, and their costs use Double formatting with the cost
        /// fallback.
        /// </summary>
        public string cart => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Cart]);

        public string cartcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.CartCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string order => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Order]);

        public string ordercost
        {
            get
            {
                // OrderCost is formatted first. Only when it comes back as exactly "--" does
                // ordercost return the spend text instead.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.OrderCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string payment => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Payment]);

        public string paymentcost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.PaymentCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string signup => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Signup]);

        public string signupcost
        {
            get
            {
                // SignupCost follows the same rule. A row with no usable signup cost text shows
                // its overall spend in this column.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.SignupCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        public string activity => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.Activity]);
        /// <summary>
        /// activitycost reads ActivityCost from the same statistic table as every other column and
        /// keeps the same fallback.
        /// </summary>
        public string activitycost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.ActivityCost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 电话联系次数
        /// </summary>
        public string tconv1 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.TConv1]);
        /// <summary>
        /// The TConv cost getters keep the fallback rule. The ocpc detail columns after them do
        /// not; they return an empty string whenever the platform is not Baidu.
        /// </summary>
        public string tconv1cost
        {
            get
            {
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.TConv1Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 电话接通数
        /// </summary>
        public string tconv2 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.TConv2]);
        public string tconv2cost
        {
            get
            {
                // TConv2Cost is compared against "--" after formatting, and the spend text is
                // substituted only on that exact match.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.TConv2Cost]);
                if (ret.Equals("--"))
                {
                    return cost;
                }
                return ret;
            }
        }
        /// <summary>
        /// 电话有效数
        /// </summary>
        public string tconv3 => DisplayHelper.Long(this[SearchwordReportAllConvertStatis.TConv3]);
        public string tconv3cost
        {
            get
            {
                // TConv3Cost is the last column that uses the cost fallback. The ocpc cost columns
                // further down are formatted directly, so they can show "--" themselves.
                var ret = DisplayHelper.Double(this[SearchwordReportAllConvertStatis.TConv3Cost]);
                if (ret.Equals("--"))
                {
                    // Example: TConv3Cost formats to "--" and Cost formats to "8.00", so
                    // tconv3cost shows "8.00".
                    return cost;
                }
                // A formatted TConv3Cost other than "--" is returned as is. In the ocpc detail
                // columns that follow, the Baidu check alone decides between a formatted value and
                // an empty string.
                return ret;
            }
        }
        /// <summary>
        /// 电话预约量
        /// </summary>
        public string ocpcconversionsdetail1 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail1]) : "";
        /// <summary>
        /// 电话预约成本
        /// </summary>
        public string ocpcconversionsdetail19cost => platid == (int)PlatId.Baidu ? DisplayHelper.Double(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail19Cost]) : "";
        /// <summary>
        /// 座机咨询成本
        /// </summary>
        public string ocpcconversionsdetail17cost => platid == (int)PlatId.Baidu ? DisplayHelper.Double(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail17Cost]) : "";
        /// <summary>
        /// 手机咨询成本
        /// </summary>
        public string ocpcconversionsdetail3cost => platid == (int)PlatId.Baidu ? DisplayHelper.Double(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail3Cost]) : "";
        /// <summary>
        /// 电话预约量
        /// </summary>
        public string ocpcconversionsdetail19 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail19]) : "";
        /// <summary>
        /// 座机咨询量
        /// </summary>
        public string ocpcconversionsdetail17 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail17]) : "";
        /// <summary>
        /// 表单提交量
        /// </summary>
        public string ocpcconversionsdetail18 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail18]) : "";
        /// <summary>
        /// 小程序的有效到访量
        /// </summary>
        public string ocpcconversionsdetail43 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail43]) : "";
        /// <summary>
        /// 小程序核销
        /// </summary>
        public string ocpcconversionsdetail51 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail51]) : "";
        /// <summary>
        /// 网页到访量
        /// </summary>
        public string ocpcconversionsdetail5 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail5]) : "";
        /// <summary>
        /// 有效表单提交量
        /// </summary>
        public string ocpcconversionsdetail16 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail16]) : "";
        /// <summary>
        /// 手机咨询量
        /// </summary>
        public string ocpcconversionsdetail3 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail3]) : "";
        /// <summary>
        /// 在线咨询量
        /// </summary>
        public string ocpcconversionsdetail2 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail2]) : "";
        /// <summary>
        /// 用户增加到购物车量
        /// </summary>
        public string ocpcconversionsdetail30 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail30]) : "";
        /// <summary>
        /// 原生表单组件按钮点击量
        /// </summary>
        public string ocpcconversionsdetail35 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail35]) : "";
        /// <summary>
        /// 表单提交按钮点击量
        /// </summary>
        public string ocpcconversionsdetail32 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail32]) : "";
        /// <summary>
        /// 有效咨询量
        /// </summary>
        public string ocpcconversionsdetail7 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail7]) : "";
        /// <summary>
        /// 按钮转化数
        /// </summary>
        public string ocpcconversionsdetail10 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail10]) : "";
        /// <summary>
        /// 网页转化数
        /// </summary>
        public string ocpcconversionsdetail20 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail20]) : "";
        /// <summary>
        /// 网页下单
        /// </summary>
        public string ocpcconversionsdetail6 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail6]) : "";
        /// <summary>
        /// 用户增加到购物车量
        /// </summary>
        public string ocpcconversionsdetail50 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail50]) : "";
        /// <summary>
        /// 按钮留资
        /// </summary>
        public string ocpcconversionsdetail41 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail41]) : "";
        /// <summary>
        /// 留资商机
        /// </summary>
        public string ocpcconversionsdetail42 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail42]) : "";
        /// <summary>
        /// 有效按钮点击转化
        /// </summary>
        public string ocpcconversionsdetail8 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail8]) : "";
        /// <summary>
        /// 表单提交
        /// </summary>
        public string ocpcconversionsdetail31 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail31]) : "";
        /// <summary>
        /// API表单留资
        /// </summary>
        public string ocpcconversionsdetail33 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail33]) : "";
        /// <summary>
        /// 自定义对话开始量
        /// </summary>
        public string ocpcconversionsdetail12 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail12]) : "";
        /// <summary>
        /// API表单留资
        /// </summary>
        public string ocpcconversionsdetail34 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail34]) : "";
        /// <summary>
        /// 人工来电量
        /// </summary>
        public string ocpcconversionsdetail36 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail36]) : "";
        /// <summary>
        /// 小程序的API组件转化
        /// </summary>
        public string ocpcconversionsdetail40 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail40]) : "";
        /// <summary>
        /// 直达号来电次数
        /// </summary>
        public string ocpcconversionsdetail15 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail15]) : "";
        /// <summary>
        /// 有效对话量
        /// </summary>
        public string ocpcconversionsdetail9 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail9]) : "";
        /// <summary>
        /// 有效电话量
        /// </summary>
        public string ocpcconversionsdetail14 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail14]) : "";
        /// <summary>
        /// 有效落地页-API表单留资
        /// </summary>
        public string ocpcconversionsdetail27 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail27]) : "";
        /// <summary>
        /// 落地页-自定义留资转化量
        /// </summary>
        public string ocpclandingpageconversionsdetail99 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcLandingPageConversionsDetail99]) : "";
        /// <summary>
        /// 落地页到访量
        /// </summary>
        public string ocpcconversionsdetail4 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail4]) : "";
        /// <summary>
        /// 表单留资-自定义对话留资
        /// </summary>
        public string ocpcconversionsdetail25 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail25]) : "";
        /// <summary>
        /// 表单留资-按钮留资
        /// </summary>
        public string ocpcconversionsdetail26 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail26]) : "";
        /// <summary>
        /// 小程序的名片转化
        /// </summary>
        public string ocpcconversionsdetail52 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail52]) : "";
        /// <summary>
        /// 白名单单页站转化
        /// </summary>
        public string ocpcconversionsdetail28 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail28]) : "";
        /// <summary>
        /// API落地页转化
        /// </summary>
        public string ocpcconversionsdetail49 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail49]) : "";
        /// <summary>
        /// app-自定义留资转化量
        /// </summary>
        public string ocpcappconversionsdetail99 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcAppConversionsDetail99]) : "";
        /// <summary>
        /// 获取联系方式按钮转化
        /// </summary>
        public string ocpcconversionsdetail57 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail57]) : "";
        /// <summary>
        /// 主动拨打转化
        /// </summary>
        public string ocpcconversionsdetail61 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail61]) : "";
        /// <summary>
        /// 商品收藏
        /// </summary>
        public string ocpcconversionsdetail67 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail67]) : "";
        /// <summary>
        /// 点赞
        /// </summary>
        public string ocpcconversionsdetail68 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail68]) : "";
        /// <summary>
        /// 分享
        /// </summary>
        public string ocpcconversionsdetail78 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail78]) : "";
        /// <summary>
        /// 分享
        /// </summary>
        public string ocpcconversionsdetail46 => platid == (int)PlatId.Baidu ? DisplayHelper.Long(this[SearchwordReportAllConvertStatis.OcpcConversionsDetail46]) : "";
        
        /// <summary>
        /// 初始化
        /// </summary>
        public SearchWordReportStaticItem() : base() { }
        #endregion
    }
}
