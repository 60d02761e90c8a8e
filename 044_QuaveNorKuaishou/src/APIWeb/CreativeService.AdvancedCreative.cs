using log4net;
using System;

namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        /// <summary>
        /// 组合计划定制化转化(可能含互动)
        /// </summary>
        public partial class advancedProgrammedCreative
        {
            /// <summary>
            /// 转化数(计划)
            /// </summary>
            public Int64 conversion { get; set; }
            /// <summary>
            /// 总消耗
            /// </summary>
            public Int64 totalCharge { get; set; }
            /// <summary>
            /// 有效展示
            /// </summary>
            public Int64 impression { get; set; }
            /// <summary>
            /// 有效点击
            /// </summary>
            public Int64 click { get; set; }

            /// <summary>
            /// 点击广告商品
            /// </summary>
            public Int64 photoClick { get; set; }

            /// <summary>
            /// 点击非广告商品链接
            /// </summary>
            public Int64 actionbarClick { get; set; }

            /// <summary>
            /// 有效播放数
            /// </summary>
            public Int64 playedThreeSeconds { get; set; }

            /// <summary>
            /// 播放5秒
            /// </summary>
            public Int64 playedFiveSeconds { get; set; }

            /// <summary>
            /// 点赞
            /// </summary>
            public Int64 likes { get; set; }

            /// <summary>
            /// 不喜欢
            /// </summary>
            public decimal negative { get; set; }

            /// <summary>
            /// 播放完成
            /// </summary>
            public Int64 playedEnd { get; set; }

            /// <summary>
            /// 取消赞
            /// </summary>
            public Int64 cancelLike { get; set; }

            /// <summary>
            /// 评论
            /// </summary>
            public Int64 comment { get; set; }

            /// <summary>
            /// 关注
            /// </summary>
            public Int64 follow { get; set; }

            /// <summary>
            /// 分享
            /// </summary>
            public Int64 share { get; set; }

            /// <summary>
            /// 举报
            /// </summary>
            public Int64 report { get; set; }

            /// <summary>
            /// 取消关注
            /// </summary>
            public Int64 unfollow { get; set; }

            /// <summary>
            /// 屏蔽
            /// </summary>
            public Int64 block { get; set; }

            /// <summary>
            /// 落地页下载完成数
            /// </summary>
            public Int64 downloadCompleted { get; set; }

            /// <summary>
            /// 落地页开始下载数
            /// </summary>
            public Int64 downloadStarted { get; set; }

            /// <summary>
            /// 落地页安装数
            /// </summary>
            public Int64 downloadInstalled { get; set; }

            /// <summary>
            /// 首日付费量
            /// </summary>

            public Int64 eventPayFirstDay { get; set; }

            /// <summary>
            /// 首日付费金额
            /// </summary>
            public decimal eventPayPurchaseAmountFirstDay { get; set; }

            /// <summary>
            /// 累积付费量
            /// </summary>
            public Int64 eventPay { get; set; }

            /// <summary>
            /// 累积付费金额
            /// </summary>
            public decimal eventPayPurchaseAmount { get; set; }

            /// <summary>
            /// 关键行为数
            /// </summary>
            public Int64 eventRegister { get; set; }

            /// <summary>
            /// 落地页次留数
            /// </summary>
            public Int64 eventNextDayStay { get; set; }

            /// <summary>
            /// 广告落地页应用内-进件数
            /// </summary>
            public Int64 eventJinjianApp { get; set; }

            /// <summary>
            /// 广告落地页应用内-授信数
            /// </summary>
            public Int64 eventCreditGrantApp { get; set; }

            /// <summary>
            /// 广告落地页h5-进件数
            /// </summary>
            public Int64 eventJinjianLandingPage { get; set; }

            /// <summary>
            /// 广告落地页h5-授信数 
            /// </summary>
            public Int64 eventCreditGrantLandingPage { get; set; }


            /// <summary>
            /// 订单支付数
            /// </summary>
            public Int64 eventOrderPaid { get; set; }

            /// <summary>
            /// 订单支付金额
            /// </summary>
            public decimal eventOrderPaidPurchaseAmount { get; set; }

            /// <summary>
            /// 订单提交数
            /// </summary>
            public Int64 eventOrderSubmit { get; set; }

            /// <summary>
            /// 加购数
            /// </summary>
            public Int64 eventAddShoppingCart { get; set; }

            /// <summary>
            /// 约付费数
            /// </summary>
            public Int64 approxPayCount { get; set; }

            /// <summary>
            /// 点击商品率
            /// </summary>
            public decimal photoClickRatio { get; set; }

            /// <summary>
            /// 播放比
            /// </summary>
            public decimal play3sRatio { get; set; }

            /// <summary>
            /// 转化率
            /// </summary>
            public decimal actionRatio { get; set; }

            /// <summary>
            /// 播放转化率
            /// </summary>
            public decimal play3sActionRatio { get; set; }

            /// <summary>
            /// 下载开始率
            /// </summary>
            public decimal downloadStartedRatio { get; set; }

            /// <summary>
            /// 下载转化率
            /// </summary>
            public decimal downloadCompletedRatio { get; set; }

            /// <summary>
            /// 转化/下载完成
            /// </summary>
            public decimal downloadConversionRatio { get; set; }

            /// <summary>
            /// 点击转化率
            /// </summary>
            public decimal clickConversionRatio { get; set; }

            /// <summary>
            /// 表单转化率(表单提交数/商品点击数)
            /// </summary>
            public decimal formActionRatio { get; set; }

            /// <summary>
            /// 表单成本(总消耗/表单提交数)
            /// </summary>
            public decimal formCost { get; set; }

            /// <summary>
            /// 千次展示成本
            /// </summary>
            public decimal impression1kCost { get; set; }

            /// <summary>
            /// 千次点击成本
            /// </summary>
            public decimal click1kCost { get; set; }

            /// <summary>
            /// 播放成本(消耗/有效播放)
            /// </summary>
            public decimal play3sCost { get; set; }

            /// <summary>
            /// 点击成本
            /// </summary>
            public decimal photoClickCost { get; set; }

            /// <summary>
            /// 转化成本
            /// </summary>
            public decimal actionCost { get; set; }

            /// <summary>
            /// 转化成本
            /// </summary>
            public decimal conversionCost { get; set; }

            /// <summary>
            /// 下载开始成本
            /// </summary>
            public decimal downloadStartedCost { get; set; }

            /// <summary>
            /// 下载转化成本
            /// </summary>
            public decimal downloadCompletedCost { get; set; }

            /// <summary>
            /// 首日ROI
            /// </summary>
            public decimal eventPayFirstDayRoi { get; set; }

            /// <summary>
            /// 累积ROI
            /// </summary>
            public decimal eventPayRoi { get; set; }

            /// <summary>
            /// 注册成本
            /// </summary>
            public decimal eventRegisterCost { get; set; }

            /// <summary>
            /// 注册率
            /// </summary>
            public decimal eventRegisterRatio { get; set; }

            /// <summary>
            /// 次留成本
            /// </summary>
            public decimal eventNextDayStayCost { get; set; }

            /// <summary>
            /// 次留率
            /// </summary>
            public decimal eventNextDayStayRatio { get; set; }
        }
    }
}
