/*
 * Shows one day of report figures for one plan as a data-grid row, with each column exposed as a
 * string property. The row's identity comes from the base item's DBIndex (platform and account)
 * and from elements 1 and 2 of Key; GetKey, day and planid read those elements. Every other
 * property looks up one column through the inherited indexer. Names come from the Account and
 * PlanList tables, and figures come from PlanReportConvert and PlanReport. Counts are formatted by
 * DisplayHelper.Long, amounts by DisplayHelper.Double and ratios by DisplayHelper.DoublePercent,
 * each time a getter runs, so the class keeps no state of its own.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using System;
using Prilarix.Data.V3.Baidufeed;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Data.V3;
using Prilarix.Login.V3;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	// Inside the namespace so that the table properties win over the table types.
	using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Declares no fields. Every value is derived on each get from the base item's Key, DBIndex and
    /// indexer, so a change to the underlying data shows the next time the property is read.
    /// </summary>
    public class BaseReportPlanDayItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account, Key[1] and Key[2] with dots. For platform 3 and account 1001,
        /// the result starts with "3.1001." and then has the two key elements, each after its own
        /// dot. Two rows that agree on all four parts get the same key.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + "." + accountid.ToString() + "." + (string)Key[1] + "." + (string)Key[2];
        }

        /// <summary>
        /// 平台
        /// </summary>
        public int platid
        {
            // Forwards DBIndex.Plat unchanged. It is the first segment of the GetKey string, so it
            // cannot vary without changing the row key.
            get { return DBIndex.Plat; }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            // Forwards DBIndex.ID. It is the second segment of GetKey, right after the platform.
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The direct cast needs the stored object to be a string or null. This name comes
                // from the Account table, unlike the plan name below.
                string value = (string)this[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
                // A null name, such as a missing account entry, turns into an empty string, so the
                // grid never receives null for this column.
                if (value != null) return value.ToString();
                return "";
            }
        }
        public string device
        {
            get
            {
                
                // Always returns the same text, meaning "all", whatever the row holds. No device
                // column is read, so every row shows this value.
                return "全部";
            }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            // Casts Key[1] to int and turns it into a date with DateTimeHelper.GetDateTimeByDay.
            // The date is then formatted as a four-digit year, two-digit month and two-digit day
            // joined by dashes, always ten characters.
            get { return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd"); }
        }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            // Reads the same Key[2] element that GetKey appends, so the plan id and the row key
            // come from one source. The string and 0 go to MyConvert.ToLong.
            get { return MyConvert.ToLong((string)Key[2], 0); }
        }
        /// <summary>
        /// 计划名
        /// </summary>
        public string planname
        {
            get
            {
                // Follows the same null-to-empty rule as accountname, but the name comes from the
                // PlanList table.
                string value = (string)this[PlanList.PlanName];
                if (value != null) return value.ToString();
                return "";
            }
        }
        #region 转化数据
        /// <summary>
        /// 全部转化
        /// </summary>
        public string conv
        {
            get
            {
                // Conversion figures come from PlanReportConvert, a different table from the
                // PlanReport columns further down. Unboxing to long? works only if the stored
                // object is a boxed long or null; a boxed int would throw InvalidCastException.
                return DisplayHelper.Long((long?)this[PlanReportConvert.Conv]);
            }
        }
        /// <summary>
        /// 全部转化成本
        /// </summary>
        public string convcost
        {
            get
            {
                // The double? cast is just as strict: the column must hold a boxed double or null.
                // A null is passed on to DisplayHelper.Double as null.
                return DisplayHelper.Double((double?)this[PlanReportConvert.ConvCost]);
            }
        }
        /// <summary>
        /// 全部点击的转化率
        /// </summary>
        public string convratio
        {
            get
            {
                // Reads the ratio as stored and hands it to DoublePercent. Any scaling to a
                // percentage happens inside that helper, not here.
                return DisplayHelper.DoublePercent((double?)this[PlanReportConvert.ConvRatio]);
            }
        }
        #endregion
        #region 行业通用数据
        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Display, click and cost are separate columns. The cpc, cpm and ctr getters below
                // do not recompute anything from them.
                return DisplayHelper.Long((long?)this[PlanReport.Display]);
            }
        }
        /// <summary>
        /// 单日账户或单元或创意的点击量
        /// </summary>
        public string click
        {
            get
            {
                // Click count uses the same exact long? unboxing as display.
                return DisplayHelper.Long((long?)this[PlanReport.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Cost goes through Double rather than Long, so fractional amounts reach the
                // formatter without being cut to whole numbers.
                return DisplayHelper.Double((double?)this[PlanReport.Cost]);
            }
        }
        /// <summary>
        /// 点击均价=消费/点击量
        /// </summary>
        public string cpc
        {
            get
            {
                // The formula in the summary describes the stored column only. This getter just
                // reads PlanReport.CPC, so a row with zero clicks shows whatever the column holds,
                // and no division happens here.
                return DisplayHelper.Double((double?)this[PlanReport.CPC]);
            }
        }
        /// <summary>
        /// CPM=消费/(展现量/1000)
        /// </summary>
        public string cpm
        {
            get
            {
                // No division of cost by displays over 1000 is done here either. The value is read
                // ready-made from PlanReport.CPM.
                return DisplayHelper.Double((double?)this[PlanReport.CPM]);
            }
        }
        /// <summary>
        /// CTR=点击量/展现量*100%
        /// </summary>
        public string ctr
        {
            get
            {
                // Like convratio, CTR is a stored ratio passed straight to DoublePercent.
                // Multiplying clicks over displays by 100 is not done in this class.
                return DisplayHelper.DoublePercent((double?)this[PlanReport.CTR]);
            }
        }
        #endregion
        #region 网页推广
        /// <summary>
        /// 表单提交量  
        /// </summary>
        public string aggrformsubmitsuccess
        {
            get
            {
                // From here on, each count column is read as long? with Long, and each cost column
                // as double? with Double. A new metric must use the cast that matches the column's
                // stored type, because unboxing has to match the type exactly.
                return DisplayHelper.Long((long?)this[PlanReport.AggrFormSubmitSuccess]);
            }
        }
        /// <summary>
        /// 通用-商品下单     
        /// </summary>
        public string aggrordersubmitsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrOrderSubmitSuccess]);
            }
        }
        /// <summary>
        /// 通用-商品下单成本     
        /// </summary>
        public string ordersubmitcost
        {
            get
            {
                // This cost is its own column. The getter does not divide any cost by the order
                // count above.
                return DisplayHelper.Double((double?)this[PlanReport.OrderSubmitCost]);
            }
        }
        /// <summary>
        /// 有效咨询    
        /// </summary>
        public string aggreffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrEffectiveConsults]);
            }
        }
        /// <summary>
        ///  高质量留资量   
        /// </summary>
        public string highqualityconsults
        {
            get
            {
                // High-quality lead count is read like the other counts in this group.
                return DisplayHelper.Long((long?)this[PlanReport.HighqualityConsults]);
            }
        }
        /// <summary>
        /// 表单点击量  
        /// </summary>
        public string aggrformclicksuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrFormClickSuccess]);
            }
        }
        /// <summary>
        /// 反查电话量       
        /// </summary>
        public string aggrreverseclicks
        {
            get
            {
                // Reverse-lookup phone count is a separate column from the phone-dial count two
                // properties below.
                return DisplayHelper.Long((long?)this[PlanReport.AggrReverseClicks]);
            }
        }
        /// <summary>
        /// 在线咨询量       
        /// </summary>
        public string aggrconcultclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrConcultClicks]);
            }
        }
        /// <summary>
        /// 电话拨打量       
        /// </summary>
        public string aggrphoneclicks
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrPhoneClicks]);
            }
        }
        #endregion
        #region 推广链接(4.0)
        /// <summary>
        /// 激活量        
        /// </summary>
        public string activeconversions
        {
            get
            {
                // The app group follows the same pattern: a count read as long? and then its cost
                // read as double?.
                return DisplayHelper.Long((long?)this[PlanReport.ActiveConversions]);
            }
        }
        /// <summary>
        /// 激活成本       
        /// </summary>
        public string activecost
        {
            get
            {
                // The activation cost is stored, not computed from activeconversions and cost.
                return DisplayHelper.Double((double?)this[PlanReport.ActiveCost]);
            }
        }
        /// <summary>
        /// app注册量     
        /// </summary>
        public string appregisterconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AppRegisterConversions]);
            }
        }
        /// <summary>
        /// 注册成本      
        /// </summary>
        public string appregistercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.AppRegisterCost]);
            }
        }
        /// <summary>
        /// APP付费量    
        /// </summary>
        public string apppayconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AppPayConversions]);
            }
        }
        /// <summary>
        /// app付费成本    
        /// </summary>
        public string apppaycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.AppPayCost]);
            }
        }
        /// <summary>
        /// 页面浏览
        /// </summary>
        public string aggrpageviews
        {
            get
            {
                // Page views has no cost property next to it in this group.
                return DisplayHelper.Long((long?)this[PlanReport.AggrPageViews]);
            }
        }
        /// <summary>
        /// 通用-追踪    
        /// </summary>
        public string aggrtongjiconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AggrTongJiConversions]);
            }
        }
        /// <summary>
        /// 有效访问数      
        /// </summary>
        public string effectiveclient
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EffectiveClient]);
            }
        }
        /// <summary>
        /// 有效访问成本    
        /// </summary>
        public string effectiveclientcost
        {
            get
            {
                // Reads the stored cost directly rather than dividing cost by effectiveclient.
                return DisplayHelper.Double((double?)this[PlanReport.EffectiveClientCost]);
            }
        }
        /// <summary>
        /// 预约表单提交次数     
        /// </summary>
        public string weixincopyconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.WeiXinCopyConversions]);
            }
        }
        /// <summary>
        /// 预约表单提交成本
        /// </summary>
        public string weixincopyconversionscost
        {
            get
            {
                // The value read depends only on the PlanReport column named here,
                // WeiXinCopyConversionsCost, not on the wording of the summary above.
                return DisplayHelper.Double((double?)this[PlanReport.WeiXinCopyConversionsCost]);
            }
        }
        /// <summary>
        /// 购买量      
        /// </summary>
        public string ecbuy
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EcBuy]);
            }
        }
        /// <summary>
        /// 购买成本     
        /// </summary>
        public string ecbuycost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.EcBuyCost]);
            }
        }
        /// <summary>
        ///  加入购物车量
        /// </summary>
        public string ecshoppingcart
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EcShoppingCart]);
            }
        }
        /// <summary>
        ///  加入购物车成本
        /// </summary>
        public string ecshoppingcartcost
        {
            get
            {
                // The shopping-cart cost is read independently of the ecshoppingcart count.
                return DisplayHelper.Double((double?)this[PlanReport.EcShoppingCartCost]);
            }
        }
        /// <summary>
        /// 收藏量  
        /// </summary>
        public string ecfavorite
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EcFavorite]);
            }
        }
        /// <summary>
        /// 收藏成本  
        /// </summary>
        public string ecfavoritecost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.EcFavoriteCost]);
            }
        }
        /// <summary>
        /// 落地页访问量 
        /// </summary>
        public string ecpagearrival
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EcPageArrival]);
            }
        }
        /// <summary>
        /// 落地页访问价格 
        /// </summary>
        public string ecpagearrivalcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.EcPageArrivalCost]);
            }
        }
        /// <summary>
        /// 预约下载次数       
        /// </summary>
        public string reservedownloadconversions
        {
            get
            {
                // The reserve-download count has no cost property after it.
                return DisplayHelper.Long((long?)this[PlanReport.ReserveDownloadConversions]);
            }
        }
        /// <summary>
        ///  付款量
        /// </summary>
        public string ecpaidsuccess
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.EcPaidSuccess]);
            }
        }
        /// <summary>
        /// 付款成本
        /// </summary>
        public string ecpaidsuccesscost
        {
            get
            {
                // Payment cost is read with the same strict double? unboxing as the other cost
                // columns.
                return DisplayHelper.Double((double?)this[PlanReport.EcPaidSuccessCost]);
            }
        }
        /// <summary>
        /// 拨打电话量
        /// </summary>
        public string phonedialupconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.PhoneDialUpConversions]);
            }
        }
        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phonedialupconversionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.PhoneDialUpConversionsCost]);
            }
        }
        /// <summary>
        /// 留存用户数       
        /// </summary>
        public string retentions
        {
            get
            {
                // Retention count is read as long?, like every other count here.
                return DisplayHelper.Long((long?)this[PlanReport.Retentions]);
            }
        }
        /// <summary>
        /// 留存用户数成本     
        /// </summary>
        public string retentionscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.RetentionsCost]);
            }
        }
        /// <summary>
        ///  关键行为量
        /// </summary>
        public string keybehavior
        {
            get
            {
                // Key-behavior count and key-behavior cost below come from two separate PlanReport
                // columns.
                return DisplayHelper.Long((long?)this[PlanReport.KeyBehavior]);
            }
        }
        /// <summary>
        /// 关键行为成本
        /// </summary>
        public string keybehaviorcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.KeyBehaviorCost]);
            }
        }
        /// <summary>
        /// 下单量        
        /// </summary>
        public string ordersubmit
        {
            get
            {
                // OrderSubmit is a different column from AggrOrderSubmitSuccess above, so the two
                // order counts can differ for the same row.
                return DisplayHelper.Long((long?)this[PlanReport.OrderSubmit]);
            }
        }

        /// <summary>
        /// 深度下单成本
        /// </summary>
        public string deepordersubmitcost
        {
            get
            {
                // Reads DeepOrderSubmitCost, a column distinct from the OrderSubmitCost that
                // ordersubmitcost uses.
                return DisplayHelper.Double((double?)this[PlanReport.DeepOrderSubmitCost]);
            }
        }

        /// <summary>
        /// 通用营销组件表单提交量       
        /// </summary>
        public string aggrminiprogramformsubmit
        {
            get
            {
                // The mini-program group keeps the count-then-cost pattern, each value its own
                // PlanReport column.
                return DisplayHelper.Long((long?)this[PlanReport.AggrMiniProgramFormSubmit]);
            }
        }
        /// <summary>
        /// 通用营销组件表单提交量成本       
        /// </summary>
        public string aggrminiprogramformsubmitcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.AggrMiniProgramFormSubmitCost]);
            }
        }
        /// <summary>
        /// 小程序支付成功      
        /// </summary>
        public string mpordersuccess
        {
            get
            {
                // Payment-success count, read with the exact long? cast.
                return DisplayHelper.Long((long?)this[PlanReport.MpOrderSuccess]);
            }
        }
        /// <summary>
        ///小程序支付成功成本   
        /// </summary>
        public string mpordersuccesscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.MpOrderSuccessCost]);
            }
        }
        /// <summary>
        /// 拨打通话按钮点击量      
        /// </summary>
        public string mpcallbuttonclicks
        {
            get
            {
                // Call-button click count, read with the exact long? cast.
                return DisplayHelper.Long((long?)this[PlanReport.MpCallButtonClicks]);
            }
        }
        /// <summary>
        /// 拨打通话按钮点击量成本     
        /// </summary>
        public string mpcallbuttonclickscost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanReport.MpCallButtonClicksCost]);
            }
        }
        /// <summary>
        /// 小程序有效咨询量     
        /// </summary>
        public string mpeffectiveconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.MpEffectiveConsults]);
            }
        }
        /// <summary>
        /// 小程序有效咨询量成本    
        /// </summary>
        public string mpeffectiveconsultscost
        {
            get
            {
                // The consult cost is stored, not derived from mpeffectiveconsults.
                return DisplayHelper.Double((double?)this[PlanReport.MpEffectiveConsultsCost]);
            }
        }
        /// <summary>
        /// 小程序三级页面咨询量    
        /// </summary>
        public string mpthreeconsults
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.MpThreeConsults]);
            }
        }
        /// <summary>
        /// 小程序三级页面咨询量成本  
        /// </summary>
        public string mpthreeconsultscost
        {
            get
            {
                // The third-level consult cost is read with the same double? rule.
                return DisplayHelper.Double((double?)this[PlanReport.MpThreeConsultsCost]);
            }
        }
        /// <summary>
        /// 广告位线索推送量       
        /// </summary>
        public string advisorycluecount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.AdvisoryClueCount]);
            }
        }
        /// <summary>
        /// 广告位线索推送量成本      
        /// </summary>
        public string advisorycluecountcost
        {
            get
            {
                // The clue-count cost is read directly, not computed from advisorycluecount.
                return DisplayHelper.Double((double?)this[PlanReport.AdvisoryClueCountCost]);
            }
        }
        /// <summary>
        /// 深度页面访问量    
        /// </summary>
        public string deeppagevisitconversions
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanReport.DeepPageVisitConversions]);
            }
        }
        /// <summary>
        /// 深度页面访问量成本  
        /// </summary>
        public string deeppagevisitconversionscost
        {
            get
            {
                // The last metric works like the rest. A null column reaches DisplayHelper.Double
                // as null, and what that helper prints for null decides how empty cells look
                // throughout the row.
                return DisplayHelper.Double((double?)this[PlanReport.DeepPageVisitConversionsCost]);
            }
        }
        #endregion
    }
}
