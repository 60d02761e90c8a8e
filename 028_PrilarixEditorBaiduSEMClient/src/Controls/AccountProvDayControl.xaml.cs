/*
 * Turns one record of a per-account, per-device, per-day, per-province report into display strings
 * for one grid row. The row's identity comes from DBIndex (platform and account) plus four Key
 * parts, which GetKey joins into one string. Key parts 0, 1 and 3 also yield the device label, the
 * date text and the province name, while part 2 only enters the key. Metric columns read fields
 * from two report field sets through the inherited indexer and format them with DisplayHelper.
 * Nothing is cached, so every getter reads and formats again on each access.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using QuaveNor.Model;
using System;
using System.ComponentModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Grid row whose columns are all read-only string properties built from the inherited DBIndex,
    /// Key and indexer. The type declares no fields of its own, so two rows over the same record
    /// always show the same text, and a missing value surfaces as the "--" placeholder rather than
    /// as null.
    /// </summary>
    public class AccountProvDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity from six parts joined by "-", in this order: platform, account,
        /// then Key parts 0 to 3. Rows that agree on all six parts produce the same key.
        /// </summary>
        public override string GetKey()
        {
            // Each part is appended as its string form, and a null part adds empty text. So platid
            // 0, accountid 123 and Key parts 2, 7, 5, "31" give "0-123-2-7-5-31", while the same
            // row with a null part 3 gives "0-123-2-7-5-".
            return this.platid + "-" + this.accountid + "-" + Key[0] + "-" + Key[1] + "-" + Key[2] + "-" + Key[3];
        }

        /// <summary>
        /// 平台
        /// </summary>
        public int platid
        {
            get
            {
                // Read from DBIndex.RealPlat on every access. The Baidu standard conversion
                // columns at the end of the class compare this value with 0 to decide whether to
                // show any data.
                return this.DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// 账户
        /// </summary>
        public long accountid
        {
            get
            {
                // Account id from DBIndex.ID; together with platid it forms the first two parts of
                // the row key.
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                // The cast lets a null field value through but throws InvalidCastException when
                // the stored value is not a string, so the field must hold text or nothing.
                string accountname = (string)this[Sem.Account.AccountName];
                if (accountname != null)
                {
                    // ToString on a string returns that same text, so a non-null but empty name is
                    // returned as is and is not replaced by the placeholder.
                    return accountname.ToString();
                }
                else
                {
                    // A missing name shows the same "--" placeholder that the province and
                    // conversion columns use.
                    return "--";
                }
            }
        }

        /// <summary>
        /// 0:所有设备
        ///1:电脑
        ///2:移动
        /// </summary>
        public string device
        {
            get
            {
                // Key part 0 holds the device code, and the cast to int requires that part to hold
                // an int value.
                switch ((int)this.Key[0])
                {
                    // Only codes 1 and 2 get their own labels. Code 0, as the summary lists, and
                    // every other code, such as 3 or -1, fall through to the label for all
                    // devices.
                    case 1:
                        return "电脑";
                    case 2:
                        return "移动";
                    default:
                        return "所有设备";
                }
            }
        }

        public string day
        {
            get
            {
                // Key part 1 is passed as an int to DateTimeHelper.GetDateTimeByDay. The resulting
                // DateTime is formatted with a four-digit year and a two-digit month and day
                // separated by dashes, so the text sorts in date order when compared as a string.
                return DateTimeHelper.GetDateTimeByDay((int)this.Key[1]).ToString("yyyy-MM-dd");
            }
        }

        public string prov
        {
            get
            {
                // Key part 3 carries the province id as text. The cast throws if that part holds a
                // non-string value, and a null part returns the placeholder before any lookup
                // happens.
                string provid = (string)this.Key[3];
                if (provid == null)
                {
                    return "--";
                }
                // The id text becomes an int through MyConvert.ToInt with 0 as the second
                // argument, and that int is the only thing passed on to the region lookup.
                int regionid = MyConvert.ToInt(provid, 0);
                // The lookup always asks for the Baidu platform, whatever platid the row carries.
                // Rows of any platform therefore resolve their province ids against the regions
                // RegionManager holds for Baidu.
                RegionItem region = QuaveNor.RegionManager.GetRegion(Prilarix.Common.EPlatform.Baidu, regionid);
                // An id with no matching region shows as "--" rather than failing when region.Name
                // is read.
                if (region == null)
                {
                    return "--";
                }
                return region.Name;
            }
        }

        /// <summary>
        /// 展示
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.Display]); } }

        /// <summary>
        /// 点击
        /// </summary>
        public string click { get { return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.Click]); } }

        /// <summary>
        /// 花费
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.Cost]); } }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[Sem.AccountReportProvRegion.CTR]); } }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.CPC]); } }

        /// <summary>
        /// 平均千次展示价格
        /// </summary>
        public string cpm { get { return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.CPM]); } }

        /// <summary>
        /// 网站转化率
        /// </summary>
        public string itr { get { return DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ITR]); } }

        /// <summary>
        /// 网站平均转化成本
        /// </summary>
        public string car { get { return DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.CAR]); } }

        /// <summary>
        /// 总转=网转
        /// </summary>
        public string wsr { get { return DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.WSR]); } }

        /// <summary>
        /// 总转化量
        /// </summary>
        public string conv { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Conv]); } }

        /// <summary>
        /// 总转化成本
        /// </summary>
        public string convcost
        {
            get
            {
                // ConvCost comes from the conversion field set. The cast to double? accepts a
                // stored double or null and throws InvalidCastException for any other boxed type,
                // such as a float or a decimal.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ConvCost]);
                // The test compares the formatted text with "--" exactly and ordinally, so it
                // catches only that placeholder. Any other text DisplayHelper.Double returns,
                // including a formatted zero, is shown unchanged.
                if (val.Equals("--"))
                {
                    // With no usable conversion cost, the column shows the formatted total cost
                    // instead. For example, if Cost formats to "250", convcost also reads "250";
                    // if Cost itself gives "--", the result stays "--".
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 咨询量
        /// </summary>
        public string dialogue { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Dialogue]); } }

        /// <summary>
        /// 咨询成本
        /// </summary>
        public string dialoguecost
        {
            get
            {
                // Applies the same placeholder-to-cost substitution to DialogueCost. The paired
                // count column dialogue is formatted by DisplayHelper.Long and has no fallback, so
                // only the cost side ever borrows the cost figure.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.DialogueCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 访客数
        /// </summary>
        public string guest { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Guest]); } }

        /// <summary>
        /// 访客成本
        /// </summary>
        public string guestcost
        {
            get
            {
                // GuestCost is read fresh on every access. When it formats to "--", the cost
                // getter runs too, so a single read of guestcost can index the record twice and
                // format two values.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.GuestCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 跳出数
        /// </summary>
        public string fleave { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Fleave]); } }

        /// <summary>
        /// 跳出成本
        /// </summary>
        public string fleavecost
        {
            get
            {
                // FleaveCost pairs with the fleave count. A row whose FleaveCost formats to "--"
                // makes this column identical to the cost column for that row.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.FleaveCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 深度访问数
        /// </summary>
        public string deepconv { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.DeepConv]); } }

        /// <summary>
        /// 深度访问成本
        /// </summary>
        public string deepconvcost
        {
            get
            {
                // DeepConvCost follows the same rule. The fallback text always comes from the cost
                // property, which reads Cost from the AccountReportProvRegion set, not from the
                // conversion set this field belongs to.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.DeepConvCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 无效转化量=跳出+访问小于5秒
        /// </summary>
        public string invalidconv { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.InvalidConv]); } }

        /// <summary>
        /// 关键页1触发次数
        /// </summary>
        public string kfconv1 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv1]); } }

        /// <summary>
        /// 关键页1触发成本
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // Each of the six key-page cost columns reads its own KfConvNCost field and
                // repeats the "--" substitution in its own getter. A change to that rule must
                // therefore be made in each of them, and in every other cost getter here.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv1Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 关键页2触发次数
        /// </summary>
        public string kfconv2 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv2]); } }

        /// <summary>
        /// 关键页2触发成本
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // Reads KfConv2Cost; the count for the same key page comes from the separate
                // KfConv2 field and is formatted independently.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv2Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 关键页3触发次数
        /// </summary>
        public string kfconv3 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv3]); } }

        /// <summary>
        /// 关键页3触发成本
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // For a row whose KfConv3Cost formats to "--" and whose Cost formats to "80", this
                // column shows "80", just as convcost would for a row lacking ConvCost.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv3Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 关键页4触发次数
        /// </summary>
        public string kfconv4 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv4]); } }

        /// <summary>
        /// 关键页4触发成本
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // Reads KfConv4Cost; the cost fallback applies regardless of the device code or
                // date in the row's Key.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv4Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 关键页5触发次数
        /// </summary>
        public string kfconv5 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv5]); } }

        /// <summary>
        /// 关键页5触发成本
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // Reads KfConv5Cost, with the cost text substituted when the field formats to the
                // placeholder.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv5Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 关键页6触发次数
        /// </summary>
        public string kfconv6 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.KfConv6]); } }

        /// <summary>
        /// 关键页6触发成本
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // Reads KfConv6Cost, the last of the key-page cost columns, with the same
                // substitution.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.KfConv6Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 点击微信二维码
        /// </summary>
        public string clickwx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.ClickWx]); } }

        /// <summary>
        /// 点击微信二维码成本
        /// </summary>
        public string clickwxcost
        {
            get
            {
                // ClickWxCost is the cost paired with the clickwx count; a placeholder is replaced
                // by the total cost text.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ClickWxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 点击微信二维码
        /// </summary>
        public string clickbtnwx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.ClickBtnWx]); } }

        /// <summary>
        /// 点击微信二维码成本
        /// </summary>
        public string clickbtnwxcost
        {
            get
            {
                // Reads ClickBtnWxCost, a different field from the ClickWxCost used by
                // clickwxcost, even though both summaries carry the same wording; go by the field
                // name, not the summary.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ClickBtnWxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 复制微信号
        /// </summary>
        public string copywx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.CopyWx]); } }

        /// <summary>
        /// 复制微信号成本
        /// </summary>
        public string copywxcost
        {
            get
            {
                // Reads CopyWxCost; if this field is null or unformattable, the copywx row still
                // shows a cost figure taken from Cost.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.CopyWxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 打开微信
        /// </summary>
        public string openwx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.OpenWx]); } }

        /// <summary>
        /// 打开微信成本
        /// </summary>
        public string openwxcost
        {
            get
            {
                // Reads OpenWxCost, with the shared substitution of the cost text for "--".
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.OpenWxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 扫描微信
        /// </summary>
        public string scanwx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.ScanWx]); } }

        /// <summary>
        /// 扫描微信成本
        /// </summary>
        public string scanwxcost
        {
            get
            {
                // Reads ScanWxCost, with the shared substitution of the cost text for "--".
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ScanWxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 留资按钮点击
        /// </summary>
        public string submit { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Submit]); } }

        /// <summary>
        /// 留资按钮点击成本
        /// </summary>
        public string submitcost
        {
            get
            {
                // Reads SubmitCost, paired with the submit count above; the fallback does not look
                // at whether submit itself has a value.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.SubmitCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Phone]); } }

        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phonecost
        {
            get
            {
                // Reads PhoneCost. The fallback is decided only from this field's own formatted
                // text, never from the phone count.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.PhoneCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 下载量
        /// </summary>
        public string download { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Download]); } }

        /// <summary>
        /// 下载成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                // Reads DownloadCost, with the cost text used when the formatted value is "--".
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.DownloadCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        public string register { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Register]); } }

        /// <summary>
        /// 注册成本
        /// </summary>
        public string registercost
        {
            get
            {
                // Reads RegisterCost, with the cost text used when the formatted value is "--".
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.RegisterCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        public string login { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Login]); } }

        /// <summary>
        /// 登录成本
        /// </summary>
        public string logincost
        {
            get
            {
                // Reads LoginCost, with the cost text used when the formatted value is "--".
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.LoginCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 有效咨询
        /// </summary>
        public string dialoguezx { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.DialogueZx]); } }

        /// <summary>
        /// 有效咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            get
            {
                // Reads DialogueZxCost, which is separate from the DialogueCost behind
                // dialoguecost; each falls back to cost on its own.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.DialogueZxCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 加购商品
        /// </summary>
        public string cart { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Cart]); } }

        /// <summary>
        /// 加购商品
        /// </summary>
        public string cartcost
        {
            get
            {
                // Reads CartCost; despite its summary matching the cart count, this is the cost
                // column for that conversion.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.CartCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 购物订单
        /// </summary>
        public string order { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Order]); } }

        /// <summary>
        /// 购物成本
        /// </summary>
        public string ordercost
        {
            get
            {
                // Reads OrderCost, with the same fallback to the cost text.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.OrderCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 购物成交
        /// </summary>
        public string payment { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Payment]); } }

        /// <summary>
        /// 购物成交成本
        /// </summary>
        public string paymentcost
        {
            get
            {
                // Reads PaymentCost, with the same fallback to the cost text.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.PaymentCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 报名
        /// </summary>
        public string signup { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Signup]); } }

        /// <summary>
        /// 报名成本
        /// </summary>
        public string signupcost
        {
            get
            {
                // Reads SignupCost, with the same fallback to the cost text.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.SignupCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 活跃用户
        /// </summary>
        public string activity { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.Activity]); } }

        /// <summary>
        /// 活跃用户
        /// </summary>
        public string activitycost
        {
            get
            {
                // Reads ActivityCost; like cartcost, its summary repeats the count column's
                // wording, but the field is the cost one.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.ActivityCost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 自定义转化量1
        /// </summary>
        public string tconv1 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.TConv1]); } }

        /// <summary>
        /// 自定义转化成本1
        /// </summary>
        public string tconv1cost
        {
            get
            {
                // TConv1Cost through TConv3Cost are the last three cost columns that use the "--"
                // to cost substitution; the conversion columns after them do not.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.TConv1Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 自定义转化量2
        /// </summary>
        public string tconv2 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.TConv2]); } }

        /// <summary>
        /// 自定义转化成本2
        /// </summary>
        public string tconv2cost
        {
            get
            {
                // Reads TConv2Cost, with the cost text substituted for the placeholder.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.TConv2Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }

        /// <summary>
        /// 自定义转化量3
        /// </summary>
        public string tconv3 { get { return DisplayHelper.Long((long?)this[Sem.AccountReportConvertProvRegion.TConv3]); } }

        /// <summary>
        /// 自定义转化成本3
        /// </summary>
        public string tconv3cost
        {
            get
            {
                // Reads TConv3Cost, with the cost text substituted for the placeholder.
                var val = DisplayHelper.Double((double?)this[Sem.AccountReportConvertProvRegion.TConv3Cost]);
                if (val.Equals("--"))
                {
                    return this.cost;
                }
                return val;
            }
        }


        #region 百度标准转化类型

        /// <summary>
        /// Every column from here to the end reads from the AccountReportProvRegion set rather than
        /// the conversion set, and is gated on platid.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // The platform test runs before the indexer is touched, so a row with a non-zero
                // platid never reads or casts the field. For example, platid 1 gives "--" even
                // when the field holds a value, while platid 0 formats whatever is stored.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail1]);
                return "--";
            }
        }

        public string ocpcconversionsdetail19cost
        {
            get
            {
                // Unlike the earlier cost columns, this cost has no fallback to the total cost.
                // Whatever DisplayHelper.Double returns is shown, and rows with a non-zero platid
                // show "--".
                if (platid == 0) return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail19Cost]);
                return "--";
            }
        }

        public string ocpcconversionsdetail17cost
        {
            get
            {
                // The cost for detail 17 follows the same rule as detail 19's cost: a platid of 0
                // is required and there is no substitution.
                if (platid == 0) return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail17Cost]);
                return "--";
            }
        }

        public string ocpcconversionsdetail3cost
        {
            get
            {
                // The cost for detail 3 is the third and last cost column in this group; its count
                // is ocpcconversionsdetail3 further down.
                if (platid == 0) return DisplayHelper.Double((double?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail3Cost]);
                return "--";
            }
        }

        public string ocpcconversionsdetail19
        {
            get
            {
                // The count paired with ocpcconversionsdetail19cost above. The cast to long?
                // accepts a stored long or null and throws for any other boxed type, including an
                // int.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail19]);
                return "--";
            }
        }

        public string ocpcconversionsdetail17
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail17]);
                return "--";
            }
        }

        public string ocpcconversionsdetail18
        {
            get
            {
                // Reads detail 18. The properties here are not in numeric order, so locate a
                // detail number by its name rather than by position.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail18]);
                return "--";
            }
        }

        public string ocpcconversionsdetail43
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail43]);
                return "--";
            }
        }

        public string ocpcconversionsdetail51
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail51]);
                return "--";
            }
        }

        public string ocpcconversionsdetail5
        {
            get
            {
                // Reads detail 5 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail5]);
                return "--";
            }
        }

        public string ocpcconversionsdetail16
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail16]);
                return "--";
            }
        }

        public string ocpcconversionsdetail3
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail3]);
                return "--";
            }
        }

        public string ocpcconversionsdetail2
        {
            get
            {
                // Reads detail 2 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail2]);
                return "--";
            }
        }

        public string ocpcconversionsdetail30
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail30]);
                return "--";
            }
        }

        public string ocpcconversionsdetail35
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail35]);
                return "--";
            }
        }

        public string ocpcconversionsdetail32
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail32]);
                return "--";
            }
        }

        public string ocpcconversionsdetail7
        {
            get
            {
                // Reads detail 7 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail7]);
                return "--";
            }
        }

        public string ocpcconversionsdetail10
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail10]);
                return "--";
            }
        }

        public string ocpcconversionsdetail20
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail20]);
                return "--";
            }
        }

        public string ocpcconversionsdetail6
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail6]);
                return "--";
            }
        }

        public string ocpcconversionsdetail50
        {
            get
            {
                // Reads detail 50 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail50]);
                return "--";
            }
        }

        public string ocpcconversionsdetail41
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail41]);
                return "--";
            }
        }

        public string ocpcconversionsdetail42
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail42]);
                return "--";
            }
        }

        public string ocpcconversionsdetail8
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail8]);
                return "--";
            }
        }

        public string ocpcconversionsdetail31
        {
            get
            {
                // Reads detail 31 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail31]);
                return "--";
            }
        }

        public string ocpcconversionsdetail33
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail33]);
                return "--";
            }
        }

        public string ocpcconversionsdetail12
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail12]);
                return "--";
            }
        }

        public string ocpcconversionsdetail34
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail34]);
                return "--";
            }
        }

        public string ocpcconversionsdetail36
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail36]);
                return "--";
            }
        }

        public string ocpcconversionsdetail40
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail40]);
                return "--";
            }
        }

        public string ocpcconversionsdetail15
        {
            get
            {
                // Reads detail 15 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail15]);
                return "--";
            }
        }

        public string ocpcconversionsdetail9
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail9]);
                return "--";
            }
        }

        public string ocpcconversionsdetail14
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail14]);
                return "--";
            }
        }

        public string ocpcconversionsdetail27
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail27]);
                return "--";
            }
        }

        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                // Reads the landing-page variant of detail 99, a different field from the app
                // variant in ocpcappconversionsdetail99 further down.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcLandingPageConversionsDetail99]);
                return "--";
            }
        }

        public string ocpcconversionsdetail4
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail4]);
                return "--";
            }
        }

        public string ocpcconversionsdetail25
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail25]);
                return "--";
            }
        }

        public string ocpcconversionsdetail26
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail26]);
                return "--";
            }
        }

        public string ocpcconversionsdetail52
        {
            get
            {
                // Reads detail 52 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail52]);
                return "--";
            }
        }

        public string ocpcconversionsdetail28
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail28]);
                return "--";
            }
        }

        public string ocpcconversionsdetail49
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail49]);
                return "--";
            }
        }

        public string ocpcappconversionsdetail99
        {
            get
            {
                // Reads the app variant of detail 99; it is gated and formatted exactly like the
                // landing-page variant.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcAppConversionsDetail99]);
                return "--";
            }
        }

        public string ocpcconversionsdetail57
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail57]);
                return "--";
            }
        }

        public string ocpcconversionsdetail61
        {
            get
            {
                // Reads detail 61 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail61]);
                return "--";
            }
        }

        public string ocpcconversionsdetail67
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail67]);
                return "--";
            }
        }

        public string ocpcconversionsdetail68
        {
            get
            {
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail68]);
                return "--";
            }
        }

        public string ocpcconversionsdetail78
        {
            get
            {
                // Reads detail 78 under the same platid gate.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail78]);
                return "--";
            }
        }

        public string ocpcconversionsdetail46
        {
            get
            {
                // Reads detail 46, the last column of the group. Any new standard conversion
                // column added here needs the same platid test to keep showing "--" on other
                // platforms.
                if (platid == 0) return DisplayHelper.Long((long?)this[Sem.AccountReportProvRegion.OcpcConversionsDetail46]);
                return "--";
            }
        }
        #endregion
    }
}
