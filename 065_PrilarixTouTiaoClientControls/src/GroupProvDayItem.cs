/*
 * Presents one row of a daily report broken down by ad group and province as grid cells. Each
 * public column property reads one value through the item's indexer and returns it as display
 * text. The row's identity comes from the base class's DBIndex (platform and account) and from the
 * Key values: GetKey joins these into a row key, and the day column decodes Key[0]. Text columns
 * turn a null into an empty string. Numeric columns cast the value to long? or double? and leave
 * formatting to the Long, Double or DoublePercent extensions. The class holds no fields of its
 * own, so every read goes back to the indexer and there is no call order to keep.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 分组省份日报表数据项
    /// </summary>
    public class GroupProvDayItem : Prilarix.ExControl.ExGridDataItem
    {

        /// <inheritdoc/>
        public override string GetKey()
        {
            // Joins five parts with underscores: platid, accountid, then Key[0], Key[2] and
            // Key[3]. Key[1] is not used, so two rows that differ only in Key[1] get the same key.
            // Example: platid 3, accountid 1001 and Key values 19000, 7, 42 give
            // "3_1001_19000_7_42". The Key elements go through string concatenation, which calls
            // ToString on each one and writes nothing for a null element. A null Key[2] would
            // therefore give "3_1001_19000__42".
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + this.Key[0] + "_" + this.Key[2] + "_" + this.Key[3];
        }

        #region 表格列
        /// <summary>
        /// 平台
        /// </summary>
        public int platid
        {
            get
            {
                // Read from DBIndex.Plat rather than through the indexer, so it has a value even
                // when every report column is null. It is the first part of GetKey, so changing
                // its source or format changes every row key.
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // DBIndex.ID is a long. GetKey prints it with ToString, so all of its digits go
                // into the key with no padding or grouping, for example 1001 becomes "1001".
                return base.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户
        /// </summary>
        public string accountname
        {
            get
            {
                // This column belongs to the Account table, while groupname reads GroupList and
                // most metrics read GroupRegionProvReport. The same indexer resolves all of them,
                // so one item carries values from the account, the group list and the report
                // tables.
                string result = (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                // A null value is shown as an empty string rather than null, so the grid cell is
                // blank. The cast to string expects the stored value to be a string or null.
                return ((result == null) ? "" : result);
            }
        }

        /// <summary>
        /// 端口
        /// </summary>
        public string device
        {
            get
            {
                // Always returns null and reads no column. Unlike accountname, provincename and
                // groupname, it is not turned into an empty string, so any caller that uses the
                // returned string must handle null.
                return null;
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            get
            {
                // Key[0] is cast to int and treated as a day number. GetDateTimeByDay turns it
                // into a DateTime, and the fixed "yyyy-MM-dd" pattern gives text that sorts in
                // date order even when compared as plain strings. GetKey uses the same Key[0], so
                // the shown date and the row key both depend on that one value.
                return ((int)this.Key[0]).GetDateTimeByDay().ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public string provincename
        {
            get
            {
                // Read from the GroupRegionProvReport column, so the text is the one stored with
                // the report row. As with the other text columns, a null is shown as an empty
                // string.
                string result = (string)this[Prilarix.Data.V3.TouTiao.GroupRegionProvReport.ProvinceName];
                return ((result == null) ? "" : result);
            }
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // Taken from the GroupList column through the same indexer. A null shows as an
                // empty string, not as a placeholder, so an empty cell cannot be told apart from a
                // group whose stored name is empty.
                string result = (string)this[Prilarix.Data.V3.TouTiao.GroupList.GroupName];
                return ((result == null) ? "" : result);
            }
        }

        /// <summary>
        /// 展示数
        /// </summary>
        public string display
        {
            get
            {
                // display and click are the only GroupRegionProvReport columns cast to long? and
                // formatted with Long. The other report metrics below go through double? and
                // Double.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReport.Display]).Long();
            }
        }

        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            get
            {
                // If the indexer returns object, the unboxing cast to long? works only for a boxed
                // long or a null. A boxed int or double would throw InvalidCastException. A null
                // reaches Long unchanged.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReport.Click]).Long();
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            get
            {
                // Cast to double? and handed to Double. The number of digits and the rounding the
                // grid shows are decided by that extension, not by this getter.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Cost]).Double();
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // The only GroupRegionProvReport column formatted with DoublePercent. The value is
                // the stored CTR column; nothing here divides click by display.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.CTR]).DoublePercent();
            }
        }

        /// <summary>
        /// 平均点击成本
        /// </summary>
        public string cpc
        {
            get
            {
                // Read as stored; cost is not divided by click here. A row with zero clicks
                // therefore shows whatever the source wrote and never leads to a division in this
                // class.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.CPC]).Double();
            }
        }

        /// <summary>
        /// 展示成本
        /// </summary>
        public string cpm
        {
            get
            {
                // Like cpc, this is a stored value. No per-thousand arithmetic on cost and display
                // is done in this class.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.CPM]).Double();
            }
        }

        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloadFinish
        {
            get
            {
                // From here on, the report counts are cast to double? even though they count
                // events. If the indexer returns object, that cast works only for a boxed double
                // or a null, and throws InvalidCastException for a boxed long or int.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadFinish]).Double();
            }
        }

        /// <summary>
        /// 激活数
        /// </summary>
        public string active
        {
            get
            {
                // Follows the same double? path as downloadFinish. Whatever the Double extension
                // returns for a null value is passed on unchanged as the cell text.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Active]).Double();
            }
        }

        /// <summary>
        /// 表单提交数
        /// </summary>
        public string form
        {
            get
            {
                // Each metric getter is independent and keeps no state, so columns can be added,
                // removed or reordered without affecting the others. Only the column descriptor
                // and the cast type must match the stored data.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Form]).Double();
            }
        }

        /// <summary>
        /// 安装数
        /// </summary>
        public string install
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Install]).Double();
            }
        }

        /// <summary>
        /// 注册数
        /// </summary>
        public string register
        {
            get
            {
                // Paired with registercost and registerratio further down, which are also stored
                // columns. None of the three is derived from another in this class.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Register]).Double();
            }
        }

        /// <summary>
        /// 转化数
        /// </summary>
        public string conv
        {
            get
            {
                // conv, convcost and convratio are read separately. The cost and the ratio are not
                // recomputed from conv and cost when the grid shows them.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Conv]).Double();
            }
        }

        /// <summary>
        /// 深度转化数
        /// </summary>
        public string deepConv
        {
            get
            {
                // The matching deepConvRatio and deepConvCost further down read their own columns;
                // this getter reads only DeepConv.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DeepConv]).Double();
            }
        }

        /// <summary>
        /// 数据更新时间
        /// </summary>
        public string updateTime
        {
            get
            {
                // Although the name refers to a time, this goes through the same double? cast and
                // Double formatter as the counts, not through GetDateTimeByDay like day. It is
                // therefore shown as a number, not as a date.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.UpdateTime]).Double();
            }
        }

        /// <summary>
        /// 分享数
        /// </summary>
        public string share
        {
            get
            {
                // share, comment, like and follow read GroupRegionProvReport columns.
                // lubanLiveShareCnt, lubanLiveCommentCnt and lubanLiveFollowCnt further down read
                // other columns of the same table, so the two sets are separate values even where
                // the summaries match.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Share]).Double();
            }
        }

        /// <summary>
        /// 评论数
        /// </summary>
        public string comment
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Comment]).Double();
            }
        }

        /// <summary>
        /// 点赞数
        /// </summary>
        public string like
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Like]).Double();
            }
        }

        /// <summary>
        /// 关注数
        /// </summary>
        public string follow
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Follow]).Double();
            }
        }

        /// <summary>
        /// 下载开始数
        /// </summary>
        public string downloadStart
        {
            get
            {
                // downloadStart pairs with downloadStartRatio and downloadStartCost further down.
                // Each reads its own column, and none is computed from another here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadStart]).Double();
            }
        }

        /// <summary>
        /// 点击安装数
        /// </summary>
        public string clickInstall
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickInstall]).Double();
            }
        }

        /// <summary>
        /// 次留打开数行为数归因
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            get
            {
                // Each attribution column reads its own descriptor. It is not summed from, or
                // checked against, the matching non-attribution column.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionNextDayOpenCnt]).Double();
            }
        }

        /// <summary>
        /// 游戏成瘾数
        /// </summary>
        public string gameAddiction
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.GameAddiction]).Double();
            }
        }

        /// <summary>
        /// 付费数
        /// </summary>
        public string payCount
        {
            get
            {
                // payCount, gamePayCount and attributionGamePay7dCount are three distinct columns.
                // This getter reads only PayCount.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PayCount]).Double();
            }
        }

        /// <summary>
        /// 贷款完成数
        /// </summary>
        public string loanCompletion
        {
            get
            {
                // Pairs with loanCompletionCost and loanCompletionRatio further down. All three
                // are stored values formatted with Double.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCompletion]).Double();
            }
        }

        /// <summary>
        /// 前贷首申数
        /// </summary>
        public string preLoanCredit
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PreLoanCredit]).Double();
            }
        }

        /// <summary>
        /// 授信申请数
        /// </summary>
        public string loanCredit
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCredit]).Double();
            }
        }

        /// <summary>
        /// 落地页UV数
        /// </summary>
        public string inAppUv
        {
            get
            {
                // Unique-visitor figures are cast to double? like the event counts. The text comes
                // from Double, so whether a whole number is shown without decimals depends on that
                // extension.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InAppUv]).Double();
            }
        }

        /// <summary>
        /// 商品详情页UV数
        /// </summary>
        public string inAppDetailUv
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InAppDetailUv]).Double();
            }
        }

        /// <summary>
        /// 下单数
        /// </summary>
        public string inAppCart
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InAppCart]).Double();
            }
        }

        /// <summary>
        /// 完成支付数
        /// </summary>
        public string inAppPay
        {
            get
            {
                // inAppCart, inAppPay and inAppOrder are three separate stored counts. No relation
                // between them, such as paid not exceeding ordered, is checked here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InAppPay]).Double();
            }
        }

        /// <summary>
        /// 完成订单数
        /// </summary>
        public string inAppOrder
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InAppOrder]).Double();
            }
        }

        /// <summary>
        /// 拨打电话按钮点击数
        /// </summary>
        public string phone
        {
            get
            {
                // phone reads the Phone column only. phoneConfirm, phoneConnect and phoneEffective
                // further down read their own columns, with no arithmetic between them.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Phone]).Double();
            }
        }

        /// <summary>
        /// 地图搜索点击数
        /// </summary>
        public string mapSearch
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.MapSearch]).Double();
            }
        }

        /// <summary>
        /// 组件按钮点击数
        /// </summary>
        public string button
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Button]).Double();
            }
        }

        /// <summary>
        /// 组件点击数
        /// </summary>
        public string view
        {
            get
            {
                // Reads the View column. lubanLiveClickProductCnt further down has the same
                // summary text but reads LubanLiveClickProductCnt, so the two properties return
                // different values.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.View]).Double();
            }
        }

        /// <summary>
        /// 下载按钮点击数
        /// </summary>
        public string download
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Download]).Double();
            }
        }

        /// <summary>
        /// QQ预约按钮点击数
        /// </summary>
        public string qq
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Qq]).Double();
            }
        }

        /// <summary>
        /// 抽奖按钮点击数
        /// </summary>
        public string lottery
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Lottery]).Double();
            }
        }

        /// <summary>
        /// 投票按钮点击数
        /// </summary>
        public string vote
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Vote]).Double();
            }
        }

        /// <summary>
        /// 留言按钮点击数
        /// </summary>
        public string message
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Message]).Double();
            }
        }

        /// <summary>
        /// 立即预约按钮点击数
        /// </summary>
        public string redirect
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Redirect]).Double();
            }
        }

        /// <summary>
        /// 立即咨询按钮点击数
        /// </summary>
        public string consult
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Consult]).Double();
            }
        }

        /// <summary>
        /// 复制微信按钮
        /// </summary>
        public string wechat
        {
            get
            {
                // The button click columns from download through wechat each read one descriptor
                // with the same double? cast. A new button column only needs a descriptor and the
                // same line pattern.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Wechat]).Double();
            }
        }

        /// <summary>
        /// 电话确认数
        /// </summary>
        public string phoneConfirm
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PhoneConfirm]).Double();
            }
        }

        /// <summary>
        /// 电话接通数
        /// </summary>
        public string phoneConnect
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PhoneConnect]).Double();
            }
        }

        /// <summary>
        /// 咨询有效数
        /// </summary>
        public string consultEffective
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ConsultEffective]).Double();
            }
        }

        /// <summary>
        /// 领券数
        /// </summary>
        public string coupon
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Coupon]).Double();
            }
        }

        /// <summary>
        /// 单页领券数
        /// </summary>
        public string couponSinglePage
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.CouponSinglePage]).Double();
            }
        }

        /// <summary>
        /// 播放数
        /// </summary>
        public string totalPlay
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.TotalPlay]).Double();
            }
        }

        /// <summary>
        /// 有效播放数
        /// </summary>
        public string validPlay
        {
            get
            {
                // validPlay feeds no calculation here. validPlayCost and validPlayRatio further
                // down are read from their own columns.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ValidPlay]).Double();
            }
        }

        /// <summary>
        /// 25%进度播放数
        /// </summary>
        public string play25FeedBreak
        {
            get
            {
                // The four progress columns, at 25, 50, 75 and 100 percent, are independent stored
                // counts. This class does not check that they fall as progress rises.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Play25FeedBreak]).Double();
            }
        }

        /// <summary>
        /// 50%进度播放数
        /// </summary>
        public string play50FeedBreak
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Play50FeedBreak]).Double();
            }
        }

        /// <summary>
        /// 75%进度播放数
        /// </summary>
        public string play75FeedBreak
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Play75FeedBreak]).Double();
            }
        }

        /// <summary>
        /// 完成进度播放数
        /// </summary>
        public string play100FeedBreak
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Play100FeedBreak]).Double();
            }
        }

        /// <summary>
        /// 平均单次播放时长
        /// </summary>
        public string averagePlayTimePerPlay
        {
            get
            {
                // A duration read as double? and shown with Double, like the counts. No unit
                // conversion is applied, so the number appears in whatever unit the column stores.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AveragePlayTimePerPlay]).Double();
            }
        }

        /// <summary>
        /// WiFi播放数
        /// </summary>
        public string wifiPlay
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WifiPlay]).Double();
            }
        }

        /// <summary>
        /// 视频播放时长
        /// </summary>
        public string playDurationSum
        {
            get
            {
                // Like averagePlayTimePerPlay, this is shown as a plain number. It is not divided
                // by totalPlay, even though averagePlayTimePerPlay is a separate stored column.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PlayDurationSum]).Double();
            }
        }

        /// <summary>
        /// 电话按钮点击数
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get
            {
                // The advancedCreative columns from here to advancedCreativeCouponAddition read
                // GroupRegionProvReport descriptors with the same pattern.
                // advancedCreativeFormSubmit appears further down, not in this group.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AdvancedCreativePhoneClick]).Double();
            }
        }

        /// <summary>
        /// 咨询按钮点击数
        /// </summary>
        public string advancedCreativeCounselClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AdvancedCreativeCounselClick]).Double();
            }
        }

        /// <summary>
        /// 表单组件点击数
        /// </summary>
        public string advancedCreativeFormClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AdvancedCreativeFormClick]).Double();
            }
        }

        /// <summary>
        /// 优惠券组件弹窗点击数
        /// </summary>
        public string advancedCreativeCouponAddition
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AdvancedCreativeCouponAddition]).Double();
            }
        }

        /// <summary>
        /// 进入主页按钮点击数
        /// </summary>
        public string homeVisited
        {
            get
            {
                // homeVisited and the Ies and location click columns that follow are stored counts
                // formatted with Double. None of them is derived from click.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.HomeVisited]).Double();
            }
        }

        /// <summary>
        /// 参与抖音挑战点击数
        /// </summary>
        public string iesChallengeClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.IesChallengeClick]).Double();
            }
        }

        /// <summary>
        /// 使用抖音音乐点击数
        /// </summary>
        public string iesMusicClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.IesMusicClick]).Double();
            }
        }

        /// <summary>
        /// 视频地址组件点击数
        /// </summary>
        public string locationClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LocationClick]).Double();
            }
        }

        /// <summary>
        /// 进入购物车按钮点击数
        /// </summary>
        public string shopping
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.Shopping]).Double();
            }
        }

        /// <summary>
        /// 转化成本
        /// </summary>
        public string convcost
        {
            get
            {
                // Stored conversion cost. It is not cost divided by conv here, so a row with zero
                // conversions shows whatever the source wrote.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ConvCost]).Double();
            }
        }

        /// <summary>
        /// 转化率
        /// </summary>
        public string convratio
        {
            get
            {
                // Formatted with Double, not with DoublePercent as ctr is. It is therefore printed
                // in the same plain form as costs and counts, not in ctr's percentage form.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ConvRatio]).Double();
            }
        }

        /// <summary>
        /// 激活成本
        /// </summary>
        public string activeCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ActiveCost]).Double();
            }
        }

        /// <summary>
        /// 注册成本
        /// </summary>
        public string registercost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.RegisterCost]).Double();
            }
        }

        /// <summary>
        /// 注册转化率
        /// </summary>
        public string registerratio
        {
            get
            {
                // Same Double formatting as convratio. Every ratio column in GroupRegionProvReport
                // except ctr is shown this way.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.RegisterRatio]).Double();
            }
        }

        /// <summary>
        /// 购物车成本
        /// </summary>
        public string shoppingCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ShoppingCost]).Double();
            }
        }

        /// <summary>
        /// 购物车转化率
        /// </summary>
        public string shoppingratio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ShoppingRatio]).Double();
            }
        }

        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepConvRatio
        {
            get
            {
                // deepConvRatio and deepConvCost are stored columns. Neither is recomputed from
                // deepConv, conv or cost.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DeepConvRatio]).Double();
            }
        }

        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepConvCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DeepConvCost]).Double();
            }
        }

        /// <summary>
        /// 下载开始率
        /// </summary>
        public string downloadStartRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadStartRatio]).Double();
            }
        }

        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string downloadStartCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadStartCost]).Double();
            }
        }

        /// <summary>
        /// 下载完成率
        /// </summary>
        public string downloadRatio
        {
            get
            {
                // Shown with Double like the other report ratios. If the grid should show it as a
                // percentage, the formatter call here is the place that decides it.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadRatio]).Double();
            }
        }

        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string downloadCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.DownloadCost]).Double();
            }
        }

        /// <summary>
        /// 安装成本
        /// </summary>
        public string installCost
        {
            get
            {
                // installCost and installRatio read their own columns. The install count above is
                // not used to derive them.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InstallCost]).Double();
            }
        }

        /// <summary>
        /// 安装转化率
        /// </summary>
        public string installRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.InstallRatio]).Double();
            }
        }

        /// <summary>
        /// 激活转化率
        /// </summary>
        public string activeRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ActiveRatio]).Double();
            }
        }

        /// <summary>
        /// 激活数行为数归因
        /// </summary>
        public string attributionConvert
        {
            get
            {
                // Attribution conversion is a separate column from conv. The two are read
                // independently and may hold different values.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionConvert]).Double();
            }
        }

        /// <summary>
        /// 注册数行为数归因
        /// </summary>
        public string attributionDeepConvert
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionDeepConvert]).Double();
            }
        }

        /// <summary>
        /// 激活成本行为数归因
        /// </summary>
        public string attributionConvertCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionConvertCost]).Double();
            }
        }

        /// <summary>
        /// 注册成本行为数归因
        /// </summary>
        public string attributionDeepConvertCost
        {
            get
            {
                // The attribution cost columns are stored values. No division by the matching
                // attribution count happens here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionDeepConvertCost]).Double();
            }
        }

        /// <summary>
        /// 次留打开成本行为数归因
        /// </summary>
        public string attributionNextDayOpenCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionNextDayOpenCost]).Double();
            }
        }

        /// <summary>
        /// 次留打开率行为数归因
        /// </summary>
        public string attributionNextDayOpenRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionNextDayOpenRatio]).Double();
            }
        }

        /// <summary>
        /// 微信授权数行为数归因
        /// </summary>
        public string attributionWechatLogin30dCount
        {
            get
            {
                // Reads the attribution variant. wechatLoginCount below reads WechatLoginCount, a
                // separate column with its own value.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatLogin30dCount]).Double();
            }
        }

        /// <summary>
        /// 微信授权数
        /// </summary>
        public string wechatLoginCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatLoginCount]).Double();
            }
        }

        /// <summary>
        /// 支付转化成本
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get
            {
                // The lubanLive columns from here to lubanLiveEnterCnt read GroupRegionProvReport
                // descriptors and are all cast to double?, whether they hold costs, amounts or
                // counts.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLivePayOrderStatCost]).Double();
            }
        }

        /// <summary>
        /// 支付转化订单数
        /// </summary>
        public string lubanLivePayOrderCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLivePayOrderCount]).Double();
            }
        }

        /// <summary>
        /// 组件点击数
        /// </summary>
        public string lubanLiveClickProductCnt
        {
            get
            {
                // The summary matches view's, but this reads LubanLiveClickProductCnt, so the two
                // cells can differ.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveClickProductCnt]).Double();
            }
        }

        /// <summary>
        /// 购物车数
        /// </summary>
        public string lubanLiveSlidecartClickCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveSlidecartClickCnt]).Double();
            }
        }

        /// <summary>
        /// 礼物打赏金额
        /// </summary>
        public string lubanLiveGiftAmount
        {
            get
            {
                // An amount rather than a count, yet it uses the same double? cast and Double
                // formatter. No currency symbol or unit is added here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveGiftAmount]).Double();
            }
        }

        /// <summary>
        /// 礼物打赏数
        /// </summary>
        public string lubanLiveGiftCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveGiftCnt]).Double();
            }
        }

        /// <summary>
        /// 分享数
        /// </summary>
        public string lubanLiveShareCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveShareCnt]).Double();
            }
        }

        /// <summary>
        /// 评论数
        /// </summary>
        public string lubanLiveCommentCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveCommentCnt]).Double();
            }
        }

        /// <summary>
        /// 加入粉丝团
        /// </summary>
        public string liveFansClubJoinCnt
        {
            get
            {
                // Has no lubanLive prefix, but it is still a GroupRegionProvReport column read
                // with the same double? cast and Double formatter.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LiveFansClubJoinCnt]).Double();
            }
        }

        /// <summary>
        /// 关注数
        /// </summary>
        public string lubanLiveFollowCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveFollowCnt]).Double();
            }
        }

        /// <summary>
        /// 一分钟观看数
        /// </summary>
        public string liveWatchOneMinuteCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LiveWatchOneMinuteCount]).Double();
            }
        }

        /// <summary>
        /// 进入直播间数
        /// </summary>
        public string lubanLiveEnterCnt
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanLiveEnterCnt]).Double();
            }
        }

        /// <summary>
        /// 全站roi
        /// </summary>
        public string lubanOrderRoi
        {
            get
            {
                // An ROI value shown with Double. It is not computed from lubanOrderStatAmount and
                // cost here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanOrderRoi]).Double();
            }
        }

        /// <summary>
        /// 下单支付金额
        /// </summary>
        public string lubanOrderStatAmount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanOrderStatAmount]).Double();
            }
        }

        /// <summary>
        /// 下单数
        /// </summary>
        public string lubanOrderCnt
        {
            get
            {
                // The summary matches inAppCart's, but this reads LubanOrderCnt, so the two
                // properties are separate values.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LubanOrderCnt]).Double();
            }
        }

        /// <summary>
        /// poi地址点击数
        /// </summary>
        public string poiAddressClick
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PoiAddressClick]).Double();
            }
        }

        /// <summary>
        /// 收藏数
        /// </summary>
        public string poiCollect
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PoiCollect]).Double();
            }
        }

        /// <summary>
        /// 返回店铺商品点击数
        /// </summary>
        public string redirectToShop
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.RedirectToShop]).Double();
            }
        }

        /// <summary>
        /// 当前付费数行为数归因
        /// </summary>
        public string attributionGamePay7dCount
        {
            get
            {
                // The attribution game-pay columns read their own descriptors. gamePayCount and
                // gamePayCost further down are distinct columns.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionGamePay7dCount]).Double();
            }
        }

        /// <summary>
        /// 付费成本行为数归因
        /// </summary>
        public string attributionGamePay7dCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionGamePay7dCost]).Double();
            }
        }

        /// <summary>
        /// 激活付费转化率行为数归因
        /// </summary>
        public string attributionActivePay7dPerCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionActivePay7dPerCount]).Double();
            }
        }

        /// <summary>
        /// 游戏成瘾成本
        /// </summary>
        public string gameAddictionCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.GameAddictionCost]).Double();
            }
        }

        /// <summary>
        /// 游戏成瘾率
        /// </summary>
        public string gameAddictionRation
        {
            get
            {
                // The property and the descriptor use the same spelling. The descriptor name must
                // match the one declared on GroupRegionProvReport, or the reference no longer
                // compiles.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.GameAddictionRation]).Double();
            }
        }

        /// <summary>
        /// 激活付费成本
        /// </summary>
        public string activePayCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ActivePayCost]).Double();
            }
        }

        /// <summary>
        /// 激活付费转化率
        /// </summary>
        public string activePayRatio
        {
            get
            {
                // activePayCost and activePayRatio are stored columns. The active and payCount
                // values above play no part in them.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ActivePayRatio]).Double();
            }
        }

        /// <summary>
        /// 贷款完成成本
        /// </summary>
        public string loanCompletionCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCompletionCost]).Double();
            }
        }

        /// <summary>
        /// 贷款完成率
        /// </summary>
        public string loanCompletionRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCompletionRatio]).Double();
            }
        }

        /// <summary>
        /// 前贷首申成本
        /// </summary>
        public string preLoanCreditCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PreLoanCreditCost]).Double();
            }
        }

        /// <summary>
        /// 授信申请成本
        /// </summary>
        public string loanCreditCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCreditCost]).Double();
            }
        }

        /// <summary>
        /// 授信申请率
        /// </summary>
        public string loanCreditRatio
        {
            get
            {
                // The loan columns, loanCompletion, preLoanCredit and loanCredit with their cost
                // and ratio variants, are all read independently with double? casts.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.LoanCreditRatio]).Double();
            }
        }

        /// <summary>
        /// 付费成本
        /// </summary>
        public string gamePayCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.GamePayCost]).Double();
            }
        }

        /// <summary>
        /// 当前付费数
        /// </summary>
        public string gamePayCount
        {
            get
            {
                // Reads GamePayCount, a different column from payCount further up.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.GamePayCount]).Double();
            }
        }

        /// <summary>
        /// 微信授权成本
        /// </summary>
        public string wechatLoginCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatLoginCost]).Double();
            }
        }

        /// <summary>
        /// 微信授权成本行为数归因
        /// </summary>
        public string attributionWechatLogin30dCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatLogin30dCost]).Double();
            }
        }

        /// <summary>
        /// 微信首付数
        /// </summary>
        public string wechatFirstPayCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatFirstPayCount]).Double();
            }
        }

        /// <summary>
        /// 微信首付数行为数归因
        /// </summary>
        public string attributionWechatFirstPay30dCount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dCount]).Double();
            }
        }

        /// <summary>
        /// 微信首付成本
        /// </summary>
        public string wechatFirstPayCost
        {
            get
            {
                // The WeChat first-pay columns come in plain and attribution pairs. Each property
                // reads exactly one of them, with no fallback to the other when it is null.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatFirstPayCost]).Double();
            }
        }

        /// <summary>
        /// 微信首付成本行为数归因
        /// </summary>
        public string attributionWechatFirstPay30dCost
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dCost]).Double();
            }
        }

        /// <summary>
        /// 微信首付转化率
        /// </summary>
        public string wechatFirstPayRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatFirstPayRatio]).Double();
            }
        }

        /// <summary>
        /// 微信首付转化率行为数归因
        /// </summary>
        public string attributionWechatFirstPay30dRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatFirstPay30dRatio]).Double();
            }
        }

        /// <summary>
        /// 微信付款金额
        /// </summary>
        public string wechatPayAmount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WechatPayAmount]).Double();
            }
        }

        /// <summary>
        /// 微信付款金额行为数归因
        /// </summary>
        public string attributionWechatPay30dAmount
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatPay30dAmount]).Double();
            }
        }

        /// <summary>
        /// 微信付款ROI行为数归因
        /// </summary>
        public string attributionWechatPay30dRoi
        {
            get
            {
                // An ROI value shown as a plain number with Double, like lubanOrderRoi.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AttributionWechatPay30dRoi]).Double();
            }
        }

        /// <summary>
        /// 咨询号码接通率
        /// </summary>
        public string phoneEffective
        {
            get
            {
                // A rate-like column shown with Double. Like the other report ratios, it is not
                // turned into a percentage here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PhoneEffective]).Double();
            }
        }

        /// <summary>
        /// 有效播放CPM
        /// </summary>
        public string validPlayCost
        {
            get
            {
                // Stored validPlay cost. It is not derived from cost and validPlay in this class.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ValidPlayCost]).Double();
            }
        }

        /// <summary>
        /// 有效播放率
        /// </summary>
        public string validPlayRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ValidPlayRatio]).Double();
            }
        }

        /// <summary>
        /// WiFi播放率
        /// </summary>
        public string wifiPlayRatio
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.WifiPlayRatio]).Double();
            }
        }

        /// <summary>
        /// 播放完成率
        /// </summary>
        public string playOverRatio
        {
            get
            {
                // Stored completion ratio. It is not computed from play100FeedBreak and totalPlay
                // here.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.PlayOverRatio]).Double();
            }
        }

        /// <summary>
        /// 卡片表单有效提交数
        /// </summary>
        public string advancedCreativeFormSubmit
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.AdvancedCreativeFormSubmit]).Double();
            }
        }

        /// <summary>
        /// 卡片展示数
        /// </summary>
        public string cardShow
        {
            get
            {
                // cardShow and messageAction are card-level counts read from GroupRegionProvReport
                // with the same double? pattern.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.CardShow]).Double();
            }
        }

        /// <summary>
        /// 卡片留资数
        /// </summary>
        public string messageAction
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.MessageAction]).Double();
            }
        }

        /// <summary>
        /// 落地页点击数
        /// </summary>
        public string clickLandingPage
        {
            get
            {
                // The click columns from clickLandingPage to clickCallDy are the last
                // GroupRegionProvReport reads. They are cast to double? like every other report
                // column except display, click and ctr's formatter.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickLandingPage]).Double();
            }
        }

        /// <summary>
        /// 进入橱窗页点击次数
        /// </summary>
        public string clickShopwindow
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickShopwindow]).Double();
            }
        }

        /// <summary>
        /// 落地页或第三方网站跳转点击次数
        /// </summary>
        public string clickWebsite
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickWebsite]).Double();
            }
        }

        /// <summary>
        /// 应用下载跳转点击次数
        /// </summary>
        public string clickDownload
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickDownload]).Double();
            }
        }

        /// <summary>
        /// 一键拨打电话点击次数
        /// </summary>
        public string clickCallDy
        {
            get
            {
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReport.ClickCallDy]).Double();
            }
        }

        /// <summary>
        /// 直播组件点击数
        /// </summary>
        public string livecomponentclickcount
        {
            get
            {
                // The remaining columns come from GroupRegionProvReportStatis rather than
                // GroupRegionProvReport. Its counts are cast to long? and formatted with Long, so
                // if the indexer returns object, a boxed double would make this cast throw.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickCount]).Long();
            }
        }

        /// <summary>
        /// 直播组件点击成本
        /// </summary>
        public string livecomponentclickcost
        {
            get
            {
                // The cost column of the second report table still uses double? and Double, just
                // as costs do in the first table.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickCost]).Double();
            }
        }

        /// <summary>
        /// 直播组件点击率
        /// </summary>
        public string livecomponentclickrate
        {
            get
            {
                // Apart from ctr, this is the only column formatted with DoublePercent.
                return ((double?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickRate]).DoublePercent();
            }
        }

        /// <summary>
        /// 留资审核通过数
        /// </summary>
        public string approvalcount
        {
            get
            {
                // Another GroupRegionProvReportStatis count read through long? and Long. A null
                // passes to Long unchanged.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.ApprovalCount]).Long();
            }
        }

        /// <summary>
        /// 首次租房下单数
        /// </summary>
        public string firstrentalordercount
        {
            get
            {
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.FirstRentalOrderCount]).Long();
            }
        }

        /// <summary>
        /// 贷申请成功数
        /// </summary>
        public string firstordercount
        {
            get
            {
                // Reads FirstOrderCount as long?; its value is independent of the loan columns
                // that come from GroupRegionProvReport.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.FirstOrderCount]).Long();
            }
        }

        /// <summary>
        /// 通勤租房付款数
        /// </summary>
        public string commutefirstpaycount
        {
            get
            {
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.CommuteFirstPayCount]).Long();
            }
        }

        /// <summary>
        /// 提交认证数
        /// </summary>
        public string submitcertificationcount
        {
            get
            {
                // The last column. A new one follows the same pattern: pick the descriptor, use
                // the cast that matches its stored type, then pick the formatter.
                return ((long?)this[Data.V3.TouTiao.GroupRegionProvReportStatis.SubmitCertificationCount]).Long();
            }
        }


        #endregion
    }
}
