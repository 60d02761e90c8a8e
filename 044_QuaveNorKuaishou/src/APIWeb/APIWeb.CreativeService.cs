namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        /// <summary>
        /// 程序化创意的数据反馈内容
        /// </summary>
        public partial class advancedProgrammedCreative
        {
            /// <summary>
            /// 应用内进件成本
            /// </summary>
            public decimal eventJinjianAppCost { get { return eventJinjianAppCostValue; } set { eventJinjianAppCostValue = value; } }

            /// <summary>
            /// 应用内授信成本
            /// </summary>
            public decimal eventCreditGrantAppCost { get { return eventCreditGrantAppCostValue; } set { eventCreditGrantAppCostValue = value; } }

            /// <summary>
            /// 应用内授信率
            /// </summary>
            public decimal eventCreditGrantAppRatio { get { return eventCreditGrantAppRatioValue; } set { eventCreditGrantAppRatioValue = value; } }

            /// <summary>
            /// 落地页进件成本
            /// </summary>
            public decimal eventJinjianLandingPageCost { get { return eventJinjianLandingPageCostValue; } set { eventJinjianLandingPageCostValue = value; } }

            /// <summary>
            /// 落地页授信成本
            /// </summary>
            public decimal eventCreditGrantLandingPageCost { get { return eventCreditGrantLandingPageCostValue; } set { eventCreditGrantLandingPageCostValue = value; } }

            /// <summary>
            /// 落地页授信率
            /// </summary>
            public decimal eventCreditGrantLandingPageRatio { get { return eventCreditGrantLandingPageRatioValue; } set { eventCreditGrantLandingPageRatioValue = value; } }

            /// <summary>
            /// 付款成功成本
            /// </summary>
            public decimal eventOrderPaidCost { get { return eventOrderPaidCostValue; } set { eventOrderPaidCostValue = value; } }

            /// <summary>
            ///近似转化率
            /// </summary>
            public decimal approxPayRatio { get { return approxPayRatioValue; } set { approxPayRatioValue = value; } }

            /// <summary>
            ///近似转化成本
            /// </summary>
            public decimal approxPayCost { get { return approxPayCostValue; } set { approxPayCostValue = value; } }

            /// <summary>
            ///首日付款成本
            /// </summary>
            public decimal eventPayFirstDayCost { get { return eventPayFirstDayCostValue; } set { eventPayFirstDayCostValue = value; } }

            /// <summary>
            ///付款成本
            /// </summary>
            public decimal eventPayCost { get { return eventPayCostValue; } set { eventPayCostValue = value; } }

            /// <summary>
            ///提交订单成本
            /// </summary>
            public decimal eventOrderSubmitCost { get { return eventOrderSubmitCostValue; } set { eventOrderSubmitCostValue = value; } }

            /// <summary>
            ///添加购物车成本
            /// </summary>
            public decimal eventAddShoppingCartCost { get { return eventAddShoppingCartCostValue; } set { eventAddShoppingCartCostValue = value; } }

            /// <summary>
            ///应用内首日授信数
            /// </summary>
            public long eventCreditGrantFirstDayApp { get { return eventCreditGrantFirstDayAppValue; } set { eventCreditGrantFirstDayAppValue = value; } }

            /// <summary>
            ///落地页首日授信数
            /// </summary>
            public long eventCreditGrantFirstDayLandingPage { get { return eventCreditGrantFirstDayLandingPageValue; } set { eventCreditGrantFirstDayLandingPageValue = value; } }

            /// <summary>
            ///应用内首日授信成本
            /// </summary>
            public decimal eventCreditGrantFirstDayAppCost { get { return eventCreditGrantFirstDayAppCostValue; } set { eventCreditGrantFirstDayAppCostValue = value; } }

            /// <summary>
            ///应用内首日授信率
            /// </summary>
            public decimal eventCreditGrantFirstDayAppRatio { get { return eventCreditGrantFirstDayAppRatioValue; } set { eventCreditGrantFirstDayAppRatioValue = value; } }

            /// <summary>
            ///落地页首日授信成本
            /// </summary>
            public decimal eventCreditGrantFirstDayLandingPageCost { get { return eventCreditGrantFirstDayLandingPageCostValue; } set { eventCreditGrantFirstDayLandingPageCostValue = value; } }

            /// <summary>
            ///落地页首日授信率
            /// </summary>
            public decimal eventCreditGrantFirstDayLandingPageRatio { get { return eventCreditGrantFirstDayLandingPageRatioValue; } set { eventCreditGrantFirstDayLandingPageRatioValue = value; } }

            /// <summary>
            ///新增用户付款成功数
            /// </summary>
            public long eventNewUserPay { get { return eventNewUserPayValue; } set { eventNewUserPayValue = value; } }

            /// <summary>
            ///落地页开始下载次数
            /// </summary>
            public long eventLandingpageStartedDownloadClick { get { return eventLandingpageStartedDownloadClickValue; } set { eventLandingpageStartedDownloadClickValue = value; } }

            /// <summary>
            ///有效线索数
            /// </summary>
            public long eventValidClues { get { return eventValidCluesValue; } set { eventValidCluesValue = value; } }

            /// <summary>
            ///有效线索成本
            /// </summary>
            public decimal eventValidClueCost { get { return eventValidClueCostValue; } set { eventValidClueCostValue = value; } }

            /// <summary>
            ///在投商品数
            /// </summary>
            public long adProductCnt { get { return adProductCntValue; } set { adProductCntValue = value; } }

            /// <summary>
            ///	组件商品曝光量
            /// </summary>
            public long eventGoodsView { get { return eventGoodsViewValue; } set { eventGoodsViewValue = value; } }

            /// <summary>
            ///商家主页访问数
            /// </summary>
            public long merchantRecoFans { get { return merchantRecoFansValue; } set { merchantRecoFansValue = value; } }

            /// <summary>
            ///用户实际成交金额效率
            /// </summary>
            public decimal eventOrderAmountRoi { get { return eventOrderAmountRoiValue; } set { eventOrderAmountRoiValue = value; } }

            /// <summary>
            ///商品曝光成本
            /// </summary>
            public decimal eventGoodsViewCost { get { return eventGoodsViewCostValue; } set { eventGoodsViewCostValue = value; } }

            /// <summary>
            ///	主页访问成本
            /// </summary>
            public decimal merchantRecoFansCost { get { return merchantRecoFansCostValue; } set { merchantRecoFansCostValue = value; } }

            /// <summary>
            ///	新增用户付款成功成本
            /// </summary>
            public decimal eventNewUserPayCost { get { return eventNewUserPayCostValue; } set { eventNewUserPayCostValue = value; } }

            /// <summary>
            ///新增付款成功率
            /// </summary>
            public decimal eventNewUserPayRatio { get { return eventNewUserPayRatioValue; } set { eventNewUserPayRatioValue = value; } }

            /// <summary>
            ///按钮总点击数
            /// </summary>
            public long eventButtonClick { get { return eventButtonClickValue; } set { eventButtonClickValue = value; } }

            /// <summary>
            ///按钮总点击数成本
            /// </summary>
            public decimal eventButtonClickCost { get { return eventButtonClickCostValue; } set { eventButtonClickCostValue = value; } }

            /// <summary>
            ///按钮总点击数点击率
            /// </summary>
            public decimal eventButtonClickRatio { get { return eventButtonClickRatioValue; } set { eventButtonClickRatioValue = value; } }

            /// <summary>
            ///播放5秒率
            /// </summary>
            public decimal play5sRatio { get { return metricSlot100; } set { metricSlot100 = value; } }

            /// <summary>
            ///播放完成率
            /// </summary>
            public decimal playEndRatio { get { return metricSlot101; } set { metricSlot101 = value; } }

            /// <summary>
            ///用户实际成交量效率
            /// </summary>
            public decimal eventOrderPaidRoi { get { return eventOrderPaidRoiValue; } set { eventOrderPaidRoiValue = value; } }

            /// <summary>
            /// 新增用户应用内进件数
            /// </summary>
            public long eventNewUserJinjianApp { get { return eventNewUserJinjianAppValue; } set { eventNewUserJinjianAppValue = value; } }

            /// <summary>
            /// 新增用户应用内进件成本
            /// </summary>
            public decimal eventNewUserJinjianAppCost { get { return eventNewUserJinjianAppCostValue; } set { eventNewUserJinjianAppCostValue = value; } }

            /// <summary>
            /// 新增用户应用内进件效率
            /// </summary>
            public decimal eventNewUserJinjianAppRoi { get { return eventNewUserJinjianAppRoiValue; } set { eventNewUserJinjianAppRoiValue = value; } }

            /// <summary>
            /// 新增用户应用内授信数
            /// </summary>
            public long eventNewUserCreditGrantApp { get { return eventNewUserCreditGrantAppValue; } set { eventNewUserCreditGrantAppValue = value; } }

            /// <summary>
            /// 新增用户应用内授信成本
            /// </summary>
            public decimal eventNewUserCreditGrantAppCost { get { return eventNewUserCreditGrantAppCostValue; } set { eventNewUserCreditGrantAppCostValue = value; } }

            /// <summary>
            /// 新增用户应用内授信效率
            /// </summary>
            public decimal eventNewUserCreditGrantAppRoi { get { return eventNewUserCreditGrantAppRoiValue; } set { eventNewUserCreditGrantAppRoiValue = value; } }

            /// <summary>
            /// 新增用户落地页进件数
            /// </summary>
            public long eventNewUserJinjianPage { get { return eventNewUserJinjianPageValue; } set { eventNewUserJinjianPageValue = value; } }

            /// <summary>
            /// 新增用户落地页进件成本
            /// </summary>
            public decimal eventNewUserJinjianPageCost { get { return eventNewUserJinjianPageCostValue; } set { eventNewUserJinjianPageCostValue = value; } }

            /// <summary>
            /// 新增用户落地页进件效率
            /// </summary>
            public decimal eventNewUserJinjianPageRoi { get { return eventNewUserJinjianPageRoiValue; } set { eventNewUserJinjianPageRoiValue = value; } }

            /// <summary>
            /// 新增用户落地页授信数
            /// </summary>
            public long eventNewUserCreditGrantPage { get { return eventNewUserCreditGrantPageValue; } set { eventNewUserCreditGrantPageValue = value; } }

            /// <summary>
            /// 新增用户落地页授信成本
            /// </summary>
            public decimal eventNewUserCreditGrantPageCost { get { return eventNewUserCreditGrantPageCostValue; } set { eventNewUserCreditGrantPageCostValue = value; } }

            /// <summary>
            /// 新增用户落地页授信效率
            /// </summary>
            public decimal eventNewUserCreditGrantPageRoi { get { return eventNewUserCreditGrantPageRoiValue; } set { eventNewUserCreditGrantPageRoiValue = value; } }

            /// <summary>
            /// 广告场景
            /// 枚举值：DOWNLOAD:下载行为应用场景; NON_DOWNLOAD:推广行为场景
            /// </summary>
            public string adScene { get { return adSceneValue; } set { adSceneValue = value; } }

            /// <summary>
            /// 投放广告类型
            /// 枚举值：ALL:所有广告类型; FOLLOW:关注类型广告; SPECIAL:专项广告
            /// </summary>
            public string placementType { get { return metricSlot116; } set { metricSlot116 = value; } }

            /// <summary>
            /// 创意素材类型
            /// 枚举值：IMG_CARD:图文卡片类型创意; PICTURE:海报类型创意
            /// </summary>
            public object creativeMaterialTypeString { get { return creativeMaterialTypeStringValue; } set { creativeMaterialTypeStringValue = value; } }

            /// <summary>
            ///计数
            /// </summary>
            public long count { get { return countValue; } set { countValue = value; } }

            /// <summary>
            ///创意ID
            /// </summary>
            public long creativeId { get { return creativeIdValue; } set { creativeIdValue = value; } }

            /// <summary>
            /// 广告主账户ID
            /// </summary>
            public long accountId { get { return accountIdValue; } set { accountIdValue = value; } }

            /// <summary>
            ///广告计划ID
            /// </summary>
            public long campaignId { get { return campaignIdValue; } set { campaignIdValue = value; } }

            /// <summary>
            /// 广告计划名字
            /// </summary>
            public string campaignName { get { return campaignNameValue; } set { campaignNameValue = value; } }

            /// <summary>
            /// 广告投放元素ID，唯一等价于广告组ID。
            /// </summary>
            public long unitId { get { return metricSlot123; } set { metricSlot123 = value; } }

            /// <summary>
            /// 广告类型
            /// </summary>
            public long unitType { get { return metricSlot124; } set { metricSlot124 = value; } }
        }
    }
}
