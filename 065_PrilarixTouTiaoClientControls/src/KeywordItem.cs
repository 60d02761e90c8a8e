/*
 * Wraps one keyword row of a TouTiao grid and exposes its cells as read-only properties for
 * display. Every getter reads a cell through the base class indexer, using column constants from
 * the keyword, plan, group, account and report tables, and turns it into a value for the grid. The
 * ID getters return longs, with 0 for a missing cell. Most descriptive getters return text, with
 * the literal "NULL" for a missing cell, and enum columns are mapped to text through
 * GetAttachBinderData. The report region hands each metric to DisplayHelper by numeric kind, and
 * GetKey joins the account and keyword IDs into a composite row key. The class keeps no fields of
 * its own, so every value is recomputed from the cells on each read.
 */
using System;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 头条关键词子项
    /// </summary>
    public class KeywordItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account ID and the keyword ID joined by an underscore, so
        /// account 12 with keyword 345 gives "12_345". The account part comes from DBIndex.ID and
        /// the keyword part from Key[0], so the key reflects whatever those two hold when it is
        /// read. The same keyword ID under two accounts still yields two distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + keywordid.ToString();
        }

        /// <summary>
        /// 主体ID
        /// </summary>
        public long accountid
        {
            // Reads the ID straight from the base class's DBIndex rather than from a cell, so it
            // never goes through the null-to-0 fallback used by planid and groupid.
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// 主体名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The name comes from an account-table column, not a keyword-list column, so one
                // row carries columns keyed by several tables.
                object data = this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if (data != null)
                {
                    // Any stored type is accepted here, and its own ToString text is shown
                    // unchanged.
                    return data.ToString();
                }
                // A null cell is shown as the literal text "NULL" rather than a null reference.
                // updatetime is the one text getter in this class that returns null directly
                // instead.
                return "NULL";
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            get
            {
                // The plan and group IDs are keyed by KeywordList columns, while their names
                // further down are keyed by PlanList and GroupList, so an ID and its name come
                // from different column sets.
                object data = this[KeywordList.PlanId];
                if (data != null)
                {
                    // The null check runs before conversion, so a null cell returns 0 without
                    // MyConvert ever being called.
                    return MyConvert.ToLong(data, 0);
                }
                // Reached only for a null cell. A non-null value that is not a number is left to
                // MyConvert.ToLong.
                return 0;
            }
        }

        /// <summary>
        /// 组ID
        /// </summary>
        public long groupid
        {
            get
            {
                object data = this[KeywordList.GroupId];
                if (data != null)
                {
                    // Same rule as planid: a null group cell and a stored 0 both come back as 0,
                    // so a caller cannot tell them apart from this value alone.
                    return MyConvert.ToLong(data, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 投放状态
        /// </summary>
        public string pause
        {
            get
            {
                // Reads the same Keyword.Pause cell as pauseid. This getter gives display text and
                // pauseid gives the number.
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.Pause];
                if (data != null)
                {
                    int v = MyConvert.ToInt(data, 0);
                    // Zero is handled before any enum lookup and always shows the fixed text
                    // "始终投放", so the EKeywordPause mapping is never used for 0. A stored 0 gives
                    // that text, while a stored 2 falls through to the enum lookup below.
                    if (v == 0)
                    {
                        return "始终投放";
                    }
                    // Converts the same cell again, which yields the same number as v, and casts
                    // it straight to EKeywordPause. C# allows any int in that cast, so a number
                    // with no named member still reaches GetAttachBinderData.
                    return ((EKeywordPause)MyConvert.ToInt(data, 0)).GetAttachBinderData();
                }
                // A null cell gives "NULL", which differs from the "始终投放" text for a stored 0.
                // pauseid collapses both cases to 0.
                return "NULL";
            }
        }

        /// <summary>
        /// 投放状态枚举值
        /// </summary>
        public int pauseid
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.Pause];
                if (data != null)
                {
                    // Returns the raw stored number for code that needs the enum value rather than
                    // its text. Both a null cell and a stored 0 give 0, the same value pause shows
                    // as "始终投放".
                    return MyConvert.ToInt(data, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public string matchtype
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.MatchType];
                if (data != null)
                {
                    // Unlike pause, there is no special case for 0 here: every stored number, 0
                    // included, is cast to EMatchType and mapped through GetAttachBinderData.
                    return ((EMatchType)MyConvert.ToInt(data, 0)).GetAttachBinderData();
                }
                // Only a null cell reaches this "NULL"; any non-null cell goes through the enum
                // mapping above.
                return "NULL";
            }
        }

        /// <summary>
        /// 匹配方式枚举值
        /// </summary>
        public int matchtypeid
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.MatchType];
                if (data != null)
                {
                    // Pairs with matchtype over the same cell. For a null cell this returns 0,
                    // while matchtype returns "NULL" for the same row.
                    return MyConvert.ToInt(data, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 出价方式
        /// </summary>
        public string bidtype
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.BidType];
                if (data != null)
                {
                    // Maps the stored number through EKeywordBidType with no special case for 0.
                    // Unlike pause and matchtype, this column has no numeric companion getter in
                    // this class.
                    return ((EKeywordBidType)MyConvert.ToInt(data, 0)).GetAttachBinderData();
                }
                return "NULL";
            }
        }

        /// <summary>
        /// 当前出价
        /// </summary>
        public string bid
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.Bid];
                if (data != null && MyConvert.ToDouble(data, 0) > 0)
                {
                    // Returns the cell's own ToString text, not the converted double, so the bid
                    // keeps the format of the stored value. A stored decimal 1.50, for example,
                    // prints with both decimals.
                    return data.ToString();
                }
                return "NULL";
            }
        }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long keywordid
        {
            get
            {
                // The keyword ID is the first element of the base class's Key rather than a named
                // cell. It goes through MyConvert.ToLong with 0 as the second argument, and GetKey
                // depends on this value.
                return MyConvert.ToLong(Key[0], 0);
            }
        }

        /// <summary>
        /// 匹配词
        /// </summary>
        public string word
        {
            get
            {
                object data = this[Prilarix.Data.V3.TouTiao.Keyword.Word];
                if (data != null)
                {
                    // The matched word is passed through as stored, so an empty stored string
                    // stays empty. Only a null cell is replaced with "NULL".
                    return data.ToString();
                }
                return "NULL";
            }
        }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                // Keyed by a plan-list column rather than the keyword list. If that cell holds
                // null, the plan name shows as "NULL" even when planid is non-zero.
                object data = this[PlanList.PlanName];
                if (data != null)
                {
                    return data.ToString();
                }
                return "NULL";
            }
        }

        /// <summary>
        /// 组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // Same as planname, but keyed by the group list's name column, so groupid and
                // groupname can disagree about whether a group is present.
                object data = this[GroupList.GroupName];
                if (data != null)
                {
                    return data.ToString();
                }
                return "NULL";
            }
        }

        #region 报表

        /// <summary>
        /// 展示数
        /// </summary>
        public string display
        {
            // Counts are cast to long? before DisplayHelper.Long, so a null cell reaches the
            // helper as a null long? and how an empty value is shown is left to DisplayHelper.
            // When the indexer yields an object, this cast unboxes rather than converts, so the
            // cell has to hold a long or null. The MyConvert-based getters above have no such
            // requirement.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Display]); }
        }

        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            // Click count follows the same cast-then-format pattern as display. The ctr getter
            // below does not derive its value from these two counts.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Click]); }
        }

        /// <summary>
        /// 广告消耗(元)
        /// </summary>
        public string cost
        {
            // Money columns use a double? cast and DisplayHelper.Double, so the cell has to hold a
            // double or null. Every cost, CPC, CPM, ROI and amount getter in this region uses this
            // same pattern.
            get { return DisplayHelper.Double((double?)this[KeywordReportStatis.Cost]); }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // Rates go through DoublePercent instead of Double. The rate is read from its own
            // stored cell, not computed here from click and display, so it matches click divided
            // by display only if the data source stored it that way.
            get { return DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.CTR]); }
        }

        /// <summary>
        /// 平均点击价格(元)
        /// </summary>
        public string cpc
        {
            // The average click price is a stored value like ctr; it is not derived here from cost
            // and click.
            get { return DisplayHelper.Double((double?)this[KeywordReportStatis.CPC]); }
        }

        /// <summary>
        /// 平均展示价格(元)
        /// </summary>
        public string cpm
        {
            // The average display price is read as stored and is not computed here from cost and
            // display.
            get { return DisplayHelper.Double((double?)this[KeywordReportStatis.CPM]); }
        }

        /// <summary>
        /// 应用下载完成量
        /// </summary>
        public string downloadfinish
        {
            // Download completion count. downloadstart and download further down are separate
            // columns, each read and formatted on its own.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.DownloadFinish]); }
        }

        /// <summary>
        /// 激活数
        /// </summary>
        public string active
        {
            // Activation count. activecost, activeratio and the game and payment rates further
            // down each read their own column; none of them divides by this value here.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Active]); }
        }

        /// <summary>
        /// 表单提交数
        /// </summary>
        public string form
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Form]); }
        }

        /// <summary>
        /// 注册数
        /// </summary>
        public string register
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Register]); }
        }

        /// <summary>
        /// 转化数
        /// </summary>
        public string conv
        {
            // Conversion count. convratio, convcost, registerratio and deepconvratio each have
            // their own column rather than being computed from this one.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Conv]); }
        }

        /// <summary>
        /// 深度转化数
        /// </summary>
        public string deepconv
        {
            // Deep conversion count, a separate column from conv and from the attributed deep
            // conversion count further down.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.DeepConv]); }
        }

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public string updatetime
        {
            get
            {
                // The update time is shown through the stored value's own ToString. If the cell
                // holds a DateTime, the text therefore follows the current culture's default
                // format.
                object data = this[KeywordReportStatis.UpdateTime];
                if (data != null)
                {
                    return data.ToString();
                }
                // Unlike the descriptive getters above, a null cell yields null rather than
                // "NULL", so callers of this getter have to allow for null.
                return null;
            }
        }

        /// <summary>
        /// 分享数
        /// </summary>
        public string share
        {
            // Share, comment, like and follow are plain long columns. The live-stream share and
            // comment counts further down are separate columns with the LubanLive prefix.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Share]); }
        }

        /// <summary>
        /// 评论数
        /// </summary>
        public string comment
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Comment]); }
        }

        /// <summary>
        /// 点赞数
        /// </summary>
        public string like
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Like]); }
        }

        /// <summary>
        /// 关注数
        /// </summary>
        public string follow
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Follow]); }
        }

        /// <summary>
        /// 开始下载数
        /// </summary>
        public string downloadstart
        {
            // Download start count. downloadstartratio and downloadratio further down are stored
            // ratios that their summaries relate to this count.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.DownloadStart]); }
        }

        /// <summary>
        /// 点击安装数
        /// </summary>
        public string clickinstall
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.ClickInstall]); }
        }

        /// <summary>
        /// 安装数
        /// </summary>
        public string install
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Install]); }
        }

        /// <summary>
        /// 归因次日打开数
        /// </summary>
        public string attributionnextdayopencnt
        {
            // Attributed next-day opens. attributionnextdayopenratio near the end is stored
            // separately, not divided by active here.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionNextDayOpenCnt]); }
        }

        /// <summary>
        /// 游戏付费次数
        /// </summary>
        public string gameaddiction
        {
            // Its summary describes a game payment count, and gamepaycount further down reads a
            // different column, GamePayCount, under the same description. The two are separate
            // cells and can hold different values.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.GameAddiction]); }
        }

        /// <summary>
        /// 支付次数
        /// </summary>
        public string paycount
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.PayCount]); }
        }

        /// <summary>
        /// 完件数
        /// </summary>
        public string loancompletion
        {
            // First step of the loan counts, followed by pre-credit and credit success. Their
            // costs and ratios are separate stored columns near the end.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.LoanCompletion]); }
        }

        /// <summary>
        /// 预授信
        /// </summary>
        public string preloancredit
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.PreLoanCredit]); }
        }

        /// <summary>
        /// 授信成功数
        /// </summary>
        public string loancredit
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.LoanCredit]); }
        }

        /// <summary>
        /// 应用内进站uv
        /// </summary>
        public string inappuv
        {
            // In-app counts for entry UV, detail UV, cart, pay and order are each read from their
            // own report column.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.InAppUv]); }
        }

        /// <summary>
        /// 应用内详情页uv
        /// </summary>
        public string inappdetailuv
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.InAppDetailUv]); }
        }

        /// <summary>
        /// 应用内加购数
        /// </summary>
        public string inappcart
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.InAppCart]); }
        }

        /// <summary>
        /// 应用内支付数
        /// </summary>
        public string inapppay
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.InAppPay]); }
        }

        /// <summary>
        /// 应用内下单数
        /// </summary>
        public string inapporder
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.InAppOrder]); }
        }

        /// <summary>
        /// 拨打电话数
        /// </summary>
        public string phone
        {
            // Phone call count. phoneconfirm, phoneconnect and phoneeffective are distinct
            // columns, each formatted on its own.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Phone]); }
        }

        /// <summary>
        /// 地图搜索
        /// </summary>
        public string mapsearch
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.MapSearch]); }
        }

        /// <summary>
        /// 按钮点击数
        /// </summary>
        public string button
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Button]); }
        }

        /// <summary>
        /// 浏览量
        /// </summary>
        public string view
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.View]); }
        }

        /// <summary>
        /// 下载量
        /// </summary>
        public string download
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Download]); }
        }

        /// <summary>
        /// QQ对话数
        /// </summary>
        public string qq
        {
            // Message-style counts for QQ and private messages are separate columns; messageaction
            // further down counts entries to the message page.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Qq]); }
        }

        /// <summary>
        /// 领取奖品数
        /// </summary>
        public string lottery
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Lottery]); }
        }

        /// <summary>
        /// 点击投票数
        /// </summary>
        public string vote
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Vote]); }
        }

        /// <summary>
        /// 私信对话数
        /// </summary>
        public string message
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Message]); }
        }

        /// <summary>
        /// 组件点击跳转数
        /// </summary>
        public string redirect
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Redirect]); }
        }

        /// <summary>
        /// 网站咨询数
        /// </summary>
        public string consult
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Consult]); }
        }

        /// <summary>
        /// 微信添加成功次数
        /// </summary>
        public string wechat
        {
            // Successful WeChat adds. This column is separate from the WeChat login and payment
            // counts further down.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Wechat]); }
        }

        /// <summary>
        /// 电话确认数
        /// </summary>
        public string phoneconfirm
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.PhoneConfirm]); }
        }

        /// <summary>
        /// 电话接通数
        /// </summary>
        public string phoneconnect
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.PhoneConnect]); }
        }

        /// <summary>
        /// 有效的网站咨询组件提交数
        /// </summary>
        public string consulteffective
        {
            // Effective consult submits are a separate column from consult, so the two are not
            // compared or subtracted here.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.ConsultEffective]); }
        }

        /// <summary>
        /// 组件提交的优惠券数
        /// </summary>
        public string coupon
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Coupon]); }
        }

        /// <summary>
        /// 单窗通过咨询领取优惠券数
        /// </summary>
        public string couponsinglepage
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.CouponSinglePage]); }
        }

        /// <summary>
        /// 视频总播放数
        /// </summary>
        public string totalplay
        {
            // Total video plays. validplayratio near the end is stored separately and is not
            // validplay divided by this value here.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.TotalPlay]); }
        }

        /// <summary>
        /// 视频有效播放数
        /// </summary>
        public string validplay
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.ValidPlay]); }
        }

        /// <summary>
        /// 视频播放25%进度数
        /// </summary>
        public string play25feedbreak
        {
            // The progress counts at 25, 50, 75 and 100 percent are four independent columns, and
            // nothing in this class relates one to another.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Play25FeedBreak]); }
        }

        /// <summary>
        /// 视频播放50%进度数
        /// </summary>
        public string play50feedbreak
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Play50FeedBreak]); }
        }

        /// <summary>
        /// 视频播放75%进度数
        /// </summary>
        public string play75feedbreak
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Play75FeedBreak]); }
        }

        /// <summary>
        /// 视频播放100%进度数
        /// </summary>
        public string play100feedbreak
        {
            // The 100% count is the numerator that the playoverratio summary names.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.Play100FeedBreak]); }
        }

        /// <summary>
        /// 单次视频平均播放时长
        /// </summary>
        public string averageplaytimeperplay
        {
            // Average play time per play is a duration, so it uses the double formatter like the
            // money columns. Its unit is not fixed by this code.
            get { return DisplayHelper.Double((double?)this[KeywordReportStatis.AveragePlayTimePerPlay]); }
        }

        /// <summary>
        /// Wi-Fi下的视频播放数
        /// </summary>
        public string wifiplay
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.WifiPlay]); }
        }

        /// <summary>
        /// 视频播放总时长(秒)
        /// </summary>
        public string playdurationsum
        {
            // Total play duration also uses the double formatter, so fractional seconds reach
            // DisplayHelper.Double unchanged.
            get { return DisplayHelper.Double((double?)this[KeywordReportStatis.PlayDurationSum]); }
        }

        /// <summary>
        /// 电话按钮点击数
        /// </summary>
        public string advancedcreativephoneclick
        {
            // The four advanced-creative button click counts are separate columns.
            // advancedcreativeformsubmit near the end counts form submits from the apply button,
            // which is distinct from these clicks.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.AdvancedCreativePhoneClick]); }
        }

        /// <summary>
        /// 我要咨询按钮点击数
        /// </summary>
        public string advancedcreativecounselclick
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.AdvancedCreativeCounselClick]); }
        }

        /// <summary>
        /// 立即申请按钮点击数
        /// </summary>
        public string advancedcreativeformclick
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.AdvancedCreativeFormClick]); }
        }

        /// <summary>
        /// 优惠券领取按钮点击数
        /// </summary>
        public string advancedcreativecouponaddition
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.AdvancedCreativeCouponAddition]); }
        }

        /// <summary>
        /// 主页访问数
        /// </summary>
        public string homevisited
        {
            // Home page visits and the challenge, music and location click counts below are plain
            // long columns.
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.HomeVisited]); }
        }

        /// <summary>
        /// 挑战点击数
        /// </summary>
        public string ieschallengeclick
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.IesChallengeClick]); }
        }

        /// <summary>
        /// 音乐点击数
        /// </summary>
        public string iesmusicclick
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.IesMusicClick]); }
        }

        /// <summary>
        /// 地理位置按钮点击数
        /// </summary>
        public string locationclick
        {
            get { return DisplayHelper.Long((long?)this[KeywordReportStatis.LocationClick]); }
        }

        /// <summary>
        /// 获取线索
        /// </summary>
        public string shopping
        {
            get
            {
                // This and the columns below use the fully qualified
                // Prilarix.Control.DisplayHelper, the same helper the unqualified calls above use
                // through the Prilarix.Control using directive.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.Shopping]);
            }
        }
        /// <summary>
        /// 转换率(转化数/展示数，保留4位小数)
        /// </summary>
        public string convratio
        {
            get
            {
                // The ratio is read from its own cell, not computed here. If the stored value
                // follows the summary's formula, 30 conversions over 1,200 displays would be
                // stored as 0.025, and this getter only passes that stored value to DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ConvRatio]);
            }
        }
        /// <summary>
        /// 获取线索消耗(元)
        /// </summary>
        public string shoppingcost
        {
            get
            {
                // Lead cost is a stored double and is not derived here from cost and shopping.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.ShoppingCost]);
            }
        }
        /// <summary>
        /// 转化成本(元)
        /// </summary>
        public string convcost
        {
            get
            {
                // Conversion cost is read as stored. No division happens here, so a row with 0
                // conversions shows whatever the source stored for this cell.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.ConvCost]);
            }
        }
        /// <summary>
        /// 激活成本(元)
        /// </summary>
        public string activecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.ActiveCost]);
            }
        }
        /// <summary>
        /// 注册消耗(元)
        /// </summary>
        public string registercost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.RegisterCost]);
            }
        }
        /// <summary>
        /// 注册转化率(注册数/转化数，保留4位小数)
        /// </summary>
        public string registerratio
        {
            get
            {
                // If the stored value follows the summary, 5 registrations over 20 conversions
                // would be stored as 0.25. The getter reads it without recomputing.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.RegisterRatio]);
            }
        }
        /// <summary>
        /// 线索转化率
        /// </summary>
        public string shoppingratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ShoppingRatio]);
            }
        }
        /// <summary>
        /// 深度转化率(深度转化数/转化数，保留4位小数)
        /// </summary>
        public string deepconvratio
        {
            get
            {
                // Deep conversion ratio is stored, not deepconv divided by conv at read time.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DeepConvRatio]);
            }
        }
        /// <summary>
        /// 深度转化成本(元)
        /// </summary>
        public string deepconvcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.DeepConvCost]);
            }
        }
        /// <summary>
        /// 开始下载率(开始下载数/展示数，保留4位小数)
        /// </summary>
        public string downloadstartratio
        {
            get
            {
                // Stored start rate: 50 starts over 10,000 displays would be stored as 0.005 if
                // the source follows the summary.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DownloadStartRatio]);
            }
        }
        /// <summary>
        /// 开始下载成本
        /// </summary>
        public string downloadstartcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.DownloadStartCost]);
            }
        }
        /// <summary>
        /// 下载完成率(下载完成数/开始下载数，保留4位小数)
        /// </summary>
        public string downloadratio
        {
            get
            {
                // Per the summary, 80 completions over 100 starts would be stored as 0.8. The
                // getter reads that cell and formats it as a percentage.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.DownloadRatio]);
            }
        }
        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.DownloadCost]);
            }
        }
        /// <summary>
        /// 安装成本
        /// </summary>
        public string installcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.InstallCost]);
            }
        }
        /// <summary>
        /// 安装转化率(安装数/开始下载数，保留4位小数）
        /// </summary>
        public string installratio
        {
            get
            {
                // Install ratio is stored separately from install and downloadstart and is not
                // rebuilt from them here.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.InstallRatio]);
            }
        }
        /// <summary>
        /// 激活转化率(激活数/安装数，保留4位小数)
        /// </summary>
        public string activeratio
        {
            get
            {
                // Activation ratio is read as stored, not computed from active and install.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ActiveRatio]);
            }
        }
        /// <summary>
        /// 归因转化
        /// </summary>
        public string attributionconvert
        {
            get
            {
                // Attributed conversion counts are separate from the plain conv and deepconv
                // columns, and both kinds can appear on the same row.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionConvert]);
            }
        }
        /// <summary>
        /// 归因深度转化
        /// </summary>
        public string attributiondeepconvert
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionDeepConvert]);
            }
        }
        /// <summary>
        /// 归因转化成本
        /// </summary>
        public string attributionconvertcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionConvertCost]);
            }
        }
        /// <summary>
        /// 归因深度转化成本
        /// </summary>
        public string attributiondeepconvertcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionDeepConvertCost]);
            }
        }
        /// <summary>
        /// 归因次日打开成本
        /// </summary>
        public string attributionnextdayopencost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionNextDayOpenCost]);
            }
        }
        /// <summary>
        /// 归因次日打开率(归因次日打开数/激活数，保留4位小数)
        /// </summary>
        public string attributionnextdayopenratio
        {
            get
            {
                // Per the summary, 40 next-day opens over 200 activations would be stored as 0.2.
                // The getter reads it as a stored rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.AttributionNextDayOpenRatio]);
            }
        }
        /// <summary>
        /// 归因微信登录数(30日)
        /// </summary>
        public string attributionwechatlogin30dcount
        {
            get
            {
                // Thirty-day attributed WeChat logins. wechatlogincount below is the
                // non-attributed column, and the first-pay ratios further down pair each with its
                // own kind.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionWechatLogin30dCount]);
            }
        }
        /// <summary>
        /// 微信登录数
        /// </summary>
        public string wechatlogincount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.WechatLoginCount]);
            }
        }
        /// <summary>
        /// 订单成本(直播)
        /// </summary>
        public string lubanlivepayorderstatcost
        {
            get
            {
                // The live-stream metrics read the LubanLive columns. Counts use the long
                // formatter, and order cost and gift amount use the double formatter.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LubanLivePayOrderStatCost]);
            }
        }
        /// <summary>
        /// 订单量(直播)
        /// </summary>
        public string lubanlivepayordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLivePayOrderCount]);
            }
        }
        /// <summary>
        /// 商品点击数(直播)
        /// </summary>
        public string lubanliveclickproductcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveClickProductCnt]);
            }
        }
        /// <summary>
        /// 购物车点击数(直播)
        /// </summary>
        public string lubanliveslidecartclickcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        /// <summary>
        /// 打赏金额(直播)
        /// </summary>
        public string lubanlivegiftamount
        {
            get
            {
                // Gift amount is money, so it is cast to double? rather than long? like the gift
                // count below.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LubanLiveGiftAmount]);
            }
        }
        /// <summary>
        /// 打赏数(直播)
        /// </summary>
        public string lubanlivegiftcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveGiftCnt]);
            }
        }
        /// <summary>
        /// 分享数(直播)
        /// </summary>
        public string lubanlivesharecnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveShareCnt]);
            }
        }
        /// <summary>
        /// 评论数(直播)
        /// </summary>
        public string lubanlivecommentcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveCommentCnt]);
            }
        }
        /// <summary>
        /// 加入粉丝团人数
        /// </summary>
        public string livefansclubjoincnt
        {
            get
            {
                // Fan club joins have no LubanLive prefix in their column name but are listed with
                // the live-stream metrics.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LiveFansClubJoinCnt]);
            }
        }
        /// <summary>
        /// 关注人数(直播)
        /// </summary>
        public string lubanlivefollowcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveFollowCnt]);
            }
        }
        /// <summary>
        /// 观看1分钟人数
        /// </summary>
        public string livewatchoneminutecount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        /// <summary>
        /// 直播间观看人次(直播)
        /// </summary>
        public string lubanliveentercnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanLiveEnterCnt]);
            }
        }
        /// <summary>
        /// 预估ROI
        /// </summary>
        public string lubanorderroi
        {
            get
            {
                // Estimated ROI goes through Double rather than DoublePercent, unlike the rate
                // columns in this region.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LubanOrderRoi]);
            }
        }
        /// <summary>
        /// 订单金额(直播)
        /// </summary>
        public string lubanorderstatamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LubanOrderStatAmount]);
            }
        }
        /// <summary>
        /// 订单量
        /// </summary>
        public string lubanordercnt
        {
            get
            {
                // Order count without the live-stream label. lubanlivepayordercount above is a
                // separate column.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.LubanOrderCnt]);
            }
        }
        /// <summary>
        /// 地址点击数
        /// </summary>
        public string poiaddressclick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.PoiAddressClick]);
            }
        }
        /// <summary>
        /// 收藏数
        /// </summary>
        public string poicollect
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.PoiCollect]);
            }
        }
        /// <summary>
        /// 跳转到店次数
        /// </summary>
        public string redirecttoshop
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.RedirectToShop]);
            }
        }
        /// <summary>
        /// 归因游戏付费次数
        /// </summary>
        public string attributiongamepay7dcount
        {
            get
            {
                // Seven-day attributed game payments are separate from gameaddiction and
                // gamepaycount.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionGamePay7dCount]);
            }
        }
        /// <summary>
        /// 归因游戏付费成本
        /// </summary>
        public string attributiongamepay7dcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionGamePay7dCost]);
            }
        }
        /// <summary>
        /// 归因活跃次日付费用户数
        /// </summary>
        public string attributionactivepay7dpercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionActivePay7dPerCount]);
            }
        }
        /// <summary>
        /// 游戏付费成本
        /// </summary>
        public string gameaddictioncost
        {
            get
            {
                // Its summary matches gamepaycost further down, but this reads the
                // GameAddictionCost column, so the two can show different values.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.GameAddictionCost]);
            }
        }
        /// <summary>
        /// 游戏付费率(游戏付费次数/激活数)
        /// </summary>
        public string gameaddictionration
        {
            get
            {
                // The property and column names keep the spelling "ration". Renaming the property
                // would change the public name callers read.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.GameAddictionRation]);
            }
        }
        /// <summary>
        /// 活跃支付成本
        /// </summary>
        public string activepaycost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.ActivePayCost]);
            }
        }
        /// <summary>
        /// 活跃支付率(支付次数/激活数)
        /// </summary>
        public string activepayratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ActivePayRatio]);
            }
        }
        /// <summary>
        /// 完件成本
        /// </summary>
        public string loancompletioncost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LoanCompletionCost]);
            }
        }
        /// <summary>
        /// 完件率
        /// </summary>
        public string loancompletionratio
        {
            get
            {
                // Loan completion rate is read from its own cell and is not computed from
                // loancompletion here.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.LoanCompletionRatio]);
            }
        }
        /// <summary>
        /// 预授信成本
        /// </summary>
        public string preloancreditcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.PreLoanCreditCost]);
            }
        }
        /// <summary>
        /// 授信成功成本
        /// </summary>
        public string loancreditcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.LoanCreditCost]);
            }
        }
        /// <summary>
        /// 授信成功率(授信成功数/完件数)
        /// </summary>
        public string loancreditratio
        {
            get
            {
                // Per the summary, 12 credit successes over 40 completions would be stored as 0.3,
                // and the getter only reads that cell.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.LoanCreditRatio]);
            }
        }
        /// <summary>
        /// 游戏付费成本
        /// </summary>
        public string gamepaycost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.GamePayCost]);
            }
        }
        /// <summary>
        /// 游戏付费次数
        /// </summary>
        public string gamepaycount
        {
            get
            {
                // Reads the GamePayCount column, which is distinct from the GameAddiction column
                // despite the shared description.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.GamePayCount]);
            }
        }
        /// <summary>
        /// 微信登录成本
        /// </summary>
        public string wechatlogincost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.WechatLoginCost]);
            }
        }
        /// <summary>
        /// 微信登录成本(30日)
        /// </summary>
        public string attributionwechatlogin30dcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatLogin30dCost]);
            }
        }
        /// <summary>
        /// 首次微信付费次数
        /// </summary>
        public string wechatfirstpaycount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.WechatFirstPayCount]);
            }
        }
        /// <summary>
        /// 归因首次微信付费次数(30日)
        /// </summary>
        public string attributionwechatfirstpay30dcount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }
        /// <summary>
        /// 首次微信付费成本
        /// </summary>
        public string wechatfirstpaycost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.WechatFirstPayCost]);
            }
        }
        /// <summary>
        /// 归因首次微信付费成本(30日)
        /// </summary>
        public string attributionwechatfirstpay30dcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }
        /// <summary>
        /// 首次微信付费率(首次微信付费次数/微信登录数)
        /// </summary>
        public string wechatfirstpayratio
        {
            get
            {
                // Per the summary this is first pays over logins, but no division by
                // wechatlogincount happens here.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.WechatFirstPayRatio]);
            }
        }
        /// <summary>
        /// 归因首次微信付费率(30日)(归因首次微信付费次数(30日)/归因微信登录数(30日))
        /// </summary>
        public string attributionwechatfirstpay30dratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }
        /// <summary>
        /// 调起微信支付金额(元)
        /// </summary>
        public string wechatpayamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.WechatPayAmount]);
            }
        }
        /// <summary>
        /// 归因调起微信支付金额(30日)(元)
        /// </summary>
        public string attributionwechatpay30damount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatPay30dAmount]);
            }
        }
        /// <summary>
        /// 归因微信支付ROI(30日)
        /// </summary>
        public string attributionwechatpay30droi
        {
            get
            {
                // The thirty-day WeChat pay ROI uses the double formatter, like lubanorderroi, not
                // the percent formatter.
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.AttributionWechatPay30dRoi]);
            }
        }
        /// <summary>
        /// 有效电话
        /// </summary>
        public string phoneeffective
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.PhoneEffective]);
            }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string validplaycost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[KeywordReportStatis.ValidPlayCost]);
            }
        }
        /// <summary>
        /// 有效播放率(视频有效播放数/视频总播放数)
        /// </summary>
        public string validplayratio
        {
            get
            {
                // Per the summary, 600 valid plays over 1,000 total plays would be stored as 0.6.
                // The getter reads it as a stored rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.ValidPlayRatio]);
            }
        }
        /// <summary>
        /// Wi-Fi播放率(Wi-Fi网络下有效播放数/有效播放数)
        /// </summary>
        public string wifiplayratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.WifiPlayRatio]);
            }
        }
        /// <summary>
        /// 视频播放完成率(视频播放100%进度数/视频有效播放数)
        /// </summary>
        public string playoverratio
        {
            get
            {
                // The play completion rate is stored; it is not play100feedbreak divided by
                // validplay at read time.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[KeywordReportStatis.PlayOverRatio]);
            }
        }
        /// <summary>
        /// 立即申请按钮表单提交数
        /// </summary>
        public string advancedcreativeformsubmit
        {
            get
            {
                // Form submits from the apply button are a separate count from
                // advancedcreativeformclick.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.AdvancedCreativeFormSubmit]);
            }
        }
        /// <summary>
        /// 卡片展示数
        /// </summary>
        public string cardshow
        {
            get
            {
                // Card shows and the landing page, shop window, website, download and call click
                // counts below are plain long columns.
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.CardShow]);
            }
        }
        /// <summary>
        /// 进入私信页面次数
        /// </summary>
        public string messageaction
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.MessageAction]);
            }
        }
        /// <summary>
        /// 落地页跳转数
        /// </summary>
        public string clicklandingpage
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.ClickLandingPage]);
            }
        }
        /// <summary>
        /// 橱窗访问量
        /// </summary>
        public string clickshopwindow
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.ClickShopwindow]);
            }
        }
        /// <summary>
        /// 官网访问量
        /// </summary>
        public string clickwebsite
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.ClickWebsite]);
            }
        }
        /// <summary>
        /// 点击下载数
        /// </summary>
        public string clickdownload
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.ClickDownload]);
            }
        }
        /// <summary>
        /// 点击拨打手机数
        /// </summary>
        public string clickcalldy
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[KeywordReportStatis.ClickCallDy]);
            }
        }
        /// <summary>
        /// 直播组件点击量
        /// </summary>
        public string livecomponentclickcount
        {
            get
            {
                // From here on, the metrics are keyed by AccountReportStatis columns rather than
                // KeywordReportStatis. They show values only if the row's cells were filled under
                // those account-report keys.
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.LiveComponentClickCount]);
            }
        }
        /// <summary>
        /// 直播组件点击成本
        /// </summary>
        public string livecomponentclickcost
        {
            get
            {
                // Live component click cost uses the double formatter under an account-report key.
                return Prilarix.Control.DisplayHelper.Double((double?)this[AccountReportStatis.LiveComponentClickCost]);
            }
        }
        /// <summary>
        /// 直播组件点击率
        /// </summary>
        public string livecomponentclickrate
        {
            get
            {
                // Live component click rate is a stored rate, formatted with DoublePercent.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[AccountReportStatis.LiveComponentClickRate]);
            }
        }

        /// <summary>
        /// 审批通过数
        /// </summary>
        public string approvalcount
        {
            get
            {
                // Approval count and the rental, order, commute-pay and certification counts below
                // all read account-report columns with the long formatter.
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.ApprovalCount]);
            }
        }
        /// <summary>
        /// 首次租赁单数
        /// </summary>
        public string firstrentalordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.FirstRentalOrderCount]);
            }
        }
        /// <summary>
        /// 首次下单数(个)
        /// </summary>
        public string firstordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.FirstOrderCount]);
            }
        }
        /// <summary>
        /// 上租首次支付数
        /// </summary>
        public string commutefirstpaycount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.CommuteFirstPayCount]);
            }
        }
        /// <summary>
        /// 提交认证数
        /// </summary>
        public string submitcertificationcount
        {
            get
            {
                // Certification submits are the last account-report count. Like the others, the
                // cell has to hold a long or null for the cast.
                return Prilarix.Control.DisplayHelper.Long((long?)this[AccountReportStatis.SubmitCertificationCount]);
            }
        }
        #endregion
    }
}
