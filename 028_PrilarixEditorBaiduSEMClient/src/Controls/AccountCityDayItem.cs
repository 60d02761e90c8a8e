/*
 * Turns one row of a Baidu account report into display strings for a grid, split by device, day
 * and city. The row's identity comes from DBIndex, which gives the platform and the account, plus
 * four Key slots. Key[0] holds the device code, Key[1] the day and Key[3] the city ID, while
 * Key[2] is used only to build the row key. Each metric property reads a raw column through the
 * item's indexer, casts it to a nullable number and formats it with DisplayHelper. Conversion cost
 * properties fall back to the overall cost text, and ocpc detail properties read their column only
 * when platid is 0.
 */
using System;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Model;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Every column property returns text and no fields are declared. All raw data comes from the
    /// base-class members Key, DBIndex and the indexer, so an item shows whatever those hold when a
    /// getter runs.
    /// </summary>
    public class AccountCityDayItem: ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from six parts: platform, account and all four Key slots, in that
        /// fixed order.
        /// </summary>
        public override string GetKey()
        {
            // Parts are joined with "-". For example, platid 0, accountid 12345 and Key slots "1",
            // "a", "b", "c" give "0-12345-1-a-b-c". A null slot adds no text but its separators
            // stay, so a null Key[2] gives "0-12345-1-a--c". Changing the order or the separator
            // changes every key this item produces.
            return platid.ToString() + "-" + accountid.ToString() + "-" + (string)Key[0] + "-" + (string)Key[1] + "-" + (string)Key[2] +"-" +(string)Key[3] ;
        }

        #region 网盟信息
        /// <summary>
        /// 网盟类型
        /// </summary>
        public int platid { get { return DBIndex.RealPlat; } }
        /// <summary>
        /// 账户ID（实账户）
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname { get { return ((string)this[Prilarix.Data.V3.Sem.Account.AccountName]) ?? "--"; } }
        #endregion

        /// <summary>
        /// 设备的维度，可用值：All, PC, Mobile
        /// </summary>
        public string device
        {
            // Maps the device code kept in Key[0] to the label shown in the device column.
            get
            {
                // Key[0] is converted with 0 passed as the default, so a missing code takes the
                // same branch as the code 0.
                int d = MyConvert.ToInt((string)(Key[0]), 0);
                // Only 1 and 2 get their own labels. For example, "1" yields "PC" and "2" yields
                // "移动", while "0", "3" or any other number falls through to "全部".
                if (d == 1)
                    return "PC";
                else if (d == 2)
                    return "移动";
                else
                    return "全部";
            }
        }

        /// <summary>
        /// 时间
        /// </summary>
        public string day
        {
            // Converts the day number held in Key[1] into a short date label for the day column.
            get
            {
                // DateTimeHelper.GetDateTimeByDay turns the day number into a DateTime. The format
                // then prints a two-digit year, month and day joined by dots; MM is the month,
                // whereas mm would print minutes.
                return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yy.MM.dd");
            }
        }

        #region 百度省市维度字段
        /// <summary>
        /// 省份（省份），见：地域ID
        /// </summary>
        public string prov { get {
                // The province ID comes from the Prov column of the row data, not from Key, unlike
                // city, which uses Key[3]. The column text is converted with 0 as the default.
                int dim = MyConvert.ToInt((string)(this[AccountReportCityRegion.Prov]), 0);
                // The lookup is fixed to the Baidu platform and does not depend on platid.
                RegionItem ritem = RegionManager.GetRegion(EPlatform.Baidu, dim);
                // An ID the region lookup cannot resolve returns the unknown label here, so
                // ritem.Name is never read on a null item.
                if (ritem == null)
                    return "未知".IfNull();
                return ritem.Name;
            } }
        /// <summary>
        /// 城市（市），见：地域ID
        /// </summary>
        public string city
        {
            // City label built from the city ID stored in Key[3], the same slot that ends the key
            // from GetKey.
            get
            {
                string c = (string)Key[3];
                // A null slot returns "未知" at once, skipping both the conversion and the region
                // lookup.
                if (c == null)
                    return "未知";
                // Text that is not null goes on with 0 as the conversion default and is then
                // looked up like any other ID.
                int dim = MyConvert.ToInt(c, 0);
                // Uses the same Baidu region lookup as prov, so both labels come from one
                // RegionManager call pattern.
                RegionItem ritem = RegionManager.GetRegion(EPlatform.Baidu, dim);
                // An unresolved ID ends like the province case rather than reaching ritem.Name.
                if (ritem == null)
                    return "未知".IfNull();
                return ritem.Name;
            }
        }
        /// <summary>
        /// 推广,进入推广账户的搜索请求数
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[AccountReportCityRegion.Display]); } }
        /// <summary>
        /// 点击,进入推广账户的搜索点击数
        /// </summary>
        public string click { get { return DisplayHelper.Long((long?)this[AccountReportCityRegion.Click]); } }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[AccountReportCityRegion.Cost]); } }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[AccountReportCityRegion.CTR]); } }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)this[AccountReportCityRegion.CPC]); } }
        /// <summary>
        /// 千次展示消费
        /// </summary>
        public string cpm { get { return DisplayHelper.Double((double?)this[AccountReportCityRegion.CPM]); } }
        #endregion

        #region 智能投放的字段 


        /// <summary>
        /// 商谈转化率：会话留下联系方式为商谈的回话数/会话数的比值
        /// </summary>
        public string itr { get { return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ITR]); } }
        /// <summary>
        /// 商谈成本： 推广消费/商谈量（会话留下联系方式的转化数）
        /// </summary>
        public string car { get { return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.CAR]); } }
        /// <summary>
        /// 客资转化率：会话留下联系方式为留资的回话数/会话数的比值
        /// </summary>
        public string wsr { get { return DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.WSR]); } }

        /// <summary>
        /// 转化，下面的转化数会根据转化类型大区分，如表单转化，商谈转化
        /// </summary>
        public string conv { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Conv]); } }
        /// <summary>
        /// 零售转化成本
        /// </summary>
        public string convcost
        {
            // Shows the conversion cost column, or the row's overall cost text when that column
            // formats to "--".
            get
            {
                // ConvCost is read from the conversion column set, AccountReportConvertCityRegion.
                // The fallback reads Cost from AccountReportCityRegion, a different set.
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ConvCost]);
                // The test is an exact string match on "--". If cost shows "120.50" and this
                // column's text is "--", the getter returns "120.50", so both columns then show
                // the same text.
                if (v.Equals("--"))
                    return cost;
                // Any text other than exactly "--" is returned unchanged.
                return v;
            }
        }
        /// <summary>
        /// 会话数:直接咨询对话数
        /// </summary>
        public string dialogue { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Dialogue]); } }
        /// <summary>
        /// 会话数(成本):直接咨询对话成本
        /// </summary>
        public string dialoguecost
        {
            // Dialogue cost, with the same fallback to cost when DialogueCost formats to "--".
            // Unlike the ocpc properties further down, no platid check is made.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DialogueCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 到访:legacy 为0，使用 tConv1 指标
        /// </summary>
        public string guest { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Guest]); } }
        /// <summary>
        /// 到访(成本):legacy 为0，使用 tConv1 指标
        /// </summary>
        public string guestcost
        {
            // Guest cost. When GuestCost formats to "--", the shown text is the cost property's
            // text, not an empty cell.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.GuestCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 询单成功TCP数
        /// </summary>
        public string fleave { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Fleave]); } }
        /// <summary>
        /// 询单成功TCP成本
        /// </summary>
        public string fleavecost
        {
            // Fleave cost. It follows the rule of convcost: "--" from DisplayHelper.Double is
            // swapped for cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.FleaveCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 深度对话数
        /// </summary>
        public string deepconv { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.DeepConv]); } }
        /// <summary>
        /// 深度对话成本
        /// </summary>
        public string deepconvcost
        {
            // Deep dialogue cost. Only the exact text "--" triggers the switch to cost; any other
            // formatted value is shown as is.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DeepConvCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 无效对话数
        /// </summary>
        public string invalidconv { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.InvalidConv]); } }
        /// <summary>
        /// 微聊访客等级1
        /// </summary>
        public string kfconv1 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv1]); } }
        /// <summary>
        /// 微聊访客等级1-成本			
        /// </summary>
        public string kfconv1cost
        {
            // Cost for kfconv1. If KfConv1Cost formats to "--", the column repeats the overall
            // cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv1Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级2
        /// </summary>
        public string kfconv2 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv2]); } }
        /// <summary>
        /// 微聊访客等级2-成本			
        /// </summary>
        public string kfconv2cost
        {
            // Cost for kfconv2, same fallback rule. The count itself, kfconv2, has no fallback and
            // shows whatever DisplayHelper.Long returns.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv2Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级3
        /// </summary>
        public string kfconv3 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv3]); } }
        /// <summary>
        /// 微聊访客等级3-成本			
        /// </summary>
        public string kfconv3cost
        {
            // Cost for kfconv3. The fallback calls the cost getter anew on each read, so it
            // reflects the current Cost column.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv3Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级4
        /// </summary>
        public string kfconv4 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv4]); } }
        /// <summary>
        /// 微聊访客等级4-成本			
        /// </summary>
        public string kfconv4cost
        {
            // Cost for kfconv4. When it falls back, the value comes from
            // AccountReportCityRegion.Cost instead of KfConv4Cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv4Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级5
        /// </summary>
        public string kfconv5 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv5]); } }
        /// <summary>
        /// 微聊访客等级5-成本			
        /// </summary>
        public string kfconv5cost
        {
            // Cost for kfconv5, with "--" replaced by cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv5Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级6
        /// </summary>
        public string kfconv6 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.KfConv6]); } }
        /// <summary>
        /// 微聊访客等级6-成本			
        /// </summary>
        public string kfconv6cost
        {
            // Cost for kfconv6; the last of the six visitor-level cost columns, all using the same
            // fallback.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.KfConv6Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 拨打微聊热线电话
        /// </summary>
        public string clickwx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ClickWx]); } }
        /// <summary>
        /// 拨打微聊热线电话-成本
        /// </summary>
        public string clickwxcost
        {
            // ClickWx cost. When its text is "--", cost is returned.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ClickWxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 点击按钮微聊
        /// </summary>
        public string clickbtnwx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ClickBtnWx]); } }
        /// <summary>
        /// 点击按钮微聊-成本
        /// </summary>
        public string clickbtnwxcost
        {
            // ClickBtnWx cost. Falls back to cost on "--" like the other conversion costs.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ClickBtnWxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 复制微聊号
        /// </summary>
        public string copywx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.CopyWx]); } }
        /// <summary>
        /// 复制微聊号-成本
        /// </summary>
        public string copywxcost
        {
            // CopyWx cost. Example: a "--" text from DisplayHelper.Double with cost shown as
            // "8.00" makes this column show "8.00".
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.CopyWxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 打开微聊窗口
        /// </summary>
        public string openwx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.OpenWx]); } }
        /// <summary>
        /// 打开微聊窗口-成本
        /// </summary>
        public string openwxcost
        {
            // OpenWx cost, with the same switch to cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.OpenWxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }

        /// <summary>
        /// 微聊扫一扫
        /// </summary>
        public string scanwx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.ScanWx]); } }
        /// <summary>
        /// 微聊扫一扫-成本
        /// </summary>
        public string scanwxcost
        {
            // ScanWx cost. The count beside it, scanwx, is formatted as a whole number with no
            // fallback.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ScanWxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 表单提交
        /// </summary>
        public string submit { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Submit]); } }
        /// <summary>
        /// 表单提交-成本
        /// </summary>
        public string submitcost
        {
            // Form submit cost. Only this cost has the fallback; submit, the matching count, has
            // none.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.SubmitCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 电话联系
        /// </summary>
        public string phone { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Phone]); } }
        /// <summary>
        /// 电话联系-成本
        /// </summary>
        public string phonecost
        {
            // Phone cost. On "--" the overall cost text is shown instead.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.PhoneCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 应用下载
        /// </summary>
        public string download { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Download]); } }
        /// <summary>
        /// 应用下载-成本			
        /// </summary>
        public string downloadcost
        {
            // Download cost, with "--" replaced by cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DownloadCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string register { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Register]); } }
        /// <summary>
        /// 注册-成本
        /// </summary>
        public string registercost
        {
            // Register cost, using the same exact-match test on "--".
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.RegisterCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 网站登录
        /// </summary>
        public string login { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Login]); } }
        /// <summary>
        /// 网站登录-成本
        /// </summary>
        public string logincost
        {
            // Login cost. When LoginCost formats to "--", the cost getter supplies the text.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.LoginCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 对话咨询
        /// </summary>
        public string dialoguezx { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.DialogueZx]); } }
        /// <summary>
        /// 对话咨询-成本
        /// </summary>
        public string dialoguezxcost
        {
            // DialogueZx cost, falling back to cost on "--".
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.DialogueZxCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string cart { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Cart]); } }
        /// <summary>
        /// 加入购物车-成本
        /// </summary>
        public string cartcost
        {
            // Cart cost. Like the others, it reads from AccountReportConvertCityRegion first and
            // from the cost property only on "--".
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.CartCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 提交订单
        /// </summary>
        public string order { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Order]); } }
        /// <summary>
        /// 提交订单-成本
        /// </summary>
        public string ordercost
        {
            // Order cost, with the same fallback.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.OrderCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 完成支付
        /// </summary>
        public string payment { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Payment]); } }
        /// <summary>
        /// 完成支付-成本
        /// </summary>
        public string paymentcost
        {
            // Payment cost. "--" becomes the overall cost text.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.PaymentCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 付款成功
        /// </summary>
        public string signup { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Signup]); } }
        /// <summary>
        /// 付款成功-成本
        /// </summary>
        public string signupcost
        {
            // Signup cost, with the same fallback to cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.SignupCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 活动页
        /// </summary>
        public string activity { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.Activity]); } }
        /// <summary>
        /// 活动页-成本
        /// </summary>
        public string activitycost
        {
            // Activity cost. Its fallback is also cost, not a value from another conversion
            // column.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.ActivityCost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级1
        /// </summary>
        public string tconv1 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv1]); } }
        /// <summary>
        /// 访客等级1-成本			
        /// </summary>
        public string tconv1cost
        {
            // TConv1 cost. The fallback to cost applies regardless of platform.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv1Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级2
        /// </summary>
        public string tconv2 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv2]); } }
        /// <summary>
        /// 访客等级2-成本			
        /// </summary>
        public string tconv2cost
        {
            // TConv2 cost, with "--" swapped for cost.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv2Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 微聊访客等级3
        /// </summary>
        public string tconv3 { get { return DisplayHelper.Long((long?)this[AccountReportConvertCityRegion.TConv3]); } }
        /// <summary>
        /// 访客等级3-成本			
        /// </summary>
        public string tconv3cost
        {
            // TConv3 cost; the last of the conversion cost columns that use the fallback.
            get
            {
                string v = DisplayHelper.Double((double?)this[AccountReportConvertCityRegion.TConv3Cost]);
                if (v.Equals("--"))
                    return cost;
                return v;
            }
        }
        /// <summary>
        /// 表单提交
        /// </summary>
        public string ocpcconversionsdetail1 
        {
            // Form submit count from the ocpc detail column set, shown only for platform 0.
            get 
            {
                // Only platid 0, taken from DBIndex.RealPlat, reads the column; any other platform
                // returns "--" without touching the row data.
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail1]);
                // For other platforms this is the same "--" text that the conversion cost
                // properties test for, but no fallback applies here.
                return "--";
            }
        }
        /// <summary>
        /// 电话联系-成本
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            // Phone contact cost from the ocpc set. Unlike phonecost, a "--" result is not
            // replaced with cost.
            get
            {
                // Read as a nullable double, so it goes through DisplayHelper.Double just like
                // cost.
                if (platid == 0 )
                    return DisplayHelper.Double((double?)this[AccountReportCityRegion.OcpcConversionsDetail19Cost]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级1-成本			
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            // Visitor level 1 cost from the ocpc set, read only for platform 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Double((double?)this[AccountReportCityRegion.OcpcConversionsDetail17Cost]);
                return "--";
            }
        }
        /// <summary>
        /// 打开微聊窗口-成本
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            // Open-window cost from the ocpc set, read only when platid is 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Double((double?)this[AccountReportCityRegion.OcpcConversionsDetail3Cost]);
                return "--";
            }
        }
        /// <summary>
        /// 电话联系
        /// </summary>
        public string ocpcconversionsdetail19
        {
            // Phone contact count from ocpc detail 19. The cost for the same detail is
            // ocpcconversionsdetail19cost.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail19]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级1
        /// </summary>
        public string ocpcconversionsdetail17
        {
            // Visitor level 1 count from ocpc detail 17, paired with ocpcconversionsdetail17cost.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail17]);
                return "--";
            }
        }
        /// <summary>
        /// 点击按钮微聊
        /// </summary>
        public string ocpcconversionsdetail18
        {
            // Button click count from ocpc detail 18, shown for platform 0 only.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail18]);
                return "--";
            }
        }
        /// <summary>
        /// 网站登录
        /// </summary>
        public string ocpcconversionsdetail43
        {
            // Login count from ocpc detail 43. For platid 1, for example, the column shows "--".
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail43]);
                return "--";
            }
        }
        /// <summary>
        /// 支付成功
        /// </summary>
        public string ocpcconversionsdetail51
        {
            // Payment success count from ocpc detail 51.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail51]);
                return "--";
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string ocpcconversionsdetail5
        {
            // Cart count from ocpc detail 5, read through the AccountReportCityRegion column set.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail5]);
                return "--";
            }
        }
        /// <summary>
        /// 拨打微聊热线电话
        /// </summary>
        public string ocpcconversionsdetail16
        {
            // Hotline call count from ocpc detail 16.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail16]);
                return "--";
            }
        }
        /// <summary>
        /// 打开微聊窗口
        /// </summary>
        public string ocpcconversionsdetail3
        {
            // Open-window count from ocpc detail 3, paired with ocpcconversionsdetail3cost.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail3]);
                return "--";
            }
        }
        /// <summary>
        /// ocpc商谈
        /// </summary>
        public string ocpcconversionsdetail2
        {
            // Ocpc negotiation count from detail 2.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail2]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级2
        /// </summary>
        public string ocpcconversionsdetail30
        {
            // Visitor level 2 count from ocpc detail 30.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail30]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级2-成本			
        /// </summary>
        public string ocpcconversionsdetail35
        {
            // Detail 35 is read as a nullable long and formatted with DisplayHelper.Long, only for
            // platform 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail35]);
                return "--";
            }
        }
        /// <summary>
        /// 众多询单，
        /// </summary>
        public string ocpcconversionsdetail32
        {
            // Detail 32 count, under the same platform 0 rule.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail32]);
                return "--";
            }
        }
        /// <summary>
        /// ocpc留资
        /// </summary>
        public string ocpcconversionsdetail7
        {
            // Ocpc lead count from detail 7.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail7]);
                return "--";
            }
        }
        /// <summary>
        /// ocpc成交
        /// </summary>
        public string ocpcconversionsdetail10
        {
            // Ocpc deal count from detail 10.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail10]);
                return "--";
            }
        }
        /// <summary>
        /// 提交订单
        /// </summary>
        public string ocpcconversionsdetail20
        {
            // Order count from ocpc detail 20.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail20]);
                return "--";
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string ocpcconversionsdetail6
        {
            // Register count from ocpc detail 6.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail6]);
                return "--";
            }
        }
        /// <summary>
        /// 对话咨询
        /// </summary>
        public string ocpcconversionsdetail50
        {
            // Dialogue consult count from ocpc detail 50.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail50]);
                return "--";
            }
        }
        /// <summary>
        /// 有效到访
        /// </summary>
        public string ocpcconversionsdetail41
        {
            // Valid visit count from ocpc detail 41.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail41]);
                return "--";
            }
        }
        /// <summary>
        /// 询单
        /// </summary>
        public string ocpcconversionsdetail42
        {
            // Inquiry count from ocpc detail 42.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail42]);
                return "--";
            }
        }
        /// <summary>
        /// ocpc表单
        /// </summary>
        public string ocpcconversionsdetail8
        {
            // Ocpc form count from detail 8.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail8]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级5
        /// </summary>
        public string ocpcconversionsdetail31
        {
            // Detail 31 count, labeled as visitor level 5.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail31]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级3
        /// </summary>
        public string ocpcconversionsdetail33
        {
            // Detail 33 count, labeled as visitor level 3.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail33]);
                return "--";
            }
        }
        /// <summary>
        /// 复制微聊号
        /// </summary>
        public string ocpcconversionsdetail12
        {
            // Copy-ID count from ocpc detail 12.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail12]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级3-成本			
        /// </summary>
        public string ocpcconversionsdetail34
        {
            // Detail 34 is read as a nullable long and formatted with DisplayHelper.Long.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail34]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级5-成本			
        /// </summary>
        public string ocpcconversionsdetail36
        {
            // Detail 36 is also read as a nullable long and formatted with DisplayHelper.Long.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail36]);
                return "--";
            }
        }
        /// <summary>
        /// 微聊访客等级6
        /// </summary>
        public string ocpcconversionsdetail40
        {
            // Visitor level 6 count from ocpc detail 40.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail40]);
                return "--";
            }
        }
        /// <summary>
        /// 完成注册
        /// </summary>
        public string ocpcconversionsdetail15
        {
            // Completed registration count from ocpc detail 15.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail15]);
                return "--";
            }
        }
        /// <summary>
        /// 应用下载
        /// </summary>
        public string ocpcconversionsdetail9
        {
            // App download count from ocpc detail 9.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail9]);
                return "--";
            }
        }
        /// <summary>
        /// 应用内直接深度转化
        /// </summary>
        public string ocpcconversionsdetail14
        {
            // In-app deep conversion count from ocpc detail 14.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail14]);
                return "--";
            }
        }
        /// <summary>
        /// 应用激活（主体级）
        /// </summary>
        public string ocpcconversionsdetail27
        {
            // App activation count from ocpc detail 27.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail27]);
                return "--";
            }
        }
        /// <summary>
        /// 落地页表单(页面级)
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            // Landing page form count. It comes from the separate
            // OcpcLandingPageConversionsDetail99 column, under the same platform 0 rule.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcLandingPageConversionsDetail99]);
                return "--";
            }
        }
        /// <summary>
        /// 不常用，
        /// </summary>
        public string ocpcconversionsdetail4
        {
            // Detail 4 count, shown only for platform 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail4]);
                return "--";
            }
        }
        /// <summary>
        /// 激活，不常用
        /// </summary>
        public string ocpcconversionsdetail25
        {
            // Detail 25 count, shown only for platform 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail25]);
                return "--";
            }
        }
        /// <summary>
        /// 应用激活
        /// </summary>
        public string ocpcconversionsdetail26
        {
            // App activation count from ocpc detail 26.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail26]);
                return "--";
            }
        }
        /// <summary>
        /// 订单交易
        /// </summary>
        public string ocpcconversionsdetail52
        {
            // Order trade count from ocpc detail 52.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail52]);
                return "--";
            }
        }
        /// <summary>
        /// 应用使用，统计一段时间内应用的使用情况
        /// </summary>
        public string ocpcconversionsdetail28
        {
            // App usage count from ocpc detail 28.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail28]);
                return "--";
            }
        }
        /// <summary>
        /// 落地页表单，页面级
        /// </summary>
        public string ocpcconversionsdetail49
        {
            // Landing page form count from ocpc detail 49, which is a different column from
            // OcpcLandingPageConversionsDetail99.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail49]);
                return "--";
            }
        }
        /// <summary>
        /// 应用安装完成
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            // App install count from the OcpcAppConversionsDetail99 column, read only for platform
            // 0.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcAppConversionsDetail99]);
                return "--";
            }
        }
        /// <summary>
        /// 应用中，付款成功
        /// </summary>
        public string ocpcconversionsdetail57
        {
            // In-app payment success count from ocpc detail 57.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail57]);
                return "--";
            }
        }
        /// <summary>
        /// 应用中：加入购物车
        /// </summary>
        public string ocpcconversionsdetail61
        {
            // In-app cart count from ocpc detail 61.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail61]);
                return "--";
            }
        }
        /// <summary>
        /// 应用中：完成支付
        /// </summary>
        public string ocpcconversionsdetail67
        {
            // In-app payment count from ocpc detail 67.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail67]);
                return "--";
            }
        }
        /// <summary>
        /// 应用中：提交订单
        /// </summary>
        public string ocpcconversionsdetail68
        {
            // In-app order count from ocpc detail 68.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail68]);
                return "--";
            }
        }
        /// <summary>
        /// 应用中：提交订单
        /// </summary>
        public string ocpcconversionsdetail78
        {
            // Detail 78 count; its doc label matches detail 68's, but it reads a separate column.
            get
            {
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail78]);
                return "--";
            }
        }
        /// <summary>
        /// 完成注册（主体级）,
        /// </summary>
        public string ocpcconversionsdetail46
        {
            // Registration count from ocpc detail 46, the last column in this list.
            get
            {
                // As with every ocpc detail above, only platid 0 reaches the indexer.
                if (platid == 0 )
                    return DisplayHelper.Long((long?)this[AccountReportCityRegion.OcpcConversionsDetail46]);
                return "--";
            }
        }
        #endregion
    }
}
