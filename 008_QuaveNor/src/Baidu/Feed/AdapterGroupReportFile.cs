using System;
using Prilarix.Data;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 推广组数据
    /// </summary>
    public class AdapterGroupReportFile : BasicAdapterFileBaiduFeed<GroupBfReportIndex>, global::QuaveNor.Interface.ISDKModel<GroupBfReport>
    {
        /// <summary>
        /// 构造适配器
        /// </summary>
        /// <param name="values">文件的一行值</param>
        /// <param name="index">行号索引器</param>
        public AdapterGroupReportFile(string[] values, GroupBfReportIndex index) : base(values, index)
        {

        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long PlanId => ToLong(Index.PlanIdIndex);

        /// <summary>
        /// 推广计划名称
        /// </summary>
        public string PlanName => ToValueOriginal(Index.PlanNameIndex);

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupId => ToLong(Index.GroupIdIndex);

        /// <summary>
        /// 推广组名称 
        /// </summary>
        public string GroupName => ToValueOriginal(Index.GroupNameIndex);

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date => ToDateTime(Index.DateIndex);

        /// <summary>
        /// 展现量
        /// </summary>
        public int Display => ToInt(Index.DisplayIndex);

        /// <summary>
        /// 点击量
        /// </summary>
        public int Click => ToInt(Index.ClickIndex);

        /// <summary>
        /// 消费
        /// </summary>
        public double Cost => ToDouble(Index.CostIndex);

        /// <summary>
        /// 表单提交成功数
        /// </summary>
        public int AggrFormSubmitSuccess => ToInt(Index.AggrFormSubmitSuccessIndex);

        /// <summary>
        /// 电商下单支付成功数
        /// </summary>
        public int AggrOrderSubmitSuccess => ToInt(Index.AggrOrderSubmitSuccessIndex);

        /// <summary>
        /// 有效咨询
        /// </summary>
        public int AggrEffectiveConsults => ToInt(Index.AggrEffectiveConsultsIndex);

        /// <summary>
        /// 高质量咨询量(直达号)
        /// </summary>
        public int HighQualityConsults => ToInt(Index.HighQualityConsultsIndex);

        /// <summary>
        /// 表单提交按钮点击数
        /// </summary>
        public int AggrFormClickSuccess => ToInt(Index.AggrFormClickSuccessIndex);

        /// <summary>
        /// 通过页面上的反向咨询发起的对话总量
        /// </summary>
        public int AggrReverseClicks => ToInt(Index.AggrReverseClicksIndex);

        /// <summary>
        /// 智能电话的接起量
        /// </summary>
        public int AggrConcultClicks => ToInt(Index.AggrConcultClicksIndex);

        /// <summary>
        /// 号码点击量
        /// </summary>
        public int AggrPhoneClicks => ToInt(Index.AggrPhoneClicksIndex);

        /// <summary>
        /// 激活转化量(轻应用体验类)
        /// </summary>
        public int ActiveConversions => ToInt(Index.ActiveConversionsIndex);

        /// <summary>
        /// 应用注册量(轻应用体验类)
        /// </summary>
        public int AppRegisterConversions => ToInt(Index.AppRegisterConversionsIndex);

        /// <summary>
        /// 应用付费量(轻应用体验类)
        /// </summary>
        public int AppPayConversions => ToInt(Index.AppPayConversionsIndex);

        /// <summary>
        /// 直达号访问量
        /// </summary>
        public int AggrPageViews => ToInt(Index.AggrPageViewsIndex);

        /// <summary>
        /// 直达号商城交易量
        /// </summary>
        public int AggrTongJiConversions => ToInt(Index.AggrTongJiConversionsIndex);

        /// <summary>
        /// 直达号商城有效客户数
        /// </summary>
        public int EffectiveClient => ToInt(Index.EffectiveClientIndex);

        /// <summary>
        /// 复制微信条数
        /// </summary>
        public int WeixinCopyConversions => ToInt(Index.WeixinCopyConversionsIndex);

        /// <summary>
        /// 立即购买量
        /// </summary>
        public int EcBuy => ToInt(Index.EcBuyIndex);

        /// <summary>
        /// 添加商品量
        /// </summary>
        public int EcShoppingCart => ToInt(Index.EcShoppingCartIndex);

        /// <summary>
        /// 收藏本店量
        /// </summary>
        public int EcFavorite => ToInt(Index.EcFavoriteIndex);

        /// <summary>
        /// 到达电商页量
        /// </summary>
        public int EcPageArrival => ToInt(Index.EcPageArrivalIndex);

        /// <summary>
        /// 网页预约转化
        /// </summary>
        public int ReserveDownloadConversions => ToInt(Index.ReserveDownloadConversionsIndex);

        /// <summary>
        /// 直达号商城支付单量
        /// </summary>
        public int EcPaidSuccess => ToInt(Index.EcPaidSuccessIndex);

        /// <summary>
        /// 拨打电话转化(直达号专属，拨打电话按钮的计数) 
        /// </summary>
        public int PhoneDialupConversions => ToInt(Index.PhoneDialupConversionsIndex);

        /// <summary>
        /// 留资转化量
        /// </summary>
        public int Retentions => ToInt(Index.RetentionsIndex);

        /// <summary>
        /// 关键行为总数
        /// </summary>
        public int Keybehavior => ToInt(Index.KeybehaviorIndex);

        /// <summary>
        /// 下单量
        /// </summary>
        public int OrderSubmit => ToInt(Index.OrderSubmitIndex);

        /// <summary>
        /// 小程序表单提交
        /// </summary>
        public int AggrMiniProgramFormSubmit => ToInt(Index.AggrMiniProgramFormSubmitIndex);

        /// <summary>
        /// 小程序下单支付
        /// </summary>
        public int MpOrderSuccess => ToInt(Index.MpOrderSuccessIndex);

        /// <summary>
        /// 小程序电话按钮点击
        /// </summary>
        public int MpCallButtonClicks => ToInt(Index.MpCallButtonClicksIndex);

        /// <summary>
        /// 小程序有效咨询
        /// </summary>
        public int MpEffectiveConsults => ToInt(Index.MpEffectiveConsultsIndex);

        /// <summary>
        /// 小程序三方应用组件咨询量
        /// </summary>
        public int MpThreeConsults => ToInt(Index.MpThreeConsultsIndex);

        /// <summary>
        /// 智能电话客资量 
        /// </summary>
        public int AdvisoryClueCount => ToInt(Index.AdvisoryClueCountIndex);

        /// <summary>
        /// 深度页面访问
        /// </summary>
        public int DeepPageVisitConversions => ToInt(Index.DeepPageVisitConversionsIndex);

        /// <summary>
        /// 推广组数据报表转化模型
        /// </summary>
        /// <returns></returns>
        public GroupBfReport ToModel()
        {
            // Each assignment reads one property, so this is where every mapped cell of the row is
            // located and converted, in the order written. If any column index is wrong for the
            // file's layout, the field is misread here. The call allocates a new GroupBfReport and
            // repeats all conversions each time it runs, so callers that need the model more than
            // once should keep the result. A property added to the adapter is not carried into the
            // model until it is also assigned in this initializer.
            return new GroupBfReport
            {
                PlanId = PlanId,
                PlanName = PlanName,
                GroupId = GroupId,
                GroupName = GroupName,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                AggrFormSubmitSuccess = AggrFormSubmitSuccess,
                AggrOrderSubmitSuccess = AggrOrderSubmitSuccess,
                AggrEffectiveConsults = AggrEffectiveConsults,
                HighQualityConsults = HighQualityConsults,
                AggrFormClickSuccess = AggrFormClickSuccess,
                AggrReverseClicks = AggrReverseClicks,
                AggrConcultClicks = AggrConcultClicks,
                AggrPhoneClicks = AggrPhoneClicks,
                ActiveConversions = ActiveConversions,
                AppRegisterConversions = AppRegisterConversions,
                AppPayConversions = AppPayConversions,
                AggrPageViews = AggrPageViews,
                AggrTongJiConversions = AggrTongJiConversions,
                EffectiveClient = EffectiveClient,
                WeixinCopyConversions = WeixinCopyConversions,
                EcBuy = EcBuy,
                EcShoppingCart = EcShoppingCart,
                EcFavorite = EcFavorite,
                EcPageArrival = EcPageArrival,
                ReserveDownloadConversions = ReserveDownloadConversions,
                EcPaidSuccess = EcPaidSuccess,
                PhoneDialupConversions = PhoneDialupConversions,
                Retentions = Retentions,
                Keybehavior = Keybehavior,
                OrderSubmit = OrderSubmit,
                AggrMiniProgramFormSubmit = AggrMiniProgramFormSubmit,
                MpOrderSuccess = MpOrderSuccess,
                MpCallButtonClicks = MpCallButtonClicks,
                MpEffectiveConsults = MpEffectiveConsults,
                MpThreeConsults = MpThreeConsults,
                AdvisoryClueCount = AdvisoryClueCount,
                DeepPageVisitConversions = DeepPageVisitConversions
            };
        }
    }
}
