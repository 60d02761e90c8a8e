/*
 * Turns one row of a placement report into text values for a grid. The row joins account,
 * group-list, region-report and region-report-statistics columns. GetKey builds the row's identity
 * from the platform and account read from DBIndex plus entries of Key, and day formats Key[0] as a
 * date. Apart from device, which always returns "App", each remaining property looks up one column
 * through the inherited indexer. Names fall back to a dash when null, and numbers are unboxed to a
 * nullable long or double and handed to the DisplayHelper formatter picked for that column. No
 * field is held, so every value is recomputed from the underlying row on each read.
 */
using System;
using Prilarix.Control;
using Prilarix.Common;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 版位数据显示
    /// </summary>
    public class GroupDayItem : ExGridDataItem
    {
        /// <summary>
        /// Overrides the base item's key with a string built from the row's identity parts. Each
        /// distinct combination of platform, account and Key entries 0, 2 and 3 gives a distinct
        /// key string. Key[1] is not read, so two rows that differ only in that entry produce equal
        /// keys. Nothing is cached: the string is rebuilt on each call from DBIndex and Key as they
        /// stand at that moment.
        /// </summary>
        public override string GetKey()
        {
            // String.Concat calls ToString on each part and treats a null part as empty, so a
            // missing entry leaves two underscores side by side instead of throwing. Example:
            // platid 2, accountid 1500 and Key entries 19000, 7 and 42 give "2_1500_19000_7_42".
            // With Key[2] null, the same row gives "2_1500_19000__42".
            return String.Concat(platid, "_", accountid, "_", Key[0], "_", Key[2], "_", Key[3]);
        }

        /// <summary>
        /// 平台id
        /// </summary>
        public int platid
        {
            // Read from DBIndex on every access, not stored on the item. It is the first segment
            // of GetKey, so a change to DBIndex.Plat changes the row's key as well.
            get { return DBIndex.Plat; }
        }

        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            // Taken from DBIndex.ID as a long and used as the second segment of GetKey. Unlike the
            // report columns, it never goes through the indexer, so it has no dash or formatter
            // fallback.
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            // The account name comes from the Account table's column rather than from the report
            // tables, so the row carries joined account data. A null indexer result stays null
            // through the string cast and becomes "-". A non-null value of another type would
            // instead throw InvalidCastException at the cast.
            get { return (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName] ?? "-"; }
        }
        
        /// <summary>
        /// 设备
        /// </summary>
        public string device { get { return "App"; } }
        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            // Key[0] must be a boxed int, since unboxing any other numeric type to int throws
            // InvalidCastException. DateTimeHelper turns that day number into a DateTime. The
            // custom format then writes a four-digit year, two-digit month and two-digit day
            // separated by hyphens, keeping leading zeros. Key[0] is also the third segment of
            // GetKey, so each day yields its own key.
            get { return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd"); }
        }
        /// <summary>
        /// 省
        /// </summary>
        public string provincename
        {
            // Region names come from the region report columns under the same rule as accountname.
            // Only null is replaced by the dash; any string the column holds is returned
            // unchanged.
            get { return (string)this[GroupRegionReport.ProvinceName] ?? "-"; }
        }
        /// <summary>
        /// 城市
        /// </summary>
        public string cityname
        {
            // City is a lookup separate from province, so a row may show a city with a dash for
            // province, or the reverse.
            get { return (string)this[GroupRegionReport.CityName] ?? "-"; }
        }
        /// <summary>
        /// 版位名称
        /// </summary>
        public string groupname
        {
            // The placement name is read from the GroupList table's column, not from the region
            // report, through the same indexer as the metrics. When that lookup yields null, the
            // grid shows "-".
            get { return (string)this[GroupList.GroupName] ?? "-"; }
        }
        /// <summary>
        /// 展示数
        /// </summary>
        public string display
        {
            // Displays are unboxed as long?, so the stored value must be a boxed long or null; a
            // boxed int or double would throw InvalidCastException. A null reaches
            // DisplayHelper.Long as a null argument, and the text shown for it is decided there.
            get { return DisplayHelper.Long((long?)this[GroupRegionReport.Display]); }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            // Clicks follow the display rule. These two are the only GroupRegionReport columns
            // here that go through DisplayHelper.Long; the other GroupRegionReport metrics are
            // unboxed as double.
            get { return DisplayHelper.Long((long?)this[GroupRegionReport.Click]); }
        }
        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            // Cost starts the run of GroupRegionReport columns that are unboxed as double? and
            // formatted by DisplayHelper.Double. Each of those columns must hold a boxed double or
            // null, since a boxed long would throw on the cast even where the column is a count.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Cost]); }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // CTR is the only GroupRegionReport column here passed to DoublePercent. The stored
            // number is handed over unchanged, and any scaling or percent sign comes from that
            // helper, not from this getter.
            get { return DisplayHelper.DoublePercent((double?)this[GroupRegionReport.CTR]); }
        }
        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string cpc
        {
            // CPC is read from its own stored column rather than computed from cost and click.
            // With cost 50.0 and click 20 in the row, this getter does not produce 2.5 itself; it
            // shows whatever value the CPC column holds.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.CPC]); }
        }
        /// <summary>
        /// 平均千次展示花费
        /// </summary>
        public string cpm
        {
            // CPM, like CPC, is a stored figure passed straight to the formatter. Nothing here
            // multiplies cost by a thousand or divides by display, so the shown value depends
            // entirely on the CPM column.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.CPM]); }
        }
        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloadFinish
        {
            // Although this is a count, it is unboxed as double?, so its column must be
            // double-typed. It and the other action counts below share the DisplayHelper.Double
            // formatting used for costs.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadFinish]); }
        }
        /// <summary>
        /// 激活数
        /// </summary>
        public string active
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Active]); }
        }
        /// <summary>
        /// 表单数
        /// </summary>
        public string form
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Form]); }
        }
        /// <summary>
        /// 安装数
        /// </summary>
        public string install
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Install]); }
        }
        /// <summary>
        /// 注册数
        /// </summary>
        public string register
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Register]); }
        }
        /// <summary>
        /// 转化数
        /// </summary>
        public string conv
        {
            // Conv and DeepConv are the counts behind the ConvCost, ConvRatio, DeepConvCost and
            // DeepConvRatio columns further down. Each of those is read from its own column, so
            // this class never checks that they agree.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Conv]); }
        }
        /// <summary>
        /// 深度转化数
        /// </summary>
        public string deepConv
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DeepConv]); }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string updateTime
        {
            // The update time is unboxed as a double and formatted with DisplayHelper.Double like
            // the metrics. No date conversion happens here, unlike day, which turns Key[0] into a
            // formatted date.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.UpdateTime]); }
        }
        /// <summary>
        /// 分享数
        /// </summary>
        public string share
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Share]); }
        }
        /// <summary>
        /// 评论数
        /// </summary>
        public string comment
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Comment]); }
        }
        /// <summary>
        /// 点赞数
        /// </summary>
        public string like
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Like]); }
        }
        /// <summary>
        /// 关注数
        /// </summary>
        public string follow
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Follow]); }
        }
        /// <summary>
        /// 点击下载数
        /// </summary>
        public string downloadStart
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadStart]); }
        }
        /// <summary>
        /// 安装点击数
        /// </summary>
        public string clickInstall
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickInstall]); }
        }
        /// <summary>
        /// 次留数
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            // The next-day retention count has cost and ratio counterparts further down,
            // AttributionNextDayOpenCost and AttributionNextDayOpenRatio. Each is read
            // independently from its own column.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionNextDayOpenCnt]); }
        }
        /// <summary>
        /// 上瘾数
        /// </summary>
        public string gameAddiction
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.GameAddiction]); }
        }
        /// <summary>
        /// 付费数
        /// </summary>
        public string payCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PayCount]); }
        }
        /// <summary>
        /// 贷款完成数
        /// </summary>
        public string loanCompletion
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCompletion]); }
        }
        /// <summary>
        /// 预授信数
        /// </summary>
        public string preLoanCredit
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PreLoanCredit]); }
        }
        /// <summary>
        /// 授信数
        /// </summary>
        public string loanCredit
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCredit]); }
        }
        /// <summary>
        /// 到店UV
        /// </summary>
        public string inAppUv
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InAppUv]); }
        }
        /// <summary>
        /// 商详UV
        /// </summary>
        public string inAppDetailUv
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InAppDetailUv]); }
        }
        /// <summary>
        /// 加购数
        /// </summary>
        public string inAppCart
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InAppCart]); }
        }
        /// <summary>
        /// 到店支付数
        /// </summary>
        public string inAppPay
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InAppPay]); }
        }
        /// <summary>
        /// 到店订单数
        /// </summary>
        public string inAppOrder
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InAppOrder]); }
        }
        /// <summary>
        /// 点击拨打电话的人数
        /// </summary>
        public string phone
        {
            // Every getter in this class evaluates its indexer lookup anew on each read and keeps
            // no field. The grid therefore sees the row's current values each time it binds, at
            // the cost of one lookup and one unboxing per cell per read.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Phone]); }
        }
        /// <summary>
        /// 地图搜索量
        /// </summary>
        public string mapSearch
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.MapSearch]); }
        }
        /// <summary>
        /// 按钮点击数
        /// </summary>
        public string button
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Button]); }
        }
        /// <summary>
        /// 观看人数
        /// </summary>
        public string view
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.View]); }
        }
        /// <summary>
        /// 点击下载
        /// </summary>
        public string download
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Download]); }
        }
        /// <summary>
        /// 扫码加QQ数
        /// </summary>
        public string qq
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Qq]); }
        }
        /// <summary>
        /// 去抽奖按钮点击量
        /// </summary>
        public string lottery
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Lottery]); }
        }
        /// <summary>
        /// 去投票按钮点击量
        /// </summary>
        public string vote
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Vote]); }
        }
        /// <summary>
        /// 去预约人数
        /// </summary>
        public string message
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Message]); }
        }
        /// <summary>
        /// 点击领取人数
        /// </summary>
        public string redirect
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Redirect]); }
        }
        /// <summary>
        /// 有效咨询人数
        /// </summary>
        public string consult
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Consult]); }
        }
        /// <summary>
        /// 复制微信数
        /// </summary>
        public string wechat
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Wechat]); }
        }
        /// <summary>
        /// 确认电话数
        /// </summary>
        public string phoneConfirm
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PhoneConfirm]); }
        }
        /// <summary>
        /// 电话接通数
        /// </summary>
        public string phoneConnect
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PhoneConnect]); }
        }
        /// <summary>
        /// 通话有效数
        /// </summary>
        public string consultEffective
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ConsultEffective]); }
        }
        /// <summary>
        /// 领卡券点击量
        /// </summary>
        public string coupon
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Coupon]); }
        }
        /// <summary>
        /// 单页领卡券点击量
        /// </summary>
        public string couponSinglePage
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.CouponSinglePage]); }
        }
        /// <summary>
        /// 总播放数
        /// </summary>
        public string totalPlay
        {
            // The play columns from TotalPlay through PlayDurationSum cover totals, progress
            // points and duration. Like the counts above, each must be stored as a double or be
            // null.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.TotalPlay]); }
        }
        /// <summary>
        /// 有效播放数
        /// </summary>
        public string validPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ValidPlay]); }
        }
        /// <summary>
        /// 25%进度
        /// </summary>
        public string play25FeedBreak
        {
            // The 25, 50, 75 and 100 percent progress figures are separate stored counts. Nothing
            // here checks that they shrink as progress grows or relates them to TotalPlay.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Play25FeedBreak]); }
        }
        /// <summary>
        /// 50%进度
        /// </summary>
        public string play50FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Play50FeedBreak]); }
        }
        /// <summary>
        /// 75%进度
        /// </summary>
        public string play75FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Play75FeedBreak]); }
        }
        /// <summary>
        /// 完播数
        /// </summary>
        public string play100FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Play100FeedBreak]); }
        }
        /// <summary>
        /// 平均播放时长
        /// </summary>
        public string averagePlayTimePerPlay
        {
            // The per-play average is read as stored, not derived from PlayDurationSum divided by
            // TotalPlay. For a sum of 300 over 60 plays, the figure 5 appears only if this column
            // holds it.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AveragePlayTimePerPlay]); }
        }
        /// <summary>
        /// wifi下播放数
        /// </summary>
        public string wifiPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WifiPlay]); }
        }
        /// <summary>
        /// 播放时长总和
        /// </summary>
        public string playDurationSum
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PlayDurationSum]); }
        }
        /// <summary>
        /// 电话点击
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AdvancedCreativePhoneClick]); }
        }
        /// <summary>
        /// 咨询点击
        /// </summary>
        public string advancedCreativeCounselClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AdvancedCreativeCounselClick]); }
        }
        /// <summary>
        /// 预约点击
        /// </summary>
        public string advancedCreativeFormClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AdvancedCreativeFormClick]); }
        }
        /// <summary>
        /// 查看优惠点击数
        /// </summary>
        public string advancedCreativeCouponAddition
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AdvancedCreativeCouponAddition]); }
        }
        /// <summary>
        /// 进入门店主页
        /// </summary>
        public string homeVisited
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.HomeVisited]); }
        }
        /// <summary>
        /// 参与挑战点击数
        /// </summary>
        public string iesChallengeClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.IesChallengeClick]); }
        }
        /// <summary>
        /// 使用抖音音乐点击数
        /// </summary>
        public string iesMusicClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.IesMusicClick]); }
        }
        /// <summary>
        /// 查看地图
        /// </summary>
        public string locationClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LocationClick]); }
        }
        /// <summary>
        /// 进入店铺
        /// </summary>
        public string shopping
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.Shopping]); }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string convcost
        {
            // Conversion cost is read, not derived. With cost 100 and conv 4, the class does not
            // compute 25; it formats the ConvCost column as stored.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ConvCost]); }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public string convratio
        {
            // ConvRatio goes through DisplayHelper.Double, not DoublePercent, so the grid shows
            // the value in whatever scale the column uses. Only ctr and livecomponentclickrate
            // take the percent formatter in this item.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ConvRatio]); }
        }
        /// <summary>
        /// 激活成本
        /// </summary>
        public string activeCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ActiveCost]); }
        }
        /// <summary>
        /// 注册成本
        /// </summary>
        public string registercost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.RegisterCost]); }
        }
        /// <summary>
        /// 注册率
        /// </summary>
        public string registerratio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.RegisterRatio]); }
        }
        /// <summary>
        /// 成交成本
        /// </summary>
        public string shoppingCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ShoppingCost]); }
        }
        /// <summary>
        /// 成交率
        /// </summary>
        public string shoppingratio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ShoppingRatio]); }
        }
        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepConvRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DeepConvRatio]); }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepConvCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DeepConvCost]); }
        }
        /// <summary>
        /// 下载开始率
        /// </summary>
        public string downloadStartRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadStartRatio]); }
        }
        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string downloadStartCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadStartCost]); }
        }
        /// <summary>
        /// 下载完成率
        /// </summary>
        public string downloadRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadRatio]); }
        }
        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string downloadCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.DownloadCost]); }
        }
        /// <summary>
        /// 安装成本
        /// </summary>
        public string installCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InstallCost]); }
        }
        /// <summary>
        /// 安装率
        /// </summary>
        public string installRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.InstallRatio]); }
        }
        /// <summary>
        /// 激活率
        /// </summary>
        public string activeRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ActiveRatio]); }
        }
        /// <summary>
        /// 归因转化数
        /// </summary>
        public string attributionConvert
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionConvert]); }
        }
        /// <summary>
        /// 归因深度转化数
        /// </summary>
        public string attributionDeepConvert
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionDeepConvert]); }
        }
        /// <summary>
        /// 归因转化成本
        /// </summary>
        public string attributionConvertCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionConvertCost]); }
        }
        /// <summary>
        /// 归因深度转化成本
        /// </summary>
        public string attributionDeepConvertCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionDeepConvertCost]); }
        }
        /// <summary>
        /// 留存创建成本
        /// </summary>
        public string attributionNextDayOpenCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionNextDayOpenCost]); }
        }
        /// <summary>
        /// 次留创建率
        /// </summary>
        public string attributionNextDayOpenRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionNextDayOpenRatio]); }
        }
        /// <summary>
        /// 通过微信授权登录次数。通过【微信授权登录数】定义的微信授权登录30天内，状态不变未再次授权登录的用户数
        /// </summary>
        public string attributionWechatLogin30dCount
        {
            // The 30-day attribution columns (counts, costs, ratios, amount and ROI) follow the
            // same pattern as their same-day counterparts. Each is read from its own column, with
            // no conversion between the two windows.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatLogin30dCount]); }
        }
        /// <summary>
        /// 通过微信授权登录数
        /// </summary>
        public string wechatLoginCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatLoginCount]); }
        }
        /// <summary>
        /// 直播支付订单成本
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLivePayOrderStatCost]); }
        }
        /// <summary>
        /// 直播间支付订单
        /// </summary>
        public string lubanLivePayOrderCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLivePayOrderCount]); }
        }
        /// <summary>
        /// 直播间标签点击数
        /// </summary>
        public string lubanLiveClickProductCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveClickProductCnt]); }
        }
        /// <summary>
        /// 直播间查看购物车数
        /// </summary>
        public string lubanLiveSlidecartClickCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveSlidecartClickCnt]); }
        }
        /// <summary>
        /// 直播间推荐视频打赏金额
        /// </summary>
        public string lubanLiveGiftAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveGiftAmount]); }
        }
        /// <summary>
        /// 直播间推荐视频打赏数
        /// </summary>
        public string lubanLiveGiftCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveGiftCnt]); }
        }
        /// <summary>
        /// 直播间分享数
        /// </summary>
        public string lubanLiveShareCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveShareCnt]); }
        }
        /// <summary>
        /// 直播间参与评论数
        /// </summary>
        public string lubanLiveCommentCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveCommentCnt]); }
        }
        /// <summary>
        /// 粉丝团新关注数
        /// </summary>
        public string liveFansClubJoinCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LiveFansClubJoinCnt]); }
        }
        /// <summary>
        /// 直播间关注数
        /// </summary>
        public string lubanLiveFollowCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveFollowCnt]); }
        }
        /// <summary>
        /// 直播观看大于1分钟的数量
        /// </summary>
        public string liveWatchOneMinuteCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LiveWatchOneMinuteCount]); }
        }
        /// <summary>
        /// 推荐视频去直播间
        /// </summary>
        public string lubanLiveEnterCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanLiveEnterCnt]); }
        }
        /// <summary>
        /// 直播间支付的ROI
        /// </summary>
        public string lubanOrderRoi
        {
            // ROI is taken as stored and is not computed from LubanOrderStatAmount over cost. With
            // an amount of 300 and a cost of 100, a value of 3 appears only if the LubanOrderRoi
            // column holds it.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanOrderRoi]); }
        }
        /// <summary>
        /// 直播间支付金额
        /// </summary>
        public string lubanOrderStatAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanOrderStatAmount]); }
        }
        /// <summary>
        /// 直播间成单
        /// </summary>
        public string lubanOrderCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LubanOrderCnt]); }
        }
        /// <summary>
        /// POI地址点击量
        /// </summary>
        public string poiAddressClick
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PoiAddressClick]); }
        }
        /// <summary>
        /// 收藏点击量
        /// </summary>
        public string poiCollect
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PoiCollect]); }
        }
        /// <summary>
        /// 进入门店
        /// </summary>
        public string redirectToShop
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.RedirectToShop]); }
        }
        /// <summary>
        /// 游戏内付费次数（7日）
        /// </summary>
        public string attributionGamePay7dCount
        {
            // The seven-day game pay columns are read independently of GamePayCount and
            // GamePayCost further down. The class keeps the windows apart and never sums them.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionGamePay7dCount]); }
        }
        /// <summary>
        /// 游戏内付费成本（7日）
        /// </summary>
        public string attributionGamePay7dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionGamePay7dCost]); }
        }
        /// <summary>
        /// 激活用户7天内付费总次数
        /// </summary>
        public string attributionActivePay7dPerCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionActivePay7dPerCount]); }
        }
        /// <summary>
        /// 上瘾成本
        /// </summary>
        public string gameAddictionCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.GameAddictionCost]); }
        }
        /// <summary>
        /// 上瘾率
        /// </summary>
        public string gameAddictionRation
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.GameAddictionRation]); }
        }
        /// <summary>
        /// 付费成本
        /// </summary>
        public string activePayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ActivePayCost]); }
        }
        /// <summary>
        /// 付费率
        /// </summary>
        public string activePayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ActivePayRatio]); }
        }
        /// <summary>
        /// 贷款完成成本
        /// </summary>
        public string loanCompletionCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCompletionCost]); }
        }
        /// <summary>
        /// 贷款完成率
        /// </summary>
        public string loanCompletionRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCompletionRatio]); }
        }
        /// <summary>
        /// 预授信成本
        /// </summary>
        public string preLoanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PreLoanCreditCost]); }
        }
        /// <summary>
        /// 授信成本
        /// </summary>
        public string loanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCreditCost]); }
        }
        /// <summary>
        /// 授信率
        /// </summary>
        public string loanCreditRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.LoanCreditRatio]); }
        }
        /// <summary>
        /// 游戏内付费成本
        /// </summary>
        public string gamePayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.GamePayCost]); }
        }
        /// <summary>
        /// 游戏内付费次数
        /// </summary>
        public string gamePayCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.GamePayCount]); }
        }
        /// <summary>
        /// 微信授权登录成本
        /// </summary>
        public string wechatLoginCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatLoginCost]); }
        }
        /// <summary>
        /// 授权登录成本（30天）
        /// </summary>
        public string attributionWechatLogin30dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatLogin30dCost]); }
        }
        /// <summary>
        /// 微信支付成功次数
        /// </summary>
        public string wechatFirstPayCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatFirstPayCount]); }
        }
        /// <summary>
        /// 微信支付成功次数（30天）
        /// </summary>
        public string attributionWechatFirstPay30dCount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatFirstPay30dCount]); }
        }
        /// <summary>
        /// 首次微信支付成本
        /// </summary>
        public string wechatFirstPayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatFirstPayCost]); }
        }
        /// <summary>
        /// 微信支付首次转化成本（30天）
        /// </summary>
        public string attributionWechatFirstPay30dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatFirstPay30dCost]); }
        }
        /// <summary>
        /// 首次微信支付率
        /// </summary>
        public string wechatFirstPayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatFirstPayRatio]); }
        }
        /// <summary>
        /// 微信支付首次转化率（30天）
        /// </summary>
        public string attributionWechatFirstPay30dRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatFirstPay30dRatio]); }
        }
        /// <summary>
        /// 微信支付金额
        /// </summary>
        public string wechatPayAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WechatPayAmount]); }
        }
        /// <summary>
        /// 微信支付金额（30天）
        /// </summary>
        public string attributionWechatPay30dAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatPay30dAmount]); }
        }
        /// <summary>
        /// 微信支付roi（30天）
        /// </summary>
        public string attributionWechatPay30dRoi
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AttributionWechatPay30dRoi]); }
        }
        /// <summary>
        /// 有效电话数
        /// </summary>
        public string phoneEffective
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PhoneEffective]); }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string validPlayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ValidPlayCost]); }
        }
        /// <summary>
        /// 有效播放率
        /// </summary>
        public string validPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ValidPlayRatio]); }
        }
        /// <summary>
        /// wifi播放率
        /// </summary>
        public string wifiPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.WifiPlayRatio]); }
        }
        /// <summary>
        /// 播放完成率
        /// </summary>
        public string playOverRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.PlayOverRatio]); }
        }
        /// <summary>
        /// 提交表单
        /// </summary>
        public string advancedCreativeFormSubmit
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.AdvancedCreativeFormSubmit]); }
        }
        /// <summary>
        /// 组件被打开数
        /// </summary>
        public string cardShow
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.CardShow]); }
        }
        /// <summary>
        /// 提交表单数
        /// </summary>
        public string messageAction
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.MessageAction]); }
        }
        /// <summary>
        /// 落地页点击量
        /// </summary>
        public string clickLandingPage
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickLandingPage]); }
        }
        /// <summary>
        /// 带货卡片点击量
        /// </summary>
        public string clickShopwindow
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickShopwindow]); }
        }
        /// <summary>
        /// 访问第三方网页数
        /// </summary>
        public string clickWebsite
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickWebsite]); }
        }
        /// <summary>
        /// 点击下载应用数
        /// </summary>
        public string clickDownload
        {
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickDownload]); }
        }
        /// <summary>
        /// 点击拨打电话数
        /// </summary>
        public string clickCallDy
        {
            // This is the last GroupRegionReport column in this item. The getters after it read
            // from GroupRegionReportStatis instead, so what they return for a row without those
            // values depends on the indexer.
            get { return DisplayHelper.Double((double?)this[GroupRegionReport.ClickCallDy]); }
        }
        /// <summary>
        /// 点击量
        /// </summary>
        public string livecomponentclickcount
        {
            // Switches to the GroupRegionReportStatis table and back to DisplayHelper.Long. This
            // click count must be a boxed long or null, unlike the double-typed counts of the
            // report table.
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.LiveComponentClickCount]); }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string livecomponentclickcost
        {
            // The component cost uses the Double formatter, matching cost and the other money
            // columns of the report table, so it must be stored as a double.
            get { return DisplayHelper.Double((double?)this[GroupRegionReportStatis.LiveComponentClickCost]); }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string livecomponentclickrate
        {
            // This is the second of the two columns formatted as a percentage, after ctr. The rate
            // is stored, not derived from the component click count and displays.
            get { return DisplayHelper.DoublePercent((double?)this[GroupRegionReportStatis.LiveComponentClickRate]); }
        }
        /// <summary>
        /// 直播预约成功量
        /// </summary>
        public string approvalcount
        {
            // Approval count and the counts below are whole numbers unboxed as long?, like display
            // and click. A double stored in any of them would throw InvalidCastException rather
            // than be shown.
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.ApprovalCount]); }
        }
        /// <summary>
        /// 租车首次租车完单
        /// </summary>
        public string firstrentalordercount
        {
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.FirstRentalOrderCount]); }
        }
        /// <summary>
        /// 应用内购买首次完单
        /// </summary>
        public string firstordercount
        {
            // The first-order counts for rental, in-app purchase and commute are separate columns;
            // none is summed or compared with another here.
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.FirstOrderCount]); }
        }
        /// <summary>
        /// 打车首次支付
        /// </summary>
        public string commutefirstpaycount
        {
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.CommuteFirstPayCount]); }
        }
        /// <summary>
        /// 认证提交人数
        /// </summary>
        public string submitcertificationcount
        {
            // This is the last property of the item. Like the other statistics counts, it returns
            // DisplayHelper.Long's text for the unboxed value and adds no dash fallback of its
            // own.
            get { return DisplayHelper.Long((long?)this[GroupRegionReportStatis.SubmitCertificationCount]); }
        }
    }
}
