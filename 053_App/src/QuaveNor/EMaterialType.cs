using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 素材类型
    /// </summary>
    public enum EMaterialType
    {
        /// <summary>
        /// 无效类型
        /// </summary>
        [AttachBinderData("无效")]
        NONE,

        /// <summary>
        /// 小鹿
        /// </summary>
        [AttachBinderData("小鹿")]
        Xiaolu,

        /// <summary>
        /// 账户
        /// </summary>
        [AttachBinderData("账户")]
        Account,

        /// <summary>
        /// 计划
        /// </summary>
        [AttachBinderData("推广计划")]
        Plan,

        /// <summary>
        /// 组
        /// </summary>
        [AttachBinderData("推广组")]
        Group,

        /// <summary>
        /// 创意
        /// </summary>
        [AttachBinderData("创意")]
        Idea,

        /// <summary>
        /// 关键词
        /// </summary>
        [AttachBinderData("关键词")]
        Keyword,

        /// <summary>
        /// 子链状态
        /// </summary>
        [AttachBinderData("子链状态")]
        SubChain,

        /// <summary>
        /// SubPic
        /// </summary>
        [AttachBinderData("图片")]
        SubPic,

        /// <summary>
        /// SuperCrownIdea
        /// </summary>
        [AttachBinderData("超级皇冠创意")]
        SuperCrownIdea,

        /// <summary>
        /// SuperCrownKey
        /// </summary>
        [AttachBinderData("超级皇冠关键词")]
        SuperCrownKey,

        /// <summary>
        /// 超级皇冠下的通用词
        /// </summary>
        [AttachBinderData("超级皇冠通用词")]
        CrownCommonKey,

        /// <summary>
        /// 皇冠列表
        /// </summary>
        [AttachBinderData("皇冠列表")]
        CrownList,

        /// <summary>
        /// 程序化创意 2.0
        /// </summary>
        [AttachBinderData("程序化创意2.0")]
        AdvProgramIdea,

        /// <summary>
        /// 视频
        /// </summary>
        [AttachBinderData("视频")]
        Video,

        /// <summary>
        /// 图片
        /// </summary>
        [AttachBinderData("图片")]
        Image,

        /// <summary>
        /// Logo
        /// </summary>
        [AttachBinderData("Logo")]
        Logo,

        /// <summary>
        /// 人群文件
        /// </summary>
        [AttachBinderData("人群文件")]
        CrowdFile,

        /// <summary>
        /// 人群包
        /// </summary>
        [AttachBinderData("人群包")]
        AudiencePackage,

        /// <summary>
        /// 定向包
        /// </summary>
        [AttachBinderData("定向包")]
        TargetPackage,

        /// <summary>
        /// 意图词包
        /// </summary>
        [AttachBinderData("意图词包")]
        WtpPackage,

        /// <summary>
        /// 转化
        /// </summary>
        [AttachBinderData("转化")]
        AdConvert,

        /// <summary>
        /// 网址
        /// </summary>
        [AttachBinderData("网址")]
        IndustryUrl,

        /// <summary>
        /// 分享
        /// </summary>
        [AttachBinderData("分享")]
        Share,

        /// <summary>
        /// Ocpc
        /// </summary>
        [AttachBinderData("oCPC")]
        oCPC,

        /// <summary>
        /// Ocpc
        /// </summary>
        [AttachBinderData("Ocpc")]
        Ocpc,

        /// <summary>
        /// 模板创意
        /// </summary>
        [AttachBinderData("神马高创")]
        TemplatIdea,

        /// <summary>
        /// 凤舞
        /// </summary>
        [AttachBinderData("凤舞")]
        Fengwu,

        /// <summary>
        /// Component
        /// </summary>
        [AttachBinderData("组件")]
        Component,

        /// <summary>
        /// ProceduralIdea
        /// </summary>
        [AttachBinderData("程序化创意")]
        ProceduralIdea,
        // Spellings the Lanmenia feed (009) uses, each the value of the member of the same meaning.
        [AttachBinderData("视频")]
        VIDEO = Video,
        [AttachBinderData("转化")]
        广告转换 = AdConvert,
        [AttachBinderData("程序化创意")]
        Idea_ProceduralCreativeType = ProceduralIdea,
        // The Baidu editor (027) names the material of its local plan and keyword tables (the editor
        // copies) by the tables' names: the same materials.
        [AttachBinderData("推广计划")]
        PlanEditor = Plan,
        [AttachBinderData("关键词")]
        KeywordEditor = Keyword,
        // The Sogou editor (029 BTag, BBatchWorkData; 027/028 name AdGroup too) names the creative, the sitelink and the group so.
        [AttachBinderData("创意")]
        Creative = Idea,
        [AttachBinderData("子链状态")]
        Sitelink = SubChain,
        [AttachBinderData("推广组")]
        AdGroup = Group,
        // The Sogou editor (029 BIdeaEditor) names the creative so.
        [AttachBinderData("创意")]
        IdeaWord = Idea,
        // 065 IdeaControl's quantity limits name the creative so (an alias).
        [AttachBinderData("创意")]
        CreativeID = Idea,
        // 047 SEM/Velsalix/Adapter/AdapterIdea names the Velsalix template creative (神马高创) so.
        [AttachBinderData("神马高创")]
        TemplateCreative = TemplatIdea,
        // 047 SEM/Velsalix/Adapter/AdapterPlan reads its plan status under this material.
        [AttachBinderData("API")]
        API = 30,
        // 029 ExportHelper reads the Sogou status names of plans, groups, creatives and keywords under these names.
        [AttachBinderData("推广计划")]
        计划 = Plan,
        [AttachBinderData("推广组")]
        组 = Group,
        [AttachBinderData("创意")]
        创意 = Idea,
        [AttachBinderData("关键词")]
        关键词 = Keyword,
        // 027 BBatchWorkData names the plan, group, keyword and creative so (BTag.GetEffectStatus).
        [AttachBinderData("推广计划")]
        plan = Plan,
        [AttachBinderData("推广组")]
        group = Group,
        [AttachBinderData("关键词")]
        word = Keyword,
        // 029 BaiduCsvImport's spelling (BTag.GetEffectStatus of a new keyword).
        [AttachBinderData("关键词")]
        Word = Keyword,
        [AttachBinderData("创意")]
        creative = Idea,
        // 027 SogouCsvImport names them so too.
        [AttachBinderData("推广计划")]
        ALL_PLAN = Plan,
        [AttachBinderData("推广组")]
        ALL_ADGROUP = Group,
        [AttachBinderData("关键词")]
        ALL_WORD = Keyword,
        [AttachBinderData("创意")]
        ALL_CREATIVE = Idea,
        // 030 PlanItem (and 013 GroupControl, 029 BaiduCsvImport): the ad unit, i.e. the 推广组
        Unit = Group,
        // 027 BaiduCsvImport: the group (推广组) whose effect status it asks for.
        [AttachBinderData("推广组")]
        PlanGroup = Group,
        // 039 GroupControl asks the limit of its QianChuan ad groups (DPA广告组): the group.
        DPA广告组 = Group,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        Area = 31,
        COUNTRY = 32,
        [AttachBinderData("推广组")] GROUP = Group,
        [AttachBinderData("关键词")] KEYWORD = Keyword,
        LandingPage = 33,
        [AttachBinderData("推广计划")] PLAN = Plan,
        Task = 34,
        [AttachBinderData("账户")] TypeAccount = Account,
        [AttachBinderData("推广组")] TypeGroup = Group,
        [AttachBinderData("推广计划")] TypePlan = Plan,
        [AttachBinderData("关键词")] keyword = Keyword,
        // 013 ModuleCopyGroup/ModuleCopyIdea: the unit (推广组) and the idea's link (its landing page).
        单元 = Group,
        Url = LandingPage,
        // 065 PlanControl asks the limits of its carrier edits (Electric) and its creative adds (CreateIdea):
        // numbered after Task (a choice).
        Electric = 35,
        CreateIdea = 36,
        // 033 UploadManager asks the limit of its material-group (物料组) uploads, sent through the group API: the group.
        [AttachBinderData("推广组")]
        MaterialGroup = Group,
        // 030 KeywordControl's reference-style column asks CommonFilterHelper its filter under this
        // material: numbered after the largest (a choice).
        紧箍咒 = 37,
        // 030 CrownStyleControl filters the crown styles' status codes by AdvancedStyle (no value shown, numbered
        // after CreateIdea, a choice); CrownCommonKeyControl reads the crown common words' status as 短语.
        [AttachBinderData("皇冠样式")]
        AdvancedStyle = 38,
        // 030 UploadManager.CrownStyles names the crown styles (the advanced styles) so.
        [AttachBinderData("皇冠样式")]
        SuperDynamic = AdvancedStyle,
        [AttachBinderData("超级皇冠通用词")]
        短语 = CrownCommonKey,
        // 028 IdeaControl filters its creatives' style tabs (Tab) and layers (Layer) by these
        // materials' status codes: numbered after the largest (a choice).
        Tab = 39,
        Layer = 40,
        // 013 VideoControl asks the limit of its asset (video) shares under this name: the share (分享).
        [AttachBinderData("分享")]
        AssetShare = Share,
        // 013 ConvControl asks the push limit of its conversion links (the OCPC conversions) so.
        OcpcMaterial = Ocpc,
        // 033 VideoControl asks the limit of its video shares under the material 视频: the video.
        [AttachBinderData("视频")]
        视频 = Video,
        // 033 UploadTemplateManager's name for the creative.
        [AttachBinderData("创意")]
        EIdea = Idea,
    }
}
