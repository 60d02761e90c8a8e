using Prilarix.Common;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量增加的匹配方式
    /// </summary>
    public enum EBachAddGroupMatch
    {
        /// <summary>
        /// Members have no explicit values, so the order sets the underlying numbers (All = 0,
        /// Strategy = 1, Target = 2); insert new members only at the end if values are stored or
        /// compared as integers.
        /// </summary>
        All,
        Strategy,
        Target
    }
    /// <summary>
    /// 关键词匹配方式
    /// </summary>
    public enum EBachAddIdeaMatch
    {
        /// <summary>
        /// Implicit values again: All = 0, Order = 1, Material = 2, Title = 3, so reordering
        /// changes what any stored integer means.
        /// </summary>
        All,
        Order,
        Material,
        Title
    }
    /// <summary>
    /// 批量增加的状态
    /// </summary>
    public enum EBachAddState
    {
        /// <summary>
        /// 未知
        /// </summary>
        [AttachBinderData("未知")]
        None,
        /// <summary>
        /// 发布成功
        /// </summary>
        [AttachBinderData("发布成功")]
        Published,
        /// <summary>
        /// 本地错误
        /// </summary>
        [AttachBinderData("本地错误")]
        LocalErro,
        /// <summary>
        /// 发布错误
        /// </summary>
        [AttachBinderData("发布错误")]
        PublishedErro,
        /// <summary>
        /// 创建中
        /// </summary>
        [AttachBinderData("创建中")]
        Loading,

    }
    /// <summary>
    /// 复制本地子项
    /// </summary>
    public enum ECopyLocalStatus
    {
        /// <summary>
        /// None is 0, the default for an unset field, so a fresh item reads as neither succeeded
        /// nor failed. Member spellings are used as they stand; renaming them breaks any code or
        /// text that matches them by name.
        /// </summary>
        None,
        /// <summary>
        /// Sucessed = 1.
        /// </summary>
        Sucessed, //成功
        /// <summary>
        /// Warn = 2 marks a copy that went through but carries a message, so it sits between
        /// success and failure.
        /// </summary>
        Warn, //成功但有提示
        /// <summary>
        /// Falied = 3.
        /// </summary>
        Falied, //失败
    }
    /// <summary>
    /// 编辑类型
    /// </summary>
    public enum EEditType
    {
        /// <summary>
        /// 添加
        /// </summary>
        Add,
        /// <summary>
        /// 替换
        /// </summary>
        Replace,
        /// <summary>
        /// 删除
        /// </summary>
        Delete
    }
    /// <summary>
    /// 快速转化方式
    /// </summary>
    public enum EFastConvType
    {
        /// <summary>
        /// 不设置
        /// </summary>
        [AttachBinderData("未设置")]
        None = 0,
        /// <summary>
        /// 代码监测需要把  设置为已经历转化
        /// </summary>
        [AttachBinderData("代码监测")]
        Code = 1,
        /// <summary>
        /// 路径监测需要把 设置为 已经历转化
        /// </summary>
        [AttachBinderData("路径监测")]
        Path = 2,
        /// <summary>
        /// 网页API  激活API  都要设置 已经历转化
        /// </summary>
        [AttachBinderData("网页API")]
        WebApi = 3,
        /// <summary>
        /// WebApi and ActiveApi share the rule stated on WebApi: both need the converted flag set.
        /// The API types run 1 to 5, Download and JinFan use negative values to keep them outside
        /// that range, and Consolet jumps to 8. Keep these numbers fixed, because code that tests
        /// ranges or stores the integers depends on them.
        /// </summary>
        [AttachBinderData("激活API")]
        ActiveApi = 4,
        /// <summary>
        /// 应用下载SDK
        /// </summary>
        [AttachBinderData("应用下载SDK")]
        SDK = 5,
        /// <summary>
        /// 下载数据
        /// </summary>
        [AttachBinderData("下载数据")]
        Download = -1, //独特的不属于API范畴
        /// <summary>
        /// 锦帆建站
        /// </summary>
        [AttachBinderData("锦帆建站")]
        JinFan = -2, //独特的不属于API范畴
        /// <summary>
        /// 咨询工具
        /// </summary>
        [AttachBinderData("咨询工具")]
        Consolet = 8, //转化类型
    }
    /// <summary>
    /// 快速复制编辑类型
    /// </summary>
    public enum ENewCopyEditType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 创意Logo
        /// </summary>
        IdeaLogo,
        /// <summary>
        /// 自动转版
        /// </summary>
        Switch,
        /// <summary>
        /// 大图创意
        /// </summary>
        BigPic,
        /// <summary>
        /// 小图创意
        /// </summary>
        SmallPic,
        /// <summary>
        /// 和一创意
        /// </summary>
        ThreePic,
        /// <summary>
        /// Gif
        /// </summary>
        Gif,
        /// <summary>
        /// 竖版多图
        /// </summary>
        VerticalPic,
        /// <summary>
        /// 竖版视频
        /// </summary>
        VerticalVideo,
        /// <summary>
        /// 竖版视频封面
        /// </summary>
        VerticalCover,
        /// <summary>
        /// 横版视频
        /// </summary>
        HorizontalVideo,
        /// <summary>
        /// 横版视频封面
        /// </summary>
        HorizontalCover,
        /// <summary>
        /// 首位竖版视频
        /// </summary>
        TopViewVerticalVideo,
        /// <summary>
        /// 首位竖版视频封面
        /// </summary>
        TopViewVerticalCover,
    }
    /// <summary>
    /// 快速复制编辑字段
    /// </summary>
    public enum ENewCopyField
    {
        /// <summary>
        /// 推广组
        /// </summary>
        [AttachBinderData("推广组")]
        Group = 100001,

        /// <summary>
        /// 推广计划
        /// </summary>
        Plan = 200001,

        /// <summary>
        /// 创意
        /// </summary>
        Idea = 300001,

        /// <summary>
        /// 关键词
        /// </summary>
        Keyword = 400001,

        /// <summary>
        /// SEM创意
        /// </summary>
        SEMIdea = 500001,

        #region 推广组

        /// <summary>
        /// 投放OS
        /// </summary>
        Android = 200002,

        /// <summary>
        /// 投放OS
        /// </summary>
        IOS = 200003,

        /// <summary>
        /// 链接类型
        /// </summary>
        Link = 200004,

        /// <summary>
        /// 转化追踪
        /// </summary>
        Convert = 200005,

        /// <summary>
        /// 安心投
        /// </summary>
        AnXinTou = 200006,

        /// <summary>
        /// 行业
        /// </summary>
        Industry = 200007,

        /// <summary>
        /// 定向包
        /// </summary>
        TargetingPackage = 200009,

        /// <summary>
        /// 定向人群
        /// </summary>
        Audiences = 200010,

        /// <summary>
        /// 排除人群
        /// </summary>
        AudiencesExcept = 200011,

        /// <summary>
        /// 意向人群
        /// </summary>
        TargetingInterest = 200012,

        /// <summary>
        /// 指定词人群
        /// </summary>
        TargetingWord = 200013,

        /// <summary>
        /// UM人群
        /// </summary>
        UmInterest = 200014,

        /// <summary>
        /// 常用推广来源
        /// </summary>
        CommonSource = 200015,

        #endregion

        #region 创意

        /// <summary>
        /// 创意来源
        /// </summary>
        Source = 300002,

        /// <summary>
        /// 创意Logo
        /// </summary>
        IdeaLogo = 200008,

        /// <summary>
        /// 竖版视频
        /// </summary>
        VerticalVideo = 300003,

        /// <summary>
        /// 竖版视频封面
        /// </summary>
        VerticalCover = 300004,

        /// <summary>
        /// 横版视频
        /// </summary>
        HorizontalVideo = 300005,

        /// <summary>
        /// 横版视频封面
        /// </summary>
        HorizontalCover = 300006,

        /// <summary>
        /// 首位竖版视频
        /// </summary>
        TopViewVerticalVideo = 300012,

        /// <summary>
        /// 首位竖版视频封面
        /// </summary>
        TopViewVerticalCover = 300013,

        /// <summary>
        /// 大图创意
        /// </summary>
        BigPic = 300007,

        /// <summary>
        /// 小图创意
        /// </summary>
        SmallPic = 300008,

        /// <summary>
        /// 和一创意
        /// </summary>
        ThreePic = 300009,

        /// <summary>
        /// GIF动图
        /// </summary>
        Gif = 300010,

        /// <summary>
        /// 竖版多图
        /// </summary>
        VerticalPic = 300011,

        #endregion

        #region 关键词

        /// <summary>
        /// 出价
        /// </summary>
        Price = 400002,

        /// <summary>
        /// 关键词落地页
        /// </summary>
        KeywordTargetUrl = 400003,

        /// <summary>
        /// 匹配方式
        /// </summary>
        MatchType = 400004,

        #endregion

        #region SEM创意

        /// <summary>
        /// 创意描述
        /// </summary>
        Desc = 500002,

        /// <summary>
        /// 创意显示URL
        /// </summary>
        ShowUrl = 500003,

        /// <summary>
        /// SEM创意落地页
        /// </summary>
        SEMIdeaTargetUrl = 500004,

        /// <summary>
        /// 创意显示样式
        /// </summary>
        ShowMode = 500005,

        #endregion

        // ModuleNewCopy.UploadModes/.ValidNames: the unit row (plans hang under it) and the activity-account row; numbered after the
        // largest.
        Unit = 500006,
        HuoDongAccount = 500007,
    }
    /// <summary>
    /// 快速复制匹配状态
    /// </summary>
    public enum ENewCopyMatchStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warn = 2,
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 3
    }
    /// <summary>
    /// 快速复制发布状态
    /// </summary>
    public enum ENewCopyPublishStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 发布成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 发布失败
        /// </summary>
        Fail = 2,

        /// <summary>
        /// 不复制
        /// </summary>
        Ignore = 3
    }
    /// <summary>
    /// Muilty is spelled as it stands. Values are implicit, so Common = 0 is the default for a new
    /// landing edit.
    /// </summary>
    public enum EditLandingType
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        Common,
        /// <summary>
        /// 遇见改写模式
        /// </summary>
        Muilty,
        /// <summary>
        /// 覆盖 (ModuleLandingUrl's name for the common mode)
        /// </summary>
        Reset = Common
    }
    /// <summary>
    /// 落地页类型
    /// </summary>
    public enum LandingUrlType
    {
        /// <summary>
        /// 自定义落地页
        /// </summary>
        Custom,
        /// <summary>
        /// 锦帆代投落地页
        /// </summary>
        Jinfan,
        /// <summary>
        /// 自定义网址 (ModuleLandingUrl's name for Custom)
        /// </summary>
        CommonUrl = Custom
    }
}
