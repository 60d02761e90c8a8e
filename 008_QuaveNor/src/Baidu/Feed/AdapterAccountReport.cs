/*
 * Wraps one real-time feed report response and flattens it into the SDK daily report model. Name
 * and date come from their own fields of the response. Every metric is taken by fixed position
 * from its kpis array, so the order of that array is what the adapter depends on: position 0 is
 * display, 1 is click, 2 is cost, and 3 through 34 are the conversion counts documented on each
 * property. The account id is not read from the response and has to be assigned by the caller
 * before ToModel runs, otherwise the model carries 0.
 */
using QuaveNor.Baidu.Feed.Api;
using System;
namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 单fid账户分消耗转化日报
    /// </summary>
    public class AdapterAccountReport : BasicAdapterBaidu<getRealTimeFeedDataResponse>, global::QuaveNor.Interface.ISDKModel<SDK.Model.AccountBfReport>
    {
        /// <summary>
        /// The constructor only hands the response to the base class; kpis is not checked until a
        /// property is read.
        /// </summary>
        public AdapterAccountReport(getRealTimeFeedDataResponse value) : base(value)
        {

        }
        /// <summary>
        /// Backing field for AccountId; it defaults to 0 and is never filled from the response.
        /// </summary>
        long _AccountId;
        public long AccountId
        {
            get { return _AccountId; }
            // The response fields read here carry no id, so the id has to be supplied through this
            // setter.
            set { _AccountId = value; }
        }

        /// <summary>
        /// Only the first entry of the name array is used, and a null or empty array yields null
        /// rather than an empty string: {"acc","x"} gives "acc" and {} gives null.
        /// </summary>
        public string AccountName { get { return this.Value.name==null || this.Value.name.Length == 0 ? null : this.Value.name[0]; } }
        public DateTime Date
        {
            // The raw date value is passed to MyConvert.ToDateTime on every read; nothing is
            // cached, so each read converts again.
            get { return Prilarix.Common.MyConvert.ToDateTime(this.Value.date); }
        }
        /// <summary>
        /// Each metric getter reads one slot of kpis and converts it with MyConvert, passing 0 as
        /// the second argument (0.0 for cost). kpis must be non-null and hold at least 35 entries,
        /// because the highest index read is 34 and no length check is made. For example, slots 0,
        /// 1 and 2 holding 120, 7 and 35.5 become Display 120, Click 7 and Cost 35.5.
        /// </summary>
        public int Display { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[0],0); } }
        public int Click { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[1], 0); } }
        /// <summary>
        /// Cost is the only metric read as double, from slot 2; every other slot is read as int.
        /// </summary>
        public double Cost { get { return Prilarix.Common.MyConvert.ToDouble(this.Value.kpis[2], 0.0); } }
        /// <summary>
        /// 咨询提交成功 (天级别)
        /// </summary>
        public int AggrFormSubmitSuccess { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[3],0); } }
        /// <summary>
        /// 订单提交成功 (天级别)
        /// </summary>
        public int AggrOrderSubmitSuccess { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[4], 0); } }
        /// <summary>
        /// 有效对话(天级别)
        /// </summary>
        public int AggrEffectiveConsults { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[5], 0); } }
        /// <summary>
        /// 高质会话(天级)
        /// </summary>
        public int HighQualityConsults { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[6], 0); } }
        /// <summary>
        /// 咨询链接点击(天级)
        /// </summary>
        public int AggrFormClickSuccess { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[7], 0); } }
        /// <summary>
        /// 反查链接点击(天级)
        /// </summary>
        public int AggrReverseClicks { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[8], 0); } }
        /// <summary>
        /// 窗口咨询点击(天级)
        /// </summary>
        public int AggrConcultClicks { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[9], 0); } }
        /// <summary>
        /// 电话拨打(天级)
        /// </summary>
        public int AggrPhoneClicks { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[10], 0); } }
        /// <summary>
        /// 激活量
        /// </summary>
        public int ActiveConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[11], 0); } }
        /// <summary>
        /// 注册量
        /// </summary>
        public int AppRegisterConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[12], 0); } }
        /// <summary>
        /// 付费量
        /// </summary>
        public int AppPayConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[13], 0); } }
        /// <summary>
        /// 追踪浏览量(天)
        /// </summary>
        public int AggrPageViews { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[14], 0); } }
        /// <summary>
        /// 联动统计(天)
        /// </summary>
        public int AggrTongJiConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[15], 0); } }
        /// <summary>
        /// 有效到访数(天)
        /// </summary>
        public int EffectiveClient { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[16], 0); } }
        /// <summary>
        /// 复制微信(天)
        /// </summary>
        public int WeixinCopyConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[17], 0); } }
        /// <summary>
        /// 购买(天)
        /// </summary>
        public int EcBuy { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[18], 0); } }
        /// <summary>
        /// 加购车(天)
        /// </summary>
        public int EcShoppingCart { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[19], 0); } }
        /// <summary>
        /// 收藏商品(天)
        /// </summary>
        public int EcFavorite { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[20], 0); } }
        /// <summary>
        /// 商品页面到达(天)
        /// </summary>
        public int EcPageArrival { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[21], 0); } }
        /// <summary>
        /// 预约下载
        /// </summary>
        public int ReserveDownloadConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[22], 0); } }
        /// <summary>
        /// 支付成功
        /// </summary>
        public int EcPaidSuccess { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[23], 0); } }
        /// <summary>
        /// 拨打电话
        /// </summary>
        public int PhoneDialupConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[24], 0); } }
        /// <summary>
        /// 次日转化
        /// </summary>
        public int Retentions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[25], 0); } }
        /// <summary>
        /// 关键行为(天)
        /// </summary>
        public int Keybehavior { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[26], 0); } }
        /// <summary>
        /// 预约提交(天)
        /// </summary>
        public int OrderSubmit { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[27], 0); } }
        /// <summary>
        /// 小程序-表单提交(天)
        /// </summary>
        public int AggrMiniProgramFormSubmit { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[28], 0); } }
        /// <summary>
        /// 小程序-到店(天)
        /// </summary>
        public int MpOrderSuccess { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[29], 0); } }
        /// <summary>
        /// 小程序-电话拨打(天级)
        /// </summary>
        public int MpCallButtonClicks { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[30], 0); } }
        /// <summary>
        /// 小程序-有效对话(天级)
        /// </summary>
        public int MpEffectiveConsults { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[31], 0); } }
        /// <summary>
        /// 小程序-3次对话(天级)
        /// </summary>
        public int MpThreeConsults { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[32], 0); } }
        /// <summary>
        /// 微信线索量(天级)
        /// </summary>
        public int AdvisoryClueCount { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[33], 0); } }
        /// <summary>
        /// 深度访问(天级)
        /// </summary>
        public int DeepPageVisitConversions { get { return Prilarix.Common.MyConvert.ToInt(this.Value.kpis[34], 0); } }

        /// <summary>
        /// Copies the caller-set AccountId and every computed property into a new report model.
        /// Each property reads the response afresh, so building the model performs all 35 kpis
        /// lookups plus the name and date conversions. An index past the end of kpis therefore
        /// surfaces here rather than at construction.
        /// </summary>
        public SDK.Model.AccountBfReport ToModel()
        {
            // Property names map one to one. A new kpis slot needs both a getter above and a
            // matching assignment in this initializer, or its value is never copied into the
            // model.
            SDK.Model.AccountBfReport Result = new SDK.Model.AccountBfReport()
            {
                AccountId =this. AccountId,
                AccountName = this.AccountName,
                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,
                AggrFormSubmitSuccess = this.AggrFormSubmitSuccess,
                AggrOrderSubmitSuccess = this.AggrOrderSubmitSuccess,
                AggrEffectiveConsults = this.AggrEffectiveConsults,
                HighQualityConsults = this.HighQualityConsults,
                AggrFormClickSuccess = this.AggrFormClickSuccess,
                AggrReverseClicks = this.AggrReverseClicks,
                AggrConcultClicks = this.AggrConcultClicks,
                AggrPhoneClicks = this.AggrPhoneClicks,
                ActiveConversions = this.ActiveConversions,
                AppRegisterConversions = this.AppRegisterConversions,
                AppPayConversions = this.AppPayConversions,
                AggrPageViews = this.AggrPageViews,
                AggrTongJiConversions = this.AggrTongJiConversions,
                EffectiveClient = this.EffectiveClient,
                WeixinCopyConversions = this.WeixinCopyConversions,
                EcBuy = this.EcBuy,
                EcShoppingCart = this.EcShoppingCart,
                EcFavorite = this.EcFavorite,
                EcPageArrival = this.EcPageArrival,
                ReserveDownloadConversions = this.ReserveDownloadConversions,
                EcPaidSuccess = this.EcPaidSuccess,
                PhoneDialupConversions = this.PhoneDialupConversions,
                Retentions = this.Retentions,
                Keybehavior = this.Keybehavior,
                OrderSubmit = this.OrderSubmit,
                AggrMiniProgramFormSubmit = this.AggrMiniProgramFormSubmit,
                MpOrderSuccess = this.MpOrderSuccess,
                MpCallButtonClicks = this.MpCallButtonClicks,
                MpEffectiveConsults = this.MpEffectiveConsults,
                MpThreeConsults = this.MpThreeConsults,
                AdvisoryClueCount = this.AdvisoryClueCount,
                DeepPageVisitConversions = this.DeepPageVisitConversions
            };
            return Result;
        }
    }
}
