namespace QuaveNor
{
    /// <summary>
    /// 进度key标识
    /// </summary>
    public enum EProgressKeyFlag
    {
        /// <summary>
        /// 下载账户
        /// </summary>
        DownLoadAccount = 1,

        /// <summary>
        /// 下载账户报表
        /// </summary>
        DownReport_Account = 2,

        /// <summary>
        /// 下载计划报表
        /// </summary>
        DownReport_Plan = 3,

        /// <summary>
        /// 下载组报表
        /// </summary>
        DownReport_Group = 4,

        /// <summary>
        /// 下载关键词报表
        /// </summary>
        DownReport_Keyword = 5,

        /// <summary>
        /// 下载创意报表
        /// </summary>
        DownReport_Idea = 6,

        /// <summary>
        /// 下载搜索词报表
        /// </summary>
        DownReport_Searchword = 7,

        /// <summary>
        /// 下载转化报表
        /// </summary>
        DownReport_Conv = 8,

        /// <summary>
        /// 下载客服转化报表
        /// </summary>
        DownReport_ConvCustom = 9,

        /// <summary>
        /// 下载数据链报表
        /// </summary>
        DownReport_Datalink = 10,

        /// <summary>
        /// 下载基木鱼报表
        /// </summary>
        DownReport_Bribevik = 11,

        /// <summary>
        /// 下载安心理赔报表
        /// </summary>
        DownReport_OcpcPaid = 12,

        /// <summary>
        /// 下载安心保障报表
        /// </summary>
        DownReport_OcpcPay = 13,

        /// <summary>
        /// 下载安心保障消费报表
        /// </summary>
        DownReport_OcpcPayCost = 14,

        /// <summary>
        /// 下载图片
        /// </summary>
        DownMaterial_Image = 15,

        /// <summary>
        /// 下载视频
        /// </summary>
        DownMaterial_Video = 16,

        /// <summary>
        /// 下载快手高级创意报告
        /// </summary>
        DownReport_AdvIdea = 17,

        /// <summary>
        /// 下载账户地域报表
        /// </summary>
        DownReport_AccountRegion = 18,

        /// <summary>
        /// 下载计划地域报表
        /// </summary>
        DownReport_PlanRegion = 19,

        /// <summary>
        /// 下载组地域报表
        /// </summary>
        DownReport_GroupRegion = 20,

        /// <summary>
        /// 下载账户小时报表
        /// </summary>
        DownReport_AccountHour = 21,

        /// <summary>
        /// 下载计划小时报表
        /// </summary>
        DownReport_PlanHour = 22,

        /// <summary>
        /// 下载关键词小时报表
        /// </summary>
        DownReport_KeywordHour = 23,

        /// <summary>
        /// 下载关键词地域
        /// </summary>
        DownReport_KeywordRegion = 24,

        /// <summary>
        /// 下载报表
        /// </summary>
        DownReport = 25,

        /// <summary>
        /// 下载Ocpc报表
        /// </summary>
        DownReport_Ocpc = 26,

        /// <summary>
        /// 下载Ocpc报表
        /// </summary>
        DownReport_Ocpcs = 27,

        /// <summary>
        /// 下载数据通计划小时
        /// </summary>
        DownReport_Datalink_PlanHour = 28,

        /// <summary>
        /// 下载数据通计划城市
        /// </summary>
        DownReport_Datalink_PlanCity = 29,

        /// <summary>
        /// 下载附加参数
        /// </summary>
        AddParam = 30,

        /// <summary>
        /// 下载文章
        /// </summary>
        DownMaterial_Article = 31,

#region 下载神马高创报表

        /// <summary>
        /// 下载-神马高创Android推广App报表
        /// </summary>
        DownReport_SmIdeaAndroid = 300001001,
        /// <summary>
        /// 下载-神马高创IOS推广App报表
        /// </summary>
        DownReport_SmIdeaIos = 300001005,

        /// <summary>
        /// 下载-神马高创推广电话报表
        /// </summary>
        DownReport_SmIdeaPhone = 300001002,

        /// <summary>
        /// 下载-神马高创推广子链报表
        /// </summary>
        DownReport_SmIdeaSublink = 300001003,

        /// <summary>
        /// 下载-神马高创亮点报表
        /// </summary>
        DownReport_SmIdeaHighlight = 300001000,

        /// <summary>
        /// 下载-神马高创图文混排报表
        /// </summary>
        DownReport_SmIdeaSeniorCss = 300000010,

        /// <summary>
        /// 下载-神马高创Android-App强样式报表
        /// </summary>
        DownReport_SmIdeaSeniorAndroid = 300000011,

        /// <summary>
        /// 下载-神马高创图文双子链报表
        /// </summary>
        DownReport_SmIdeaSeniorImgLink = 300000012,

        /// <summary>
        /// 下载-神马高创黄金地带报表
        /// </summary>
        DownReport_SmIdeaSeniorGolden = 300000014,

        /// <summary>
        /// 下载-神马高创Android多APP报表
        /// </summary>
        DownReport_SmIdeaSeniorAndroidMulti = 300000112,

        /// <summary>
        /// 下载-神马高创行业高级样式报表
        /// </summary>
        DownReport_SmIdeaSeniorIndustryAdvancedStyle = 300000113,

        /// <summary>
        /// 下载-神马高创爆款展台报表
        /// </summary>
        DownReport_SmIdeaSeniorBooth = 300000116,

        /// <summary>
        /// 下载-神马高创星云横幅报表
        /// </summary>
        DownReport_SmIdeaSeniorBanner = 300000117,

        /// <summary>
        /// 下载-神马高创服务预订报表
        /// </summary>
        DownReport_SmIdeaSeniorBooking = 300000118,

        /// <summary>
        /// 下载-神马高创产品详情报表
        /// </summary>
        DownReport_SmIdeaSeniorDetail = 300000119,

        /// <summary>
        /// 下载-神马高创猎户报表
        /// </summary>
        DownReport_SmIdeaSeniorHunter = 300000126,

        /// <summary>
        /// 下载-神马高创IOS-App强样式报表
        /// </summary>
        DownReport_SmIdeaSeniorIos = 300000127,

        /// <summary>
        /// 下载-神马高创IOS多APP报表
        /// </summary>
        DownReport_SmIdeaSeniorIosMulti = 300000128,

        /// <summary>
        /// 下载-神马高创商品橱窗报表
        /// </summary>
        DownReport_SmIdeaSeniorGoodsWindow = 300000129,

        /// <summary>
        /// 下载-神马高创文章详情报表
        /// </summary>
        DownReport_SmIdeaSeniorArticleDetail = 300000130,

        /// <summary>
        /// 下载-神马高创Android-App详情报表
        /// </summary>
        DownReport_SmIdeaSeniorAndroidDetail = 300000131,

        /// <summary>
        /// 下载-神马高创Ios-App详情报表
        /// </summary>
        DownReport_SmIdeaSeniorIosDetail = 300000133,

        /// <summary>
        /// 下载-神马高创全景大图报表
        /// </summary>
        DownReport_SmIdeaSeniorPanorama = 300000134,

        /// <summary>
        /// 下载-神马高创商品全息图文报表
        /// </summary>
        DownReport_SmIdeaSeniorHolography = 300000135,

        /// <summary>
        /// 下载-神马高创商品卡片报表
        /// </summary>
        DownReport_SmIdeaSeniorCard = 300000136,

        /// <summary>
        /// 下载-神马高创热点优势导航报表
        /// </summary>
        DownReport_SmIdeaSeniorHotspotGuide = 300000137,
        
        /// <summary>
        /// 下载-神马高创标签图文报表
        /// </summary>
        DownReport_SmIdeaSeniorTagText = 300000138,

        /// <summary>
        /// 下载-神马高创标签摘要报表
        /// </summary>
        DownReport_SmIdeaSeniorTagAbstract = 300000139,

        /// <summary>
        /// 下载-神马高创标签子链报表
        /// </summary>
        DownReport_SmIdeaSeniorSubChain = 300000144,

        /// <summary>
        /// 下载-神马高创图集报表
        /// </summary>
        DownReport_SmIdeaSeniorAtlas = 300000146,

        /// <summary>
        /// 下载-神马高创标题图集报表
        /// </summary>
        DownReport_SmIdeaSeniorHeaderAtlas = 300000147,

        /// <summary>
        /// 下载-神马高创商品卡片标签子链报表
        /// </summary>
        DownReport_SmIdeaSeniorGoodsCardSubChain = 300000148,

        /// <summary>
        /// 下载-神马高创商品卡片商品标语报表
        /// </summary>
        DownReport_SmIdeaSeniorGoodsCardSlogan = 300000149,

        /// <summary>
        /// 下载-神马高创商品至尊报表
        /// </summary>
        DownReport_SmIdeaSeniorSupremeGoods = 300000150,

        /// <summary>
        /// 下载-神马高创导航至尊报表
        /// </summary>
        DownReport_SmIdeaSeniorNavigationSupremacy = 300000151,

        /// <summary>
        /// 下载-神马高创多App至尊Ios报表
        /// </summary>
        DownReport_SmIdeaSeniorIosMultiSupremacy = 300000152,

        /// <summary>
        /// 下载-神马高创多App至尊Android报表
        /// </summary>
        DownReport_SmIdeaSeniorAndroidMultiSupremacy = 300000153,

#endregion

        // The names the clients' download screens key an account download with (013 Download_Single/DownloadMulti/
        // DownloadWorker, 028 DownloadMulti/DownloadSingle/DownloadWorker and MainManager, 030 DownloadMulti, 033
        // DownloadSingle/DownloadMulti and MainManager, 036 DownloadSingle/DownloadMulti, 039 DownloadSelector/
        // DownloadWorker/DownloadPlanSelector): the account download.
        Account = DownLoadAccount,
        AccountDown = DownLoadAccount,
        DownAccount = DownLoadAccount,
        DownloadAccount = DownLoadAccount,
        账户下载 = DownLoadAccount,
        Download = DownLoadAccount,
        DownLoad = DownLoadAccount,
        DownloadData = DownLoadAccount,
        UpdateData = DownLoadAccount,
        // The names the material screens key an image download with (013 ImageControl/FeedTasks/ClientHelpers,
        // 033 ImageControl/LogoControl/OperationHelper, 036 ClientHelper, 039 ImageControl/TaskDialogHelper,
        // 065 CommonHelper): the image download.
        Image = DownMaterial_Image,
        DownImage = DownMaterial_Image,
        DownMaterialImage = DownMaterial_Image,
        material_image = DownMaterial_Image,
        HuichuanMaterialImageDown = DownMaterial_Image,
        GetAd_Imagelist_Image_Down = DownMaterial_Image,
        下载头条图片 = DownMaterial_Image,
        MaterialPicture = DownMaterial_Image,
        ImageDownloadGroup = DownMaterial_Image,
        AccDownFile = DownMaterial_Image,
        // The same for a video download (013 VideoControl/FeedTasks/ClientHelpers, 033 VideoControl/
        // OperationHelper, 036 VideoControl/ClientHelper, 039 VideoControl/TaskDialogHelper, 065 VideoControl/
        // CommonHelper): the video download.
        Material = DownMaterial_Video,
        DownVideo = DownMaterial_Video,
        DownMaterialVideo = DownMaterial_Video,
        material_video = DownMaterial_Video,
        HuichuanMaterialVideoDown = DownMaterial_Video,
        GetAd_Imagelist_Video_Down = DownMaterial_Video,
        下载头条视频 = DownMaterial_Video,
        VideoDownloadUseUrl = DownMaterial_Video,
        Material_Video_DownloadAccCodeToZip = DownMaterial_Video,
        虎川素材视频共享全部Key = DownMaterial_Video,
        // 013 ConvControl (and 033 DownloadWorker as MaterialDownload): a material download of no kind named.
        DownMaterial = 300001006,
        MaterialDownload = DownMaterial,
        // 033 ConvControl: its conversion-tracking downloads.
        Conv = 300001007,
        // 036 ImageControl combines these four in its key.
        Login = 300001008,
        Publish = 300001009,
        Set = 300001010,
        Action = 300001011,
    }
}
