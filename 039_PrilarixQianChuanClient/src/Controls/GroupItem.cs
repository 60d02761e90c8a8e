/*
 * Presents one advertising-group row of a grid as display strings: account and group identity,
 * budget, marketing goal and scene, status, and a long set of report metrics. Each property reads
 * a column through the row's indexer and turns it into text. Descriptive columns fall back to "全部"
 * (all) when the column holds no value. Enum columns are cast from their stored integer and
 * rendered through the enum's description or binder data. A few properties prefixed with "v"
 * return the same columns as raw numbers or enums next to their text versions, and the row key
 * combines account id and group id.
 */
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.ExControl;
// The SDK names these rows use; Account, Group, Plan, Idea and the lists are the tables of QianChuan.
using EBudgetType = QuaveNor.Feed.Qianchuan.EBudgetType;
using EGroupStatus = QuaveNor.Feed.Qianchuan.EGroupStatus;
using EMarketingGoal = QuaveNor.Feed.Qianchuan.EMarketingGoal;
using EMarketingScene = QuaveNor.Feed.Qianchuan.EMarketingScene;
using static QuaveNor.Feed.Qianchuan.QianchuanEnumExtensions;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 广告组
    /// </summary>
    public class GroupItem : ExGridDataItem
    {
        /// <summary>
        /// The key joins account id and group id with a colon, e.g. account 123 and group 456 give
        /// "123:456", so the same group id under different accounts yields different keys.
        /// </summary>
        public override string GetKey() => accountid + ":" + groupid;

        #region 账户信息

        /// <summary>
        /// The account id and the platform id below come from DBIndex rather than from a row
        /// column.
        /// </summary>
        public long accountid => DBIndex.ID;

        public string accountname
        {
            get
            {
                // A null column value yields "全部" instead of a name; any other value is shown
                // through its ToString.
                var value = this[Account.AccountName];
                if(value.Value == null)
                    return "全部";
                return value.ToString();
            }
        }

        public int platid => DBIndex.Plat;

        #endregion 账户信息

        #region 广告组信息

        /// <summary>
        /// The group id is the first element of Key, converted to long, so GetKey relies on Key
        /// holding at least one element.
        /// </summary>
        public long groupid => Key[0].ToLong();

        public string groupname
        {
            get
            {
                // Same null-to-"全部" rule as accountname, read from the group list's name column.
                var value = this[GroupList.GroupName];
                if(value.Value == null)
                    return "全部";
                return value.ToString();
            }
        }
        
        public string budget
        {
            get
            {
                var value = this[Group.Budget];
                // Three outcomes: no value gives "全部", zero gives "不限" (unlimited), and any other
                // amount is formatted with two decimals, so 150 renders with "150.00".
                if(value.Value != null)
                {
                    var data = value.ToDouble();
                    if(data == 0)
                        return "不限";
                    
                    return data.ToString("_$0.00");
                }

                return "全部";
            }
        }

        /// <summary>
        /// Numeric budget for code that needs the amount itself, without the "全部" or "不限" text
        /// mapping.
        /// </summary>
        public double vbudget => this[Group.Budget].ToDouble();

        public string budgetmode
        {
            get
            {
                var value = this[Group.BudgetMode];
                // The stored integer is cast to EBudgetType and shown as the text from
                // GetAttachBinderData.
                if(value.Value != null)
                    return ((EBudgetType)value.ToInt()).GetAttachBinderData();

                return "全部";
            }
        }

        /// <summary>
        /// Typed counterpart of budgetmode, cast straight from the integer column with no fallback
        /// text.
        /// </summary>
        public EBudgetType vbudgetmode => (EBudgetType)this[Group.BudgetMode].ToInt();

        public
            string marketinggoal
        {
            get
            {
                var value = this[Group.MarketingGoal];
                // Unlike the budget and status checks, this also treats a value whose text is
                // empty as missing, so both null and "" give "全部"; otherwise the integer is cast
                // to EMarketingGoal and shown with ToDesc.
                if(!string.IsNullOrEmpty(value.Value?.ToString()))
                    return ((EMarketingGoal)value.ToInt()).ToDesc();
                return "全部";
            }
        }

        public string marketingscene
        {
            get
            {
                var value = this[Group.MarketingScene];
                // Same null-or-empty test as marketinggoal, with the integer mapped through
                // EMarketingScene.
                if(!string.IsNullOrEmpty(value.Value?.ToString()))
                    return ((EMarketingScene)value.ToInt()).ToDesc();
                return "全部";
            }
        }

        /// <summary>
        /// Status as a plain integer; the status property below gives its text.
        /// </summary>
        public int vstatus => this[Group.Status].ToInt();

        public string status
        {
            get
            {
                var value = this[Group.Status];
                // Null gives "全部"; otherwise the integer is cast to EGroupStatus and shown through
                // GetAttachBinderData, as with budget mode.
                if(value.Value != null)
                    return ((EGroupStatus)value.ToInt()).GetAttachBinderData();

                return "全部";
            }
        }

        #endregion 广告组信息

        #region 数据表现    

        /// <summary>
        /// Each metric passes the column value to a DisplayHelper formatter chosen by kind: Long
        /// for counts such as impressions and clicks, Double for amounts, costs and ROI, and
        /// DoublePercent for ratios.
        /// </summary>
        public string display => DisplayHelper.Long(this[AccountReportStatis.Display]);
        public string click => DisplayHelper.Long(this[AccountReportStatis.Click]);
        public string cost => DisplayHelper.Double(this[AccountReportStatis.Cost]);
        /// <summary>
        /// Ratios go through DoublePercent, as do the conversion ratio and full-play ratio further
        /// down.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent(this[AccountReportStatis.CTR]);
        public string cpc => DisplayHelper.Double(this[AccountReportStatis.CPC]);
        /// <summary>
        /// Cost per click and cost per thousand impressions are amounts, so they use the Double
        /// formatter like cost.
        /// </summary>
        public string cpm => DisplayHelper.Double(this[AccountReportStatis.CPM]);

        //转化
        public string conv => DisplayHelper.Long(this[AccountReportStatis.Conv]);
        //转化成本
        public string convcost => DisplayHelper.Double(this[AccountReportStatis.ConvCost]);
        //转化率
        public string convratio => DisplayHelper.DoublePercent(this[IdeaReportStatis.ConvRatio]);
        //下单量
        public string payordercount => DisplayHelper.Long(this[AccountReportStatis.PayOrderCount]);
        //下单金额
        public string payorderamount => DisplayHelper.Double(this[AccountReportStatis.PayOrderAmount]);
        // 总支付订单ROI 
        public string prepayandpayorderroi => DisplayHelper.Double(this[AccountReportStatis.PrepayAndPayOrderRoi]);
        // 直接预售订单量 
        public string prepayordercount => DisplayHelper.Long(this[AccountReportStatis.PrepayOrderCount]);
        // 直接预售订单金额
        public string prepayorderamount => DisplayHelper.Double(this[AccountReportStatis.PrepayOrderAmount]);
        // 创建订单量 
        public string createordercount => DisplayHelper.Long(this[AccountReportStatis.CreateOrderCount]);
        // 创建订单金额 
        public string createorderamount => DisplayHelper.Double(this[AccountReportStatis.CreateOrderAmount]);
        // 创建订单ROI 
        public string createorderroi => DisplayHelper.Double(this[AccountReportStatis.CreateOrderRoi]);

        //关注数
        public string dyfollow => DisplayHelper.Long(this[AccountReportStatis.DyFollow]);
        //分享数
        public string dyshare => DisplayHelper.Long(this[AccountReportStatis.DyShare]);
        //评论数
        public string dycomment => DisplayHelper.Long(this[AccountReportStatis.DyComment]);
        //点赞数
        public string dylike => DisplayHelper.Long(this[AccountReportStatis.DyLike]);
        //进入直播间人数
        public string lubanliveentercnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveEnterCnt]);
        //观看时长1分钟+
        public string livewatchoneminutecount => DisplayHelper.Long(this[AccountReportStatis.LiveWatchOneMinuteCount]);


        // 加入粉丝团人数 
        public string livefansclubjoincnt => DisplayHelper.Long(this[AccountReportStatis.LiveFansClubJoinCnt]);
        // 直播间购物车点击数 
        public string lubanliveslidecartclickcnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveSlidecartClickCnt]);
        // 直播间商品点击数 
        public string lubanliveclickproductcnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveClickProductCnt]);
        // 直播间评论数 
        public string lubanlivecommentcnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveCommentCnt]);
        // 直播间分享数 
        public string lubanlivesharecnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveShareCnt]);
        // 直播间打赏总次数 
        public string lubanlivegiftcnt => DisplayHelper.Long(this[AccountReportStatis.LubanLiveGiftCnt]);
        // 直播间打赏总金额 
        public string lubanlivegiftamount => DisplayHelper.Double(this[AccountReportStatis.LubanLiveGiftAmount]);

        //支付订单平均成本 
        public string livepayordercostperorder => DisplayHelper.Double(this[AccountReportStatis.LivePayOrderCostPerOrder]);

        //播放总数
        public string totalplay => DisplayHelper.Long(this[IdeaReportStatis.TotalPlay]);
        //3秒播放总数
        public string playduration3s => DisplayHelper.Long(this[IdeaReportStatis.PlayDuration3s]);
        //25%进度播放数
        public string play25feedbreak => DisplayHelper.Long(this[AccountReportStatis.Play25FeedBreak]);
        //50%进度播放数
        public string play50feedbreak => DisplayHelper.Long(this[AccountReportStatis.Play50FeedBreak]);
        //75%进度播放数
        public string play75feedbreak => DisplayHelper.Long(this[AccountReportStatis.Play75FeedBreak]);
        //完整播放数
        public string playover => DisplayHelper.Long(this[AccountReportStatis.PlayOver]);
        //完整播放率
        public string playoverratio => DisplayHelper.DoublePercent(this[IdeaReportStatis.PlayOverRatio]);

        #endregion 数据表现
    }
}
