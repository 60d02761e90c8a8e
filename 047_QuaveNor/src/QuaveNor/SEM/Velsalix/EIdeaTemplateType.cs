using QuaveNor;
using QuaveNor.Model;
using Prilarix.Common;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// 创意模板ID边下面
    /// http://dev.sm.cn/doc/idea?docGroupId=249824005076488&docId=249824010634108#/
    /// </summary>
    public enum EIdeaTemplateType
    {
        /// <summary>
        ///Android推广App
        /// </summary>
        [AttachBinderData("Android推广App")]
        Android = 1001,
        /// <summary>
        ///IOS推广App
        /// </summary>
        [AttachBinderData("IOS推广App")]
        Ios = 1005,
        /// <summary>
        ///推广电话
        /// </summary>
        [AttachBinderData("推广电话")]
        Phone = 1002,
        /// <summary>
        ///推广子链
        /// </summary>
        [AttachBinderData("推广子链")]
        Sublink = 1003,
        /// <summary>
        ///亮点
        /// </summary>
        [AttachBinderData("亮点")]
        Highlight = 1000,
        /// <summary>
        ///图文混排
        /// </summary>
        [AttachBinderData("图文混排")]
        SeniorCss = 10,
        /// <summary>
        ///Android-App强样式
        /// </summary>
        [AttachBinderData("Android-App强样式")]
        SeniorAndroid = 11,
        /// <summary>
        ///图文双子链
        /// </summary>
        [AttachBinderData("图文双子链")]
        SeniorImgLink = 12,
        /// <summary>
        ///黄金地带
        /// </summary>
        [AttachBinderData("黄金地带")]
        SeniorGolden = 14,
        /// <summary>
        ///Android多APP
        /// </summary>
        [AttachBinderData("Android多APP")]
        SeniorAndroidMulti = 112,
        /// <summary>
        ///行业高级样式
        /// </summary>
        [AttachBinderData("行业高级样式")]
        SeniorIndustryAdvancedStyle = 113,
        /// <summary>
        ///爆款展台
        /// </summary>
        [AttachBinderData("爆款展台")]
        SeniorBooth = 116,
        /// <summary>
        ///星云横幅
        /// </summary>
        [AttachBinderData("星云横幅")]
        SeniorBanner = 117,
        /// <summary>
        ///服务预订
        /// </summary>
        [AttachBinderData("服务预订")]
        SeniorBooking = 118,
        /// <summary>
        ///产品详情
        /// </summary>
        [AttachBinderData("产品详情")]
        SeniorDetail = 119,
        /// <summary>
        ///猎户
        /// </summary>
        [AttachBinderData("猎户")]
        SeniorHunter = 126,
        /// <summary>
        ///IOS-App强样式
        /// </summary>
        [AttachBinderData("IOS-App强样式")]
        SeniorIos = 127,
        /// <summary>
        ///IOS多APP
        /// </summary>
        [AttachBinderData("IOS多APP")]
        SeniorIosMulti = 128,
        /// <summary>
        ///商品橱窗
        /// </summary>
        [AttachBinderData("商品橱窗")]
        SeniorGoodsWindow = 129,
        /// <summary>
        ///文章详情
        /// </summary>
        [AttachBinderData("文章详情")]
        SeniorArticleDetail = 130,
        /// <summary>
        ///Android-App详情
        /// </summary>
        [AttachBinderData("Android-App详情")]
        SeniorAndroidDetail = 131,
        /// <summary>
        ///Ios-App详情
        /// </summary>
        [AttachBinderData("Ios-App详情")]
        SeniorIosDetail = 133,
        /// <summary>
        ///全景大图
        /// </summary>
        [AttachBinderData("全景大图")]
        SeniorPanorama = 134,
        /// <summary>
        ///商品全息图文
        /// </summary>
        [AttachBinderData("商品全息图文")]
        SeniorHolography = 135,
        /// <summary>
        ///商品卡片
        /// </summary>
        [AttachBinderData("商品卡片")]
        SeniorCard = 136,
        /// <summary>
        ///热点优势导航
        /// </summary>
        [AttachBinderData("热点优势导航")]
        SeniorHotspotGuide = 137,
        /// <summary>
        ///标签图文
        /// </summary>
        [AttachBinderData("标签图文")]
        SeniorTagText = 138,
        /// <summary>
        ///标签摘要
        /// </summary>
        [AttachBinderData("标签摘要")]
        SeniorTagAbstract = 139,
        /// <summary>
        ///标签子链
        /// </summary>
        [AttachBinderData("标签子链")]
        SeniorSubChain = 144,
        /// <summary>
        ///图集
        /// </summary>
        [AttachBinderData("图集")]
        SeniorAtlas = 146,
        /// <summary>
        ///标题图集
        /// </summary>
        [AttachBinderData("标题图集")]
        SeniorHeaderAtlas = 147,
        /// <summary>
        ///商品卡片标签子链
        /// </summary>
        [AttachBinderData("商品卡片标签子链")]
        SeniorGoodsCardSubChain = 148,
        /// <summary>
        ///商品卡片商品标语
        /// </summary>
        [AttachBinderData("商品卡片商品标语")]
        SeniorGoodsCardSlogan = 149,
        /// <summary>
        ///商品至尊
        /// </summary>
        [AttachBinderData("商品至尊")]
        SeniorSupremeGoods = 150,
        /// <summary>
        ///导航至尊
        /// </summary>
        [AttachBinderData("导航至尊")]
        SeniorNavigationSupremacy = 151,
        /// <summary>
        ///多App至尊Ios
        /// </summary>
        [AttachBinderData("多App至尊Ios")]
        SeniorIosMultiSupremacy = 152,
        /// <summary>
        ///多App至尊Android
        /// </summary>
        [AttachBinderData("多App至尊Android")]
        SeniorAndroidMultiSupremacy = 153
    }
}
