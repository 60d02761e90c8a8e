using Prilarix.Common;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 变量本地类型
    /// </summary>
    public enum ELocalMateriayType
    {
        /// <summary>
        /// 账户属性
        /// </summary>
        [AttachBinderData("账户")]
        Account = 1,
        /// <summary>
        /// 推广计划属性
        /// </summary>
        [AttachBinderData("推广计划")]
        Plan = 2,
        /// <summary>
        /// 推广组属性
        /// </summary>
        [AttachBinderData("推广组")]
        Group = 3,
        /// <summary>
        /// 创意属性
        /// </summary>
        [AttachBinderData("创意")]
        Idea = 4,
        /// <summary>
        /// 视频广告程序化创意属性
        /// </summary>
        [AttachBinderData("程序化创意")]
        AdvProgramIdea = 5,

        /// <summary>
        /// 账户报告属性
        /// </summary>
        [AttachBinderData("账户报告")]
        AccountReport = 11,
        /// <summary>
        /// 推广计划报告属性
        /// </summary>
        [AttachBinderData("推广计划报告")]
        PlanReport = 12,
        /// <summary>
        /// 推广组报告属性
        /// </summary>
        [AttachBinderData("推广组报告")]
        GroupReport = 13,
        /// <summary>
        /// 创意报告属性
        /// </summary>
        [AttachBinderData("创意报告")]
        IdeaReport = 14,
        /// <summary>
        /// 视频广告程序化创意报告属性
        /// </summary>
        [AttachBinderData("程序化创意报告")]
        AdvProgramIdeaReport = 15,

        // The material tabs' types that 036 MainControl (GetCurrentEType) names with no value shown:
        // numbered after the last member.
        [AttachBinderData("图片工程")]
        图片工程 = 16,
        [AttachBinderData("视频工程")]
        视频工程 = 17,
        [AttachBinderData("创意图片")]
        创意图片 = 18,
        [AttachBinderData("创意视频")]
        创意视频 = 19,
        [AttachBinderData("程序化创意图片")]
        程序化创意图片 = 20,
        [AttachBinderData("程序化创意视频")]
        程序化创意视频 = 21,
        [AttachBinderData("创意组件标题")]
        创意组件标题 = 22,
        [AttachBinderData("创意组件图片")]
        创意组件图片 = 23,
        [AttachBinderData("创意组件视频")]
        创意组件视频 = 24,
        [AttachBinderData("创意组件翻牌标题")]
        创意组件翻牌标题 = 25,
        // The material column types 036 ColumnConfig.SetCurrentType switches on, numbered after the last member.
        Video = 26,
        PhotoCrowd = 27,
        PhotoInfo = 28,
        VideoInfo = 29,
        VideoYGH = 30,
        PhotoYGH = 31,
        CopyPhoto = 32,
        Playable = 33,
        KwaiEffective = 34,
    }

    /// <summary>
    /// 列配置组
    /// </summary>
    public enum ColumnConfigEnum
    {
        /// <summary>
        /// 账户属性
        /// </summary>
        [AttachBinderData("账户属性")]
        Account,

        /// <summary>
        /// 计划属性
        /// </summary>
        [AttachBinderData("计划属性")]
        Plan,

        /// <summary>
        /// 广告组属性
        /// </summary>
        [AttachBinderData("广告组属性")]
        Group,

        /// <summary>
        /// 创意属性
        /// </summary>
        [AttachBinderData("创意属性")]
        Idea,

        /// <summary>
        /// 程序化创意属性
        /// </summary>
        [AttachBinderData("程序化创意属性")]
        AdvProgramIdea,

        /// <summary>
        /// 展示数据
        /// </summary>
        [AttachBinderData("展示数据")]
        Show,

        /// <summary>
        /// 互动数据
        /// </summary>
        [AttachBinderData("互动数据")]
        Interact,

        /// <summary>
        /// 应用下载数据
        /// </summary>
        [AttachBinderData("应用下载数据")]
        AppDown,

        /// <summary>
        /// 落地页数据
        /// </summary>
        [AttachBinderData("落地页数据")]
        LandingPage,

        /// <summary>
        /// 账户报告属性
        /// </summary>
        [AttachBinderData("账户报告属性")]
        AccountReport ,

        /// <summary>
        /// 计划报告属性
        /// </summary>
        [AttachBinderData("计划报告属性")]
        PlanReport,

        /// <summary>
        /// 广告组报告属性
        /// </summary>
        [AttachBinderData("广告组报告属性")]
        GroupReport,

        /// <summary>
        /// 创意报告属性
        /// </summary>
        [AttachBinderData("创意报告属性")]
        IdeaReport,

        /// <summary>
        /// 程序化创意报告属性
        /// </summary>
        [AttachBinderData("程序化创意报告属性")]
        AdvProgramIdeaReport,

        // 036 ColumnConfigHelper (InitColumn/GetModels) names the groups by the lists it pairs them with:
        QuanCunReport = Plan,
        UnitReport = Group,
        CreativeReport = Idea,
        AdvCreativeReport = AdvProgramIdea,
        PresentBehavior = Show,
        InteractiveBehavior = Interact,
        AppDownload = AppDown,
        LandingPagejump = LandingPage,
        ReportQuanCun = PlanReport,
        ReportUnit = GroupReport,
        ReportCreative = IdeaReport,
        ReportAdvCreative = AdvProgramIdeaReport,
        // 036 ColumnConfigHelper's account-report list: its AccountReport slot holds the account list, so numbered after the last member.
        ReportAccount = 14,
        // The screens' names of the same groups: 036 AccountControl (账户), PlanControl (计划, 互动数据),
        // IdeaControl (IdeaList, AccountColumnList).
        账户 = Account,
        计划 = Plan,
        互动数据 = Interact,
        IdeaList = Idea,
        AccountColumnList = Account,
        // 036 AccountControl's column groups beside 账户 (its ColumnConfigs list), numbered after the last member.
        账户预算 = 15,
        账户余额 = 16,
        消耗 = 17,
        展现时间 = 18,
        // 036 ClientHelper.DelaySaveColumnConfig's task column groups, numbered after the last member.
        PaidRules = 19,
        AccountTask = 20,
        PlanTask = 21,
        CreativeTask = 22,
        // The material column sets 036 ColumnConfig names (InitComboBox, SetCurrentType), numbered after the last member.
        MAT_VIDEO = 23,
        MAT_IMAGE = 24,
        MAT_PHOT_INFO = 25,
        VID_PHOT_INFO = 26,
        MAT_VIDEO_YGH = 27,
        MAT_IMAGE_YGH = 28,
        MAT_IMAGE_ADD = 29,
        MAT_VIDEO_PLAY = 30,
        KwaiEffective = 31,
        // 036 GroupControl's column groups (its ColumnConfigs list), numbered after the last member; V301 is its grid's column set.
        广告组预算 = 32,
        广告组名称 = 33,
        广告组状态 = 34,
        广告组标识 = 35,
        定向类型 = 36,
        V301 = Group,
        // 036 AdvProgramIdeaControl's own column group (as 计划 = Plan for PlanControl), and the other groups of
        // the Plan, Idea and AdvProgramIdea screens, numbered after the last member.
        程序化创意ID = AdvProgramIdea,
        基础数据 = 37,
        转化数据 = 38,
        视频数据 = 39,
        StaticReport = 40,
        IdeaReportRate = 41,
        创意组件ID = 42,
        创意组件状态 = 43,
        计划id = 44,
        计划状态 = 45,
    }

    /// <summary>
    /// 操作埋点类型
    /// </summary>
    public enum ETrackCode
    {
        /// <summary>
        /// Members are numbered explicitly from 1, so zero is not a member and default(ETrackCode)
        /// matches no category. Keep these numbers fixed when adding members.
        /// </summary>
        快手投放助手_系统 = 1,
        快手投放助手_操作 = 2,
        快手投放助手_功能 = 3,
        // The click categories 036 MainControl tracks, no value shown: numbered after the last member.
        后台下载 = 4,
        推广信息页面 = 5,
        批量操作 = 6,
        // The 036 screens' click categories (Account/Plan/Idea/AdvProgramIdea/LeftGuide/Report controls).
        DATA_Function = 快手投放助手_功能,
        // 036 GroupControl's batch edits track their function clicks under the same code.
        ClickFunctionKs = 快手投放助手_功能,
        Button = 7,
        BtnClick = Button,
        MenuVideo = 8,
        快手期数操作 = 9,
        快手日数据操作 = 10,
        DATA_AdvProgramIdea = 11,
        Search = 12,
        RecordClick = 13,
        ViewClick = 14,
        // 036 Download/DownloadSingle tracks the start of an account download under this code.
        DownloadStatistics = 15,
        // 036 Download/DownloadMulti tracks a submitted batch download under this code.
        下载 = 16,
        // 036 TaskProgress (its error-report button) and CustomProgress (its open-file button) track under these codes.
        素材按钮点击 = 17,
        Publish = 18,
        // 036 ExportHelper tracks a finished export under this code; no value shown, numbered after the last member.
        ExportOrder = 19,
        // 036 GroupControl tracks its menu, grid, create and column-switch clicks under these codes; no value shown, numbered after the last member.
        Menu = 20,
        Grid = 21,
        V2 = 22,
        广告组列切换 = 23,
        // 036 GroupCreateControl/GroupEditControl track a group creation under these codes; no value shown, numbered after the last member.
        批量创建广告组 = 24,
        CreateAdGroup = 批量创建广告组,
        // 036 Plan/Idea/AdvProgramIdea create and edit screens track their saves under these codes; no value shown, numbered after the last member.
        Common = 25,
        程序创意 = 26,
        PropFuncAdReleaseProgramEditAd = 27,
        Client = 28,
        IdeaInterest = 29,
        // 036 ModuleCopy tracks its copy click under the click code (as BtnClick).
        点击 = Button,
        // 036 BatchAddDrawer tracks its publish steps under this code; no value shown, numbered after the last member.
        PUBLISH_VIDEOS = 30,
    }

    /// <summary>
    /// The tracked fields of the client's pages (036 PlanCreateControl, PlanEditControl).
    /// </summary>
    public static class TracKingField
    {
        // The event numbers of the plan create and edit pages: no value shown, a choice.
        public enum PageContent
        {
            PlanCreate = 1,
            PlanEdit = 2,
        }
    }

    /// <summary>
    /// 标记复制的类型
    /// </summary>
    public enum EPermissionOper
    {
        /// <summary>
        /// 无意义
        /// </summary>
        None = 0 ,
        /// <summary>
        /// 复制标志
        /// </summary>
        Copy = 1 ,
        /// <summary>
        /// 修改标志
        /// </summary>
        Editor = 2 ,
        /// <summary>
        /// 添加智能标志
        /// </summary>
        AddIntelligence = 3 ,
        /// <summary>
        /// 插入物料 (036 MainControl's batch-add check), no value shown: numbered after the last member.
        /// </summary>
        插入物料 = 4 ,
        // 036 Account/Plan/Idea controls' edit checks: the edit flag.
        Edit = Editor,
        编辑 = Editor,
        修改 = Editor,
        // 036 Plan/AdvProgramIdea controls' create checks.
        新增 = 5,
        ADD = 新增,
        // 036 ClientHelper.CheckPermission's create case (AppConfig.PerDetail.isadds).
        Add = 新增,
        // 036 GroupControl's create check.
        Group创建 = 新增,
    }

}
