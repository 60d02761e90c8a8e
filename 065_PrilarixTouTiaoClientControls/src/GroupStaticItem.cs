/*
 * Supplies one grid row for the grouped regional report, exposing each value as display text under
 * a property name the grid can bind to. Every data property reads one entry from the base item's
 * indexer, keyed by a column descriptor from the account, group list or regional statistics column
 * sets, so the base item must carry all three kinds of data. Name columns fall back to an empty
 * string on null. Numeric columns are unboxed to long? or double? and handed to
 * DisplayHelper.Long, Double or DoublePercent. Row identity combines base.DBIndex (plat and ID)
 * with the first two entries of base.Key in GetKey, and nothing is cached, so every read reflects
 * the base item's current values.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    // 区域报表_分组聚合  行模型
    public class GroupStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key by joining four parts with commas in a fixed order: platid,
        /// accountid, then base.Key[0] and base.Key[1], each cast to string. For example, plat 1,
        /// account 123 and key entries "P" and "C" give "1,123,P,C". base.Key must hold at least
        /// two entries or the indexing throws. A key entry that is some type other than string
        /// throws InvalidCastException at the cast. A null entry passes the cast and adds nothing
        /// between its commas, because string concatenation treats null as empty.
        /// </summary>
        public override string GetKey()
        {
            // Putting plat and account first keeps two rows with the same Key pair distinct when
            // they belong to different accounts or plats; the order of the four parts must stay
            // fixed for keys to match between reads.
            return this.platid.ToString() + "," + this.accountid.ToString() + "," + (string)base.Key[0] + "," + (string)base.Key[1];
        }

        /// <summary>
        /// Taken from base.DBIndex.Plat rather than from any report column that the other
        /// properties read through the indexer; GetKey places it first in the key string.
        /// </summary>
        public int platid
        {
            get
            {
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// Like platid, this comes from base.DBIndex (its ID member) and not from a report column;
        /// it becomes the second comma-separated part of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return base.DBIndex.ID;
            }
        }

        // 账户名
        public string accountname
        {
            // Reads through the Account column descriptor rather than GroupRegionReportStatis, so
            // this cell depends on account data being present on the same base item as the
            // regional figures.
            get
            {
                // The string cast accepts null or a string and throws InvalidCastException for any
                // other stored type; null is let through here and turned into an empty string
                // below.
                string value = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];

                if (value != null)
                {
                    // ToString on a string yields the same text, so this branch just returns the
                    // stored account name unchanged.
                    return value.ToString();
                }
                // Returning "" instead of null keeps the grid cell blank rather than handing a
                // null to the binding.
                return "";
            }
        }

        // 设备号
        public string device
        {
            get
            {
                return "";
            }
        }

        // 天
        public string day
        {
            get
            {
                // Not read from this row at all. Every read invokes the shared
                // RegionReport_GroupStatic.time_frame delegate, so all rows show whatever that
                // delegate returns at that moment, and the value changes as soon as the delegate
                // does. A null delegate makes Invoke throw NullReferenceException.
                return RegionReport_GroupStatic.time_frame.Invoke();
            }
        }

        // 省份名称
        public string provincename
        {
            get
            {
                // Uses the same null-to-empty pattern as accountname, but on the ProvinceName
                // column of the regional statistics set; a non-string value under this column
                // throws at the cast.
                string value = (string)base[GroupRegionReportStatis.ProvinceName];

                if (value != null)
                {
                    return value.ToString();
                }
                // A missing province shows as an empty cell instead of null.
                return "";
            }
        }

        // 城市名称
        public string cityname
        {
            get
            {
                // City name follows the province pattern exactly; a null city gives "" so the cell
                // stays blank, and any non-string stored value throws InvalidCastException.
                string value = (string)base[GroupRegionReportStatis.CityName];

                if (value != null)
                {
                    return value.ToString();
                }
                return "";
            }
        }

        // 分组名称
        public string groupname
        {
            get
            {
                // The group name comes from the GroupList column set, a third source besides
                // Account and GroupRegionReportStatis, so the base item must expose GroupList
                // columns for this cell to be filled.
                string value = (string)base[GroupList.GroupName];

                if (value != null)
                {
                    return value.ToString();
                }
                // Empty string on null, matching the other name columns.
                return "";
            }
        }

        // 展示数
        public string display
        {
            get
            {
                // Read as long? and formatted with DisplayHelper.Long. Unboxing succeeds only for
                // null or a boxed long; a boxed int or double under this column throws
                // InvalidCastException before DisplayHelper is reached.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.Display]);
            }
        }

        // 点击数
        public string click
        {
            get
            {
                // Uses the same long path as display, so the stored type must be long for both;
                // changing one column's stored type means changing its cast and helper together.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.Click]);
            }
        }

        // 总花费
        public string cost
        {
            get
            {
                // Read as double? and formatted with DisplayHelper.Double. The unbox accepts only
                // null or a boxed double; a boxed decimal, float or long stored here would throw
                // at the cast, not inside the helper.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Cost]);
            }
        }

        // 点击率
        public string ctr
        {
            get
            {
                // Goes through DisplayHelper.DoublePercent instead of Double. The only other
                // columns on that routine are convratio and livecomponentclickrate, while the
                // other ratio columns below use plain Double.
                return DisplayHelper.DoublePercent((double?)base[GroupRegionReportStatis.CTR]);
            }
        }

        // 平均点击成本
        public string cpc
        {
            get
            {
                // Same double? unbox and DisplayHelper.Double formatting as cost, so a null value
                // reaches the helper as a null double?.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.CPC]);
            }
        }

        // 平均千次展示成本
        public string cpm
        {
            get
            {
                // Also on the double path; like cpc, the value is read as stored and not computed
                // from cost and display here.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.CPM]);
            }
        }

        // 完成下载
        public string downloadFinish
        {
            get
            {
                // Although the column is a count, it is unboxed as double?, so the stored value
                // must be a boxed double; the cast and the helper call would have to change
                // together to use the long path.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadFinish]);
            }
        }

        // 激活
        public string active
        {
            get
            {
                // Another count read as double?; a boxed long stored under Active would throw
                // InvalidCastException at this cast.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Active]);
            }
        }

        // 表单提交
        public string form
        {
            get
            {
                // Reads the Form column on the double path; advancedCreativeFormSubmit further
                // down reads a separate column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Form]);
            }
        }

        // 完成安装
        public string install
        {
            get
            {
                // Same double pattern; installCost and installRatio are separate columns read
                // further down, not derived from this value.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Install]);
            }
        }

        // 注册
        public string register
        {
            get
            {
                // Register count on the double path; registercost and registerratio further down
                // read their own columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Register]);
            }
        }

        // 转化数
        public string conv
        {
            get
            {
                // The conversion count is on the double path as well; convcost and convratio read
                // stored columns of their own and do not use this value.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Conv]);
            }
        }

        // 激活数
        public string deepConv
        {
            get
            {
                // deepConv, deepConvRatio and deepConvCost are three independent reads from the
                // base item, with no arithmetic between them in this class.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DeepConv]);
            }
        }

        // 更新时间
        public string updateTime
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.UpdateTime]);
            }
        }

        // 分享
        public string share
        {
            get
            {
                // Engagement counts from share through follow all unbox as double?, so each must
                // be stored as a boxed double or be null.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Share]);
            }
        }

        // 评论
        public string comment
        {
            get
            {
                // Same double path as share.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Comment]);
            }
        }

        // 点赞
        public string like
        {
            get
            {
                // Same double path as share and comment.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Like]);
            }
        }

        // 关注
        public string follow
        {
            get
            {
                // Last of the engagement group, read the same way.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Follow]);
            }
        }

        // 开始下载
        public string downloadStart
        {
            get
            {
                // Paired with downloadStartRatio and downloadStartCost further down, each read
                // from its own column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadStart]);
            }
        }

        // 点击安装
        public string clickInstall
        {
            get
            {
                // Read as double? like the neighbouring download and install counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickInstall]);
            }
        }

        // 12日内用户次留打开数
        public string attributionNextDayOpenCnt
        {
            get
            {
                // The matching cost and ratio (attributionNextDayOpenCost,
                // attributionNextDayOpenRatio) are separate stored columns further down; nothing
                // here computes one from another.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionNextDayOpenCnt]);
            }
        }

        // 游戏成瘾
        public string gameAddiction
        {
            get
            {
                // gameAddictionCost and gameAddictionRation are separate columns read further down
                // on the same double path.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.GameAddiction]);
            }
        }

        // 付费次数
        public string payCount
        {
            get
            {
                // Read as double? like the other payment-related counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PayCount]);
            }
        }

        // 完件
        public string loanCompletion
        {
            get
            {
                // loanCompletion, loanCompletionCost and loanCompletionRatio are three independent
                // reads; a null in one does not affect the others.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCompletion]);
            }
        }

        // 授信申请
        public string preLoanCredit
        {
            get
            {
                // Follows the same double pattern as the other credit columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PreLoanCredit]);
            }
        }

        // 授信通过
        public string loanCredit
        {
            get
            {
                // loanCreditCost and loanCreditRatio further down are read directly, not derived
                // from this count.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCredit]);
            }
        }

        // 应用内浏览
        public string inAppUv
        {
            get
            {
                // The in-app columns from inAppUv through inAppOrder all use the double? unbox.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InAppUv]);
            }
        }

        // 应用内详情页访问
        public string inAppDetailUv
        {
            get
            {
                // Same double path as inAppUv.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InAppDetailUv]);
            }
        }

        // 应用内加购
        public string inAppCart
        {
            get
            {
                // Same double path as the other in-app columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InAppCart]);
            }
        }

        // 应用内支付
        public string inAppPay
        {
            get
            {
                // Same double path as the other in-app columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InAppPay]);
            }
        }

        // 应用内下单
        public string inAppOrder
        {
            get
            {
                // Last of the in-app group, read the same way.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InAppOrder]);
            }
        }

        // 拨打电话
        public string phone
        {
            get
            {
                // phoneConfirm, phoneConnect and phoneEffective further down are separate columns;
                // this one is read on its own.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Phone]);
            }
        }

        // 地图检索
        public string mapSearch
        {
            get
            {
                // Read through the double path like the other interaction counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.MapSearch]);
            }
        }

        // 按钮点击
        public string button
        {
            get
            {
                // Same double path as mapSearch.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Button]);
            }
        }

        // 查看详情
        public string view
        {
            get
            {
                // Same double path as button.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.View]);
            }
        }

        // 立即下载
        public string download
        {
            get
            {
                // Reads the Download column; clickDownload further down reads ClickDownload, a
                // different column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Download]);
            }
        }

        // 拉起QQ
        public string qq
        {
            get
            {
                // Property and descriptor names differ in case here (qq versus Qq); the grid binds
                // to the property name.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Qq]);
            }
        }

        // 抽奖互动
        public string lottery
        {
            get
            {
                // Same double path as the other interaction counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Lottery]);
            }
        }

        // 投票互动
        public string vote
        {
            get
            {
                // Same double path as lottery.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Vote]);
            }
        }

        // 发送消息
        public string message
        {
            get
            {
                // Reads Message; messageAction further down reads a separate MessageAction column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Message]);
            }
        }

        // 页面跳转
        public string redirect
        {
            get
            {
                // Same double path as the other interaction counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Redirect]);
            }
        }

        // 电话咨询
        public string consult
        {
            get
            {
                // consultEffective further down is a separate column and is not computed from this
                // one.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Consult]);
            }
        }

        // 微信弹窗
        public string wechat
        {
            get
            {
                // Same double path as consult.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Wechat]);
            }
        }

        // 拨打时电话已确认
        public string phoneConfirm
        {
            get
            {
                // Same double path as phone.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PhoneConfirm]);
            }
        }

        // 拨打时电话已接通
        public string phoneConnect
        {
            get
            {
                // Same double path as phoneConfirm.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PhoneConnect]);
            }
        }

        // 电话拨打有效数
        public string consultEffective
        {
            get
            {
                // Same double path as consult.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ConsultEffective]);
            }
        }

        // 优惠券
        public string coupon
        {
            get
            {
                // Reads Coupon; advancedCreativeCouponAddition further down reads a different
                // column even though both carry the same existing label.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Coupon]);
            }
        }

        // 优惠券落地页拉起
        public string couponSinglePage
        {
            get
            {
                // Same double path as coupon.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.CouponSinglePage]);
            }
        }

        // 视频总播放数
        public string totalPlay
        {
            get
            {
                // Video columns from totalPlay through playDurationSum all unbox as double?;
                // validPlayRatio and playOverRatio further down are stored values, not computed
                // from these counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.TotalPlay]);
            }
        }

        // 视频有效播放数
        public string validPlay
        {
            get
            {
                // validPlayCost and validPlayRatio further down read their own columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ValidPlay]);
            }
        }

        // 视频25%进度播放数
        public string play25FeedBreak
        {
            get
            {
                // The four progress columns (25, 50, 75, 100) are independent reads, so this class
                // keeps no ordering between them.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Play25FeedBreak]);
            }
        }

        // 视频50%进度播放数
        public string play50FeedBreak
        {
            get
            {
                // Same double path as play25FeedBreak.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Play50FeedBreak]);
            }
        }

        // 视频75%进度播放数
        public string play75FeedBreak
        {
            get
            {
                // Same double path as play50FeedBreak.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Play75FeedBreak]);
            }
        }

        // 视频100%进度播放数
        public string play100FeedBreak
        {
            get
            {
                // Same double path as play75FeedBreak.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Play100FeedBreak]);
            }
        }

        // 视频平均播放时长
        public string averagePlayTimePerPlay
        {
            get
            {
                // A duration, read as double? like the counts around it.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AveragePlayTimePerPlay]);
            }
        }

        // WiFi播放数
        public string wifiPlay
        {
            get
            {
                // wifiPlayRatio further down is a separate column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WifiPlay]);
            }
        }

        // 播放总时长
        public string playDurationSum
        {
            get
            {
                // A total duration on the double path, read as stored.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PlayDurationSum]);
            }
        }

        // 点击按钮
        public string advancedCreativePhoneClick
        {
            get
            {
                // The advancedCreative columns all read distinct descriptors, even where their
                // existing labels repeat ones used for other columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AdvancedCreativePhoneClick]);
            }
        }

        // 咨询按钮
        public string advancedCreativeCounselClick
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AdvancedCreativeCounselClick]);
            }
        }

        // 表单按钮
        public string advancedCreativeFormClick
        {
            get
            {
                // Reads AdvancedCreativeFormClick; the separate Form and
                // AdvancedCreativeFormSubmit columns back other properties.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AdvancedCreativeFormClick]);
            }
        }

        // 优惠券
        public string advancedCreativeCouponAddition
        {
            get
            {
                // Same double path as the other advancedCreative columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AdvancedCreativeCouponAddition]);
            }
        }

        // 主页访问
        public string homeVisited
        {
            get
            {
                // Same double path as the neighbouring counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.HomeVisited]);
            }
        }

        // 点击挑战
        public string iesChallengeClick
        {
            get
            {
                // Same double path as homeVisited.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.IesChallengeClick]);
            }
        }

        // 点击音乐
        public string iesMusicClick
        {
            get
            {
                // Same double path as iesChallengeClick.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.IesMusicClick]);
            }
        }

        // 点击地址详情
        public string locationClick
        {
            get
            {
                // Same double path as the neighbouring counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LocationClick]);
            }
        }

        // 商品&服务
        public string shopping
        {
            get
            {
                // shoppingCost and shoppingratio further down read their own columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.Shopping]);
            }
        }

        // 转化成本
        public string convcost
        {
            get
            {
                // Stored value shown through DisplayHelper.Double; it is not recomputed from cost
                // and conv here.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ConvCost]);
            }
        }

        // 转化率
        public string convratio
        {
            get
            {
                // Shown through DoublePercent, the same routine as ctr, unlike the other ratio
                // columns in this class.
                return DisplayHelper.DoublePercent((double?)base[GroupRegionReportStatis.ConvRatio]);
            }
        }

        // 激活成本
        public string activeCost
        {
            get
            {
                // Read on the double path like the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ActiveCost]);
            }
        }

        // 注册成本
        public string registercost
        {
            get
            {
                // Same double path as activeCost.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.RegisterCost]);
            }
        }

        // 注册率
        public string registerratio
        {
            get
            {
                // Although a ratio, this goes through Double rather than DoublePercent, so it uses
                // the same formatting routine as costs and counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.RegisterRatio]);
            }
        }

        // 商品&服务成本
        public string shoppingCost
        {
            get
            {
                // Same double path as the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ShoppingCost]);
            }
        }

        // 商品&服务转化率
        public string shoppingratio
        {
            get
            {
                // Another ratio routed through Double, not DoublePercent.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ShoppingRatio]);
            }
        }

        // 激活数转化率
        public string deepConvRatio
        {
            get
            {
                // Ratio on the Double routine, like registerratio.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DeepConvRatio]);
            }
        }

        // 激活数成本
        public string deepConvCost
        {
            get
            {
                // Same double path as the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DeepConvCost]);
            }
        }

        // 开始下载转化率
        public string downloadStartRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadStartRatio]);
            }
        }

        // 开始下载成本
        public string downloadStartCost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadStartCost]);
            }
        }

        // 完成下载率
        public string downloadRatio
        {
            get
            {
                // Ratio on the Double routine, paired with downloadCost below.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadRatio]);
            }
        }

        // 完成下载成本
        public string downloadCost
        {
            get
            {
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.DownloadCost]);
            }
        }

        // 完成安装成本
        public string installCost
        {
            get
            {
                // Same double path as the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InstallCost]);
            }
        }

        // 完成安装转化率
        public string installRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.InstallRatio]);
            }
        }

        // 激活转化率
        public string activeRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ActiveRatio]);
            }
        }

        // 归因转化量
        public string attributionConvert
        {
            get
            {
                // The attribution columns through attributionWechatPay30dRoi are each a direct
                // read; none is derived from another here.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionConvert]);
            }
        }

        // 归因激活数
        public string attributionDeepConvert
        {
            get
            {
                // Same double path as attributionConvert.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionDeepConvert]);
            }
        }

        // 归因转化成本
        public string attributionConvertCost
        {
            get
            {
                // Same double path as attributionConvert.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionConvertCost]);
            }
        }

        // 归因激活成本
        public string attributionDeepConvertCost
        {
            get
            {
                // Same double path as attributionConvertCost.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionDeepConvertCost]);
            }
        }

        // 归因12日内用户次留打开成本
        public string attributionNextDayOpenCost
        {
            get
            {
                // Same double path as the other attribution columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionNextDayOpenCost]);
            }
        }

        // 归因12日内用户次留打开率
        public string attributionNextDayOpenRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionNextDayOpenRatio]);
            }
        }

        // 归因7日内关联登入30日数
        public string attributionWechatLogin30dCount
        {
            get
            {
                // Same double path as the other attribution columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatLogin30dCount]);
            }
        }

        // 关联登录数
        public string wechatLoginCount
        {
            get
            {
                // Pairs with wechatLoginCost further down, each read from its own column.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatLoginCount]);
            }
        }

        // 直播间下单成本
        public string lubanLivePayOrderStatCost
        {
            get
            {
                // The live-room columns from here to lubanOrderCnt all unbox as double?, counts
                // included, so each must be stored as a boxed double or be null.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLivePayOrderStatCost]);
            }
        }

        // 直播间下单订单数
        public string lubanLivePayOrderCount
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLivePayOrderCount]);
            }
        }

        // 直播间商品短链点击次数
        public string lubanLiveClickProductCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveClickProductCnt]);
            }
        }

        // 直播间购物车打开次数
        public string lubanLiveSlidecartClickCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }

        // 直播间音浪收入数
        public string lubanLiveGiftAmount
        {
            get
            {
                // An amount on the double path.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveGiftAmount]);
            }
        }

        // 直播间打赏次数
        public string lubanLiveGiftCnt
        {
            get
            {
                // Same double path as lubanLiveGiftAmount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveGiftCnt]);
            }
        }

        // 直播间分享次数
        public string lubanLiveShareCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveShareCnt]);
            }
        }

        // 直播间发送评论数
        public string lubanLiveCommentCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveCommentCnt]);
            }
        }

        // 直播间加入粉丝团数
        public string liveFansClubJoinCnt
        {
            get
            {
                // Property name lacks the luban prefix but reads the descriptor of the same name;
                // binding uses the property name.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LiveFansClubJoinCnt]);
            }
        }

        // 直播间关注数
        public string lubanLiveFollowCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveFollowCnt]);
            }
        }

        // 观看满1分钟的数量
        public string liveWatchOneMinuteCount
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LiveWatchOneMinuteCount]);
            }
        }

        // 直播间进入次数
        public string lubanLiveEnterCnt
        {
            get
            {
                // Same double path as the other live-room columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanLiveEnterCnt]);
            }
        }

        // 鲁班广告实时ROI
        public string lubanOrderRoi
        {
            get
            {
                // An ROI value taken as stored and formatted with Double.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanOrderRoi]);
            }
        }

        // 直播间下单GMV
        public string lubanOrderStatAmount
        {
            get
            {
                // An amount on the double path.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanOrderStatAmount]);
            }
        }

        // 直播间下单数
        public string lubanOrderCnt
        {
            get
            {
                // Same double path as lubanLivePayOrderCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LubanOrderCnt]);
            }
        }

        // POI点击量
        public string poiAddressClick
        {
            get
            {
                // The POI columns read as double? like the other counts.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PoiAddressClick]);
            }
        }

        // POI页点击收藏
        public string poiCollect
        {
            get
            {
                // Same double path as poiAddressClick.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PoiCollect]);
            }
        }

        // 点击跳转门店数
        public string redirectToShop
        {
            get
            {
                // Same double path as the POI columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.RedirectToShop]);
            }
        }

        // 归因7日内游戏付费数
        public string attributionGamePay7dCount
        {
            get
            {
                // Same double path as the other attribution columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionGamePay7dCount]);
            }
        }

        // 归因7日内游戏付费成本
        public string attributionGamePay7dCost
        {
            get
            {
                // Same double path as attributionGamePay7dCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionGamePay7dCost]);
            }
        }

        // 归因7日内付费激活每用户平均付费
        public string attributionActivePay7dPerCount
        {
            get
            {
                // Same double path as the other attribution columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionActivePay7dPerCount]);
            }
        }

        // 游戏成瘾成本
        public string gameAddictionCost
        {
            get
            {
                // Same double path as gameAddiction.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.GameAddictionCost]);
            }
        }

        // 游戏成瘾比例
        public string gameAddictionRation
        {
            get
            {
                // Uses the odd spelling Ration on both the property and the descriptor; grid
                // bindings must use that spelling.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.GameAddictionRation]);
            }
        }

        // 活跃用户付费成本
        public string activePayCost
        {
            get
            {
                // Same double path as the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ActivePayCost]);
            }
        }

        // 活跃用户付费率
        public string activePayRatio
        {
            get
            {
                // Ratio on the Double routine, not DoublePercent.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ActivePayRatio]);
            }
        }

        // 完件成本
        public string loanCompletionCost
        {
            get
            {
                // Same double path as loanCompletion.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCompletionCost]);
            }
        }

        // 完件率
        public string loanCompletionRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCompletionRatio]);
            }
        }

        // 授信申请成本
        public string preLoanCreditCost
        {
            get
            {
                // Same double path as preLoanCredit.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PreLoanCreditCost]);
            }
        }

        // 授信通过成本
        public string loanCreditCost
        {
            get
            {
                // Same double path as loanCredit.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCreditCost]);
            }
        }

        // 授信通过率
        public string loanCreditRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LoanCreditRatio]);
            }
        }

        // 游戏付费成本
        public string gamePayCost
        {
            get
            {
                // Same double path as the other cost columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.GamePayCost]);
            }
        }

        // 游戏付费数
        public string gamePayCount
        {
            get
            {
                // A count on the double path, unlike the long-typed counts at the end of the
                // class.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.GamePayCount]);
            }
        }

        // 关联登录成本
        public string wechatLoginCost
        {
            get
            {
                // Same double path as wechatLoginCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatLoginCost]);
            }
        }

        // 归因7日内关联登入30日成本
        public string attributionWechatLogin30dCost
        {
            get
            {
                // Same double path as attributionWechatLogin30dCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatLogin30dCost]);
            }
        }

        // 关联商品首次下单数
        public string wechatFirstPayCount
        {
            get
            {
                // The WeChat first-pay columns come in count, cost and ratio pairs, each read from
                // its own descriptor.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatFirstPayCount]);
            }
        }

        // 归因7日内关联商品首次下单数
        public string attributionWechatFirstPay30dCount
        {
            get
            {
                // Same double path as wechatFirstPayCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }

        // 关联商品首次下单成本
        public string wechatFirstPayCost
        {
            get
            {
                // Same double path as wechatFirstPayCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatFirstPayCost]);
            }
        }

        // 归因7日内关联商品首次下单成本
        public string attributionWechatFirstPay30dCost
        {
            get
            {
                // Same double path as attributionWechatFirstPay30dCount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }

        // 关联商品首次下单转化率
        public string wechatFirstPayRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatFirstPayRatio]);
            }
        }

        // 归因7日内关联商品首次下单转化率
        public string attributionWechatFirstPay30dRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }

        // 关联商品下单金额
        public string wechatPayAmount
        {
            get
            {
                // An amount on the double path.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WechatPayAmount]);
            }
        }

        // 归因7日内关联商品下单金额
        public string attributionWechatPay30dAmount
        {
            get
            {
                // Same double path as wechatPayAmount.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatPay30dAmount]);
            }
        }

        // 归因7日内关联商品下单ROI
        public string attributionWechatPay30dRoi
        {
            get
            {
                // An ROI value taken as stored.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AttributionWechatPay30dRoi]);
            }
        }

        // 电话拨打有效占比
        public string phoneEffective
        {
            get
            {
                // Read as stored, not computed from consultEffective and phone here.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PhoneEffective]);
            }
        }

        // 视频有效播放成本
        public string validPlayCost
        {
            get
            {
                // Same double path as validPlay.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ValidPlayCost]);
            }
        }

        // 视频有效播放率
        public string validPlayRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ValidPlayRatio]);
            }
        }

        // WiFi播放占比
        public string wifiPlayRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.WifiPlayRatio]);
            }
        }

        // 视频播放完成率
        public string playOverRatio
        {
            get
            {
                // Ratio on the Double routine.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.PlayOverRatio]);
            }
        }

        // 表单提交
        public string advancedCreativeFormSubmit
        {
            get
            {
                // A separate column from Form and AdvancedCreativeFormClick even though the
                // existing label matches form's.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.AdvancedCreativeFormSubmit]);
            }
        }

        // 卡片展示
        public string cardShow
        {
            get
            {
                // Same double path as the neighbouring columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.CardShow]);
            }
        }

        // 消息动作
        public string messageAction
        {
            get
            {
                // Same double path as the neighbouring columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.MessageAction]);
            }
        }

        // 落地页点击数
        public string clickLandingPage
        {
            get
            {
                // The click columns from here to clickCallDy all use the double? unbox.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickLandingPage]);
            }
        }

        // 商品卡点击
        public string clickShopwindow
        {
            get
            {
                // Same double path as clickLandingPage.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickShopwindow]);
            }
        }

        // 点击打开网页
        public string clickWebsite
        {
            get
            {
                // Same double path as clickLandingPage.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickWebsite]);
            }
        }

        // 点击下载
        public string clickDownload
        {
            get
            {
                // Same double path as clickLandingPage.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickDownload]);
            }
        }

        // 点击拨打电话
        public string clickCallDy
        {
            get
            {
                // Same double path as the other click columns.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.ClickCallDy]);
            }
        }

        // 直播间组件点击次数
        public string livecomponentclickcount
        {
            get
            {
                // Returns to the long path: this count and the five counts after the rate column
                // must be stored as boxed long values, unlike the double-typed counts above.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.LiveComponentClickCount]);
            }
        }

        // 直播间组件点击成本
        public string livecomponentclickcost
        {
            get
            {
                // The cost for the same live component is on the double path, so one feature mixes
                // long, double and percent formatting.
                return DisplayHelper.Double((double?)base[GroupRegionReportStatis.LiveComponentClickCost]);
            }
        }

        // 直播间组件点击率
        public string livecomponentclickrate
        {
            get
            {
                // The third column on DoublePercent, after ctr and convratio.
                return DisplayHelper.DoublePercent((double?)base[GroupRegionReportStatis.LiveComponentClickRate]);
            }
        }

        // 提交模型数
        public string approvalcount
        {
            get
            {
                // Read as long?; a boxed double stored here would throw InvalidCastException at
                // the unbox.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.ApprovalCount]);
            }
        }

        // 首次租赁数
        public string firstrentalordercount
        {
            get
            {
                // Same long path as approvalcount.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.FirstRentalOrderCount]);
            }
        }

        // 首次下单数
        public string firstordercount
        {
            get
            {
                // Same long path as approvalcount.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.FirstOrderCount]);
            }
        }

        // 电商类商品首次日均付费数
        public string commutefirstpaycount
        {
            get
            {
                // Same long path as approvalcount.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.CommuteFirstPayCount]);
            }
        }

        // 材料提交数
        public string submitcertificationcount
        {
            get
            {
                // Like every long column, a null value reaches DisplayHelper.Long as a null long?,
                // so what the cell shows for missing data is decided inside that helper.
                return DisplayHelper.Long((long?)base[GroupRegionReportStatis.SubmitCertificationCount]);
            }
        }

    }
}
