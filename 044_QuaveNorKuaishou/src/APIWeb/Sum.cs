using System;

namespace QuaveNor.Kuaishou.APIWeb
{
    public class Sum
    {
        /// <summary>
        /// 广告状态：406->广告计划暂不投放
        /// </summary>
        public Int64? viewStatus { get; set; }

        /// <summary>
        /// 广告状态码，只有广告组被冻结时才会返回一个数字
        /// </summary>
        public Object viewStatusReason { get; set; }

        /// <summary>
        /// 表单数
        /// </summary>
        public Int64? formCount { get; set; }

        /// <summary>
        /// 转化数（事件发生数）
        /// </summary>
        public Int64? conversion { get; set; }

        /// <summary>
        /// 消费 单位：分
        /// </summary>
        public Int64? totalCharge { get; set; }

        /// <summary>
        /// 曝光数
        /// </summary>
        public Int64? impression { get; set; }

        /// <summary>
        /// 点击数
        /// </summary>
        public Int64? click { get; set; }

        /// <summary>
        /// 点击视频数
        /// </summary>
        public Int64? photoClick { get; set; }

        /// <summary>
        /// 组件点击数
        /// </summary>
        public Int64? actionbarClick { get; set; }

        /// <summary>
        /// 视频有效播放数
        /// </summary>
        public Int64? playedThreeSeconds { get; set; }

        /// <summary>
        /// 视频5s播放数
        /// </summary>
        public Int64? playedFiveSeconds { get; set; }

        /// <summary>
        /// 点赞数
        /// </summary>
        public Int64? likes { get; set; }

        /// <summary>
        /// 点踩数
        /// </summary>
        public Int64? negative { get; set; }

        /// <summary>
        /// 视频完播数
        /// </summary>
        public Int64? playedEnd { get; set; }

        /// <summary>
        /// 取消赞数
        /// </summary>
        public Int64? cancelLike { get; set; }

        /// <summary>
        /// 评论数
        /// </summary>
        public Int64? comment { get; set; }

        /// <summary>
        /// 关注数
        /// </summary>
        public Int64? follow { get; set; }

        /// <summary>
        /// 转发数
        /// </summary>
        public Int64? share { get; set; }

        /// <summary>
        /// 效果广告投诉数
        /// </summary>
        public Int64? report { get; set; }

        /// <summary>
        /// 取消关注数
        /// </summary>
        public Int64? unfollow { get; set; }

        /// <summary>
        /// 拉黑数
        /// </summary>
        public Int64? block { get; set; }

        /// <summary>
        /// 下载完成数
        /// </summary>
        public Int64? downloadCompleted { get; set; }

        /// <summary>
        /// 点击开始下载数
        /// </summary>
        public Int64? downloadStarted { get; set; }

        /// <summary>
        /// 安装完成数
        /// </summary>
        public Int64? downloadInstalled { get; set; }

        /// <summary>
        /// 付费数（首日）
        /// </summary>
        public Int64? eventPayFirstDay { get; set; }

        /// <summary>
        /// 付费金额（首日）
        /// </summary>
        public decimal? eventPayPurchaseAmountFirstDay { get; set; }

        /// <summary>
        /// 付费数
        /// </summary>
        public Int64? eventPay { get; set; }

        /// <summary>
        /// 付费金额
        /// </summary>
        public decimal? eventPayPurchaseAmount { get; set; }

        /// <summary>
        /// 注册
        /// </summary>
        public Int64? eventRegister { get; set; }

        /// <summary>
        /// 次日留存
        /// </summary>
        public Int64? eventNextDayStay { get; set; }

        /// <summary>
        /// 进件资质审核数（App）
        /// </summary>
        public Int64? eventJinjianApp { get; set; }

        /// <summary>
        /// 授信额度申请数（App）
        /// </summary>
        public Int64? eventCreditGrantApp { get; set; }

        /// <summary>
        /// 进件资质审核数（落地页）
        /// </summary>
        public Int64? eventJinjianLandingPage { get; set; }

        /// <summary>
        /// 授信额度申请数（落地页）
        /// </summary>
        public Int64? eventCreditGrantLandingPage { get; set; }

        /// <summary>
        /// 提交订单数
        /// </summary>
        public Int64? eventOrderPaid { get; set; }

        /// <summary>
        /// 提交订单金额
        /// </summary>
        public decimal? eventOrderPaidPurchaseAmount { get; set; }

        /// <summary>
        /// 提交订单数
        /// </summary>
        public Int64? eventOrderSubmit { get; set; }

        /// <summary>
        /// 加购商品程支付的订单（包括直接购买和加购下单）
        /// </summary>
        public Int64? eventAddShoppingCart { get; set; }

        /// <summary>
        /// 授信额度申请（首日，App）
        /// </summary>
        public Int64? eventCreditGrantFirstDayApp { get; set; }

        /// <summary>
        /// 授信额度申请（首日，落地页）
        /// </summary>
        public Int64? eventCreditGrantFirstDayLandingPage { get; set; }

        /// <summary>
        /// 新用户付费
        /// </summary>
        public Int64? eventNewUserPay { get; set; }

        /// <summary>
        /// 转化率=转化数/点击数
        /// </summary>
        public decimal? clickRatio { get; set; }

        /// <summary>
        /// 视频点击率=视频点击数/曝光数
        /// </summary>
        public decimal? photoClickRatio { get; set; }

        /// <summary>
        /// 3秒播放率=视频有效播放数/曝光数
        /// </summary>
        public decimal? play3sRatio { get; set; }

        /// <summary>
        /// 组件点击率=组件点击数/曝光数
        /// </summary>
        public decimal? actionRatio { get; set; }

        /// <summary>
        /// 3s_组件点击率=组件点击数/有效播放数
        /// </summary>
        public decimal? play3sActionRatio { get; set; }

        /// <summary>
        /// 点击开始下载率=点击开始下载数/曝光数
        /// </summary>
        public decimal? downloadStartedRatio { get; set; }

        /// <summary>
        /// 下载完成率=下载完成数/点击数
        /// </summary>
        public decimal? downloadCompletedRatio { get; set; }

        /// <summary>
        /// 下载转化率
        /// </summary>
        public decimal? downloadConversionRatio { get; set; }

        /// <summary>
        /// 点击转化率=转化数/组件点击数
        /// </summary>
        public decimal? clickConversionRatio { get; set; }

        /// <summary>
        /// 表单点击率
        /// </summary>
        public decimal? formActionRatio { get; set; }

        /// <summary>
        /// 表单转化成本
        /// </summary>
        public decimal? formCost { get; set; }

        /// <summary>
        /// 千次曝光消费
        /// </summary>
        public decimal? impression1kCost { get; set; }

        /// <summary>
        /// 点击单价
        /// </summary>
        public decimal? click1kCost { get; set; }

        /// <summary>
        /// 3s_播放成本
        /// </summary>
        public decimal? play3sCost { get; set; }

        /// <summary>
        /// 点击视频转化成本
        /// </summary>
        public decimal? photoClickCost { get; set; }

        /// <summary>
        /// 组件点击转化成本
        /// </summary>
        public decimal? clickCost { get; set; }

        /// <summary>
        /// 3s_点击转化成本
        /// </summary>
        public decimal? actionCost { get; set; }

        /// <summary>
        /// 点击转化成本
        /// </summary>
        public decimal? conversionCost { get; set; }

        /// <summary>
        /// 点击开始下载转化成本
        /// </summary>
        public decimal? downloadStartedCost { get; set; }

        /// <summary>
        /// 下载完成转化成本
        /// </summary>
        public decimal? downloadCompletedCost { get; set; }

        /// <summary>
        /// 付费ROI（首日）
        /// </summary>
        public decimal? eventPayFirstDayRoi { get; set; }

        /// <summary>
        /// 付费ROI
        /// </summary>
        public decimal? eventPayRoi { get; set; }

        /// <summary>
        /// 注册转化成本
        /// </summary>
        public decimal? eventRegisterCost { get; set; }

        /// <summary>
        /// 注册转化率
        /// </summary>
        public decimal? eventRegisterRatio { get; set; }

        /// <summary>
        /// 次日留存转化成本
        /// </summary>
        public decimal? eventNextDayStayCost { get; set; }

        /// <summary>
        /// 次日留存率
        /// </summary>
        public decimal? eventNextDayStayRatio { get; set; }

        /// <summary>
        /// 进件资质审核转化成本（App）
        /// </summary>
        public decimal? eventJinjianAppCost { get; set; }

        /// <summary>
        /// 授信额度申请转化成本（App）
        /// </summary>
        public decimal? eventCreditGrantAppCost { get; set; }

        /// <summary>
        /// 授信额度申请率（App）
        /// </summary>
        public decimal? eventCreditGrantAppRatio { get; set; }

        /// <summary>
        /// 进件资质审核转化成本（落地页）
        /// </summary>
        public decimal? eventJinjianLandingPageCost { get; set; }

        /// <summary>
        /// 授信额度申请转化成本（落地页）
        /// </summary>
        public decimal? eventCreditGrantLandingPageCost { get; set; }

        /// <summary>
        /// 授信额度申请率（落地页）
        /// </summary>
        public decimal? eventCreditGrantLandingPageRatio { get; set; }

        /// <summary>
        /// 提交订单数转化成本
        /// </summary>
        public decimal? eventOrderPaidCost { get; set; }

        /// <summary>
        /// 预估付费数量
        /// </summary>
        public Int64? approxPayCount { get; set; }

        /// <summary>
        /// 预估付费数量率
        /// </summary>
        public decimal? approxPayRatio { get; set; }

        /// <summary>
        /// 预估成本数量
        /// </summary>
        public decimal? approxPayCost { get; set; }

        /// <summary>
        /// 付费转化成本（首日）
        /// </summary>
        public decimal? eventPayFirstDayCost { get; set; }

        /// <summary>
        /// 付费转化成本
        /// </summary>
        public decimal? eventPayCost { get; set; }

        /// <summary>
        /// 提交订单转化成本
        /// </summary>
        public decimal? eventOrderSubmitCost { get; set; }

        /// <summary>
        /// 加购商品转化成本（包括直接购买和加购下单）
        /// </summary>
        public decimal? eventAddShoppingCartCost { get; set; }

        /// <summary>
        /// 授信额度申请转化成本（首日，App）
        /// </summary>
        public decimal? eventCreditGrantFirstDayAppCost { get; set; }

        /// <summary>
        /// 授信额度申请率（首日，App）
        /// </summary>
        public decimal? eventCreditGrantFirstDayAppRatio { get; set; }

        /// <summary>
        /// 授信额度申请转化成本（首日，落地页）
        /// </summary>
        public decimal? eventCreditGrantFirstDayLandingPageCost { get; set; }

        /// <summary>
        /// 授信额度申请率（首日，落地页）
        /// </summary>
        public decimal? eventCreditGrantFirstDayLandingPageRatio { get; set; }

        /// <summary>
        /// 落地页开始下载按钮点击数
        /// </summary>
        public Int64? eventLandingpageStartedDownloadClick { get; set; }

        /// <summary>
        /// 有效线索数
        /// </summary>
        public Int64? eventValidClues { get; set; }

        /// <summary>
        /// 有效线索成本
        /// </summary>
        public decimal? eventValidClueCost { get; set; }

        /// <summary>
        /// 广告创意数量
        /// </summary>
        public Int64? adProductCnt { get; set; }

        /// <summary>
        /// 商品查看次数
        /// </summary>
        public Int64? eventGoodsView { get; set; }

        /// <summary>
        /// 商家号新增粉丝数
        /// </summary>
        public Int64? merchantRecoFans { get; set; }

        /// <summary>
        /// ROI（总订单金额）
        /// </summary>
        public decimal? eventOrderAmountRoi { get; set; }

        /// <summary>
        /// 商品查看成本
        /// </summary>
        public decimal? eventGoodsViewCost { get; set; }

        /// <summary>
        /// 商家号新增粉丝成本
        /// </summary>
        public decimal? merchantRecoFansCost { get; set; }

        /// <summary>
        /// 新用户付费成本
        /// </summary>
        public decimal? eventNewUserPayCost { get; set; }

        /// <summary>
        /// 新用户付费率
        /// </summary>
        public decimal? eventNewUserPayRatio { get; set; }

        /// <summary>
        /// 工具条按钮点击数
        /// </summary>
        public Int64? eventButtonClick { get; set; }

        /// <summary>
        /// 工具条按钮点击成本
        /// </summary>
        public decimal? eventButtonClickCost { get; set; }

        /// <summary>
        /// 工具条按钮点击率
        /// </summary>
        public decimal? eventButtonClickRatio { get; set; }
    }
}
