using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.BaiduFeed;
using static QuaveNor.Report;
using Account = Prilarix.Data.V3.Baidufeed.Account; // the table, not the static QuaveNor.Report.Account download

namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// 创意报告
    /// </summary>
    public class BIdeaReport
    {
        #region 列
        /// <summary>
        /// 创意日报显示的列
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(Account.PlatId),Prilarix.Data.V3.BaiduFeed.Account.PlatId },
            {nameof(Account.AccountId),Prilarix.Data.V3.BaiduFeed.Account.AccountId },
            {nameof(Account.AccountName),Prilarix.Data.V3.BaiduFeed.Account.AccountName },

            {nameof(PlanList.PlanId),Prilarix.Data.V3.BaiduFeed.PlanList.PlanId },
            {nameof(PlanList.PlanName),Prilarix.Data.V3.BaiduFeed.PlanList.PlanName },

            {nameof(GroupList.GroupId),Prilarix.Data.V3.BaiduFeed.GroupList.GroupId },
            {nameof(GroupList.GroupName),Prilarix.Data.V3.BaiduFeed.GroupList.GroupName },

            {nameof(IdeaList.IdeaId),Prilarix.Data.V3.BaiduFeed.IdeaList.IdeaId },
            {nameof(IdeaList.Title),Prilarix.Data.V3.BaiduFeed.IdeaList.Title },


            {nameof(IdeaReport.Day),IdeaReport.Day },

            {nameof(IdeaReport.Device),IdeaReport.Device },

            {nameof(IdeaReport.Display),IdeaReport.Display },

            {nameof(IdeaReport.Click),IdeaReport.Click },

            {nameof(IdeaReport.Cost),IdeaReport.Cost },

            {nameof(IdeaReport.CTR),IdeaReport.CTR },

            {nameof(IdeaReport.CPC),IdeaReport.CPC },

            {nameof(IdeaReport.CPM),IdeaReport.CPM },

            {nameof(IdeaReport.AggrFormSubmitSuccess),IdeaReport.AggrFormSubmitSuccess },

            {nameof(IdeaReport.AggrOrderSubmitSuccess),IdeaReport.AggrOrderSubmitSuccess },

            {nameof(IdeaReport.OrderSubmitCost),IdeaReport.OrderSubmitCost },

            {nameof(IdeaReport.AggrEffectiveConsults),IdeaReport.AggrEffectiveConsults },

            {nameof(IdeaReport.HighqualityConsults),IdeaReport.HighqualityConsults },

            {nameof(IdeaReport.AggrFormClickSuccess),IdeaReport.AggrFormClickSuccess },

            {nameof(IdeaReport.AggrReverseClicks),IdeaReport.AggrReverseClicks },

            {nameof(IdeaReport.AggrConcultClicks),IdeaReport.AggrConcultClicks },

            {nameof(IdeaReport.AggrPhoneClicks),IdeaReport.AggrPhoneClicks },

            {nameof(IdeaReport.ActiveConversions),IdeaReport.ActiveConversions },

            {nameof(IdeaReport.ActiveCost),IdeaReport.ActiveCost },

            {nameof(IdeaReport.AppRegisterConversions),IdeaReport.AppRegisterConversions },

            {nameof(IdeaReport.AppRegisterCost),IdeaReport.AppRegisterCost },

            {nameof(IdeaReport.AppPayConversions),IdeaReport.AppPayConversions },

            {nameof(IdeaReport.AppPayCost),IdeaReport.AppPayCost },

            {nameof(IdeaReport.AggrPageViews),IdeaReport.AggrPageViews },

            {nameof(IdeaReport.AggrTongJiConversions),IdeaReport.AggrTongJiConversions },

            {nameof(IdeaReport.EffectiveClient),IdeaReport.EffectiveClient },

            {nameof(IdeaReport.EffectiveClientCost),IdeaReport.EffectiveClientCost },

            {nameof(IdeaReport.WeiXinCopyConversions),IdeaReport.WeiXinCopyConversions },

            {nameof(IdeaReport.WeiXinCopyConversionsCost),IdeaReport.WeiXinCopyConversionsCost },

            {nameof(IdeaReport.EcBuy),IdeaReport.EcBuy },

            {nameof(IdeaReport.EcBuyCost),IdeaReport.EcBuyCost },

            {nameof(IdeaReport.EcShoppingCart),IdeaReport.EcShoppingCart },

            {nameof(IdeaReport.EcShoppingCartCost),IdeaReport.EcShoppingCartCost },

            {nameof(IdeaReport.EcFavorite),IdeaReport.EcFavorite },

            {nameof(IdeaReport.EcFavoriteCost),IdeaReport.EcFavoriteCost },

            {nameof(IdeaReport.EcPageArrival),IdeaReport.EcPageArrival },

            {nameof(IdeaReport.EcPageArrivalCost),IdeaReport.EcPageArrivalCost },

            {nameof(IdeaReport.ReserveDownloadConversions),IdeaReport.ReserveDownloadConversions },

            {nameof(IdeaReport.EcPaidSuccess),IdeaReport.EcPaidSuccess },

            {nameof(IdeaReport.EcPaidSuccessCost),IdeaReport.EcPaidSuccessCost },

            {nameof(IdeaReport.PhoneDialUpConversions),IdeaReport.PhoneDialUpConversions },

            {nameof(IdeaReport.PhoneDialUpConversionsCost),IdeaReport.PhoneDialUpConversionsCost },

            {nameof(IdeaReport.Retentions),IdeaReport.Retentions },

            {nameof(IdeaReport.RetentionsCost),IdeaReport.RetentionsCost },

            {nameof(IdeaReport.KeyBehavior),IdeaReport.KeyBehavior },

            {nameof(IdeaReport.KeyBehaviorCost),IdeaReport.KeyBehaviorCost },

            {nameof(IdeaReport.OrderSubmit),IdeaReport.OrderSubmit },

            {nameof(IdeaReport.DeepOrderSubmitCost),IdeaReport.DeepOrderSubmitCost },

            {nameof(IdeaReport.AggrMiniProgramFormSubmit),IdeaReport.AggrMiniProgramFormSubmit },

            {nameof(IdeaReport.AggrMiniProgramFormSubmitCost),IdeaReport.AggrMiniProgramFormSubmitCost },

            {nameof(IdeaReport.MpOrderSuccess),IdeaReport.MpOrderSuccess },

            {nameof(IdeaReport.MpOrderSuccessCost),IdeaReport.MpOrderSuccessCost },

            {nameof(IdeaReport.MpCallButtonClicks),IdeaReport.MpCallButtonClicks },

            {nameof(IdeaReport.MpCallButtonClicksCost),IdeaReport.MpCallButtonClicksCost },

            {nameof(IdeaReport.MpEffectiveConsults),IdeaReport.MpEffectiveConsults },

            {nameof(IdeaReport.MpEffectiveConsultsCost),IdeaReport.MpEffectiveConsultsCost },

            {nameof(IdeaReport.MpThreeConsults),IdeaReport.MpThreeConsults },

            {nameof(IdeaReport.MpThreeConsultsCost),IdeaReport.MpThreeConsultsCost },

            {nameof(IdeaReport.AdvisoryClueCount),IdeaReport.AdvisoryClueCount },

            {nameof(IdeaReport.AdvisoryClueCountCost),IdeaReport.AdvisoryClueCountCost },

            {nameof(IdeaReport.DeepPageVisitConversions),IdeaReport.DeepPageVisitConversions },

            {nameof(IdeaReport.DeepPageVisitConversionsCost),IdeaReport.DeepPageVisitConversionsCost },

            {nameof(IdeaReportConvert.Conv),IdeaReportConvert.Conv },

            {nameof(IdeaReportConvert.ConvCost),IdeaReportConvert.ConvCost },

            {nameof(IdeaReportConvert.ConvRatio),IdeaReportConvert.ConvRatio },
        };

        /// <summary>
        /// 创意概况显示的列
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> SummaryBaseDayColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(IdeaReport.Display),IdeaReport.Display.SUM().As(nameof(IdeaReport.Display)) },

            {nameof(IdeaReport.Click),IdeaReport.Click.SUM().As(nameof(IdeaReport.Click)) },

            {nameof(IdeaReport.Cost),IdeaReport.Cost.SUM().As(nameof(IdeaReport.Cost)) },

            {nameof(IdeaReport.CTR),(IdeaReport.Click.SUM().ToRound()/IdeaReport.Display.SUM()).To().As(nameof(IdeaReport.CTR)) },

            {nameof(IdeaReport.CPC),(IdeaReport.Cost.SUM()/IdeaReport.Click.SUM()).To().As(nameof(IdeaReport.CPC)) },


            {nameof(IdeaReport.AggrFormSubmitSuccess),IdeaReport.AggrFormSubmitSuccess.SUM().As(nameof(IdeaReport.AggrFormSubmitSuccess)) },

            {nameof(IdeaReport.AggrOrderSubmitSuccess),IdeaReport.AggrOrderSubmitSuccess.SUM().As(nameof(IdeaReport.AggrOrderSubmitSuccess)) },

            {nameof(IdeaReport.OrderSubmitCost),(IdeaReport.Cost.SUM()/IdeaReport.AggrOrderSubmitSuccess.SUM()).To().As(nameof(IdeaReport.OrderSubmitCost)) },

            {nameof(IdeaReport.AggrEffectiveConsults),IdeaReport.AggrEffectiveConsults.SUM().As(nameof(IdeaReport.AggrEffectiveConsults)) },

            {nameof(IdeaReport.HighqualityConsults),IdeaReport.HighqualityConsults.SUM().As(nameof(IdeaReport.HighqualityConsults)) },

            {nameof(IdeaReport.AggrFormClickSuccess),IdeaReport.AggrFormClickSuccess.SUM().As(nameof(IdeaReport.AggrFormClickSuccess)) },

            {nameof(IdeaReport.AggrReverseClicks),IdeaReport.AggrReverseClicks.SUM().As(nameof(IdeaReport.AggrReverseClicks)) },

            {nameof(IdeaReport.AggrConcultClicks),IdeaReport.AggrConcultClicks.SUM().As(nameof(IdeaReport.AggrConcultClicks)) },

            {nameof(IdeaReport.AggrPhoneClicks),IdeaReport.AggrPhoneClicks.SUM().As(nameof(IdeaReport.AggrPhoneClicks)) },

            {nameof(IdeaReport.ActiveConversions),IdeaReport.ActiveConversions.SUM().As(nameof(IdeaReport.ActiveConversions)) },

            {nameof(IdeaReport.ActiveCost),(IdeaReport.Cost.SUM()/IdeaReport.ActiveConversions.SUM()).To().As(nameof(IdeaReport.ActiveCost)) },

            {nameof(IdeaReport.AppRegisterConversions),IdeaReport.AppRegisterConversions.SUM().As(nameof(IdeaReport.AppRegisterConversions)) },

            {nameof(IdeaReport.AppRegisterCost),(IdeaReport.Cost.SUM()/IdeaReport.AppRegisterConversions.SUM()).To().As(nameof(IdeaReport.AppRegisterCost)) },

            {nameof(IdeaReport.AppPayConversions),IdeaReport.AppPayConversions.SUM().As(nameof(IdeaReport.AppPayConversions)) },

            {nameof(IdeaReport.AppPayCost),(IdeaReport.Cost.SUM()/IdeaReport.AppPayConversions.SUM()).To().As(nameof(IdeaReport.AppPayCost)) },

            {nameof(IdeaReport.AggrPageViews),IdeaReport.AggrPageViews.SUM().As(nameof(IdeaReport.AggrPageViews)) },

            {nameof(IdeaReport.AggrTongJiConversions),IdeaReport.AggrTongJiConversions.SUM().As(nameof(IdeaReport.AggrTongJiConversions)) },

            {nameof(IdeaReport.EffectiveClient),IdeaReport.EffectiveClient.SUM().As(nameof(IdeaReport.EffectiveClient)) },

            {nameof(IdeaReport.EffectiveClientCost),(IdeaReport.Cost.SUM()/IdeaReport.EffectiveClient.SUM()).To().As(nameof(IdeaReport.EffectiveClientCost)) },

            {nameof(IdeaReport.WeiXinCopyConversions),IdeaReport.WeiXinCopyConversions.SUM().As(nameof(IdeaReport.WeiXinCopyConversions)) },

            {nameof(IdeaReport.WeiXinCopyConversionsCost),(IdeaReport.Cost.SUM()/IdeaReport.WeiXinCopyConversions.SUM()).To().As(nameof(IdeaReport.WeiXinCopyConversionsCost)) },

            {nameof(IdeaReport.EcBuy),IdeaReport.EcBuy.SUM().As(nameof(IdeaReport.EcBuy)) },

            {nameof(IdeaReport.EcBuyCost),(IdeaReport.Cost.SUM()/IdeaReport.EcBuy.SUM()).To().As(nameof(IdeaReport.EcBuyCost)) },

            {nameof(IdeaReport.EcShoppingCart),IdeaReport.EcShoppingCart.SUM().As(nameof(IdeaReport.EcShoppingCart)) },

            {nameof(IdeaReport.EcShoppingCartCost),(IdeaReport.Cost.SUM()/IdeaReport.EcShoppingCart.SUM()).To().As(nameof(IdeaReport.EcShoppingCartCost)) },

            {nameof(IdeaReport.EcFavorite),IdeaReport.EcFavorite.SUM().As(nameof(IdeaReport.EcFavorite)) },

            {nameof(IdeaReport.EcFavoriteCost),(IdeaReport.Cost.SUM()/IdeaReport.EcFavorite.SUM()).To().As(nameof(IdeaReport.EcFavoriteCost)) },

            {nameof(IdeaReport.EcPageArrival),IdeaReport.EcPageArrival.SUM().As(nameof(IdeaReport.EcPageArrival)) },

            {nameof(IdeaReport.EcPageArrivalCost),(IdeaReport.Cost.SUM()/IdeaReport.EcPageArrival.SUM()).To().As(nameof(IdeaReport.EcPageArrivalCost)) },

            {nameof(IdeaReport.ReserveDownloadConversions),IdeaReport.ReserveDownloadConversions.SUM().As(nameof(IdeaReport.ReserveDownloadConversions)) },

            {nameof(IdeaReport.EcPaidSuccess),IdeaReport.EcPaidSuccess.SUM().As(nameof(IdeaReport.EcPaidSuccess)) },

            {nameof(IdeaReport.EcPaidSuccessCost),(IdeaReport.Cost.SUM()/IdeaReport.EcPaidSuccess.SUM()).To().As(nameof(IdeaReport.EcPaidSuccessCost)) },

            {nameof(IdeaReport.PhoneDialUpConversions),IdeaReport.PhoneDialUpConversions.SUM().As(nameof(IdeaReport.PhoneDialUpConversions)) },

            {nameof(IdeaReport.PhoneDialUpConversionsCost),(IdeaReport.Cost.SUM()/IdeaReport.PhoneDialUpConversions.SUM()).To().As(nameof(IdeaReport.PhoneDialUpConversionsCost)) },

            {nameof(IdeaReport.Retentions),IdeaReport.Retentions.SUM().As(nameof(IdeaReport.Retentions)) },

            {nameof(IdeaReport.RetentionsCost),(IdeaReport.Cost.SUM()/IdeaReport.Retentions.SUM()).To().As(nameof(IdeaReport.RetentionsCost)) },

            {nameof(IdeaReport.KeyBehavior),IdeaReport.KeyBehavior.SUM().As(nameof(IdeaReport.KeyBehavior)) },

            {nameof(IdeaReport.KeyBehaviorCost),(IdeaReport.Cost.SUM()/IdeaReport.KeyBehavior.SUM()).To().As(nameof(IdeaReport.KeyBehaviorCost)) },

            {nameof(IdeaReport.OrderSubmit),IdeaReport.OrderSubmit.SUM().As(nameof(IdeaReport.OrderSubmit)) },

            {nameof(IdeaReport.DeepOrderSubmitCost),(IdeaReport.Cost.SUM()/IdeaReport.OrderSubmit.SUM()).To().As(nameof(IdeaReport.DeepOrderSubmitCost)) },

            {nameof(IdeaReport.AggrMiniProgramFormSubmit),IdeaReport.AggrMiniProgramFormSubmit.SUM().As(nameof(IdeaReport.AggrMiniProgramFormSubmit)) },

            {nameof(IdeaReport.AggrMiniProgramFormSubmitCost),(IdeaReport.Cost.SUM()/IdeaReport.AggrMiniProgramFormSubmit.SUM()).To().As(nameof(IdeaReport.AggrMiniProgramFormSubmitCost)) },

            {nameof(IdeaReport.MpOrderSuccess),IdeaReport.MpOrderSuccess.SUM().As(nameof(IdeaReport.MpOrderSuccess)) },

            {nameof(IdeaReport.MpOrderSuccessCost),(IdeaReport.Cost.SUM()/IdeaReport.MpOrderSuccess.SUM()).To().As(nameof(IdeaReport.MpOrderSuccessCost)) },

            {nameof(IdeaReport.MpCallButtonClicks),IdeaReport.MpCallButtonClicks.SUM().As(nameof(IdeaReport.MpCallButtonClicks)) },

            {nameof(IdeaReport.MpCallButtonClicksCost),(IdeaReport.Cost.SUM()/IdeaReport.MpCallButtonClicks.SUM()).To().As(nameof(IdeaReport.MpCallButtonClicksCost)) },

            {nameof(IdeaReport.MpEffectiveConsults),IdeaReport.MpEffectiveConsults.SUM().As(nameof(IdeaReport.MpEffectiveConsults)) },

            {nameof(IdeaReport.MpEffectiveConsultsCost),(IdeaReport.Cost.SUM()/IdeaReport.MpEffectiveConsults.SUM()).To().As(nameof(IdeaReport.MpEffectiveConsultsCost)) },

            {nameof(IdeaReport.MpThreeConsults),IdeaReport.MpThreeConsults.SUM().As(nameof(IdeaReport.MpThreeConsults)) },

            {nameof(IdeaReport.MpThreeConsultsCost),(IdeaReport.Cost.SUM()/IdeaReport.MpThreeConsults.SUM()).To().As(nameof(IdeaReport.MpThreeConsultsCost)) },

            {nameof(IdeaReport.AdvisoryClueCount),IdeaReport.AdvisoryClueCount.SUM().As(nameof(IdeaReport.AdvisoryClueCount)) },

            {nameof(IdeaReport.AdvisoryClueCountCost),(IdeaReport.Cost.SUM()/IdeaReport.AdvisoryClueCount.SUM()).To().As(nameof(IdeaReport.AdvisoryClueCountCost)) },

            {nameof(IdeaReport.DeepPageVisitConversions),IdeaReport.DeepPageVisitConversions.SUM().As(nameof(IdeaReport.DeepPageVisitConversions)) },

            {nameof(IdeaReport.DeepPageVisitConversionsCost),(IdeaReport.Cost.SUM()/IdeaReport.DeepPageVisitConversions.SUM()).To().As(nameof(IdeaReport.DeepPageVisitConversionsCost)) },

            {nameof(IdeaReportConvert.Conv),IdeaReportConvert.Conv.SUM().As(nameof(IdeaReportConvert.Conv)) },

            {nameof(IdeaReportConvert.ConvCost),(IdeaReport.Cost.SUM()/IdeaReportConvert.Conv.SUM()).To().As(nameof(IdeaReportConvert.ConvCost)) },

            {nameof(IdeaReportConvert.ConvRatio),(IdeaReportConvert.Conv.SUM().ToRound()*Column.ToValue((Value)100)/IdeaReport.Click.SUM()).To().As(nameof(IdeaReportConvert.ConvRatio)) },
        };

        /// <summary>
        /// 创意统计显示列
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(Account.PlatId),Prilarix.Data.V3.BaiduFeed.Account.PlatId },
            {nameof(Account.AccountId),Prilarix.Data.V3.BaiduFeed.Account.AccountId },
            {nameof(Account.AccountName),Prilarix.Data.V3.BaiduFeed.Account.AccountName },

            {nameof(PlanList.PlanId),Prilarix.Data.V3.BaiduFeed.PlanList.PlanId },
            {nameof(PlanList.PlanName),Prilarix.Data.V3.BaiduFeed.PlanList.PlanName },

            {nameof(GroupList.GroupId),Prilarix.Data.V3.BaiduFeed.GroupList.GroupId },
            {nameof(GroupList.GroupName),Prilarix.Data.V3.BaiduFeed.GroupList.GroupName },

            {nameof(IdeaList.IdeaId),Prilarix.Data.V3.BaiduFeed.IdeaList.IdeaId },
            {nameof(IdeaList.Title),Prilarix.Data.V3.BaiduFeed.IdeaList.Title },

            {nameof(IdeaReportConvertStatis.Display),IdeaReportConvertStatis.Display },

            {nameof(IdeaReportConvertStatis.Click),IdeaReportConvertStatis.Click },

            {nameof(IdeaReportConvertStatis.Cost),IdeaReportConvertStatis.Cost },

            {nameof(IdeaReportConvertStatis.CTR),IdeaReportConvertStatis.CTR },

            {nameof(IdeaReportConvertStatis.CPC),IdeaReportConvertStatis.CPC },

            {nameof(IdeaReportConvertStatis.CPM),IdeaReportConvertStatis.CPM },

            {nameof(IdeaReportConvertStatis.AggrFormSubmitSuccess),IdeaReportConvertStatis.AggrFormSubmitSuccess },

            {nameof(IdeaReportConvertStatis.AggrOrderSubmitSuccess),IdeaReportConvertStatis.AggrOrderSubmitSuccess },

            {nameof(IdeaReportConvertStatis.OrderSubmitCost),IdeaReportConvertStatis.OrderSubmitCost },

            {nameof(IdeaReportConvertStatis.AggrEffectiveConsults),IdeaReportConvertStatis.AggrEffectiveConsults },

            {nameof(IdeaReportConvertStatis.HighqualityConsults),IdeaReportConvertStatis.HighqualityConsults },

            {nameof(IdeaReportConvertStatis.AggrFormClickSuccess),IdeaReportConvertStatis.AggrFormClickSuccess },

            {nameof(IdeaReportConvertStatis.AggrReverseClicks),IdeaReportConvertStatis.AggrReverseClicks },

            {nameof(IdeaReportConvertStatis.AggrConcultClicks),IdeaReportConvertStatis.AggrConcultClicks },

            {nameof(IdeaReportConvertStatis.AggrPhoneClicks),IdeaReportConvertStatis.AggrPhoneClicks },

            {nameof(IdeaReportConvertStatis.ActiveConversions),IdeaReportConvertStatis.ActiveConversions },

            {nameof(IdeaReportConvertStatis.ActiveCost),IdeaReportConvertStatis.ActiveCost },

            {nameof(IdeaReportConvertStatis.AppRegisterConversions),IdeaReportConvertStatis.AppRegisterConversions },

            {nameof(IdeaReportConvertStatis.AppRegisterCost),IdeaReportConvertStatis.AppRegisterCost },

            {nameof(IdeaReportConvertStatis.AppPayConversions),IdeaReportConvertStatis.AppPayConversions },

            {nameof(IdeaReportConvertStatis.AppPayCost),IdeaReportConvertStatis.AppPayCost },

            {nameof(IdeaReportConvertStatis.AggrPageViews),IdeaReportConvertStatis.AggrPageViews },

            {nameof(IdeaReportConvertStatis.AggrTongJiConversions),IdeaReportConvertStatis.AggrTongJiConversions },

            {nameof(IdeaReportConvertStatis.EffectiveClient),IdeaReportConvertStatis.EffectiveClient },

            {nameof(IdeaReportConvertStatis.EffectiveClientCost),IdeaReportConvertStatis.EffectiveClientCost },

            {nameof(IdeaReportConvertStatis.WeiXinCopyConversions),IdeaReportConvertStatis.WeiXinCopyConversions },

            {nameof(IdeaReportConvertStatis.WeiXinCopyConversionsCost),IdeaReportConvertStatis.WeiXinCopyConversionsCost },

            {nameof(IdeaReportConvertStatis.EcBuy),IdeaReportConvertStatis.EcBuy },

            {nameof(IdeaReportConvertStatis.EcBuyCost),IdeaReportConvertStatis.EcBuyCost },

            {nameof(IdeaReportConvertStatis.EcShoppingCart),IdeaReportConvertStatis.EcShoppingCart },

            {nameof(IdeaReportConvertStatis.EcShoppingCartCost),IdeaReportConvertStatis.EcShoppingCartCost },

            {nameof(IdeaReportConvertStatis.EcFavorite),IdeaReportConvertStatis.EcFavorite },

            {nameof(IdeaReportConvertStatis.EcFavoriteCost),IdeaReportConvertStatis.EcFavoriteCost },

            {nameof(IdeaReportConvertStatis.EcPageArrival),IdeaReportConvertStatis.EcPageArrival },

            {nameof(IdeaReportConvertStatis.EcPageArrivalCost),IdeaReportConvertStatis.EcPageArrivalCost },

            {nameof(IdeaReportConvertStatis.ReserveDownloadConversions),IdeaReportConvertStatis.ReserveDownloadConversions },

            {nameof(IdeaReportConvertStatis.EcPaidSuccess),IdeaReportConvertStatis.EcPaidSuccess },

            {nameof(IdeaReportConvertStatis.EcPaidSuccessCost),IdeaReportConvertStatis.EcPaidSuccessCost },

            {nameof(IdeaReportConvertStatis.PhoneDialUpConversions),IdeaReportConvertStatis.PhoneDialUpConversions },

            {nameof(IdeaReportConvertStatis.PhoneDialUpConversionsCost),IdeaReportConvertStatis.PhoneDialUpConversionsCost },

            {nameof(IdeaReportConvertStatis.Retentions),IdeaReportConvertStatis.Retentions },

            {nameof(IdeaReportConvertStatis.RetentionsCost),IdeaReportConvertStatis.RetentionsCost },

            {nameof(IdeaReportConvertStatis.KeyBehavior),IdeaReportConvertStatis.KeyBehavior },

            {nameof(IdeaReportConvertStatis.KeyBehaviorCost),IdeaReportConvertStatis.KeyBehaviorCost },

            {nameof(IdeaReportConvertStatis.OrderSubmit),IdeaReportConvertStatis.OrderSubmit },

            {nameof(IdeaReportConvertStatis.DeepOrderSubmitCost),IdeaReportConvertStatis.DeepOrderSubmitCost },

            {nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmit),IdeaReportConvertStatis.AggrMiniProgramFormSubmit },

            {nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost),IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost },

            {nameof(IdeaReportConvertStatis.MpOrderSuccess),IdeaReportConvertStatis.MpOrderSuccess },

            {nameof(IdeaReportConvertStatis.MpOrderSuccessCost),IdeaReportConvertStatis.MpOrderSuccessCost },

            {nameof(IdeaReportConvertStatis.MpCallButtonClicks),IdeaReportConvertStatis.MpCallButtonClicks },

            {nameof(IdeaReportConvertStatis.MpCallButtonClicksCost),IdeaReportConvertStatis.MpCallButtonClicksCost },

            {nameof(IdeaReportConvertStatis.MpEffectiveConsults),IdeaReportConvertStatis.MpEffectiveConsults },

            {nameof(IdeaReportConvertStatis.MpEffectiveConsultsCost),IdeaReportConvertStatis.MpEffectiveConsultsCost },

            {nameof(IdeaReportConvertStatis.MpThreeConsults),IdeaReportConvertStatis.MpThreeConsults },

            {nameof(IdeaReportConvertStatis.MpThreeConsultsCost),IdeaReportConvertStatis.MpThreeConsultsCost },

            {nameof(IdeaReportConvertStatis.AdvisoryClueCount),IdeaReportConvertStatis.AdvisoryClueCount },

            {nameof(IdeaReportConvertStatis.AdvisoryClueCountCost),IdeaReportConvertStatis.AdvisoryClueCountCost },

            {nameof(IdeaReportConvertStatis.DeepPageVisitConversions),IdeaReportConvertStatis.DeepPageVisitConversions },

            {nameof(IdeaReportConvertStatis.DeepPageVisitConversionsCost),IdeaReportConvertStatis.DeepPageVisitConversionsCost },

            {nameof(IdeaReportConvertStatis.Conv),IdeaReportConvertStatis.Conv },

            {nameof(IdeaReportConvertStatis.ConvCost),IdeaReportConvertStatis.ConvCost },

            {nameof(IdeaReportConvertStatis.ConvRatio),IdeaReportConvertStatis.ConvRatio },
        };

        /// <summary>
        /// 创意概况显示
        /// </summary>
        public readonly static Dictionary<string, SqlColumn> SummaryBaseStaticColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(IdeaReportConvertStatis.Display),IdeaReportConvertStatis.Display.SUM().As(nameof(IdeaReportConvertStatis.Display)) },

            {nameof(IdeaReportConvertStatis.Click),IdeaReportConvertStatis.Click.SUM().As(nameof(IdeaReportConvertStatis.Click)) },

            {nameof(IdeaReportConvertStatis.Cost),IdeaReportConvertStatis.Cost.SUM().As(nameof(IdeaReportConvertStatis.Cost)) },

            {nameof(IdeaReportConvertStatis.CTR),(IdeaReportConvertStatis.Click.SUM().ToRound()/IdeaReportConvertStatis.Display.SUM()).To().As(nameof(IdeaReportConvertStatis.CTR)) },

            {nameof(IdeaReportConvertStatis.CPC),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.Click.SUM()).To().As(nameof(IdeaReportConvertStatis.CPC)) },

            {nameof(IdeaReportConvertStatis.AggrFormSubmitSuccess),IdeaReportConvertStatis.AggrFormSubmitSuccess.SUM().As(nameof(IdeaReportConvertStatis.AggrFormSubmitSuccess)) },

            {nameof(IdeaReportConvertStatis.AggrOrderSubmitSuccess),IdeaReportConvertStatis.AggrOrderSubmitSuccess.SUM().As(nameof(IdeaReportConvertStatis.AggrOrderSubmitSuccess)) },

            {nameof(IdeaReportConvertStatis.OrderSubmitCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.AggrOrderSubmitSuccess.SUM()).To().As(nameof(IdeaReportConvertStatis.OrderSubmitCost)) },

            {nameof(IdeaReportConvertStatis.AggrEffectiveConsults),IdeaReportConvertStatis.AggrEffectiveConsults.SUM().As(nameof(IdeaReportConvertStatis.AggrEffectiveConsults)) },

            {nameof(IdeaReportConvertStatis.HighqualityConsults),IdeaReportConvertStatis.HighqualityConsults.SUM().As(nameof(IdeaReportConvertStatis.HighqualityConsults)) },

            {nameof(IdeaReportConvertStatis.AggrFormClickSuccess),IdeaReportConvertStatis.AggrFormClickSuccess.SUM().As(nameof(IdeaReportConvertStatis.AggrFormClickSuccess)) },

            {nameof(IdeaReportConvertStatis.AggrReverseClicks),IdeaReportConvertStatis.AggrReverseClicks.SUM().As(nameof(IdeaReportConvertStatis.AggrReverseClicks)) },

            {nameof(IdeaReportConvertStatis.AggrConcultClicks),IdeaReportConvertStatis.AggrConcultClicks.SUM().As(nameof(IdeaReportConvertStatis.AggrConcultClicks)) },

            {nameof(IdeaReportConvertStatis.AggrPhoneClicks),IdeaReportConvertStatis.AggrPhoneClicks.SUM().As(nameof(IdeaReportConvertStatis.AggrPhoneClicks)) },

            {nameof(IdeaReportConvertStatis.ActiveConversions),IdeaReportConvertStatis.ActiveConversions.SUM().As(nameof(IdeaReportConvertStatis.ActiveConversions)) },

            {nameof(IdeaReportConvertStatis.ActiveCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.ActiveConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.ActiveCost)) },

            {nameof(IdeaReportConvertStatis.AppRegisterConversions),IdeaReportConvertStatis.AppRegisterConversions.SUM().As(nameof(IdeaReportConvertStatis.AppRegisterConversions)) },

            {nameof(IdeaReportConvertStatis.AppRegisterCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.AppRegisterConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.AppRegisterCost)) },

            {nameof(IdeaReportConvertStatis.AppPayConversions),IdeaReportConvertStatis.AppPayConversions.SUM().As(nameof(IdeaReportConvertStatis.AppPayConversions)) },

            {nameof(IdeaReportConvertStatis.AppPayCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.AppPayConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.AppPayCost)) },

            {nameof(IdeaReportConvertStatis.AggrPageViews),IdeaReportConvertStatis.AggrPageViews.SUM().As(nameof(IdeaReportConvertStatis.AggrPageViews)) },

            {nameof(IdeaReportConvertStatis.AggrTongJiConversions),IdeaReportConvertStatis.AggrTongJiConversions.SUM().As(nameof(IdeaReportConvertStatis.AggrTongJiConversions)) },

            {nameof(IdeaReportConvertStatis.EffectiveClient),IdeaReportConvertStatis.EffectiveClient.SUM().As(nameof(IdeaReportConvertStatis.EffectiveClient)) },

            {nameof(IdeaReportConvertStatis.EffectiveClientCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EffectiveClient.SUM()).To().As(nameof(IdeaReportConvertStatis.EffectiveClientCost)) },

            {nameof(IdeaReportConvertStatis.WeiXinCopyConversions),IdeaReportConvertStatis.WeiXinCopyConversions.SUM().As(nameof(IdeaReportConvertStatis.WeiXinCopyConversions)) },

            {nameof(IdeaReportConvertStatis.WeiXinCopyConversionsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.WeiXinCopyConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.WeiXinCopyConversionsCost)) },

            {nameof(IdeaReportConvertStatis.EcBuy),IdeaReportConvertStatis.EcBuy.SUM().As(nameof(IdeaReportConvertStatis.EcBuy)) },

            {nameof(IdeaReportConvertStatis.EcBuyCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EcBuy.SUM()).To().As(nameof(IdeaReportConvertStatis.EcBuyCost)) },

            {nameof(IdeaReportConvertStatis.EcShoppingCart),IdeaReportConvertStatis.EcShoppingCart.SUM().As(nameof(IdeaReportConvertStatis.EcShoppingCart)) },

            {nameof(IdeaReportConvertStatis.EcShoppingCartCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EcShoppingCart.SUM()).To().As(nameof(IdeaReportConvertStatis.EcShoppingCartCost)) },

            {nameof(IdeaReportConvertStatis.EcFavorite),IdeaReportConvertStatis.EcFavorite.SUM().As(nameof(IdeaReportConvertStatis.EcFavorite)) },

            {nameof(IdeaReportConvertStatis.EcFavoriteCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EcFavorite.SUM()).To().As(nameof(IdeaReportConvertStatis.EcFavoriteCost)) },

            {nameof(IdeaReportConvertStatis.EcPageArrival),IdeaReportConvertStatis.EcPageArrival.SUM().As(nameof(IdeaReportConvertStatis.EcPageArrival)) },

            {nameof(IdeaReportConvertStatis.EcPageArrivalCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EcPageArrival.SUM()).To().As(nameof(IdeaReportConvertStatis.EcPageArrivalCost)) },

            {nameof(IdeaReportConvertStatis.ReserveDownloadConversions),IdeaReportConvertStatis.ReserveDownloadConversions.SUM().As(nameof(IdeaReportConvertStatis.ReserveDownloadConversions)) },

            {nameof(IdeaReportConvertStatis.EcPaidSuccess),IdeaReportConvertStatis.EcPaidSuccess.SUM().As(nameof(IdeaReportConvertStatis.EcPaidSuccess)) },

            {nameof(IdeaReportConvertStatis.EcPaidSuccessCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.EcPaidSuccess.SUM()).To().As(nameof(IdeaReportConvertStatis.EcPaidSuccessCost)) },

            {nameof(IdeaReportConvertStatis.PhoneDialUpConversions),IdeaReportConvertStatis.PhoneDialUpConversions.SUM().As(nameof(IdeaReportConvertStatis.PhoneDialUpConversions)) },

            {nameof(IdeaReportConvertStatis.PhoneDialUpConversionsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.PhoneDialUpConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.PhoneDialUpConversionsCost)) },

            {nameof(IdeaReportConvertStatis.Retentions),IdeaReportConvertStatis.Retentions.SUM().As(nameof(IdeaReportConvertStatis.Retentions)) },

            {nameof(IdeaReportConvertStatis.RetentionsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.Retentions.SUM()).To().As(nameof(IdeaReportConvertStatis.RetentionsCost)) },

            {nameof(IdeaReportConvertStatis.KeyBehavior),IdeaReportConvertStatis.KeyBehavior.SUM().As(nameof(IdeaReportConvertStatis.KeyBehavior)) },

            {nameof(IdeaReportConvertStatis.KeyBehaviorCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.KeyBehavior.SUM()).To().As(nameof(IdeaReportConvertStatis.KeyBehaviorCost)) },

            {nameof(IdeaReportConvertStatis.OrderSubmit),IdeaReportConvertStatis.OrderSubmit.SUM().As(nameof(IdeaReportConvertStatis.OrderSubmit)) },

            {nameof(IdeaReportConvertStatis.DeepOrderSubmitCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.OrderSubmit.SUM()).To().As(nameof(IdeaReportConvertStatis.DeepOrderSubmitCost)) },

            {nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmit),IdeaReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As(nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmit)) },

            {nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).To().As(nameof(IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost)) },

            {nameof(IdeaReportConvertStatis.MpOrderSuccess),IdeaReportConvertStatis.MpOrderSuccess.SUM().As(nameof(IdeaReportConvertStatis.MpOrderSuccess)) },

            {nameof(IdeaReportConvertStatis.MpOrderSuccessCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.MpOrderSuccess.SUM()).To().As(nameof(IdeaReportConvertStatis.MpOrderSuccessCost)) },

            {nameof(IdeaReportConvertStatis.MpCallButtonClicks),IdeaReportConvertStatis.MpCallButtonClicks.SUM().As(nameof(IdeaReportConvertStatis.MpCallButtonClicks)) },

            {nameof(IdeaReportConvertStatis.MpCallButtonClicksCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.MpCallButtonClicks.SUM()).To().As(nameof(IdeaReportConvertStatis.MpCallButtonClicksCost)) },

            {nameof(IdeaReportConvertStatis.MpEffectiveConsults),IdeaReportConvertStatis.MpEffectiveConsults.SUM().As(nameof(IdeaReportConvertStatis.MpEffectiveConsults)) },

            {nameof(IdeaReportConvertStatis.MpEffectiveConsultsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.MpEffectiveConsults.SUM()).To().As(nameof(IdeaReportConvertStatis.MpEffectiveConsultsCost)) },

            {nameof(IdeaReportConvertStatis.MpThreeConsults),IdeaReportConvertStatis.MpThreeConsults.SUM().As(nameof(IdeaReportConvertStatis.MpThreeConsults)) },

            {nameof(IdeaReportConvertStatis.MpThreeConsultsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.MpThreeConsults.SUM()).To().As(nameof(IdeaReportConvertStatis.MpThreeConsultsCost)) },

            {nameof(IdeaReportConvertStatis.AdvisoryClueCount),IdeaReportConvertStatis.AdvisoryClueCount.SUM().As(nameof(IdeaReportConvertStatis.AdvisoryClueCount)) },

            {nameof(IdeaReportConvertStatis.AdvisoryClueCountCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.AdvisoryClueCount.SUM()).To().As(nameof(IdeaReportConvertStatis.AdvisoryClueCountCost)) },

            {nameof(IdeaReportConvertStatis.DeepPageVisitConversions),IdeaReportConvertStatis.DeepPageVisitConversions.SUM().As(nameof(IdeaReportConvertStatis.DeepPageVisitConversions)) },

            {nameof(IdeaReportConvertStatis.DeepPageVisitConversionsCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.DeepPageVisitConversions.SUM()).To().As(nameof(IdeaReportConvertStatis.DeepPageVisitConversionsCost)) },

            {nameof(IdeaReportConvertStatis.Conv),IdeaReportConvertStatis.Conv.SUM().As(nameof(IdeaReportConvertStatis.Conv)) },

            {nameof(IdeaReportConvertStatis.ConvCost),(IdeaReportConvertStatis.Cost.SUM()/IdeaReportConvertStatis.Conv.SUM()).To().As(nameof(IdeaReportConvertStatis.ConvCost)) },

            {nameof(IdeaReportConvertStatis.ConvRatio),(IdeaReportConvertStatis.Conv.SUM().ToRound()*Column.ToValue((Value)100)/IdeaReportConvertStatis.Click.SUM()).To().As(nameof(IdeaReportConvertStatis.ConvRatio)) },
        };
        #endregion
    }
}
