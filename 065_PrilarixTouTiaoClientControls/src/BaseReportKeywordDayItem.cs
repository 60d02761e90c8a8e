/*
 * Presents one row of a daily keyword report as a grid item: each row is identified by its
 * account, its day and the plan and keyword held in its key, and each public property turns one
 * stored value into text for display. Identity values come from DBIndex.ID and the positional Key
 * array, while every other value is read through the base item's column indexer. GetKey joins
 * account, formatted day, plan and keyword with underscores, so it depends on the day, planid and
 * wordid getters and on Key holding those values at positions 0, 3 and 2. Pause state, match type
 * and bid type are turned into labels through enum casts and GetAttachBinderData. Metric columns
 * go through DisplayHelper.Long for counts, Double for costs, amounts and durations, and
 * DoublePercent for rates, and every getter recomputes on each read.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// A grid row for one keyword on one day. It declares no fields of its own, so every value is
    /// computed on each read from the base item's DBIndex, Key array and column indexer, and
    /// nothing is cached between reads.
    /// </summary>
    public class BaseReportKeywordDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity string from four parts in the order account, day, plan,
        /// keyword, separated by underscores. For an item whose DBIndex.ID is 1001, whose Key[3]
        /// converts to 7 and whose Key[2] converts to 42, the result is 1001_ followed by the day's
        /// yyyy-MM-dd text, then _7_42.
        /// </summary>
        public override string GetKey()
        {
            // The parts come through the properties rather than from Key directly, so the day
            // appears as formatted text and not as the raw number in Key[0], and the ids appear as
            // converted longs. Changing the format in day, or the conversion in planid or wordid,
            // changes every key.
            return accountid.ToString() + "_" + day + "_" + planid.ToString() + "_" + wordid.ToString();
        }

        //账户ID
        public long accountid
        {
            get
            {
                // The account id is the only identity part read from DBIndex instead of Key, so an
                // item needs both DBIndex and Key in place before GetKey can build its string.
                return this.DBIndex.ID;
            }
        }

        //账户名字
        public string accountname
        {
            get
            {
                // Reads the name from the Account column set, not from the keyword report, through
                // the base indexer. A missing entry gives null, and any other object is shown by
                // its own ToString text with no formatting.
                var value = this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        //计划Id
        public long planid
        {
            get
            {
                // The plan id is Key index 3, converted with MyConvert.ToLong with 0 passed as its
                // second argument. The keyword id sits at index 2 and the day at index 0, so the
                // positions here, in wordid and in day must match the way Key is filled.
                return Prilarix.Common.MyConvert.ToLong(this.Key[3], 0);
            }
        }

        //组id
        public long groupid
        {
            get
            {
                // Reads the group id from the KeywordList column set, not from Key, so unlike
                // planid and wordid it is not part of the row's identity and GetKey leaves it out.
                var value = this[KeywordList.GroupId];
                if (value != null)
                {
                    return Prilarix.Common.MyConvert.ToLong(value, 0);
                }
                // A missing column yields 0, the same value a stored group id of 0 gives, so this
                // property cannot tell an absent group from a zero one.
                return 0;
            }
        }

        //设备
        public string device
        {
            get
            {
                // Reads no column and returns the same fixed text for every row, whatever the item
                // holds.
                return "设备";
            }
        }

        //日期
        public string day
        {
            get
            {
                // Key[0] is cast straight to int, not passed through MyConvert like the ids, then
                // handed to DateTimeHelper.GetDateTimeByDay and formatted as a four-digit year and
                // two-digit month and day joined by hyphens. In this pattern MM is the month;
                // lowercase mm would give minutes. GetKey embeds this text, so a change to the
                // pattern changes every row key.
                return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)this.Key[0]).ToString("yyyy-MM-dd");
            }
        }

        //关键词状态
        public string pause
        {
            get
            {
                // The raw pause value is fetched once but converted to int up to twice, first for
                // the zero test and again for the enum cast.
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.Pause];
                if (value != null)
                {
                    // A value that converts to 0 is shown as the fixed 有效 label without consulting
                    // EKeywordPause, so any text the enum attaches to 0 is not used here. A stored
                    // 0 shows 有效, a stored 2 shows whatever text EKeywordPause value 2 carries,
                    // and a missing column gives null.
                    if (Prilarix.Common.MyConvert.ToInt(value, 0) == 0)
                    {
                        return "有效";
                    }
                    // Nonzero values are cast to EKeywordPause and labelled through
                    // GetAttachBinderData. A C# cast from int to an enum accepts any number,
                    // including one with no matching member, so the label for such a number
                    // depends on how GetAttachBinderData treats it.
                    return ((EKeywordPause)Prilarix.Common.MyConvert.ToInt(value, 0)).GetAttachBinderData();
                }
                return null;
            }
        }

        //关键词状态Id
        public int pauseid
        {
            get
            {
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.Pause];
                if (value != null)
                {
                    return Prilarix.Common.MyConvert.ToInt(value, 0);
                }
                // Numeric companion of pause over the same column. A missing column and a stored 0
                // both give 0 here, while pause tells them apart by returning null for the first
                // and 有效 for the second.
                return 0;
            }
        }

        /// <summary>
        /// Turns the stored match type number into a label by casting it to EMatchType and calling
        /// GetAttachBinderData. Unlike pause there is no special text for 0, so 0 gets whatever
        /// label the enum carries for it.
        /// </summary>
        public string matchtype
        {
            get
            {
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.MatchType];
                if (value != null)
                {
                    return ((EMatchType)Prilarix.Common.MyConvert.ToInt(value, 0)).GetAttachBinderData();
                }
                return null;
            }
        }

        /// <summary>
        /// Numeric companion of matchtype over the same column: 0 when the column is missing,
        /// otherwise the converted number. A missing column and a stored 0 look alike here, while
        /// matchtype returns null for the first.
        /// </summary>
        public int matchtypeid
        {
            get
            {
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.MatchType];
                if (value != null)
                {
                    return Prilarix.Common.MyConvert.ToInt(value, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// Labels the bid type the same way matchtype does, through EKeywordBidType and
        /// GetAttachBinderData, and returns null when the column is absent; this class has no
        /// numeric companion for it.
        /// </summary>
        public string bidtype
        {
            get
            {
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.BidType];
                if (value != null)
                {
                    return ((EKeywordBidType)Prilarix.Common.MyConvert.ToInt(value, 0)).GetAttachBinderData();
                }
                return null;
            }
        }

        /// <summary>
        /// Shows the keyword bid only when it converts to a number above zero; otherwise the cell
        /// is null.
        /// </summary>
        public string bid
        {
            get
            {
                var value = this[Prilarix.Data.V3.TouTiao.Keyword.Bid];
                if (value != null && Prilarix.Common.MyConvert.ToDouble(value, 0) > 0)
                {
                    return value.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Keyword id from Key index 2, converted like planid. Together with accountid, day and
        /// planid it forms the row identity in GetKey.
        /// </summary>
        public long wordid
        {
            get
            {
                return Prilarix.Common.MyConvert.ToLong(this.Key[2], 0);
            }
        }
        //关键词
        public string word
        {
            get
            {
                // Keyword text comes from the KeywordReport column set, like the metric columns
                // below, and is shown unformatted; an absent value gives null.
                var value = this[KeywordReport.Word];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }
        //计划名称
        public string planname
        {
            get
            {
                // Plan and group names come from their own column sets, PlanList and GroupList,
                // while the ids beside them come from Key and KeywordList, so a name can be null
                // even when planid or groupid is nonzero.
                var value = this[PlanList.PlanName];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }
        //组名称
        public string groupname
        {
            get
            {
                // Same pattern as planname: the raw ToString text of the stored object, or null
                // when the column is absent.
                var value = this[GroupList.GroupName];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }
        //展示数
        public string display
        {
            get
            {
                // Most getters below pass one column straight to a DisplayHelper method with no
                // null check of their own. Counts go through Long, costs and amounts through
                // Double, and rates through DoublePercent; a new column that follows the same
                // split formats like its neighbours.
                return DisplayHelper.Long(this[KeywordReport.Display]);
            }
        }
        //点击次数
        public string click
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Click]);
            }
        }
        //总消费
        public string cost
        {
            get
            {
                // Cost uses Double, as do cpc, cpm and the other cost columns below, while counts
                // such as display and click use Long.
                return DisplayHelper.Double(this[KeywordReport.Cost]);
            }
        }
        //点击率
        public string ctr
        {
            get
            {
                // Click-through rate goes through DoublePercent, the formatter used for every
                // ratio column in this class, so percentage formatting is left to that helper and
                // not done here.
                return DisplayHelper.DoublePercent(this[KeywordReport.CTR]);
            }
        }
        //平均点击出价
        public string cpc
        {
            get
            {
                // cpc and cpm are stored averages read as given and formatted with Double; neither
                // is computed here from cost, click or display.
                return DisplayHelper.Double(this[KeywordReport.CPC]);
            }
        }
        //平均展示成本
        public string cpm
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.CPM]);
            }
        }
        //下载完成量
        public string downloadfinish
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.DownloadFinish]);
            }
        }
        //激活数
        public string active
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Active]);
            }
        }
        //表单提交数
        public string form
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Form]);
            }
        }
        //注册数
        public string register
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Register]);
            }
        }
        //转化数
        public string conv
        {
            get
            {
                // Conversion count is a Long like the other event counts; its cost and rate come
                // from the separate ConvCost and ConvRatio columns further down.
                return DisplayHelper.Long(this[KeywordReport.Conv]);
            }
        }
        //深度转化数
        public string deepconv
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.DeepConv]);
            }
        }
        //数据更新事件
        public string updatetime
        {
            get
            {
                // Unlike the metric columns, the update time is not passed to DisplayHelper: a
                // missing value gives null and any stored object is shown by its default ToString,
                // so its text depends on the stored type.
                var value = this[KeywordReport.UpdateTime];
                if (value != null)
                {
                    return value.ToString();
                }
                return null;
            }
        }
        //分享数
        public string share
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Share]);
            }
        }
        //评论数
        public string comment
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Comment]);
            }
        }
        //点赞数
        public string like
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Like]);
            }
        }
        //关注数
        public string follow
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Follow]);
            }
        }
        //开始下载数
        public string downloadstart
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.DownloadStart]);
            }
        }
        //安装量
        public string clickinstall
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickInstall]);
            }
        }
        //安装完成量
        public string install
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Install]);
            }
        }
        //当日打开导流数
        public string attributionnextdayopencnt
        {
            get
            {
                // Count columns like this one hand the raw indexer value to DisplayHelper.Long;
                // what a missing column shows is decided by that helper, not by a null branch here
                // as in the name getters above.
                return DisplayHelper.Long(this[KeywordReport.AttributionNextDayOpenCnt]);
            }
        }
        //游戏成瘾数
        public string gameaddiction
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.GameAddiction]);
            }
        }
        //付费次数
        public string paycount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PayCount]);
            }
        }
        //额度使用数
        public string loancompletion
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LoanCompletion]);
            }
        }
        //预授信申请数
        public string preloancredit
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PreLoanCredit]);
            }
        }
        //授信申请数
        public string loancredit
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LoanCredit]);
            }
        }
        //应用内浏览uv
        public string inappuv
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.InAppUv]);
            }
        }
        //商详页访问uv
        public string inappdetailuv
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.InAppDetailUv]);
            }
        }
        //商详页领渠道券次数
        public string inappcart
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.InAppCart]);
            }
        }
        //使用优惠券下单次数
        public string inapppay
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.InAppPay]);
            }
        }
        //应用内提交订单次数
        public string inapporder
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.InAppOrder]);
            }
        }
        //电话拨打总数
        public string phone
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Phone]);
            }
        }
        //地图搜索数
        public string mapsearch
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.MapSearch]);
            }
        }
        //表单提交数
        public string button
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Button]);
            }
        }
        //浏览量
        public string view
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.View]);
            }
        }
        //点击下载位置下载数
        public string download
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Download]);
            }
        }
        //点击联系QQ数
        public string qq
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Qq]);
            }
        }
        //抽奖数
        public string lottery
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Lottery]);
            }
        }
        //投票数
        public string vote
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Vote]);
            }
        }
        //发送私信数
        public string message
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Message]);
            }
        }
        //点击转化组件按钮数
        public string redirect
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Redirect]);
            }
        }
        //点击咨询数
        public string consult
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Consult]);
            }
        }
        //复制微信数
        public string wechat
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Wechat]);
            }
        }
        //确认拨打数
        public string phoneconfirm
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PhoneConfirm]);
            }
        }
        //接通电话数
        public string phoneconnect
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PhoneConnect]);
            }
        }
        //咨询量
        public string consulteffective
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ConsultEffective]);
            }
        }
        //领取优惠券数
        public string coupon
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Coupon]);
            }
        }
        //借款单页PV数
        public string couponsinglepage
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.CouponSinglePage]);
            }
        }
        //总播放数
        public string totalplay
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.TotalPlay]);
            }
        }
        //有效播放数
        public string validplay
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ValidPlay]);
            }
        }
        //25%进度数
        public string play25feedbreak
        {
            get
            {
                // The four playback progress counts at 25, 50, 75 and 100 percent each read their
                // own KeywordReport column and are formatted as counts; none of them is derived
                // from totalplay here.
                return DisplayHelper.Long(this[KeywordReport.Play25FeedBreak]);
            }
        }
        //50%进度数
        public string play50feedbreak
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Play50FeedBreak]);
            }
        }
        //75%进度数
        public string play75feedbreak
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Play75FeedBreak]);
            }
        }
        //100%进度数
        public string play100feedbreak
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Play100FeedBreak]);
            }
        }
        //平均单次播放时长
        public string averageplaytimeperplay
        {
            get
            {
                // Average play time per play is a stored column formatted with Double; it is read
                // as given, not computed from playdurationsum and totalplay.
                return DisplayHelper.Double(this[KeywordReport.AveragePlayTimePerPlay]);
            }
        }
        //wifi环境播放数
        public string wifiplay
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.WifiPlay]);
            }
        }
        //总播放时长
        public string playdurationsum
        {
            get
            {
                // Total play duration also uses Double, like the average above, rather than the
                // Long used for play counts.
                return DisplayHelper.Double(this[KeywordReport.PlayDurationSum]);
            }
        }
        //高级创意组件-拨打电话点击数
        public string advancedcreativephoneclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AdvancedCreativePhoneClick]);
            }
        }
        //高级创意组件-咨询点击数
        public string advancedcreativecounselclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AdvancedCreativeCounselClick]);
            }
        }
        //高级创意组件-表单点击数
        public string advancedcreativeformclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AdvancedCreativeFormClick]);
            }
        }
        //高级创意组件优惠券-领券量
        public string advancedcreativecouponaddition
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AdvancedCreativeCouponAddition]);
            }
        }
        //首页点击数
        public string homevisited
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.HomeVisited]);
            }
        }
        //挑战赛-进入页面数
        public string ieschallengeclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.IesChallengeClick]);
            }
        }
        //音乐页识别数
        public string iesmusicclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.IesMusicClick]);
            }
        }
        //点击头条发现位置数
        public string locationclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LocationClick]);
            }
        }
        //购物功能点击数
        public string shopping
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.Shopping]);
            }
        }
        //转化率
        public string convratio
        {
            get
            {
                // Conversion rate is read from its own column and not computed from conv and
                // click, so the shown rate and the shown counts come from the same row but are not
                // checked against each other.
                return DisplayHelper.DoublePercent(this[KeywordReport.ConvRatio]);
            }
        }
        //平均购物成本
        public string shoppingcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.ShoppingCost]);
            }
        }
        //平均转化成本
        public string convcost
        {
            get
            {
                // Average conversion cost is likewise a stored column; it is not cost divided by
                // conv worked out here.
                return DisplayHelper.Double(this[KeywordReport.ConvCost]);
            }
        }
        //激活成本
        public string activecost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.ActiveCost]);
            }
        }
        //平均注册成本
        public string registercost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.RegisterCost]);
            }
        }
        //平均注册率
        public string registerratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.RegisterRatio]);
            }
        }
        //购物转化率
        public string shoppingratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.ShoppingRatio]);
            }
        }
        //深度转化率
        public string deepconvratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.DeepConvRatio]);
            }
        }
        //深度转化成本
        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.DeepConvCost]);
            }
        }
        //下载开始率
        public string downloadstartratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.DownloadStartRatio]);
            }
        }
        //下载开始成本
        public string downloadstartcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.DownloadStartCost]);
            }
        }
        //下载完成率
        public string downloadratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.DownloadRatio]);
            }
        }
        //下载完成成本
        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.DownloadCost]);
            }
        }
        //安装完成成本
        public string installcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.InstallCost]);
            }
        }
        //安装完成率
        public string installratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.InstallRatio]);
            }
        }
        //激活率
        public string activeratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.ActiveRatio]);
            }
        }
        //7日转化数
        public string attributionconvert
        {
            get
            {
                // The attribution columns are read like the same-day columns above, each from its
                // own KeywordReport field, and keep the same Long, Double and DoublePercent split.
                return DisplayHelper.Long(this[KeywordReport.AttributionConvert]);
            }
        }
        //7日深度转化数
        public string attributiondeepconvert
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AttributionDeepConvert]);
            }
        }
        //7日平均转化成本
        public string attributionconvertcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionConvertCost]);
            }
        }
        //7日平均深度转化成本
        public string attributiondeepconvertcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionDeepConvertCost]);
            }
        }
        //7日打开导流成本
        public string attributionnextdayopencost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionNextDayOpenCost]);
            }
        }
        //7日打开导流比
        public string attributionnextdayopenratio
        {
            get
            {
                // The attribution open ratio uses DoublePercent like the same-day ratio columns.
                return DisplayHelper.DoublePercent(this[KeywordReport.AttributionNextDayOpenRatio]);
            }
        }
        //30日授权次数
        public string attributionwechatlogin30dcount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AttributionWechatLogin30dCount]);
            }
        }
        //授权成功数
        public string wechatlogincount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.WechatLoginCount]);
            }
        }
        //直播间订单支付成本
        public string lubanlivepayorderstatcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.LubanLivePayOrderStatCost]);
            }
        }
        //直播间订单支付数
        public string lubanlivepayordercount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLivePayOrderCount]);
            }
        }
        //直播间商品点击次数
        public string lubanliveclickproductcnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveClickProductCnt]);
            }
        }
        //直播间购物车点击次数
        public string lubanliveslidecartclickcnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveSlidecartClickCnt]);
            }
        }
        //直播间赠送的抖币数
        public string lubanlivegiftamount
        {
            get
            {
                // The gift amount uses Double while the gift count beside it uses Long, matching
                // the amount and count split used throughout.
                return DisplayHelper.Double(this[KeywordReport.LubanLiveGiftAmount]);
            }
        }
        //直播间礼物数
        public string lubanlivegiftcnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveGiftCnt]);
            }
        }
        //直播间分享次数
        public string lubanlivesharecnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveShareCnt]);
            }
        }
        //直播间评论次数
        public string lubanlivecommentcnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveCommentCnt]);
            }
        }
        //直播间加入粉丝团数
        public string livefansclubjoincnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LiveFansClubJoinCnt]);
            }
        }
        //直播间关注数
        public string lubanlivefollowcnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveFollowCnt]);
            }
        }
        //直播间观看一分钟数
        public string livewatchoneminutecount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LiveWatchOneMinuteCount]);
            }
        }
        //直播间进入人数
        public string lubanliveentercnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanLiveEnterCnt]);
            }
        }
        //归因成交ROI
        public string lubanorderroi
        {
            get
            {
                // ROI and amount values use Double; only the order count beside them is formatted
                // as a whole number.
                return DisplayHelper.Double(this[KeywordReport.LubanOrderRoi]);
            }
        }
        //归因成交金额
        public string lubanorderstatamount
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.LubanOrderStatAmount]);
            }
        }
        //归因成交单量
        public string lubanordercnt
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.LubanOrderCnt]);
            }
        }
        //点击地址数
        public string poiaddressclick
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PoiAddressClick]);
            }
        }
        //门店收藏数
        public string poicollect
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PoiCollect]);
            }
        }
        //跳转到门店数
        public string redirecttoshop
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.RedirectToShop]);
            }
        }
        //游戏付费7日归因
        public string attributiongamepay7dcount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AttributionGamePay7dCount]);
            }
        }
        //游戏付费成本7日归因
        public string attributiongamepay7dcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionGamePay7dCost]);
            }
        }
        //付费人均次数7日归因
        public string attributionactivepay7dpercount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AttributionActivePay7dPerCount]);
            }
        }
        //游戏付费成本
        public string gameaddictioncost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.GameAddictionCost]);
            }
        }
        //游戏成瘾率
        public string gameaddictionration
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.GameAddictionRation]);
            }
        }
        //活跃付费成本
        public string activepaycost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.ActivePayCost]);
            }
        }
        //活跃付费率
        public string activepayratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.ActivePayRatio]);
            }
        }
        //额度使用成本
        public string loancompletioncost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.LoanCompletionCost]);
            }
        }
        //额度使用转化率
        public string loancompletionratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.LoanCompletionRatio]);
            }
        }
        //预授信申请成本
        public string preloancreditcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.PreLoanCreditCost]);
            }
        }
        //授信申请成本
        public string loancreditcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.LoanCreditCost]);
            }
        }
        //授信次申请转化率
        public string loancreditratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.LoanCreditRatio]);
            }
        }
        //次均付费成本
        public string gamepaycost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.GamePayCost]);
            }
        }
        //付费次数
        public string gamepaycount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.GamePayCount]);
            }
        }
        //授权成功-成本
        public string wechatlogincost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.WechatLoginCost]);
            }
        }
        //授权成功-30日归因
        public string attributionwechatlogin30dcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionWechatLogin30dCost]);
            }
        }
        //首次付费人数-订单完成时间
        public string wechatfirstpaycount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.WechatFirstPayCount]);
            }
        }
        //30日内首次付费人数-下单时间
        public string attributionwechatfirstpay30dcount
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AttributionWechatFirstPay30dCount]);
            }
        }
        //首次付费成本
        public string wechatfirstpaycost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.WechatFirstPayCost]);
            }
        }
        //首次付费成本-30日归因
        public string attributionwechatfirstpay30dcost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionWechatFirstPay30dCost]);
            }
        }
        //付费转化率
        public string wechatfirstpayratio
        {
            get
            {
                // The first-pay ratio and its 30-day attribution counterpart both use
                // DoublePercent, while the first-pay counts use Long and the costs Double, so each
                // measure reads separate count, cost and ratio columns.
                return DisplayHelper.DoublePercent(this[KeywordReport.WechatFirstPayRatio]);
            }
        }
        //付费转化率-下单时间归因
        public string attributionwechatfirstpay30dratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.AttributionWechatFirstPay30dRatio]);
            }
        }
        //付费消耗
        public string wechatpayamount
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.WechatPayAmount]);
            }
        }
        //付费消耗-30日归因
        public string attributionwechatpay30damount
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.AttributionWechatPay30dAmount]);
            }
        }
        //授权成功-30日归因ROI
        public string attributionwechatpay30droi
        {
            get
            {
                // This ROI goes through Double, not DoublePercent, so it is shown as a plain
                // number like lubanorderroi rather than as a rate.
                return DisplayHelper.Double(this[KeywordReport.AttributionWechatPay30dRoi]);
            }
        }
        //有效电话量
        public string phoneeffective
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.PhoneEffective]);
            }
        }
        //有效播放成本
        public string validplaycost
        {
            get
            {
                return DisplayHelper.Double(this[KeywordReport.ValidPlayCost]);
            }
        }
        //有效播放率
        public string validplayratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.ValidPlayRatio]);
            }
        }
        //WiFi播放情况
        public string wifiplayratio
        {
            get
            {
                return DisplayHelper.DoublePercent(this[KeywordReport.WifiPlayRatio]);
            }
        }
        //5s跳出率
        public string playoverratio
        {
            get
            {
                // Play-over ratio is a stored column like the other playback ratios and is
                // formatted with DoublePercent.
                return DisplayHelper.DoublePercent(this[KeywordReport.PlayOverRatio]);
            }
        }
        //表单提交量
        public string advancedcreativeformsubmit
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.AdvancedCreativeFormSubmit]);
            }
        }
        //卡片展示次数
        public string cardshow
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.CardShow]);
            }
        }
        //私信沟通数
        public string messageaction
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.MessageAction]);
            }
        }
        //落地页点击次数
        public string clicklandingpage
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickLandingPage]);
            }
        }
        //橱窗商品点击次数
        public string clickshopwindow
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickShopwindow]);
            }
        }
        //落地页中广告主网址点击次数
        public string clickwebsite
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickWebsite]);
            }
        }
        //落地页中下载按钮点击次数
        public string clickdownload
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickDownload]);
            }
        }
        //落地页中拨打电话按钮点击次数
        public string clickcalldy
        {
            get
            {
                return DisplayHelper.Long(this[KeywordReport.ClickCallDy]);
            }
        }
        //组件点击鼠标量
        public string livecomponentclickcount
        {
            get
            {
                // From here to the end the getters read the AccountReportStatis column set instead
                // of KeywordReport, through the same indexer and DisplayHelper methods; whether
                // such a column holds a value for a keyword row depends on what the item was
                // filled with.
                return DisplayHelper.Long(this[AccountReportStatis.LiveComponentClickCount]);
            }
        }
        //组件的单次点击成本
        public string livecomponentclickcost
        {
            get
            {
                // Component click cost is a Double and click rate a percent, keeping the count,
                // cost and rate split used for the KeywordReport columns.
                return DisplayHelper.Double(this[AccountReportStatis.LiveComponentClickCost]);
            }
        }
        //组件点击率
        public string livecomponentclickrate
        {
            get
            {
                return DisplayHelper.DoublePercent(this[AccountReportStatis.LiveComponentClickRate]);
            }
        }
        //通过次数
        public string approvalcount
        {
            get
            {
                return DisplayHelper.Long(this[AccountReportStatis.ApprovalCount]);
            }
        }
        //租机订单首次完成量
        public string firstrentalordercount
        {
            get
            {
                return DisplayHelper.Long(this[AccountReportStatis.FirstRentalOrderCount]);
            }
        }
        //下单订单首次完成量
        public string firstordercount
        {
            get
            {
                return DisplayHelper.Long(this[AccountReportStatis.FirstOrderCount]);
            }
        }
        //通勤首次付款量
        public string commutefirstpaycount
        {
            get
            {
                return DisplayHelper.Long(this[AccountReportStatis.CommuteFirstPayCount]);
            }
        }
        //引资2.0皮肤提交认证总数
        public string submitcertificationcount
        {
            get
            {
                // Last of the AccountReportStatis counts; a column added after it picks its column
                // set and DisplayHelper method the same way as the getters above.
                return DisplayHelper.Long(this[AccountReportStatis.SubmitCertificationCount]);
            }
        }
    }
}
