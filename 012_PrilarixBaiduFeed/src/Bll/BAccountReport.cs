/*
 * Holds four shared lookup tables that pair a column name with the SQL column expression to select
 * for account-level ad reports. Two tables serve daily data from the AccountReport and
 * AccountReportConvert columns, and two serve the AccountReportConvertStatis columns. Within each
 * pair, the Display table selects every column unchanged, one output per row. The Summary table
 * collapses those rows into a totals line by summing counts and recomputing each rate from the
 * summed totals. Every Summary entry is aliased back to its own key, so one name finds the same
 * output column in both tables of a pair. All four are built once, when the class is first used.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.BaiduFeed;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// Only has static members, so callers read the tables directly without creating an instance.
    /// Each field reference is readonly, but the dictionaries stay mutable and are shared by every
    /// caller. Adding or removing an entry at run time changes later reports for everyone. Each
    /// initializer calls Dictionary.Add per entry, so a repeated key throws while the class is
    /// initialized. After that, any access to the class fails with a TypeInitializationException.
    /// Keep keys unique whenever a line is added.
    /// </summary>
    public class BAccountReport
    {
        /// <summary>
        /// Row-level select list for daily account reports: each key maps to the very same column,
        /// so stored values pass through untouched, including rates such as CTR, CPC, CPM and every
        /// cost column. Identity columns come first: platform, account id and name, then Day and
        /// Device. These let each output row stand for one account on one day and device. The last
        /// three entries come from AccountReportConvert while the rest come from Account and
        /// AccountReport. A query built from this list must therefore reach all three sources.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            { Account.PlatId         ,Account.PlatId }

            ,{ Account.AccountId,Account.AccountId }
            ,{ Account.AccountName,Account.AccountName }
 
            , {AccountReport.Day ,AccountReport.Day }
            , {AccountReport.Device   ,AccountReport.Device }
            , {AccountReport.Display,AccountReport.Display }
            , {AccountReport.Click,AccountReport.Click }
            , {AccountReport.Cost,AccountReport.Cost }

            , {AccountReport.CTR,AccountReport.CTR }
            , {AccountReport.CPC,AccountReport.CPC }
            , {AccountReport.CPM,AccountReport.CPM }

            , {AccountReport.AggrFormSubmitSuccess,AccountReport.AggrFormSubmitSuccess }
            , {AccountReport.AggrOrderSubmitSuccess,AccountReport.AggrOrderSubmitSuccess }
            , {AccountReport.OrderSubmitCost,AccountReport.OrderSubmitCost }

            , {AccountReport.AggrEffectiveConsults ,AccountReport.AggrEffectiveConsults }
            , {AccountReport.HighqualityConsults,AccountReport.HighqualityConsults }
            , {AccountReport.AggrFormClickSuccess,AccountReport.AggrFormClickSuccess }
            , {AccountReport.AggrReverseClicks, AccountReport.AggrReverseClicks }
            , {AccountReport.AggrConcultClicks , AccountReport.AggrConcultClicks }
            , {AccountReport.AggrPhoneClicks , AccountReport.AggrPhoneClicks }

            , {AccountReport.ActiveConversions,AccountReport.ActiveConversions}//激活量
            , { AccountReport.ActiveCost,AccountReport.ActiveCost}//激活成本

            , {AccountReport.AppRegisterConversions , AccountReport.AppRegisterConversions}  

            , {AccountReport.AppRegisterCost,AccountReport.AppRegisterCost}
 
            , {AccountReport.AppPayConversions,AccountReport.AppPayConversions}//APP支付订单量
            , {AccountReport.AppPayCost,AccountReport.AppPayCost }//APP支付订单成本



            , {AccountReport.AggrPageViews ,AccountReport.AggrPageViews }

            , {AccountReport.AggrTongJiConversions ,AccountReport.AggrTongJiConversions }


            , {AccountReport.EffectiveClient,AccountReport.EffectiveClient}// 有效到访量
            , {AccountReport.EffectiveClientCost,AccountReport.EffectiveClientCost }// 有效访客成本

            , {AccountReport.WeiXinCopyConversions  , AccountReport.WeiXinCopyConversions }// 微信复制量

            , {AccountReport.WeiXinCopyConversionsCost,AccountReport.WeiXinCopyConversionsCost}//微信复制成本

            , {AccountReport.EcBuy , AccountReport.EcBuy }//加入购物车

            , {AccountReport.EcBuyCost , AccountReport.EcBuyCost}//加入购物车成本

            , {AccountReport.EcShoppingCart , AccountReport.EcShoppingCart }

            , {AccountReport.EcShoppingCartCost,AccountReport.EcShoppingCartCost }

            , {AccountReport.EcFavorite ,AccountReport.EcFavorite}//电商-成功收藏

            , {AccountReport.EcFavoriteCost, AccountReport.EcFavoriteCost }

            , {AccountReport.EcPageArrival , AccountReport.EcPageArrival}//电商-到达目标页

            , {AccountReport.EcPageArrivalCost, AccountReport.EcPageArrivalCost}
 

            , {AccountReport.ReserveDownloadConversions,AccountReport.ReserveDownloadConversions}//应用-应用新增下载量

            , {AccountReport.EcPaidSuccess, AccountReport.EcPaidSuccess}//电商-成功支付

            , {AccountReport.EcPaidSuccessCost,AccountReport.EcPaidSuccessCost}

            , {AccountReport.PhoneDialUpConversions , AccountReport.PhoneDialUpConversions }//电话拨打量

            , {AccountReport.PhoneDialUpConversionsCost,AccountReport.PhoneDialUpConversionsCost }
            , {AccountReport.Retentions ,AccountReport.Retentions}//留资量
            , {AccountReport.RetentionsCost,AccountReport.RetentionsCost }//留资成本
            , {AccountReport.KeyBehavior , AccountReport.KeyBehavior }//关键行为量
            , {AccountReport.KeyBehaviorCost,AccountReport.KeyBehaviorCost}//关键行为成本

            , {AccountReport.OrderSubmit , AccountReport.OrderSubmit }//提交订单

            , {AccountReport.DeepOrderSubmitCost   , AccountReport.DeepOrderSubmitCost }//深度转化目标成本

            //新版小程序表单提交
            , {AccountReport.AggrMiniProgramFormSubmit , AccountReport.AggrMiniProgramFormSubmit }

            , {AccountReport.AggrMiniProgramFormSubmitCost, AccountReport.AggrMiniProgramFormSubmitCost }

            , {AccountReport.MpOrderSuccess  ,AccountReport.MpOrderSuccess}
            , {AccountReport.MpOrderSuccessCost ,AccountReport.MpOrderSuccessCost}

            , {AccountReport.MpCallButtonClicks,AccountReport.MpCallButtonClicks }//小程序-电话拨打按钮量
            , {AccountReport.MpCallButtonClicksCost, AccountReport.MpCallButtonClicksCost}//小程序-电话拨打按钮成本

            , {AccountReport.MpEffectiveConsults ,AccountReport.MpEffectiveConsults}//小程序-有效咨询
            , {AccountReport.MpEffectiveConsultsCost, AccountReport.MpEffectiveConsultsCost }//小程序-有效咨询成本


            , {AccountReport.MpThreeConsults, AccountReport.MpThreeConsults }//小程序-咨询3 IM咨询组件
            , { AccountReport.MpThreeConsultsCost, AccountReport.MpThreeConsultsCost }


            , {AccountReport.AdvisoryClueCount ,AccountReport.AdvisoryClueCount}//获取电话咨询总量(免费电话+推广电话+百度商桥咨询+微信复制量)
            , {AccountReport.AdvisoryClueCountCost  ,AccountReport.AdvisoryClueCountCost} //获取电话咨询总量单个成本(免费电话+推广电话+百度商桥咨询+微信复制量)

            , {AccountReport.DeepPageVisitConversions ,AccountReport.DeepPageVisitConversions }//小程序-深度访问次数

            , {AccountReport.DeepPageVisitConversionsCost  ,AccountReport.DeepPageVisitConversionsCost} //小程序-深度访问次数成本

            , {AccountReportConvert .Conv ,AccountReportConvert.Conv}
 
            , { AccountReportConvert.ConvCost ,AccountReportConvert.ConvCost}
           
            , {AccountReportConvert.ConvRatio ,AccountReportConvert.ConvRatio }
        };

        /// <summary>
        /// Totals line matching DisplayBaseDayColumn. It has no identity, Day, Device or CPM
        /// entries and adds summed Budget and Balance. Counts are summed, and rates are rebuilt as
        /// total cost over a summed count, never by summing stored rates. Example: days with cost
        /// 10 over 10 clicks and cost 90 over 30 clicks give CPC 100 / 40 = 2.5. Summing the stored
        /// CPCs 1 and 3 would wrongly give 4. ConvCost and ConvRatio divide by AccountReport cost
        /// and clicks. ConvRatio multiplies by 100: 5 conversions over 200 clicks give 2.5. Each
        /// expression is aliased to its key.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> SummaryBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            {Account.Budget , Account.Budget.SUM ().As (Account.Budget)}
            , {Account.Balance, Account.Balance.SUM ().As (Account.Balance)}//账户余额 
            
            , {AccountReport.Display, AccountReport.Display.SUM().As  (AccountReport .Display)}
            , {AccountReport.Cost   ,AccountReport.Cost.SUM ().As  (AccountReport .Cost)}
            , {AccountReport.Click ,AccountReport.Click.SUM ().As  (AccountReport .Click)}
            , {AccountReport.CTR    ,Column.To(Column.ToRound(AccountReport.Click.SUM ()) / AccountReport.Display.SUM()).As  (AccountReport .CTR)}
            , {AccountReport.CPC    ,Column.To(AccountReport.Cost.SUM()  / AccountReport.Click.SUM()).As  (AccountReport .CPC)}


            , {AccountReport.AggrFormSubmitSuccess,AccountReport.AggrFormSubmitSuccess.SUM().As  (AccountReport .AggrFormSubmitSuccess) } ,


            { AccountReport.AggrOrderSubmitSuccess,AccountReport.AggrOrderSubmitSuccess.SUM().As(AccountReport .AggrOrderSubmitSuccess)},//订单成交量
            
            { AccountReport.OrderSubmitCost,Column.To(AccountReport.Cost.SUM()  / AccountReport.AggrOrderSubmitSuccess.SUM()).As(AccountReport .OrderSubmitCost)},//订单成本


            { AccountReport.AggrEffectiveConsults ,AccountReport.AggrEffectiveConsults .SUM().As(AccountReport .AggrEffectiveConsults)}

            , {AccountReport.HighqualityConsults,AccountReport.HighqualityConsults.SUM().As(AccountReport .HighqualityConsults) }

            , {AccountReport.AggrFormClickSuccess,AccountReport.AggrFormClickSuccess .SUM().As  (AccountReport .AggrFormClickSuccess)}//详情页表单预约量
            
            , {AccountReport.AggrReverseClicks       ,AccountReport.AggrReverseClicks .SUM().As  (AccountReport .AggrReverseClicks)}//反查电话量
            
            , {AccountReport.AggrConcultClicks ,AccountReport.AggrConcultClicks .SUM().As  (AccountReport .AggrConcultClicks)}//咨询量
            
            , {AccountReport.AggrPhoneClicks  ,AccountReport.AggrPhoneClicks  .SUM().As  (AccountReport .AggrPhoneClicks)} ,


            {AccountReport.ActiveConversions     ,AccountReport.ActiveConversions.SUM().As  (AccountReport .ActiveConversions)  },//激活量
            { AccountReport.ActiveCost,Column.To(AccountReport.Cost.SUM() / AccountReport.ActiveConversions.SUM()).As(AccountReport.ActiveCost)},//激活成本

            {AccountReport.AppRegisterConversions  ,AccountReport.AppRegisterConversions.SUM().As  (AccountReport .AppRegisterConversions)}//APP注册量

            , { AccountReport.AppRegisterCost,Column.To(AccountReport.Cost.SUM() / AccountReport.AppRegisterConversions.SUM()).As(AccountReport.AppRegisterCost)},//APP注册成本


            { AccountReport.AppPayConversions  ,AccountReport.AppPayConversions.SUM().As  (AccountReport .AppPayConversions)},//APP支付订单量
            
            { AccountReport.AppPayCost,Column.To(AccountReport.Cost.SUM() / AccountReport.AppPayConversions.SUM()).As(AccountReport.AppPayCost)},//APP支付订单成本


            {AccountReport.AggrPageViews       ,AccountReport.AggrPageViews.SUM().As  (AccountReport .AggrPageViews)}// 访客-浏览次数


            , {AccountReport.AggrTongJiConversions,AccountReport.AggrTongJiConversions.SUM().As  (AccountReport .AggrTongJiConversions)},//官网-百度统计量

            
            {AccountReport.EffectiveClient  ,AccountReport.EffectiveClient.SUM().As  (AccountReport .EffectiveClient)}// 有效到访量


            , {AccountReport.EffectiveClientCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EffectiveClient.SUM()).As(AccountReport.EffectiveClientCost)},// 有效访客成本

            {AccountReport.WeiXinCopyConversions   ,AccountReport.WeiXinCopyConversions.SUM().As  (AccountReport .WeiXinCopyConversions)}// 微信复制量


            , { AccountReport.WeiXinCopyConversionsCost,Column.To(AccountReport.Cost.SUM() / AccountReport.WeiXinCopyConversions.SUM()).As(AccountReport.WeiXinCopyConversionsCost)},//微信复制成本

        { AccountReport.EcBuy, AccountReport.EcBuy.SUM().As  (AccountReport .EcBuy)  },//加入购物车

            { AccountReport.EcBuyCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EcBuy.SUM()).As(AccountReport.EcBuyCost)},//加入购物车成本

            { AccountReport.EcShoppingCart ,AccountReport.EcShoppingCart   .SUM().As   (AccountReport .EcShoppingCart)},


            { AccountReport.EcShoppingCartCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EcShoppingCart.SUM()).As(AccountReport.EcShoppingCartCost)},



            {AccountReport.EcFavorite ,AccountReport.EcFavorite.SUM().As  (AccountReport .EcFavorite)  },//电商-成功收藏

            { AccountReport.EcFavoriteCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EcFavorite.SUM()).As(AccountReport.EcFavoriteCost)},//电商-成功收藏成本


            {AccountReport.EcPageArrival ,AccountReport.EcPageArrival.SUM().As  (AccountReport .EcPageArrival)  },//电商-到达目标页


            { AccountReport.EcPageArrivalCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EcPageArrival.SUM()).As(AccountReport.EcPageArrivalCost)},//电商-到达目标页成本



            {AccountReport.ReserveDownloadConversions        ,AccountReport.ReserveDownloadConversions.SUM().As  (AccountReport .ReserveDownloadConversions)}//应用-应用新增下载量


            ,{AccountReport.EcPaidSuccess,AccountReport.EcPaidSuccess.SUM().As  (AccountReport .EcPaidSuccess)  },//电商-成功支付 

                     { AccountReport.EcPaidSuccessCost,Column.To(AccountReport.Cost.SUM() / AccountReport.EcPaidSuccess.SUM()).As(AccountReport.EcPaidSuccessCost)},//电商-成功支付成本


            { AccountReport.PhoneDialUpConversions,AccountReport.PhoneDialUpConversions.SUM().As  (AccountReport .PhoneDialUpConversions)} ,//电话拨打量

                      { AccountReport.PhoneDialUpConversionsCost,Column.To(AccountReport.Cost.SUM() / AccountReport.PhoneDialUpConversions.SUM()).As(AccountReport.PhoneDialUpConversionsCost)}//电话拨打成本

           ,{AccountReport.Retentions ,AccountReport.Retentions.SUM().As  (AccountReport .Retentions)}//留资量

            , {AccountReport.RetentionsCost,Column.To(AccountReport.Cost.SUM() / AccountReport.Retentions.SUM()).As(AccountReport.RetentionsCost)}//留资成本

            ,{ AccountReport.KeyBehavior,AccountReport.KeyBehavior.SUM().As  (AccountReport .KeyBehavior)}//关键行为量

            , { AccountReport.KeyBehaviorCost,Column.To(AccountReport.Cost.SUM() / AccountReport.KeyBehavior.SUM()).As(AccountReport.KeyBehaviorCost)}//关键行为成本
 
            , { AccountReport.OrderSubmit, AccountReport.OrderSubmit.SUM().As  (AccountReport .OrderSubmit) },// 提交订单

            {AccountReport.DeepOrderSubmitCost ,Column.To(AccountReport.Cost.SUM() / AccountReport.OrderSubmit.SUM()).As(AccountReport.DeepOrderSubmitCost)},

            //新版小程序表单提交
            {AccountReport.AggrMiniProgramFormSubmit, AccountReport.AggrMiniProgramFormSubmit.SUM().As  (AccountReport .AggrMiniProgramFormSubmit)},

            { AccountReport.AggrMiniProgramFormSubmitCost,Column.To(AccountReport.Cost.SUM() / AccountReport.AggrMiniProgramFormSubmit.SUM()).As(AccountReport.AggrMiniProgramFormSubmitCost)}


            ,{  AccountReport.MpOrderSuccess,AccountReport.MpOrderSuccess.SUM().As  (AccountReport .MpOrderSuccess ) },
            {  AccountReport.MpOrderSuccessCost,Column.To (AccountReport.Cost.SUM() / AccountReport.MpOrderSuccess.SUM()).As (AccountReport.MpOrderSuccessCost) },

            {AccountReport.MpCallButtonClicks ,AccountReport.MpCallButtonClicks.SUM().As  (AccountReport .MpCallButtonClicks)}//小程序-电话拨打按钮量
            , {AccountReport.MpCallButtonClicksCost,Column.To (AccountReport.Cost.SUM() / AccountReport.MpCallButtonClicks.SUM()).As (AccountReport.MpCallButtonClicksCost)},//小程序-电话拨打按钮成本

            {AccountReport.MpEffectiveConsults ,AccountReport.MpEffectiveConsults.SUM().As  (AccountReport .MpEffectiveConsults)},//小程序-有效咨询
            {AccountReport.MpEffectiveConsultsCost,Column.To (AccountReport.Cost.SUM()  / AccountReport.MpEffectiveConsults.SUM()).As (AccountReport.MpEffectiveConsultsCost)},//小程序-有效咨询成本


            {AccountReport.MpThreeConsults,AccountReport.MpThreeConsults.SUM().As  (AccountReport .MpThreeConsults)},
            {AccountReport.MpThreeConsultsCost,Column.To(AccountReport.Cost.SUM()  / AccountReport.MpThreeConsults.SUM()).As (AccountReport.MpThreeConsultsCost)},

            {AccountReport.AdvisoryClueCount,AccountReport.AdvisoryClueCount.SUM().As  (AccountReport .AdvisoryClueCount)},//电话咨询总量(免费电话+推广电话+百度商桥咨询+微信复制量)
            {AccountReport.AdvisoryClueCountCost ,Column.To(AccountReport.Cost.SUM() / AccountReport.AdvisoryClueCount.SUM()).As (AccountReport.AdvisoryClueCountCost)},//电话咨询总量单个成本(免费电话+推广电话+百度商桥咨询+微信复制量)

            {AccountReport.DeepPageVisitConversions,AccountReport.DeepPageVisitConversions.SUM().As  (AccountReport .DeepPageVisitConversions )},//小程序-深度访问次数
            {AccountReport.DeepPageVisitConversionsCost,Column.To (AccountReport.Cost.SUM() / AccountReport.DeepPageVisitConversions.SUM()).As (AccountReport.DeepPageVisitConversionsCost)},//小程序-深度访问次数成本

            {AccountReportConvert.Conv        ,AccountReportConvert.Conv.SUM().As (AccountReportConvert.Conv) },
            { AccountReportConvert.ConvCost ,Column.To (AccountReport.Cost.SUM() / AccountReportConvert.Conv.SUM()).As (AccountReportConvert.ConvCost)},
            {AccountReportConvert.ConvRatio ,Column.To (Column.ToRound(AccountReportConvert.Conv.SUM()) * Column.ToValue((Value)100) / AccountReport.Click.SUM()).As (AccountReportConvert.ConvRatio)}
        };

        /// <summary>
        /// Row-level select list for the AccountReportConvertStatis source. It mirrors
        /// DisplayBaseDayColumn but has no Day or Device entries. Every metric, including the
        /// conversion totals and rates, comes from that one source, alongside platform, account id
        /// and name from Account. Each key maps to itself, so stored rate and cost values are shown
        /// exactly as held rather than recalculated. When a metric is added to the daily tables, a
        /// matching entry belongs here and in SummaryBaseStaticColumn if both report kinds should
        /// show it.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
            { Account.PlatId         ,Account.PlatId }
            ,{  Account.AccountId,Account.AccountId }    
            ,{Account.AccountName,Account.AccountName  }   
            ,{ AccountReportConvertStatis.Display     ,AccountReportConvertStatis.Display }   
            , {AccountReportConvertStatis.Click         ,AccountReportConvertStatis.Click }    
            , {AccountReportConvertStatis.Cost           ,AccountReportConvertStatis.Cost }      
            , {AccountReportConvertStatis.CTR            ,AccountReportConvertStatis.CTR }    
            , {AccountReportConvertStatis.CPC            ,AccountReportConvertStatis.CPC}  
            , {AccountReportConvertStatis.CPM            ,AccountReportConvertStatis.CPM }

            , {AccountReportConvertStatis.AggrFormSubmitSuccess, AccountReportConvertStatis.AggrFormSubmitSuccess }

            , {AccountReportConvertStatis.AggrOrderSubmitSuccess, AccountReportConvertStatis.AggrOrderSubmitSuccess }
            , {AccountReportConvertStatis.OrderSubmitCost     ,AccountReportConvertStatis.OrderSubmitCost }

            , {AccountReportConvertStatis.AggrEffectiveConsults, AccountReportConvertStatis.AggrEffectiveConsults }
            , {AccountReportConvertStatis.HighqualityConsults,AccountReportConvertStatis.HighqualityConsults }

            , {AccountReportConvertStatis.AggrFormClickSuccess, AccountReportConvertStatis.AggrFormClickSuccess }
            , {AccountReportConvertStatis.AggrReverseClicks, AccountReportConvertStatis.AggrReverseClicks}
            , {AccountReportConvertStatis.AggrConcultClicks, AccountReportConvertStatis.AggrConcultClicks }
            , {AccountReportConvertStatis.AggrPhoneClicks, AccountReportConvertStatis.AggrPhoneClicks  }

            , {AccountReportConvertStatis.ActiveConversions, AccountReportConvertStatis.ActiveConversions }//激活量
            , {AccountReportConvertStatis.ActiveCost, AccountReportConvertStatis.ActiveCost}//激活成本

            , { AccountReportConvertStatis.AppRegisterConversions, AccountReportConvertStatis.AppRegisterConversions}

            , {AccountReportConvertStatis.AppRegisterCost, AccountReportConvertStatis.AppRegisterCost}
           
            ,{ AccountReportConvertStatis.AppPayConversions, AccountReportConvertStatis.AppPayConversions}//APP支付订单量

            , {AccountReportConvertStatis.AppPayCost,AccountReportConvertStatis.AppPayCost }//APP支付订单成本

            , {AccountReportConvertStatis.AggrPageViews , AccountReportConvertStatis.AggrPageViews }

            , {AccountReportConvertStatis.AggrTongJiConversions , AccountReportConvertStatis.AggrTongJiConversions }


            , {AccountReportConvertStatis.EffectiveClient, AccountReportConvertStatis.EffectiveClient}// 有效到访量
            , {AccountReportConvertStatis.EffectiveClientCost,AccountReportConvertStatis.EffectiveClientCost } // 有效访客成本


            , { AccountReportConvertStatis.WeiXinCopyConversions , AccountReportConvertStatis.WeiXinCopyConversions } // 微信复制量

            , { AccountReportConvertStatis.WeiXinCopyConversionsCost, AccountReportConvertStatis.WeiXinCopyConversionsCost}//微信复制成本


            , {AccountReportConvertStatis.EcBuy , AccountReportConvertStatis.EcBuy }//加入购物车

            , { AccountReportConvertStatis.EcBuyCost , AccountReportConvertStatis.EcBuyCost}//加入购物车成本

            , { AccountReportConvertStatis.EcShoppingCart , AccountReportConvertStatis.EcShoppingCart }

            , { AccountReportConvertStatis.EcShoppingCartCost, AccountReportConvertStatis.EcShoppingCartCost }

            , { AccountReportConvertStatis.EcFavorite ,AccountReportConvertStatis.EcFavorite}//电商-成功收藏

            , {AccountReportConvertStatis.EcFavoriteCost, AccountReportConvertStatis.EcFavoriteCost }

            , { AccountReportConvertStatis.EcPageArrival , AccountReportConvertStatis.EcPageArrival}//电商-到达目标页

            , {AccountReportConvertStatis.EcPageArrivalCost, AccountReportConvertStatis.EcPageArrivalCost}


            , { AccountReportConvertStatis.ReserveDownloadConversions,AccountReportConvertStatis.ReserveDownloadConversions}//应用-应用新增下载量

            , { AccountReportConvertStatis.EcPaidSuccess, AccountReportConvertStatis.EcPaidSuccess}//电商-成功支付

            , {AccountReportConvertStatis.EcPaidSuccessCost, AccountReportConvertStatis.EcPaidSuccessCost}


              , {AccountReportConvertStatis.PhoneDialUpConversions , AccountReportConvertStatis.PhoneDialUpConversions }//电话拨打量

              , {AccountReportConvertStatis.PhoneDialUpConversionsCost,AccountReportConvertStatis.PhoneDialUpConversionsCost }
              , {AccountReportConvertStatis.Retentions ,AccountReportConvertStatis.Retentions}//留资量
              , {AccountReportConvertStatis.RetentionsCost, AccountReportConvertStatis.RetentionsCost}//留资成本
              , {AccountReportConvertStatis.KeyBehavior, AccountReportConvertStatis.KeyBehavior}//关键行为量
              , {AccountReportConvertStatis.KeyBehaviorCost,AccountReportConvertStatis.KeyBehaviorCost}//关键行为成本

              , { AccountReportConvertStatis.OrderSubmit, AccountReportConvertStatis.OrderSubmit }//提交订单

              , { AccountReportConvertStatis.DeepOrderSubmitCost, AccountReportConvertStatis.DeepOrderSubmitCost}//深度转化目标成本

            //新版小程序表单提交
              , { AccountReportConvertStatis.AggrMiniProgramFormSubmit , AccountReportConvertStatis.AggrMiniProgramFormSubmit }//小程序表单提交

              , {AccountReportConvertStatis.AggrMiniProgramFormSubmitCost, AccountReportConvertStatis.AggrMiniProgramFormSubmitCost}//小程序表单提交成本



              , {AccountReportConvertStatis.MpOrderSuccess ,AccountReportConvertStatis.MpOrderSuccess}
              , {AccountReportConvertStatis.MpOrderSuccessCost ,AccountReportConvertStatis.MpOrderSuccessCost}

              , { AccountReportConvertStatis.MpCallButtonClicks, AccountReportConvertStatis.MpCallButtonClicks }//小程序-电话拨打按钮量

              , {AccountReportConvertStatis.MpCallButtonClicksCost, AccountReportConvertStatis.MpCallButtonClicksCost}//小程序-电话拨打按钮成本
              , { AccountReportConvertStatis.MpEffectiveConsults,AccountReportConvertStatis.MpEffectiveConsults }//小程序-有效咨询
              , { AccountReportConvertStatis.MpEffectiveConsultsCost, AccountReportConvertStatis.MpEffectiveConsultsCost}//小程序-有效咨询成本


              , { AccountReportConvertStatis.MpThreeConsults, AccountReportConvertStatis.MpThreeConsults }//小程序-咨询3 IM咨询组件
              , { AccountReportConvertStatis.MpThreeConsultsCost ,AccountReportConvertStatis.MpThreeConsultsCost }


              , { AccountReportConvertStatis.AdvisoryClueCount ,AccountReportConvertStatis.AdvisoryClueCount}//获取电话咨询总量(免费电话+推广电话+百度商桥咨询+微信复制量)
              , {AccountReportConvertStatis.AdvisoryClueCountCost, AccountReportConvertStatis.AdvisoryClueCountCost} //获取电话咨询总量单个成本(免费电话+推广电话+百度商桥咨询+微信复制量)

              , { AccountReportConvertStatis.DeepPageVisitConversions ,AccountReportConvertStatis.DeepPageVisitConversions }//小程序-深度访问次数

              , { AccountReportConvertStatis.DeepPageVisitConversionsCost, AccountReportConvertStatis.DeepPageVisitConversionsCost} //小程序-深度访问次数成本
              , { AccountReportConvertStatis.Conv,AccountReportConvertStatis.Conv}
              , { AccountReportConvertStatis.ConvCost,AccountReportConvertStatis.ConvCost}
              , {AccountReportConvertStatis.ConvRatio ,AccountReportConvertStatis.ConvRatio }
        };

        /// <summary>
        /// Totals line matching DisplayBaseStaticColumn: Budget and Balance are summed from
        /// Account, and every other expression uses AccountReportConvertStatis only. Counts are
        /// summed and rates are rebuilt from totals. For example, CTR wraps the summed clicks in
        /// Column.ToRound before dividing by summed displays. ConvRatio is summed Conv times 100
        /// over summed clicks, so 5 conversions over 200 clicks give 2.5. Each cost column divides
        /// summed Cost by its summed count, and a DeepOrderSubmitCost entry divides by summed
        /// OrderSubmit. CPM has no entry here, unlike in the Display table. Each alias repeats its
        /// key, so totals line up with the detail columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> SummaryBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
              { Account.Budget            ,Account.Budget.SUM().As(Account.Budget) }
            , {Account.Balance           ,Account.Balance.SUM().As(Account.Balance) }//账户余额 
            , {AccountReportConvertStatis.Cost   ,AccountReportConvertStatis.Cost.SUM().As(AccountReportConvertStatis.Cost) }
            , {AccountReportConvertStatis.CTR     ,Column.To(Column.ToRound(AccountReportConvertStatis.Click.SUM())/AccountReportConvertStatis.Display.SUM()).As(AccountReportConvertStatis.CTR) }
            , {AccountReportConvertStatis.CPC    ,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.Click.SUM()).As(AccountReportConvertStatis.CPC) }
            , {AccountReportConvertStatis.Display  ,AccountReportConvertStatis.Display.SUM().As(AccountReportConvertStatis.Display) }
            , {AccountReportConvertStatis.Click     ,AccountReportConvertStatis.Click.SUM().As(AccountReportConvertStatis.Click) }

            , { AccountReportConvertStatis.AggrFormSubmitSuccess,AccountReportConvertStatis.AggrFormSubmitSuccess.SUM().As(AccountReportConvertStatis.AggrFormSubmitSuccess) },

            { AccountReportConvertStatis.AggrOrderSubmitSuccess, AccountReportConvertStatis.AggrOrderSubmitSuccess.SUM().As(AccountReportConvertStatis.AggrOrderSubmitSuccess) },//订单成交量

            { AccountReportConvertStatis.OrderSubmitCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.AggrOrderSubmitSuccess.SUM()).As(AccountReportConvertStatis.OrderSubmitCost)},//订单成本

            { AccountReportConvertStatis.AggrEffectiveConsults , AccountReportConvertStatis.AggrEffectiveConsults.SUM().As(AccountReportConvertStatis.AggrEffectiveConsults) }

            , {AccountReportConvertStatis.HighqualityConsults ,AccountReportConvertStatis.HighqualityConsults.SUM().As(AccountReportConvertStatis.HighqualityConsults) }

            , {AccountReportConvertStatis.AggrFormClickSuccess, AccountReportConvertStatis.AggrFormClickSuccess.SUM().As(AccountReportConvertStatis.AggrFormClickSuccess) }//详情页表单预约量
            , { AccountReportConvertStatis.AggrReverseClicks,AccountReportConvertStatis.AggrReverseClicks.SUM().As(AccountReportConvertStatis.AggrReverseClicks) }//反查电话量
            , { AccountReportConvertStatis.AggrConcultClicks, AccountReportConvertStatis.AggrConcultClicks.SUM().As(AccountReportConvertStatis.AggrConcultClicks) }//咨询量
            , {AccountReportConvertStatis.AggrPhoneClicks, AccountReportConvertStatis.AggrPhoneClicks.SUM().As(AccountReportConvertStatis.AggrPhoneClicks) }

            , {AccountReportConvertStatis.ActiveConversions, AccountReportConvertStatis.ActiveConversions.SUM().As(AccountReportConvertStatis.ActiveConversions) },//激活量
            { AccountReportConvertStatis.ActiveCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.ActiveConversions.SUM()).As(AccountReportConvertStatis.ActiveCost)},//激活成本

            { AccountReportConvertStatis.AppRegisterConversions,AccountReportConvertStatis.AppRegisterConversions.SUM().As(AccountReportConvertStatis.AppRegisterConversions)}//APP注册量

            , {AccountReportConvertStatis.AppRegisterCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.AppRegisterConversions.SUM()).As(AccountReportConvertStatis.AppRegisterCost)},//APP注册成本
         
            {AccountReportConvertStatis.AppPayConversions ,AccountReportConvertStatis.AppPayConversions.SUM().As(AccountReportConvertStatis.AppPayConversions) }//APP支付订单量
            ,{AccountReportConvertStatis.AppPayCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.AppPayConversions.SUM()).As(AccountReportConvertStatis.AppPayCost)}//APP支付订单成本


            , {AccountReportConvertStatis.AggrPageViews ,AccountReportConvertStatis.AggrPageViews.SUM().As(AccountReportConvertStatis.AggrPageViews)}// 访客-浏览次数


             , {AccountReportConvertStatis.AggrTongJiConversions,AccountReportConvertStatis.AggrTongJiConversions.SUM().As(AccountReportConvertStatis.AggrTongJiConversions)}//官网-百度统计量


            , {AccountReportConvertStatis.EffectiveClient ,AccountReportConvertStatis.EffectiveClient.SUM().As(AccountReportConvertStatis.EffectiveClient)}// 有效到访量
            , { AccountReportConvertStatis.EffectiveClientCost ,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EffectiveClient.SUM()).As(AccountReportConvertStatis.EffectiveClientCost) }// 有效访客成本

             , { AccountReportConvertStatis.WeiXinCopyConversions,AccountReportConvertStatis.WeiXinCopyConversions.SUM().As(AccountReportConvertStatis.WeiXinCopyConversions)}// 微信复制量

            , { AccountReportConvertStatis.WeiXinCopyConversionsCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.WeiXinCopyConversions.SUM()).As(AccountReportConvertStatis.WeiXinCopyConversionsCost)
             },//微信复制成本

        { AccountReportConvertStatis.EcBuy,AccountReportConvertStatis.EcBuy.SUM().As(AccountReportConvertStatis.EcBuy)  },//加入购物车

            { AccountReportConvertStatis.EcBuyCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EcBuy.SUM()).As(AccountReportConvertStatis.EcBuyCost)},//加入购物车成本


            { AccountReportConvertStatis.EcShoppingCart,AccountReportConvertStatis.EcShoppingCart   .SUM().As  (AccountReportConvertStatis.EcShoppingCart)},


            {AccountReportConvertStatis.EcShoppingCartCost ,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EcShoppingCart.SUM()).As(AccountReportConvertStatis.EcShoppingCartCost)},



             {AccountReportConvertStatis.EcFavorite,AccountReportConvertStatis.EcFavorite.SUM().As(AccountReportConvertStatis.EcFavorite)  },//电商-成功收藏

            { AccountReportConvertStatis.EcFavoriteCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EcFavorite.SUM()).As(AccountReportConvertStatis.EcFavoriteCost)},//电商-成功收藏成本


            {AccountReportConvertStatis.EcPageArrival,AccountReportConvertStatis.EcPageArrival.SUM().As(AccountReportConvertStatis.EcPageArrival)  },//电商-到达目标页


            {AccountReportConvertStatis.EcPageArrivalCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EcPageArrival.SUM()).As(AccountReportConvertStatis.EcPageArrivalCost)},//电商-到达目标页成本



            {AccountReportConvertStatis.ReserveDownloadConversions ,AccountReportConvertStatis.ReserveDownloadConversions.SUM().As(AccountReportConvertStatis.ReserveDownloadConversions)}//应用-应用新增下载量


             , {AccountReportConvertStatis.EcPaidSuccess,AccountReportConvertStatis.EcPaidSuccess.SUM().As(AccountReportConvertStatis.EcPaidSuccess)  },//电商-成功支付 

                     {AccountReportConvertStatis.EcPaidSuccessCost ,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.EcPaidSuccess.SUM()).As(AccountReportConvertStatis.EcPaidSuccessCost)},//电商-成功支付成本


            {AccountReportConvertStatis.PhoneDialUpConversions,AccountReportConvertStatis.PhoneDialUpConversions.SUM().As(AccountReportConvertStatis.PhoneDialUpConversions)} ,//电话拨打量

                      {AccountReportConvertStatis.PhoneDialUpConversionsCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.PhoneDialUpConversions.SUM()).As(AccountReportConvertStatis.PhoneDialUpConversionsCost)}//电话拨打成本

           ,{AccountReportConvertStatis.Retentions,AccountReportConvertStatis.Retentions.SUM().As(AccountReportConvertStatis.Retentions)}//留资量

            , { AccountReportConvertStatis.RetentionsCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.Retentions.SUM()).As(AccountReportConvertStatis.RetentionsCost)}//留资成本

            ,{ AccountReportConvertStatis.KeyBehavior,AccountReportConvertStatis.KeyBehavior.SUM().As(AccountReportConvertStatis.KeyBehavior)}//关键行为量

            , {AccountReportConvertStatis.KeyBehaviorCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.KeyBehavior.SUM()).As(AccountReportConvertStatis.KeyBehaviorCost)}//关键行为成本

            , { AccountReportConvertStatis.OrderSubmit,AccountReportConvertStatis.OrderSubmit.SUM().As(AccountReportConvertStatis.OrderSubmit)}// 提交订单
            ,{AccountReportConvertStatis.DeepOrderSubmitCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.OrderSubmit.SUM()).As(AccountReportConvertStatis.DeepOrderSubmitCost)}//深度转化目标成本
            //新版小程序表单提交
            , {AccountReportConvertStatis.AggrMiniProgramFormSubmit ,AccountReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As(AccountReportConvertStatis.AggrMiniProgramFormSubmit)}

            , {AccountReportConvertStatis.AggrMiniProgramFormSubmitCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).As(AccountReportConvertStatis.AggrMiniProgramFormSubmitCost)}//小程序表单提交成本


            , {  AccountReportConvertStatis.MpOrderSuccess,AccountReportConvertStatis.MpOrderSuccess.SUM().As  (AccountReportConvertStatis .MpOrderSuccess ) },
            {  AccountReportConvertStatis.MpOrderSuccessCost,Column.To (AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.MpOrderSuccess.SUM()).As (AccountReportConvertStatis.MpOrderSuccessCost) }



            , {AccountReportConvertStatis.MpCallButtonClicks,AccountReportConvertStatis.MpCallButtonClicks.SUM().As(AccountReportConvertStatis.MpCallButtonClicks)}//小程序-电话拨打按钮量
            , {AccountReportConvertStatis.MpCallButtonClicksCost,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.MpCallButtonClicks.SUM()).As(AccountReportConvertStatis.MpCallButtonClicksCost)},//小程序-电话拨打按钮成本

            {AccountReportConvertStatis.MpEffectiveConsults ,AccountReportConvertStatis.MpEffectiveConsults.SUM().As(AccountReportConvertStatis.MpEffectiveConsults) },//小程序-有效咨询
            {AccountReportConvertStatis.MpEffectiveConsultsCost,Column.To(AccountReportConvertStatis.Cost.SUM()  / AccountReportConvertStatis.MpEffectiveConsults.SUM()).As(AccountReportConvertStatis.MpEffectiveConsultsCost)},//小程序-有效咨询成本


            {AccountReportConvertStatis.MpThreeConsults,AccountReportConvertStatis.MpThreeConsults.SUM().As(AccountReportConvertStatis.MpThreeConsults) },
            {AccountReportConvertStatis.MpThreeConsultsCost,Column.To(AccountReportConvertStatis.Cost.SUM()  / AccountReportConvertStatis.MpThreeConsults.SUM()).As(AccountReportConvertStatis.MpThreeConsultsCost) },

            {AccountReportConvertStatis.AdvisoryClueCount,AccountReportConvertStatis.AdvisoryClueCount.SUM().As(AccountReportConvertStatis.AdvisoryClueCount)},//电话咨询总量(免费电话+推广电话+百度商桥咨询+微信复制量)
            {AccountReportConvertStatis.AdvisoryClueCountCost ,Column.To(AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.AdvisoryClueCount.SUM()).As(AccountReportConvertStatis.AdvisoryClueCountCost)},//电话咨询总量单个成本(免费电话+推广电话+百度商桥咨询+微信复制量)

            {AccountReportConvertStatis.DeepPageVisitConversions,AccountReportConvertStatis.DeepPageVisitConversions.SUM().As(AccountReportConvertStatis.DeepPageVisitConversions )},//小程序-深度访问次数
            {AccountReportConvertStatis.DeepPageVisitConversionsCost,Column.To (AccountReportConvertStatis.Cost.SUM() / AccountReportConvertStatis.DeepPageVisitConversions.SUM()).As (AccountReportConvertStatis.DeepPageVisitConversionsCost)},//小程序-深度访问次数成本
            {AccountReportConvertStatis.Conv        ,AccountReportConvertStatis.Conv.SUM().As(AccountReportConvertStatis.Conv) },//总转化量
            {AccountReportConvertStatis.ConvCost ,Column.To(AccountReportConvertStatis.Cost.SUM()/ AccountReportConvertStatis.Conv.SUM()).As(AccountReportConvertStatis.ConvCost)},
            {AccountReportConvertStatis.ConvRatio ,Column.To(Column.ToRound(AccountReportConvertStatis.Conv.SUM()) * Column.ToValue((Value)100) / AccountReportConvertStatis.Click.SUM()).As(AccountReportConvertStatis.ConvRatio)} //总有效转化转化率
        };
    }
}
