/*
 * Turns one row of a per-account report into display strings for a grid, reading raw values held
 * by the base grid item. The row's identity comes from DBIndex (its Plat and ID), while every
 * other value is read through the inherited indexer. Most columns are read by a descriptor from
 * AccountReportConvertStatis, the account name by one from Account, and the device by the plain
 * string "device". Counts are cast to long? and formatted by DisplayHelper.Long, and costs and
 * averages are cast to double? and formatted by DisplayHelper.Double. The two ratio columns,
 * convratio and ctr, go through DisplayHelper.DoublePercent. No getter caches its result, so each
 * read formats whatever value the item holds at that moment.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	// Inside the namespace so that the table properties win over the table types.
	using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Each metric getter unboxes with an explicit nullable cast, so the value stored under a
    /// column must be null or a boxed value of exactly that type. For example, a boxed int under a
    /// long? column, or a boxed float or decimal under a double? column, throws
    /// InvalidCastException when the property is read; the cast does not convert it. The day getter
    /// works differently: it concatenates the raw value with an empty string before GetSaveDay sees
    /// it. A null day column therefore arrives as "", and any other value arrives as its ToString
    /// text, whatever its type.
    /// </summary>
    public class BaseReportAccountStaticItem : ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from platform and account only, so neither day nor device takes part.
        /// Two rows for the same account on different days or devices therefore yield equal keys.
        /// For platid 2 and accountid 884512 the key is "2_884512". Both parts come from DBIndex
        /// rather than from the row's columns, so the key follows DBIndex even if the indexer holds
        /// other values.
        /// </summary>
        public override string GetKey()
        {
            // The underscore keeps the two numbers apart. Without it, platform 1 with account 23
            // and platform 12 with account 3 would both give "123". With it they give "1_23" and
            // "12_3", which stay distinct because both parts are whole numbers with no underscore
            // of their own.
            return platid.ToString() + "_" + accountid.ToString();
        }

        /// <summary>
        /// 渠道
        /// </summary> 
        public int platid { get { return DBIndex.Plat; } }

        /// <summary>
        /// 账户id
        /// </summary> 
        public long accountid { get { return DBIndex.ID; } }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname { get { return this[Prilarix.Data.V3.BaiduFeed.Account.AccountName].ToNotNullString("未知账户"); } }
 
        /// <summary>
        /// 搜索终端
        /// </summary> 
        public string device { get { return this["device"].ToNotNullString(); } }
         
        /// <summary>
        /// 日期
        /// </summary>
        public string day { get { return BaseReport_AccountStatic.GetSaveDay((object)this[AccountReportConvertStatis.Day] + ""); } }

        /// <summary>
        /// 转化数
        /// </summary>
        public string conv { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.Conv]); } }

        /// <summary>
        /// 平均转化成本
        /// </summary>
        public string convcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.ConvCost]); } }

        /// <summary>
        /// 转化率
        /// </summary>
        public string convratio { get { return DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.ConvRatio]); } }

        /// <summary>
        /// 展现量
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.Display]); } }

        /// <summary>
        /// 点击量
        /// </summary>
        public string click { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.Click]); } }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.Cost]); } }

        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.CPC]); } }

        /// <summary>
        /// 平均千次展现花费
        /// </summary>
        public string cpm { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.CPM]); } }

        /// <summary>
        /// 点击率 
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[AccountReportConvertStatis.CTR]); } }

        /// <summary>
        /// 表单提交按钮点击量（组件）
        /// </summary>
        public string aggrformsubmitsuccess { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrFormSubmitSuccess]); } }

        /// <summary>
        /// 订单提交按钮点击量（组件）
        /// </summary>
        public string aggrordersubmitsuccess { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrOrderSubmitSuccess]); } }

        /// <summary>
        /// 订单提交按钮点击成本
        /// </summary>
        public string ordersubmitcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.OrderSubmitCost]); } }

        /// <summary>
        /// 表单提交按钮点击次数（组件）
        /// </summary>
        public string aggreffectiveconsults { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrEffectiveConsults]); } }

        /// <summary>
        /// 客服-回复，且回复+发送数>=6条
        /// </summary>
        public string highqualityconsults { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.HighqualityConsults]); } }

        /// <summary>
        /// 在线咨询按钮点击次数（组件）
        /// </summary>
        public string aggrformclicksuccess { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrFormClickSuccess]); } }

        /// <summary>
        /// 创意点击量
        /// </summary>
        public string aggrreverseclicks { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrReverseClicks]); } }

        /// <summary>
        /// 客户发起会话
        /// </summary>
        public string aggrconcultclicks { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrConcultClicks]); } }

        /// <summary>
        /// 展示位点击量（组件）
        /// </summary>
        public string aggrphoneclicks { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrPhoneClicks]); } }

        /// <summary>
        /// 有效点击量（组件）
        /// </summary>
        public string activeconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.ActiveConversions]); } }

        /// <summary>
        /// 有效点击成本（组件）
        /// </summary>
        public string activecost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.ActiveCost]); } }

        /// <summary>
        /// APP 激活注册（应用）
        /// </summary>
        public string appregisterconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AppRegisterConversions]); } }

        /// <summary>
        /// APP 激活注册（应用）
        /// </summary>
        public string appregistercost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.AppRegisterCost]); } }

        /// <summary>
        /// 激活后付费（应用）
        /// </summary>
        public string apppayconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AppPayConversions]); } }

        /// <summary>
        /// 激活后付费成本（应用）
        /// </summary>
        public string apppaycost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.AppPayCost]); } }

        /// <summary>
        /// 深度转化量（组件）,商品详情页访问量
        /// </summary>
        public string aggrpageviews { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrPageViews]); } }

        /// <summary>
        /// 桥接页引导访问量（组件）
        /// </summary>
        public string aggrtongjiconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrTongJiConversions]); } }

        /// <summary>
        /// 有效客户咨询量(百度统计）
        /// </summary>
        public string effectiveclient { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EffectiveClient]); } }

        /// <summary>
        /// 有效客户咨询成本(百度统计）
        /// </summary>
        public string effectiveclientcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EffectiveClientCost]); } }

        /// <summary>
        /// 复制微信号（组件）
        /// </summary>
        public string weixincopyconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.WeiXinCopyConversions]); } }

        /// <summary>
        /// 复制微信号成本（组件）
        /// </summary>
        public string weixincopyconversionscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.WeiXinCopyConversionsCost]); } }

        /// <summary>
        /// A count column with no description of its own. Like the other counts, it is unboxed as
        /// long? and shown through DisplayHelper.Long. It pairs with ecbuycost just below,
        /// following the count-then-cost pattern that most metrics in this class use.
        /// </summary>
        public string ecbuy { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EcBuy]); } }

        /// <summary>
        /// The cost half of the ecbuy pair, unboxed as double? and formatted by
        /// DisplayHelper.Double. The two halves of a pair are cast separately. A stored value of
        /// the wrong boxed type therefore throws only in the getter that reads it, and its
        /// companion still reads normally.
        /// </summary>
        public string ecbuycost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EcBuyCost]); } }

        /// <summary>
        /// Count for the EcShoppingCart column, with the same long? cast and DisplayHelper.Long
        /// formatting as ecbuy. Its matching cost is read by ecshoppingcartcost, so the two can be
        /// shown side by side in the grid.
        /// </summary>
        public string ecshoppingcart { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EcShoppingCart]); } }

        /// <summary>
        /// Cost for the EcShoppingCart column, read as double? and formatted by
        /// DisplayHelper.Double. It must hold a boxed double or null, even where the count beside
        /// it is a whole number.
        /// </summary>
        public string ecshoppingcartcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EcShoppingCartCost]); } }

        /// <summary>
        /// （购物车）
        /// </summary>
        public string ecfavorite { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EcFavorite]); } }

        /// <summary>
        /// （购物车）
        /// </summary>
        public string ecfavoritecost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EcFavoriteCost]); } }

        /// <summary>
        /// 进店量 打开百度承接页/店铺首页（购物车行业)）
        /// </summary>
        public string ecpagearrival { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EcPageArrival]); } }

        /// <summary>
        /// （购物车)
        /// </summary>
        public string ecpagearrivalcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EcPageArrivalCost]); } }

        /// <summary>
        /// 点击下载/预约（APP 推广容器 Plus)
        /// </summary>
        public string reservedownloadconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.ReserveDownloadConversions]); } }

        /// <summary>
        /// 留存付费（应用 -> APP留存）
        /// </summary>
        public string ecpaidsuccess { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.EcPaidSuccess]); } }

        /// <summary>
        /// Cost companion of ecpaidsuccess, read as double? and formatted by DisplayHelper.Double.
        /// Like every cost getter, it reads its own column and does not work its value out from the
        /// count and cost columns. It shows only what was stored, so changing how that value is
        /// computed means changing whatever fills the item.
        /// </summary>
        public string ecpaidsuccesscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.EcPaidSuccessCost]); } }

        /// <summary>
        /// 订单提交电话拨打量
        /// </summary>
        public string phonedialupconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.PhoneDialUpConversions]); } }

        /// <summary>
        /// Cost companion of phonedialupconversions, read from the PhoneDialUpConversionsCost
        /// column as double? and formatted by DisplayHelper.Double. It follows the same pairing
        /// rule as the other count-and-cost columns.
        /// </summary>
        public string phonedialupconversionscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.PhoneDialUpConversionsCost]); } }

        /// <summary>
        /// 留存
        /// </summary>
        public string retentions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.Retentions]); } }

        /// <summary>
        /// 留存
        /// </summary>
        public string retentionscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.RetentionsCost]); } }

        /// <summary>
        /// 优质营销线索直接点击量
        /// </summary>
        public string keybehavior { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.KeyBehavior]); } }

        /// <summary>
        /// Cost companion of keybehavior, read from KeyBehaviorCost as double? and shown through
        /// DisplayHelper.Double. Adding a further metric means repeating this shape: a descriptor
        /// from AccountReportConvertStatis, a nullable cast that matches the stored type, and the
        /// DisplayHelper method for counts, costs or percentages.
        /// </summary>
        public string keybehaviorcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.KeyBehaviorCost]); } }

        /// <summary>
        /// 订单提交
        /// </summary>
        public string ordersubmit { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.OrderSubmit]); } }

        /// <summary>
        /// 电话拨打成本
        /// </summary>
        public string deepordersubmitcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.DeepOrderSubmitCost]); } }

        /// <summary>
        /// 小程序表单提交数
        /// </summary>
        public string aggrminiprogramformsubmit { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AggrMiniProgramFormSubmit]); } }

        /// <summary>
        /// 小程序表单提交次数成本
        /// </summary>
        public string aggrminiprogramformsubmitcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.AggrMiniProgramFormSubmitCost]); } }

        /// <summary>
        /// 小程序成交量
        /// </summary>
        public string mpordersuccess { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.MpOrderSuccess]); } }

        /// <summary>
        /// 小程序成交量成本
        /// </summary>
        public string mpordersuccesscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.MpOrderSuccessCost]); } }

        /// <summary>
        /// 小程序拨打电话点击
        /// </summary>
        public string mpcallbuttonclicks { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.MpCallButtonClicks]); } }

        /// <summary>
        /// 小程序拨打电话点击成本
        /// </summary>
        public string mpcallbuttonclickscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.MpCallButtonClicksCost]); } }

        /// <summary>
        /// 小程序有效咨询
        /// </summary>
        public string mpeffectiveconsults { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.MpEffectiveConsults]); } }

        /// <summary>
        /// 小程序有效咨询成本
        /// </summary>
        public string mpeffectiveconsultscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.MpEffectiveConsultsCost]); } }

        /// <summary>
        /// 小程序3轮有效咨询
        /// </summary>
        public string mpthreeconsults { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.MpThreeConsults]); } }

        /// <summary>
        /// 小程序3轮有效咨询成本
        /// </summary>
        public string mpthreeconsultscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.MpThreeConsultsCost]); } }

        /// <summary>
        /// 咨询线索量
        /// </summary>
        public string advisorycluecount { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.AdvisoryClueCount]); } }

        /// <summary>
        /// 咨询线索量成本
        /// </summary>
        public string advisorycluecountcost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.AdvisoryClueCountCost]); } }

        /// <summary>
        /// 加购率，深度词包，影响深度目标成本
        /// </summary>
        public string deeppagevisitconversions { get { return DisplayHelper.Long((long?)this[AccountReportConvertStatis.DeepPageVisitConversions]); } }

        /// <summary>
        /// 加购成本
        /// </summary>
        public string deeppagevisitconversionscost { get { return DisplayHelper.Double((double?)this[AccountReportConvertStatis.DeepPageVisitConversionsCost]); } }
    }
}
